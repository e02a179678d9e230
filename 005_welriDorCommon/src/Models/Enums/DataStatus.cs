/*
 * Data states with explicit values 0 to 4 and Turkish display texts. default(DataStatus) is
 * MissingInformation, not Unknown.
 */
using System.ComponentModel;

namespace welriDor.Common.Models.Enums
{
    public enum DataStatus
    {
        [Description("Eksik Bilgi Bulunuyor")] MissingInformation = 0,
        [Description("Kaydedilebilir")] Registrable = 1,
        [Description("Eşlendi")] Paired = 2,
        [Description("Aktarılmayacak")] NonTransferable = 3,
        [Description("Bilinmiyor")] Unknown = 4
    }
}
