/*
 * Drop-down list editor whose items are option values; the selected item's Value is what goes into
 * fSo.Value. Items arrive through AddItem, which preselects the item matching the default. Changes
 * from the option arrive as a value string, are looked up to an index and applied through
 * SetValue, while the fFromSetValue flag suppresses that lookup during a programmatic set. The
 * persisted text uses the index, not the value string.
 */
using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using System;
using System.Windows.Forms;

namespace ElveTor.CustomControls
{
    public class LBOMSettingOptionComboBox : ComboBox, ILBOMSettingOptionControl
    {
        public event SettingOptionCustomLeave OnCustomLeave;

        private ILBOMSettingOption fSo;

        /// <summary>
        /// True only while SetValue is assigning SelectedIndex, so OnValueChanged ignores echoes
        /// caused by that assignment.
        /// </summary>
        private bool fFromSetValue;

        public string ContrtolName
        {
            get
            {
                return this.Name;
            }
        }

        public LBOMSettingOptionComboBox(ILBOMSettingOption pSo)
        {
            fSo = pSo;
            this.Name = fSo.Name;
            this.Text = fSo.Title;
            this.Location = new System.Drawing.Point(127, 0);
            this.Width = 173;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SelectedIndexChanged += new System.EventHandler(UpdateSettingOptionValue);
            // A selection change also raises the custom leave event, so the option's LeaveImp runs
            // on every selection, not only when focus leaves. It runs after
            // UpdateSettingOptionValue because it was attached second.
            this.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxLeave);
            this.OnCustomLeave += new SettingOptionCustomLeave(fSo.LeaveImp);
            fSo.OnValueChanged += new SettingOptionValueChanged(this.OnValueChanged);
            fSo.OnEditableChanged += new SettingOptionEditableChanged(this.OnEditableChanged);
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            fFromSetValue = false;
            this.Enabled = pSo.Editable;
        }

        private void OnEditableChanged(bool pvalue)
        {
            this.Enabled = pvalue;
        }
        private void OnValueChanged(string pValue)
        {
            if (!fFromSetValue)
            {
                // Example: with item values "A", "B", "C" and pValue "B", index 1 is selected. A
                // value not in the list leaves the selection unchanged.
                for (int i = 0; i < this.Items.Count; i++)
                {
                    LBOMSettingOptionValue lItem = (LBOMSettingOptionValue)this.Items[i];
                    if (lItem.Value == pValue)
                    {
                        this.SetValue(i.ToString());
                        break;
                    }

                }
            }
        }

        /// <summary>
        /// pValue is an index written as text. Anything Int32.Parse rejects, or an index the list
        /// refuses, clears the selection to -1.
        /// </summary>
        private void SetValue(string pValue)
        {
            this.fFromSetValue = true;
            try
            {
                try
                {
                    this.SelectedIndex = Int32.Parse(pValue);
                }
                catch
                {
                    this.SelectedIndex = -1;
                }
            }
            finally
            {
                this.fFromSetValue = false;
            }
        }

        public void AddItem(ILBOMSettingOptionValue newItem, string pDefaultValue)
        {
            newItem.OnTitleChanged += new SettingOptionValueTitleChanged(OnValueTitleChanced);
            this.Items.Add(newItem);
          
            // If several items match the default, the last one added ends up selected. Selecting
            // here raises SelectedIndexChanged, which writes that value into the option.
            if (newItem.Value == pDefaultValue)
            {
                this.SelectedIndex = this.Items.Count - 1;
            }
        }

        private void OnValueTitleChanced(string pItemName, string pValue)
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                LBOMSettingOptionValue lItem = (LBOMSettingOptionValue)this.Items[i];
                if (lItem.Name == pItemName)
                {
                    // Reassigning the same object to its slot makes the list re-read and redraw
                    // the item's changed title.
                    this.Items[i] = lItem;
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
            // Saves the index, for example "Name#%%#2", which SetRegistryValue parses back. The
            // index is -1 when nothing is selected.
            return this.Name + "#%%#" + this.SelectedIndex.ToString();
        }

        private void UpdateSettingOptionValue(object sender, EventArgs e)
        {
            // When nothing is selected (-1), the option's Value is left untouched.
            if (this.SelectedIndex > -1)
            {
                LBOMSettingOptionValue lItem = (LBOMSettingOptionValue)this.Items[this.SelectedIndex];
                if (fSo.Value != lItem.Value)
                    fSo.ValueChanged = true;
                fSo.Value = lItem.Value;
            }
        }

        private void OnComboBoxLeave(object sender, EventArgs e)
        {
            if (OnCustomLeave != null)
                this.OnCustomLeave(sender, e);
        }
    }
}
