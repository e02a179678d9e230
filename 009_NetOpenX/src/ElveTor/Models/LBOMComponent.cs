/*
 * Represents one component whose text fields live in a string dictionary built from a list of
 * setting options. The constructor copies each option's Name and Value into SettingOptions and
 * stores the key names for StokKodu, StokAdi, YapKod, the two unit fields, BilesenAciklamasi and
 * OpNo. Those properties then read and write the dictionary entry under their key. Numbers and
 * flags such as Miktar, ReceteID and ParentNode are plain auto-properties kept outside the
 * dictionary.
 */
using LogoBOMExtractor.Interfaces;
using System.Collections.Generic;

namespace ElveTor.Models
{
    public class LBOMComponent
    {
        #region Variables
        /// <summary>
        /// Dictionary keys, not values: each names the SettingOptions entry that backs the matching
        /// property.
        /// </summary>
        private string fCustomPropertyNameStokKodu;
        private string fCustomPropertyNameStokAdi;
        private string fCustomPropertyNameYapKod;
        private string fCustomPropertyNameSldWOlcBr;
        private string fCustomPropertyNameERPOlcBr;
        private string fCustomPropertyNameBilAciklama;
        private string fCustomPropertyNameOpNo;
        /// <summary>
        /// Set once by the constructor; StokKodu writes go to the dictionary, so this keeps the
        /// code as it was passed in.
        /// </summary>
        private string fOrgStokKodu;
        #endregion

        public Dictionary<string, string> SettingOptions;

        public string CustomPropertyNameOpNo
        {
            get { return fCustomPropertyNameOpNo; }
        }
        public string OrgStokKodu
        {
            get { return fOrgStokKodu; }
        }

        public string StokKodu
        {
            // The dictionary indexer throws KeyNotFoundException when the key was not among the
            // option names, and ArgumentNullException when the key is null. The setter instead
            // adds the entry or overwrites it.
            get { return SettingOptions[fCustomPropertyNameStokKodu]; }
            set { SettingOptions[fCustomPropertyNameStokKodu] = value; }
        }
        public string StokAdi
        {
            get { return SettingOptions[fCustomPropertyNameStokAdi]; }
            set { SettingOptions[fCustomPropertyNameStokAdi] = value; }
        }
        public string YapKod
        {
            get { return SettingOptions[fCustomPropertyNameYapKod]; }
            set { SettingOptions[fCustomPropertyNameYapKod] = value; }
        }
        public byte OlcuBrSw
        {
            // byte.Parse throws FormatException on non-numeric text and OverflowException outside
            // 0 to 255, e.g. "300". The setter stores the number as text, so 7 becomes "7".
            get { return byte.Parse(SettingOptions[fCustomPropertyNameSldWOlcBr]); }
            set { SettingOptions[fCustomPropertyNameSldWOlcBr] = value.ToString(); }
        }
        public byte OlcuBrNet
        {
            get { return byte.Parse(SettingOptions[fCustomPropertyNameERPOlcBr]); }
            set { SettingOptions[fCustomPropertyNameERPOlcBr] = value.ToString(); }
        }

        public double Miktar { get; set; }
        public double MiktarSw { get; set; }

        public int ReceteID { get; set; }
        public int UstReceteID { get; set; }
        public string OpNo
        {
            get { return SettingOptions[fCustomPropertyNameOpNo]; }
            set { SettingOptions[fCustomPropertyNameOpNo] = value; }
        }
        public string Tip { get; set; }
        public bool NetsiseGonder { get; set; }

        public bool ParentNode { get; set; }

        public double BirimAgirlik { get; set; }
        public double BirimHacim { get; set; }
        public double BirimYuzeyAlani { get; set; }
        public double Adet { get; set; }
        public string BilesenAciklamasi
        {
            get { return SettingOptions[fCustomPropertyNameBilAciklama]; }
            set { SettingOptions[fCustomPropertyNameBilAciklama] = value; }
        }
        public LBOMUnitOfMeas OlcuBr { get; set; }

        public LBOMComponent(List<ILBOMSettingOption> pMainSettingOptionList, string pCustomPropertyNameStokKodu, string pCustomPropertyNameStokAdi, string pCustomPropertyNameYapKod, string pCustomPropertyNameSldWOlcBr, string pCustomPropertyNameERPOlcBr, string pCustomPropertyNameBilAciklama, string pCustomPropertyNameOpNo, string pOrgStokKodu)
        {
            fCustomPropertyNameStokKodu = pCustomPropertyNameStokKodu;
            fCustomPropertyNameStokAdi = pCustomPropertyNameStokAdi;
            fCustomPropertyNameYapKod = pCustomPropertyNameYapKod;
            fCustomPropertyNameSldWOlcBr = pCustomPropertyNameSldWOlcBr;
            fCustomPropertyNameERPOlcBr = pCustomPropertyNameERPOlcBr;
            fCustomPropertyNameBilAciklama = pCustomPropertyNameBilAciklama;
            fCustomPropertyNameOpNo = pCustomPropertyNameOpNo;
            fOrgStokKodu = pOrgStokKodu;
            OlcuBr = new LBOMUnitOfMeas();
            SettingOptions = new Dictionary<string, string>();
            // Each component gets its own copy of the values as they are now, so later changes to
            // the option list are not seen here. Add throws ArgumentException when two options
            // share a Name.
            foreach (ILBOMSettingOption sO in pMainSettingOptionList)
            {
                SettingOptions.Add(sO.Name, sO.Value);
            }
        }
    }
}
