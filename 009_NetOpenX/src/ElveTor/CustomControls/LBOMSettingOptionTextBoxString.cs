/*
 * A setting text box that adds no behavior to LBOMSettingOptionTextBox, unlike its integer and
 * password siblings.
 */
using LogoBOMExtractor.Interfaces;
using System.Windows.Forms;

namespace ElveTor.CustomControls
{
    public class LBOMSettingOptionTextBoxString : LBOMSettingOptionTextBox
    {
        public LBOMSettingOptionTextBoxString(ILBOMSettingOption pSo)
            : base(pSo)
        {

        }
    }
}
