/*
 * Mutable data holder for a bank account's codes, account number, IBAN and integer currency type;
 * strings start null, DovizTipi zero.
 */
using System.ComponentModel.DataAnnotations;

namespace fenmeLia.Models
{
    public class BnkHesSabitDetail
    {
        public string NetHesKodu { get; set; }
        public string BankaHesNo { get; set; }
        public int DovizTipi { get; set; }
        public string IbanNo { get; set; }
        public string TcmbBankaKodu { get; set; }
        public BnkHesSabitDetail()
        {
        }
    }
}
