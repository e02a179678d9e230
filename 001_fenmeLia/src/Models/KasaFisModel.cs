/*
 * Mutable data holder for one cash voucher line, with codes, an integer currency type and two
 * amounts, TUTAR and DOVIZTUTAR; it has no logic.
 */
using System.ComponentModel.DataAnnotations;

namespace fenmeLia.Models
{
    public class KasaFisModel
    {
        public string KSMAS_KOD { get; set; }
        public string KOD { get; set; }
        public string PLASIYER_KODU { get; set; }
        public string PROJE_KODU { get; set; }
        public string REFKOD { get; set; }
        public int DOVIZTIPI { get; set; }
        public double TUTAR { get; set; }
        public double DOVIZTUTAR { get; set; }
        public KasaFisModel()
        {
        }
    }
}
