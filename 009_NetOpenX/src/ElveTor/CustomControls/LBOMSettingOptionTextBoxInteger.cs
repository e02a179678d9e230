/*
 * A setting text box that accepts only digit and control keystrokes.
 */
using LogoBOMExtractor.Interfaces;
using System.Windows.Forms;
using ElveTor.Models;

namespace ElveTor.CustomControls
{
    public class LBOMSettingOptionTextBoxInteger : LBOMSettingOptionTextBox
    {
        public LBOMSettingOptionTextBoxInteger(ILBOMSettingOption pSo)
            : base(pSo)
        {
            KeyPress += NumericKeyPress;
        }

        private void NumericKeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true discards the key, so a letter is dropped while Backspace,
            // being a control character, still passes.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }
    }
}
