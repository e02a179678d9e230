using ElveTor.Models;
using ElveTor.Utils;
using LogoBOMExtractor.Interfaces;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElveTor.CustomExtractors
{
  public partial class LBOMMainUI
  {
    /// <summary>
    /// Reads the BOM of the active document into the tree: the top product from the active
    /// configuration, then the components of an assembly's design tree, or the material of a part.
    /// Field values come from the custom properties that the settings screen maps.
    /// </summary>
    private void ReceteGetir()
    {
      try
      {
        LBOMLogHelper.WriteLog("Ürün ağacı getirme işlemi başlıyor", false);

        ModelDoc2 swModel = fExtractorUI.SolidWorksApplication.ActiveDoc as ModelDoc2;
        if (swModel == null)
        {
          MessageBox.Show("Lütfen bir parça ya da montaj açınız!");
          return;
        }

        twNodes.Nodes.Clear();

        BaseBOMSettingUI lSettingUI = fExtractorUI.ExtractorSettingUI;
        List<ILBOMSettingOption> lCustomPropertyMatchList = lSettingUI.CustomPropertyMatchSettingOptionList;
        Configuration swConfig = null;
        string ConfigName = "";
        string TepeMam = getTepeMam(swModel, ref swConfig, ref ConfigName);
        bool lAsm = getFileExt(swModel) == ".SLDASM";

        LBOMProduct nm = CreateProduct(TepeMam, swModel, lAsm, ConfigName, fMainSettingOptionList, lCustomPropertyMatchList,
          lSettingUI.GetCustomPropertyNameOfStokKodu(), lSettingUI.GetCustomPropertyNameOfStokAdi(), lSettingUI.GetCustomPropertyNameOfYapKod(),
          lSettingUI.GetCustomPropertyNameOfSldWOlcBr(), lSettingUI.GetCustomPropertyNameOfERPOlcBr(),
          lSettingUI.GetCustomPropertyNameOfBilAciklama(), lSettingUI.GetCustomPropertyNameOfOpNo());

        if (lAsm)
          LBOMMainUIUtils.traverse_node(nm, swModel.FeatureManager.GetFeatureTreeRootItem2((int)swFeatMgrPane_e.swFeatMgrPaneBottom),
            fMainSettingOptionList, lCustomPropertyMatchList,
            lSettingUI.GetCustomPropertyNameOfStokKodu(), lSettingUI.GetCustomPropertyNameOfStokAdi(), lSettingUI.GetCustomPropertyNameOfYapKod(),
            lSettingUI.GetCustomPropertyNameOfSldWOlcBr(), lSettingUI.GetCustomPropertyNameOfERPOlcBr(), lSettingUI.GetCustomPropertyNameOfBilAciklama(),
            lSettingUI.GetCustomPropertyNameOfMalzemeKodu(), lSettingUI.GetCustomPropertyNameOfOpNo());
        else
          // addMaterialForPart reads the material custom property by its name in the model, so the
          // mapped name is passed, not the option's name.
          addMaterialForPart(nm, swModel, ConfigName, fMainSettingOptionList,
            lSettingUI.GetCustomPropertyNameOfStokKodu(), lSettingUI.GetCustomPropertyNameOfStokAdi(), lSettingUI.GetCustomPropertyNameOfYapKod(),
            lSettingUI.GetCustomPropertyNameOfSldWOlcBr(), lSettingUI.GetCustomPropertyNameOfERPOlcBr(), lSettingUI.GetCustomPropertyNameOfBilAciklama(),
            LBOMUtils.GetOptionValue(lCustomPropertyMatchList, lSettingUI.GetCustomPropertyNameOfMalzemeKodu(), ""),
            lSettingUI.GetCustomPropertyNameOfOpNo());

        agacOlustur(swModel, nm);
        ChangeExtractBOMButtonEnabled(true);
      }
      catch (Exception ex)
      {
        LBOMLogHelper.WriteLog("Ürün ağacı getirme işleminde hata:", ex.Message, false);

        throw new Exception("Ürün ağacı getirme işleminde hata:" + Environment.NewLine + ex.Message);
      }
      finally
      {
        LBOMLogHelper.WriteLog("Ürün ağacı getirme işlemi bitti", false);
      }
    }
  }
}
