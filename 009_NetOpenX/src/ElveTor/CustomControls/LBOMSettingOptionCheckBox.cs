/*
 * Check box editor that keeps a setting option's Value in sync as the strings "True" and "False".
 * User toggles flow out through CheckedChanged into fSo.Value, setting ValueChanged when the text
 * differs. Changes made on the option side flow back in through OnValueChanged, and
 * OnEditableChanged mirrors Editable onto Enabled. Leaving the control forwards to the option's
 * LeaveImp.
 */
using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using ElveTor.Utils;
using System;
using System.Windows.Forms;

namespace ElveTor.CustomControls
{
    public class LBOMSettingOptionCheckBox : CheckBox , ILBOMSettingOptionControl
    {
        public event SettingOptionCustomLeave OnCustomLeave;

        private ILBOMSettingOption fSo;

        public string ContrtolName
        {
            get
            {
                return this.Name;
            }
        }

        public LBOMSettingOptionCheckBox(ILBOMSettingOption pSo)
        {
            fSo = pSo;
            this.Name = fSo.Name;
            this.Text = fSo.Title;
            this.Location = new System.Drawing.Point(LBOMConsts.SettingUICheckBoxLocationX, LBOMConsts.SettingUICheckBoxLocationY);
            this.Width = LBOMConsts.SettingUICheckBoxWidth;
            // SetValue runs before the CheckedChanged handler is attached, so the initial load
            // does not write back to the option or mark it changed.
            this.SetValue(fSo.Value);

            this.AutoSize = false;

            this.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckedChanged += new System.EventHandler(UpdateSettingOptionValue);

            this.Leave += new System.EventHandler(this.OnCheckBoxLeave);
            this.OnCustomLeave += new SettingOptionCustomLeave(fSo.LeaveImp);
            fSo.OnValueChanged += new SettingOptionValueChanged(this.OnValueChanged);
            fSo.OnEditableChanged += new SettingOptionEditableChanged(this.OnEditableChanged);

            this.Anchor = AnchorStyles.Top | AnchorStyles.Left  | AnchorStyles.Right;

            this.Enabled = pSo.Editable;

        }
        private void OnEditableChanged(bool pvalue)
        {
            this.Enabled = pvalue;
        }
        private void OnValueChanged(string pValue)
        {
            this.SetValue(pValue);
        }

        /// <summary>
        /// An empty string means unchecked. Any other text must parse as a bool (case-insensitive
        /// "true" or "false"), or bool.Parse throws.
        /// </summary>
        private void SetValue(string pValue)
        {
            if (pValue != string.Empty)
                this.Checked = bool.Parse(pValue);
            else
                this.Checked = false;
        }

        public void SetRegistryValue(string pValue)
        {
            this.SetValue(pValue);
        }

        public string GetValue()
        {
            // The saved text is the name, "#%%#", then "True" or "False". For example, a checked
            // control named Foo gives "Foo#%%#True".
            return this.Name + "#%%#" + this.Checked.ToString();
        }

        private void UpdateSettingOptionValue(object sender, EventArgs e)
        {
            string lValue = this.Checked.ToString();

            // ValueChanged is only ever set to true here and never cleared, so it records that
            // some edit differed from the stored text.
            if (fSo.Value != lValue)
                fSo.ValueChanged = true;
            
            fSo.Value = lValue;
        }

        private void OnCheckBoxLeave(object sender, EventArgs e)
        {
            if (OnCustomLeave != null)
                this.OnCustomLeave(sender, e);
        }

    }
}
