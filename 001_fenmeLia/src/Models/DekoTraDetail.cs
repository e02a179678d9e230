using System.ComponentModel.DataAnnotations;

namespace fenmeLia.Models
{
    public class DekoTraDetail
    {
        public string SeriNo { get; set; }
        /// <summary>
        /// This is an int here but a string in BankLogTraDetail and DorlevelAccountSummaryData, so
        /// copying between them needs a conversion.
        /// </summary>
        public int DekontNo { get; set; }
        public int SiraNo { get; set; }
        public string FisNo { get; set; }
        public string EntegrefKey { get; set; }
        public string CM { get; set; }
        public string Kod { get; set; }
        public string ProjeKodu { get; set; }
        public string PlasiyerKodu { get; set; }
        public string MuhRefKodu { get; set; }
        public string ACIKLAMA1 { get; set; }
        public string ACIKLAMA2 { get; set; }
        public double TUTAR { get; set; }
        public double DOVTUT { get; set; }
        public int DOVTIP { get; set; }
        public DekoTraDetail()
        {
        }
    }
}
