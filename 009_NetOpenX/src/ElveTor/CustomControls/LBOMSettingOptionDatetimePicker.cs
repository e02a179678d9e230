/*
 * Date or time picker editor for a setting option, chosen by the pForTime flag. Time mode shows a
 * spin-button clock and stores the long time string; date mode shows the short date and stores the
 * short date string, both in the current culture. Values flow out on ValueChanged and come in
 * through OnValueChanged and SetRegistryValue, which parse text with DateTime.Parse.
 */
using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using System;
using System.Windows.Forms;

namespace ElveTor.CustomControls
{
    public class LBOMSettingOptionDatetimePicker : DateTimePicker, ILBOMSettingOptionControl
    {
        public event SettingOptionCustomLeave OnCustomLeave;

        private ILBOMSettingOption fSo;

        private bool fForTime;

        public string ContrtolName
        {
            get
            {
                return this.Name;
            }
        }

        public LBOMSettingOptionDatetimePicker(ILBOMSettingOption pSo, bool pForTime)
        {
            fSo = pSo;
            fForTime = pForTime;
            this.Name = fSo.Name;
            this.Location = new System.Drawing.Point(127, 0);
            this.Width = 173;
            // fForTime must be set before this call because SetValue reads it. The initial value
            // is applied before ValueChanged is hooked, so construction does not mark the option
            // changed.
            SetValue(fSo.Value);
            ValueChanged += new System.EventHandler(UpdateSettingOptionValue);
            this.Leave += new System.EventHandler(this.OnDatetimePickerLeave);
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
            SetValue(pValue);
        }

        private void SetValue(string pValue)
        {
            // Empty text falls back to the current time or today's date. Any other text that
            // DateTime.Parse rejects throws.
            if (fForTime)
            {
                if (pValue != string.Empty)
                    Value = DateTime.Parse(pValue);
                else
                    Value = DateTime.Now;

                // The format is reapplied on every SetValue call, not only in the constructor.
                this.Format = DateTimePickerFormat.Time;
                this.ShowUpDown = true;
            }
            else
            {
                if (pValue != string.Empty)
                    Value = DateTime.Parse(pValue);
                else
                    Value = DateTime.Today;

                this.Format = DateTimePickerFormat.Short;
            }
        }

        public void SetRegistryValue(string pValue)
        {
            this.SetValue(pValue);
        }

        /// <summary>
        /// Uses the same text conversion as UpdateSettingOptionValue, so the saved text matches
        /// what was written into the option.
        /// </summary>
        public string GetValue()
        {
            string lValue = "";

            if (this.fForTime)
                lValue = Value.ToLongTimeString();
            else
                lValue = Value.ToShortDateString();

            return this.Name + "#%%#" + lValue;
        }

        /// <summary>
        /// Example: in time mode, a value of 14:05:09 is stored as its long time text, so seconds
        /// are kept. Date mode drops the time of day.
        /// </summary>
        private void UpdateSettingOptionValue(object sender, EventArgs e)
        {
            string lValue = "";

            if (this.fForTime)
                lValue = Value.ToLongTimeString();
            else
                lValue = Value.ToShortDateString();

            if (fSo.Value != lValue)
                fSo.ValueChanged = true;
            fSo.Value = lValue;
        }

        private void OnDatetimePickerLeave(object sender, EventArgs e)
        {
            if (OnCustomLeave != null)
                this.OnCustomLeave(sender, e);
        }
    }
}
