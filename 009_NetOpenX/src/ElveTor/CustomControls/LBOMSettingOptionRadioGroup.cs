/*
 * Group box editor that presents a setting option's choices as radio buttons stacked downward, one
 * per AddRadioButton call. The selected choice is identified by the radio button's Name, which is
 * what goes into fSo.Value, into the saved text and what SetValue matches. The option value
 * strings are only compared with the default to preselect a button.
 */
using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using ElveTor.Utils;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ElveTor.CustomControls
{
    public class LBOMSettingOptionRadioGroup : GroupBox , ILBOMSettingOptionControl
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

        public LBOMSettingOptionRadioGroup(ILBOMSettingOption pSo)
        {
            fSo = pSo;
            this.Name = fSo.Name;
            this.Text = fSo.Title;
            this.Location = new System.Drawing.Point(LBOMConsts.SettingUIRadioGroupLocationX, LBOMConsts.SettingUIRadioGroupLocationY);
            this.Width = LBOMConsts.SettingUIRadioGroupWidth;
            this.Height = LBOMConsts.SettingUIRadioGroupDefaultHeight;
            this.Leave += new System.EventHandler(this.OnGroupBoxLeave);
            this.OnCustomLeave += new SettingOptionCustomLeave(fSo.LeaveImp);
            fSo.OnValueChanged += new SettingOptionValueChanged(this.OnValueChanged);
            fSo.OnEditableChanged += new SettingOptionEditableChanged(this.OnEditableChanged);
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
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

        public void AddRadioButton(string pName, string pTitle, string pValue , string pDefaultValue)
        {
            RadioButton lRdb = new RadioButton();
            lRdb.Name = pName;
            lRdb.Text = pTitle;
            // Y grows by one row per existing child. For example, with two buttons already added,
            // the third sits at DefaultHeight + 2 × HeightPerRadioButton.
            lRdb.Location = new System.Drawing.Point(LBOMConsts.SettingUIRadioGroupRadioButtonLocationX, LBOMConsts.SettingUIRadioGroupDefaultHeight + LBOMConsts.SettingUIRadioGroupHeightPerRadioButton * this.Controls.Count);
            this.Controls.Add(lRdb);
            // The default is checked before CheckedChanged is hooked, so preselection does not
            // write to the option.
            if (pValue == pDefaultValue)
            {
                lRdb.Checked = true;
            }
            this.Height += LBOMConsts.SettingUIRadioGroupHeightPerRadioButton;
            // A selection change can raise this for both the button losing and the one gaining the
            // check. Each call recomputes the value from the whole group rather than from the
            // sender.
            lRdb.CheckedChanged += new System.EventHandler(UpdateSettingOptionValue);
        }

        /// <summary>
        /// Matches on Name, not on the option value. A name with no matching button leaves the
        /// current check unchanged.
        /// </summary>
        private void SetValue(string pValue)
        {
            foreach (RadioButton lRdb in this.Controls.OfType<RadioButton>())
            {
                if (lRdb.Name == pValue)
                {
                    lRdb.Checked = true;
                    break;
                }
            }
        }

        public void SetRegistryValue(string pValue)
        {
            this.SetValue(pValue);
        }

        public string GetValue()
        {
            string lValue = "";

            // When no button is checked, the value part is empty, giving "Name#%%#".
            foreach (RadioButton lRdb in this.Controls.OfType<RadioButton>())
            {
                if (lRdb.Checked)
                {
                    lValue = lRdb.Name;
                }
            }

            return this.Name + "#%%#" + lValue;
        }

        private void UpdateSettingOptionValue(object sender, EventArgs e)
        {
            // Strips the "Name#%%#" prefix from GetValue to reuse its scan, leaving just the
            // checked button's name.
            string lValue = GetValue().Substring((this.Name + "#%%#").Length);

            if (fSo.Value != lValue)
                fSo.ValueChanged = true;
            fSo.Value = lValue;
        }

        private void OnGroupBoxLeave(object sender, EventArgs e)
        {
            if (OnCustomLeave != null)
                this.OnCustomLeave(sender, e);
        }
    }
}
