/*
 * Adds nothing to LBOMSemiComponent: the constructor passes every argument through unchanged. A
 * product therefore has the same child list, parent link and dictionary-backed properties, and
 * differs only in its type, which callers can test to find the tree's top.
 */
using LogoBOMExtractor.Interfaces;
using System.Collections.Generic;

namespace ElveTor.Models
{
    public class LBOMProduct : LBOMSemiComponent
    {
        public LBOMProduct(List<ILBOMSettingOption> pMainSettingOptionList, string pCustomPropertyNameStokKodu, string pCustomPropertyNameStokAdi, string pCustomPropertyNameYapKod, string pCustomPropertyNameSldWOlcBr, string pCustomPropertyNameERPOlcBr, string pCustomPropertyNameBilAciklama, string pCustomPropertyNameOpNo, string pOrgStokKodu) : base(pMainSettingOptionList, pCustomPropertyNameStokKodu, pCustomPropertyNameStokAdi, pCustomPropertyNameYapKod, pCustomPropertyNameSldWOlcBr, pCustomPropertyNameERPOlcBr, pCustomPropertyNameBilAciklama, pCustomPropertyNameOpNo, pOrgStokKodu)
        {
        }
    }
}
