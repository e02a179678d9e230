/*
 * Builds the caption label for one setting option. It is placed and sized from LBOMConsts, named
 * after the option, and enabled only when the option is editable.
 */
using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using ElveTor.Utils;
using System.Windows.Forms;

namespace ElveTor.CustomControls
{
    public class LBOMSetttingOptionLabel : Label
    {
        ILBOMSettingOption fSo;
        public LBOMSetttingOptionLabel(ILBOMSettingOption pSo, bool pJustLabel)
        {
            fSo = pSo;
            this.Name = "lbl" + fSo.Name;
            Location = new System.Drawing.Point(LBOMConsts.SettingUILabelLocationX, LBOMConsts.SettingUILabelLocationY);
            this.Width = LBOMConsts.SettingUILabelWidth;
            this.Text = fSo.Title;
            this.Enabled = pSo.Editable;
            // With pJustLabel set, each value change of the option replaces the label text, so the
            // label then shows the value instead of the Title it started with.
            if (pJustLabel)
                fSo.OnValueChanged += OnValueChanged;
        }

        void OnValueChanged(string pValue)
        {
            this.Text = pValue;
        }
    }
}
