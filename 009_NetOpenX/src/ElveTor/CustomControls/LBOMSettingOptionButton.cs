/*
 * A small "..." button placed beside a setting option's editor. Its click is forwarded through
 * OnCustomClick to the option's ButtonClickImp, which the constructor subscribes. Size and
 * position come from LBOMConsts, and the button starts enabled only if the option is editable.
 */
using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using ElveTor.Utils;
using System;
using System.Windows.Forms;

namespace ElveTor.CustomControls
{
    public class LBOMSettingOptionButton : Button
    {
        public event SettingOptionButtonClick OnCustomClick;

        private ILBOMSettingOption fSo;

        public string ContrtolName
        {
            get
            {
                return this.Name;
            }
        }

        public LBOMSettingOptionButton(ILBOMSettingOption pSo)
        {
            fSo = pSo;
            this.Name = fSo.Name;
            this.Location = new System.Drawing.Point(LBOMConsts.SettingUIButtoLocationX, LBOMConsts.SettingUIButtoLocationY);
            this.Width = LBOMConsts.SettingUIButtonWidth;
            this.Height = LBOMConsts.SettingUIButtonHeight;
            this.Text = "...";
            this.Click += new System.EventHandler(this.OnButtonClick);
            this.OnCustomClick += new SettingOptionButtonClick(fSo.ButtonClickImp);
            this.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // With TabStop off, the button is left out of the tab order, so tabbing moves past it
            // to the next editor.
            this.TabStop = false;
            this.Enabled = pSo.Editable;

        }

        private void OnButtonClick(object sender, EventArgs e)
        {
            // The null check skips raising the event when no handler is attached. The
            // constructor's own subscription normally keeps it non-null.
            if (OnCustomClick != null)
                this.OnCustomClick(sender, e);
        }
    }
}
