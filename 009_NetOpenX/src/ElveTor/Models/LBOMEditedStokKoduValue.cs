/*
 * Pairs an old StokKodu with a new one. EskiStokKodu is fixed at construction and has no setter,
 * while YeniStokKodu can be reassigned, so the first value stays as given.
 */
namespace ElveTor.Models
{
    public class LBOMEditedStokKoduValue
    {
        #region Variables
        private string fEskiStokKodu;
        private string fYeniStokKodu;
        #endregion

        #region Properties
        public string EskiStokKodu
        {
            get { return fEskiStokKodu; }
        }
        public string YeniStokKodu
        {
            get { return fYeniStokKodu; }
            set { fYeniStokKodu = value; }
        }
        #endregion

        public LBOMEditedStokKoduValue(string pEskiStokKodu, string pYeniStokKodu)
        {
            fEskiStokKodu = pEskiStokKodu;
            fYeniStokKodu = pYeniStokKodu;
        }
    }
}
