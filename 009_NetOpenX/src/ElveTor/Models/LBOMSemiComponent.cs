/*
 * Extends a component with a child list and a parent link, so components form a tree.
 * BilesenListesi starts as an empty list and becomes null only if null is assigned. The two links
 * are independent: adding a child to the list does not set the child's UstBilesen.
 */
using LogoBOMExtractor.Interfaces;
using System.Collections.Generic;

namespace ElveTor.Models
{
    public class LBOMSemiComponent : LBOMComponent
    {
        #region Variables
        private List<LBOMComponent> _bilesenListesi = new List<LBOMComponent>();
        #endregion
        public LBOMSemiComponent(List<ILBOMSettingOption> pMainSettingOptionList, string pCustomPropertyNameStokKodu, string pCustomPropertyNameStokAdi, string pCustomPropertyNameYapKod, string pCustomPropertyNameSldWOlcBr, string pCustomPropertyNameERPOlcBr, string pCustomPropertyNameBilAciklama, string pCustomPropertyNameOpNo, string pOrgStokKodu) : base(pMainSettingOptionList, pCustomPropertyNameStokKodu, pCustomPropertyNameStokAdi, pCustomPropertyNameYapKod, pCustomPropertyNameSldWOlcBr, pCustomPropertyNameERPOlcBr, pCustomPropertyNameBilAciklama, pCustomPropertyNameOpNo, pOrgStokKodu)
        {
        }

        #region Properties
        public List<LBOMComponent> BilesenListesi
        {
            get
            {
                return _bilesenListesi;
            }
            set
            {
                _bilesenListesi = value;
            }
        }

        /// <summary>
        /// Nothing here assigns it, so it stays null until the code building the tree sets it, as
        /// for a top component.
        /// </summary>
        public LBOMSemiComponent UstBilesen { get; set; }
        #endregion
    }

}
