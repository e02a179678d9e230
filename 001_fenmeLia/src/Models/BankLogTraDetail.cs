/*
 * Mutable data holder for one bank transaction line with codes, amounts and integer currency
 * types; it has no logic, and the constructor leaves strings null and numbers zero.
 */
using System.ComponentModel.DataAnnotations;

namespace fenmeLia.Models
{
    public class BankLogTraDetail
    {
        public int IslemTipi { get; set; }
        public string KarsiHesKod { get; set; }
        public string BA { get; set; }
        public string PlasiyerKodu { get; set; }
        public string MuhRefKod { get; set; }
        public string ProjeKodu { get; set; }
        public double Tutar { get; set; }
        public int DovizTipi { get; set; }
        public string DekontNo { get; set; }

        /// <summary>
        /// KARSIDOVIZTIPI and KARSIDOVIZTUTAR form a second currency pair beside DovizTipi and
        /// DOVIZTUTAR.
        /// </summary>
        public int KARSIDOVIZTIPI { get; set; }


        public double KARSIDOVIZTUTAR { get; set; }

        public double DOVIZTUTAR { get; set; }
        public BankLogTraDetail()
        {
        }
    }
}
