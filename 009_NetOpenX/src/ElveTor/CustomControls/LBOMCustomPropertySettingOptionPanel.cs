using LogoBOMExtractor.Interfaces;

namespace ElveTor.CustomControls
{
    /// <summary>
    /// A row of a custom-property mapping: the title and the name of the model's custom property.
    /// Its stored form also keeps the title and the two flags set on the mapping screen, as
    /// "name#%%#property#%%#title#%%#ShowOnMainScreen#%%#Editable", which
    /// BaseBOMSettingUI.InitializeAndLoadCustomPropertiesSettingOptionFromRegistry reads back.
    /// </summary>
    public class LBOMCustomPropertySettingOptionPanel : LBOMSettingOptionPanel
    {
        public LBOMCustomPropertySettingOptionPanel(ILBOMSettingOption pSo)
            : base(pSo)
        {
        }

        internal override string GetRegistryValue()
        {
            return base.GetRegistryValue() + "#%%#" + fSo.Title + "#%%#" + fSo.ShowOnMainScreen.ToString() + "#%%#" + fSo.Editable.ToString();
        }
    }
}
