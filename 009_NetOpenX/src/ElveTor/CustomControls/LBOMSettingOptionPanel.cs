/*
 * Row container for one setting option. AddSettiongOption picks the editor control by the option's
 * ValueType, adds a caption label for most kinds, and grows the panel for radio groups and
 * multi-line text. The panel then acts as a facade over its editor, reading and writing the
 * persisted "name#%%#value" text through the child implementing ILBOMSettingOptionControl.
 * ContrtolName reports that child's name.
 */
using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using ElveTor.Utils;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ElveTor.CustomControls
{
    public class LBOMSettingOptionPanel : Panel
    {
        protected ILBOMSettingOption fSo;

        public LBOMSettingOptionPanel(ILBOMSettingOption pSo)
        {
            this.fSo = pSo;
            this.Name = "pnl" + pSo.Name;
            this.Width = LBOMConsts.SettingUIOptionPanelWidth;
            this.Height = LBOMConsts.SettingUIOptionPanelHeight;
        }

        /// <summary>
        /// Only the first child implementing ILBOMSettingOptionControl is consulted. With none, the
        /// panel's own "pnl" plus option name is returned.
        /// </summary>
        public string ContrtolName
        {
            get
            {
                foreach (ILBOMSettingOptionControl lcnt in this.Controls.OfType<ILBOMSettingOptionControl>())
                {
                    return lcnt.ContrtolName;
                }

                return this.Name;
            }
        }

        public LBOMSetttingOptionLabel AddLabel(ILBOMSettingOption pSo, Boolean pJustLabel = false)
        {
            LBOMSetttingOptionLabel lLbl = new LBOMSetttingOptionLabel(pSo, pJustLabel);
            // A balloon tooltip is created only for a non-empty hint and is disposed together with
            // the label.
            if (pSo.LabelHint != string.Empty)
            {
                ToolTip ToolTip = new ToolTip();
                ToolTip.IsBalloon = true;
                ToolTip.ShowAlways = true;
                ToolTip.SetToolTip(lLbl, pSo.LabelHint);
                lLbl.Disposed += (sender, e) => ToolTip.Dispose();
            }
            this.Controls.Add(lLbl);
            return lLbl;
        }

        public void AddSettiongOption(ILBOMSettingOption so)
        {
            // A ValueType not listed adds nothing. Check boxes and radio groups get no separate
            // label because they show the option's title themselves.
            switch (so.ValueType)
            {
                case TValueType.vtLabel:
                    LBOMSetttingOptionLabel lbl = AddLabel(so, true);
                    lbl.Width = 298;
                    break;
                case TValueType.vtString:
                    this.AddLabel(so);
                    LBOMSettingOptionTextBoxString txt = new LBOMSettingOptionTextBoxString(so);
                    this.Controls.Add(txt);
                    // The text box is narrowed by the button width plus a 2-pixel gap so the
                    // right-anchored button does not overlap it. For example, a 173-wide box next
                    // to a 25-wide button becomes 146.
                    if (so.HasButton)
                    {
                        LBOMSettingOptionButton cmd = new LBOMSettingOptionButton(so);
                        this.Controls.Add(cmd);
                        txt.Size = new System.Drawing.Size(txt.Size.Width - cmd.Size.Width - 2, txt.Size.Height);
                    }
                    break;
                case TValueType.vtInteger:
                    this.AddLabel(so);
                    LBOMSettingOptionTextBoxInteger txti = new LBOMSettingOptionTextBoxInteger(so);
                    this.Controls.Add(txti);
                    break;
                case TValueType.vtDouble:
                    this.AddLabel(so);
                    LBOMSettingOptionTextBoxDouble txtd = new LBOMSettingOptionTextBoxDouble(so);
                    this.Controls.Add(txtd);
                    break;
                case TValueType.vtDateTime:
                    this.AddLabel(so);
                    LBOMSettingOptionDatetimePicker dt = new LBOMSettingOptionDatetimePicker(so, false);
                    this.Controls.Add(dt);
                    break;
                case TValueType.vtCheckBox:
                    LBOMSettingOptionCheckBox chk = new LBOMSettingOptionCheckBox(so);
                    this.Controls.Add(chk);
                    break;
                case TValueType.vtRadioButton:
                    LBOMSettingOptionRadioGroup rdb = new LBOMSettingOptionRadioGroup(so);
                    this.Controls.Add(rdb);
                    // Each AddRadioButton call makes the group taller, so the panel height is
                    // computed only after the loop finishes.
                    foreach (ILBOMSettingOptionValue s in so.OptionValueList)
                    {
                        rdb.AddRadioButton(s.Name, s.Title, s.Value, so.DefaultValue);
                    };
                    this.Height = rdb.Height + LBOMConsts.SettingUIOptionPanelAdditionalHeight;
                    break;
                case TValueType.vtComboBox:
                    this.AddLabel(so);
                    LBOMSettingOptionComboBox com = new LBOMSettingOptionComboBox(so);
                    this.Controls.Add(com);
                    // Items are added after the combo is built so AddItem can preselect the
                    // default, which also writes it into the option through SelectedIndexChanged.
                    foreach (ILBOMSettingOptionValue s in so.OptionValueList)
                    {
                        com.AddItem(s, so.DefaultValue);
                    };
                    break;
                case TValueType.vtTime:
                    this.AddLabel(so);
                    LBOMSettingOptionDatetimePicker dtt = new LBOMSettingOptionDatetimePicker(so, true);
                    this.Controls.Add(dtt);
                    break;

                case TValueType.vtRichString:
                    LBOMSetttingOptionLabel lblr = AddLabel(so);
                    LBOMSettingOptionTextBoxRichString txtr = new LBOMSettingOptionTextBoxRichString(so);
                    // The caption spans the memo's width and is 4 pixels shorter. The panel grows
                    // by the memo height so both fit.
                    lblr.Width = txtr.Width;
                    lblr.Height = lblr.Height - 4;
                    this.Controls.Add(txtr);
                    this.Height += txtr.Height;
                    break;

                case TValueType.vtPasswordString:
                    this.AddLabel(so);
                    LBOMSettingOptionTextBoxPassword txtp = new LBOMSettingOptionTextBoxPassword(so);
                    this.Controls.Add(txtp);
                    break;
            }
        }

        /// <summary>
        /// Expects the bare value without the "name#%%#" prefix that GetRegistryValue produces, so
        /// the caller must split it off first.
        /// </summary>
        internal void SetRegistryValue(string pValue)
        {
            foreach (ILBOMSettingOptionControl lCnt in this.Controls.OfType<ILBOMSettingOptionControl>())
            {
                lCnt.SetRegistryValue(pValue);
            }
        }

        /// <summary>
        /// Virtual so subclasses can change how the saved text is built. Returns an empty string
        /// when no editor child exists.
        /// </summary>
        internal virtual string GetRegistryValue()
        {
            foreach (ILBOMSettingOptionControl lCnt in this.Controls.OfType<ILBOMSettingOptionControl>())
            {
                return lCnt.GetValue();
            }
            return "";
        }

    }
}
