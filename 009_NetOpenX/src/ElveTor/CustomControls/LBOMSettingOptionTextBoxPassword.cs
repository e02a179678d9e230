/*
 * A setting text box that masks its text by showing an asterisk in place of each character.
 */
using LogoBOMExtractor.Interfaces;
using System.Windows.Forms;

namespace ElveTor.CustomControls
{
    public class LBOMSettingOptionTextBoxPassword : LBOMSettingOptionTextBox
    {
        public LBOMSettingOptionTextBoxPassword(ILBOMSettingOption pSo)
            : base(pSo)
        {
            PasswordChar = '*';
        }
    }
}
