/*
 * Plain data holder: Stok_Kodu, three unit names and two pay/payda number pairs, starting null or
 * 0 and never checked.
 */
namespace ElveTor.Models
{
    public class LBOMUnitOfMeas
    {
        public string Stok_Kodu { get; set; }
        public string OlcuBr1 { get; set; }
        public string OlcuBr2 { get; set; }
        public string OlcuBr3 { get; set; }
        public double pay_1 { get; set; }
        public double payda_1 { get; set; }
        public double pay2 { get; set; }
        public double payda2 { get; set; }

    }
}
