/*
 * Mutable data holder for an account record's codes, tax and identity numbers, bank details and
 * currency type.
 */
using System.ComponentModel.DataAnnotations;

namespace fenmeLia.Models
{
    public class CariSabitDetail
    {
        public string CariKod { get; set; }
        public string VergiNumarasi { get; set; }
        public string CariIsim { get; set; }
        public string TcKimlikNo { get; set; }
        public string IbanNo { get; set; }
        public string BankaHesNo { get; set; }
        public int DovizTipi { get; set; }
        /// <summary>
        /// Held as a string rather than a bool, so no value set is enforced here.
        /// </summary>
        public string DovizliMi { get; set; }
        public CariSabitDetail()
        {
        }
    }
}
