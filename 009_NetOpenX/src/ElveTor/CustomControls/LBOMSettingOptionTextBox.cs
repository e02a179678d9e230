/*
 * Text editors for setting options. LBOMSettingOptionTextBoxRichString is a multi-line memo that
 * accepts Enter but turns Tab into a move to the next control. The abstract
 * LBOMSettingOptionTextBox is the single-line base: it mirrors Text into fSo.Value on each change,
 * applies option-side value and Editable changes, and forwards Leave and PreviewKeyDown to the
 * option. LBOMSettingOptionTextBoxDouble filters keystrokes to digits, backspace and one culture
 * decimal separator.
 */
using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using ElveTor.Utils;
using System;
using System.Threading;
using System.Windows.Forms;

namespace ElveTor.CustomControls
{
    internal class LBOMSettingOptionTextBoxRichString : TextBox, ILBOMSettingOptionControl
    {
        public event SettingOptionCustomLeave OnCustomLeave;

        private ILBOMSettingOption fSo;
        private bool fTabEntered = false;

        public LBOMSettingOptionTextBoxRichString(ILBOMSettingOption pSo)
        {
            fSo = pSo;
            this.Name = fSo.Name;
            // Text is set before TextChanged is hooked, so the initial load does not mark the
            // option changed.
            this.Text = fSo.Value;
            this.Location = new System.Drawing.Point(LBOMConsts.SettingUIRichTextBoxLocationX, LBOMConsts.SettingUIRichTextBoxLocationY);
            this.Width = LBOMConsts.SettingUIRichTextBoxWidth;
            this.Height = LBOMConsts.SettingUIRichTextBoxHeight;
            this.TextChanged += new System.EventHandler(UpdateSettingOptionValue);
            this.KeyDown += HandleTabOnKeyDown;
            this.KeyPress += HandleTabOnKeyPress;
            this.Leave += new System.EventHandler(this.OnTextBoxLeave);
            this.OnCustomLeave += new SettingOptionCustomLeave(fSo.LeaveImp);

            fSo.OnValueChanged += new SettingOptionValueChanged(this.OnValueChanged);
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            this.Multiline = true;
            this.ScrollBars = ScrollBars.Vertical;
            this.AcceptsReturn = true;
            // AcceptsTab keeps Tab inside the box so the key handlers below can see it. They then
            // suppress the tab character and move focus themselves.
            this.AcceptsTab = true;
        }

        /// <summary>
        /// KeyDown records whether the key was Tab because KeyPress only sees the character. Any
        /// other key clears the flag.
        /// </summary>
        private void HandleTabOnKeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                e.Handled = true;
                fTabEntered = true;
            }
            else
                fTabEntered = false;
        }

        private void HandleTabOnKeyPress(Object sender, KeyPressEventArgs e)
        {
            if (fTabEntered)
            {
                e.Handled = true;

                // Focus moves through the grandparent's SelectNextControl (forward, tab stops
                // only, nested, wrapping). Without a grandparent, focus goes to the parent's first
                // child, or to the parent itself if it has no children.
                if (((Control)sender).Parent != null)
                {
                    Control lCtrl = ((Control)sender).Parent;
                    if (lCtrl.Parent != null)
                    {
                        lCtrl.Parent.SelectNextControl((Control)sender, true, true, true, true);
                    }
                        
                    else if (lCtrl.Controls.Count > 0)
                            lCtrl.Controls[0].Focus();
                    else
                        lCtrl.Focus();
                }
            }
        }

        private void OnValueChanged(string pValue)
        {
            this.SetValue(pValue);
        }

        public string ContrtolName
        {
            get
            {
                return this.Name;
            }
        }

        private void SetValue(string pValue)
        {
            this.Text = pValue;
        }

        public void SetRegistryValue(string pValue)
        {
            this.SetValue(pValue);
        }

        public string GetValue()
        {
            string lValue = this.Text;
            return this.Name + "#%%#" + lValue;
        }

        private void UpdateSettingOptionValue(object sender, EventArgs e)
        {
            if (fSo.Value != this.Text)
                fSo.ValueChanged = true;

            fSo.Value = this.Text;
        }

        private void OnTextBoxLeave(object sender, EventArgs e)
        {
            if (OnCustomLeave != null)
                this.OnCustomLeave(sender, e);
        }
    }


    /// <summary>
    /// Base for single-line option editors. Subclasses only add input filtering, while value
    /// syncing, enabling and event forwarding live here.
    /// </summary>
    public abstract class LBOMSettingOptionTextBox : TextBox, ILBOMSettingOptionControl
    {
        public event SettingOptionCustomLeave OnCustomLeave;
        public event SettingOptionPreviewKeyDown OnCustomPreviewKeyDown;

        private ILBOMSettingOption fSo;

        public string ContrtolName
        {
            get
            {
                return this.Name;
            }
        }

        public LBOMSettingOptionTextBox(ILBOMSettingOption pSo)
        {
            fSo = pSo;
            this.Name = fSo.Name;
            this.Location = new System.Drawing.Point(LBOMConsts.SettingUITextBoxLocationX, LBOMConsts.SettingUITextBoxLocationY);
            this.Width = LBOMConsts.SettingUITextBoxWidth;
            // Text is assigned before TextChanged is hooked, so construction leaves ValueChanged
            // untouched.
            this.Text = fSo.Value;
            this.TextChanged += new System.EventHandler(UpdateSettingOptionValue);
            this.Leave += new System.EventHandler(this.OnTextBoxLeave);
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(OnTextBoxPreviewKeyDown);
            this.OnCustomLeave += new SettingOptionCustomLeave(fSo.LeaveImp);
            // PreviewKeyDown is forwarded to the option's PreviewKeyDownImp, letting the option
            // react to keys before the box processes them.
            this.OnCustomPreviewKeyDown += new SettingOptionPreviewKeyDown(fSo.PreviewKeyDownImp);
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

        private void SetValue(string pValue)
        {
            this.Text = pValue;
        }

        public void SetRegistryValue(string pValue)
        {
            this.SetValue(pValue);
        }

        public string GetValue()
        {
            string lValue = this.Text;
            return this.Name + "#%%#" + lValue;
        }

        /// <summary>
        /// Runs on every text change, so fSo.Value follows the text live and ValueChanged turns
        /// true on the first differing edit. It is never reset here.
        /// </summary>
        private void UpdateSettingOptionValue(object sender, EventArgs e)
        {
            if (fSo.Value != this.Text)
                fSo.ValueChanged = true;
            
            fSo.Value = this.Text;
        }

        private void OnTextBoxLeave(object sender, EventArgs e)
        {
            if (OnCustomLeave != null)
                this.OnCustomLeave(sender, e);
        }

        private void OnTextBoxPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (OnCustomPreviewKeyDown != null)
                this.OnCustomPreviewKeyDown(sender, e);
        }


    }


   
    public class LBOMSettingOptionTextBoxDouble: LBOMSettingOptionTextBox
    {
        public LBOMSettingOptionTextBoxDouble(ILBOMSettingOption pSo):base(pSo)
        {
            this.KeyPress += new KeyPressEventHandler(DoubleKeyPress);
        }

        /// <summary>
        /// Rejected characters are swallowed by setting Handled. Pasted text does not pass through
        /// KeyPress and is not filtered.
        /// </summary>
        private void DoubleKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!IsDouble(e.KeyChar, base.Text))
            {
                e.Handled = true;
            }
        }
        public bool IsDouble(char ch, string text)
        {
            bool valid = true;
            // The separator comes from the current thread's culture, for example ',' under a
            // culture that writes 1,5. Convert.ToChar requires it to be exactly one character.
            char decimalSeparator = Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            // A second separator is refused wherever the caret is. For example, typing '.' into
            // "3.1" returns false.
            if ((ch == decimalSeparator && (text.IndexOf(decimalSeparator) > -1)))
            {
                valid = false;
                return valid;
            }
            // Besides digits and the separator, only backspace passes, so minus signs and other
            // control characters, such as those from Ctrl shortcuts, are rejected.
            if (!Char.IsDigit(ch) && ch != decimalSeparator && ch != '\b')
                valid = false;
            return valid;
        }
    }
}
