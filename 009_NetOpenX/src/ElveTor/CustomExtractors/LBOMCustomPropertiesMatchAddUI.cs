/*
 * Edits custom property matches. A drop-down lists the candidate options flagged for the
 * custom-properties screen. Picking one loads either its existing entry in the matched option list
 * or the candidate itself into the title and check box fields. The add button either raises the
 * add event with a new option built from the candidate and the entered values, or updates the
 * entry already matched under that name in place and raises the update event; the delete button
 * raises the delete event. The control never adds to or removes from the option list itself;
 * handlers of these events do that. DoAfterLoadAddCustomPropSettingOptionUI must run to fill the
 * drop-down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using ElveTor.Utils;

namespace ElveTor.CustomExtractors
{
    public class LBOMCustomPropertiesMatchAddUI : UserControl
    {
        /// <summary>
        /// Source for the drop-down; only entries with ShowOnCustomPropertiesMatchScreen set are
        /// offered.
        /// </summary>
        private List<ILBOMSettingOption> fCandidateOptionList;
        /// <summary>
        /// The same list instance the caller passed. It is looked up by Name to choose between add
        /// and update, and to decide whether delete is enabled.
        /// </summary>
        private List<ILBOMSettingOption> fOptionList;
        /// <summary>
        /// The option the edit fields reflect: the matched entry from fOptionList when one has the
        /// selected name, otherwise the candidate; null when nothing is selected.
        /// </summary>
        private ILBOMSettingOption fCurrentOption;

        private Label lblField;
        private ComboBox cbField;
        private Label lblTitle;
        private TextBox txtTitle;
        private CheckBox chkShowOnScreen;
        private CheckBox chkEditable;
        private Button btnAdd;
        private Button btnDelete;
        private ImageList CustomPropMatchImageList;
        private IContainer components = null;

        public LBOMCustomPropertiesMatchAddUI(List<ILBOMSettingOption> pCandidateOptionList, List<ILBOMSettingOption> pOptionList)
        {
            fCandidateOptionList = pCandidateOptionList;
            fOptionList = pOptionList;
            InitializeComponent();
            PrepareLanguages();
        }

        /// <summary>
        /// Handlers must be attached to all three events before the buttons are used, since they
        /// are raised without a null check.
        /// </summary>
        public event CustomPropSettingOptionAddUpdateDeleteEvent AddCustomPropSettingOpt;
        public event CustomPropSettingOptionAddUpdateDeleteEvent UpdateCustomPropSettingOpt;
        public event CustomPropSettingOptionAddUpdateDeleteEvent DeleteCustomPropSettingOpt;

        private void PrepareLanguages()
        {
            lblField.Text = LBOMResourceHelper.GetString("NBECustomPropertiesMatchAddUIFieldCaption");
            lblTitle.Text = LBOMResourceHelper.GetString("NBECustomPropertiesMatchAddUITitleCaption");
            chkShowOnScreen.Text = LBOMResourceHelper.GetString("NBECustomPropertiesMatchShowOnScreen");
            chkEditable.Text = LBOMResourceHelper.GetString("NBECustomPropertiesMatchAddUIEditable");
            btnAdd.Text = LBOMResourceHelper.GetString("NBECustomPropertiesMatchAddUIAddButtonAddMode");
            btnDelete.Text = LBOMResourceHelper.GetString("NBECustomPropertiesMatchAddUIDeleteButton");
            btnAdd.ImageIndex = 0;
        }

        private void ClearFieldItems()
        {
            cbField.Items.Clear();
        }

        /// <summary>
        /// Wraps each qualifying option in a field item for the drop-down. Any error is logged and
        /// rethrown as a new Exception that carries only the message, and the completion log line
        /// is written even on failure.
        /// </summary>
        private void PrepareFieldItems(List<ILBOMSettingOption> pCandidateOptionList)
        {
            try
            {
                LBOMLogHelper.WriteLog("Özel özellik ekleme bölümü hazırlanıyor", true);
                foreach (var item in pCandidateOptionList)
                {
                    if (item.ShowOnCustomPropertiesMatchScreen == true)
                    {
                        LBOMCustomPropertiesMatchFieldItem tmpCpmfi = new LBOMCustomPropertiesMatchFieldItem(item);
                        cbField.Items.Add(tmpCpmfi);
                    }
                }
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Özel özellik ekleme bölümünün hazırlanması sırasında hata:", ex.Message, true);
                throw new Exception("Özel özellik ekleme bölümünün hazırlanması sırasında hata:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Özel özellik ekleme bölümü hazırlandı", true);
            }
        }

        /// <summary>
        /// Requires a selected field and a non-empty title; a title of only spaces still passes.
        /// </summary>
        private bool BeforeAddCustomPropControl()
        {
            if (cbField.SelectedIndex == -1)
                return false;

            if (txtTitle.Text == string.Empty)
                return false;

            return true;
        }

        private void DoAfterAddOptionOperations()
        {
            ClearComponents();
        }

        private void ClearComponents()
        {
            // When something was selected, setting SelectedIndex to -1 raises
            // SelectedIndexChanged, which nulls fCurrentOption and disables both buttons.
            cbField.SelectedIndex = -1;
            txtTitle.Text = "";
            chkShowOnScreen.Checked = false;
            chkEditable.Checked = false;
        }

        private void RemoveSelectedField()
        {
            LBOMCustomPropertiesMatchFieldItem tmpCpmfi = (LBOMCustomPropertiesMatchFieldItem)cbField.SelectedItem;
            RemoveField(tmpCpmfi);
        }

        private void RemoveField(LBOMCustomPropertiesMatchFieldItem pCpmfi)
        {
            cbField.Items.Remove(pCpmfi);
        }

        /// <summary>
        /// Clears before refilling so repeated calls do not duplicate entries.
        /// </summary>
        public void DoAfterLoadAddCustomPropSettingOptionUI()
        {
            ClearFieldItems();
            PrepareFieldItems(fCandidateOptionList);
        }

        /// <summary>
        /// Removes only the first item whose option Name equals pName. Breaking right after the
        /// removal stops the loop from enumerating the collection after it has changed.
        /// </summary>
        public void RemoveField(string pName)
        {
            foreach (LBOMCustomPropertiesMatchFieldItem tmp in cbField.Items)
            {
                if (tmp.Value.Name == pName)
                {
                    RemoveField(tmp);
                    break;
                }
            }
        }

        /// <summary>
        /// Does nothing when validation fails or no option is current. After a successful add or
        /// update the fields are cleared. Exceptions, including those thrown by event handlers, are
        /// logged and rethrown wrapped.
        /// </summary>
        public void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                LBOMLogHelper.WriteLog("Özel özellik eşleştirme ekleniyor/güncelleniyor", false);
                if (BeforeAddCustomPropControl())
                {
                    if (fCurrentOption != null)
                    {
                        AddOrUpdate(fCurrentOption);
                        DoAfterAddOptionOperations();
                    }
                }
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Özel özellik eşleştirme eklenmesi/güncellenmesi sırasında hata:", ex.Message, false);
                throw new Exception("Özel özellik eşleştirme eklenmesi/güncellenmesi sırasında hata:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Özel özellik eşleştirme eklendi/güncellendi", false);
            }
        }

        /// <summary>
        /// Matching is by Name. For example, if the list holds an option named X and X is current,
        /// that entry's Title, ShowOnMainScreen and Editable are overwritten from the fields and
        /// the same object goes to the update event. Otherwise a new LBOMSettingOption copies the
        /// candidate's other properties, always with string value type and no button, and goes to
        /// the add event.
        /// </summary>
        private void AddOrUpdate(ILBOMSettingOption pSo)
        {
            ILBOMSettingOption tmpExists = fOptionList.FirstOrDefault(x => x.Name == pSo.Name);
            if (tmpExists != null)
            {
                tmpExists.Title = txtTitle.Text;
                tmpExists.ShowOnMainScreen = chkShowOnScreen.Checked;
                tmpExists.Editable = chkEditable.Checked;
                UpdateCustomPropSettingOpt(tmpExists);
            }
            else
            {
                LBOMSettingOption tmpLso = new LBOMSettingOption
                {
                    GroupCode = pSo.GroupCode,
                    Name = pSo.Name,
                    Title = txtTitle.Text,
                    Value = pSo.Value,
                    ValueType = TValueType.vtString,
                    ShowOnMainScreen = chkShowOnScreen.Checked,
                    Editable = chkEditable.Checked,
                    MustField = pSo.MustField,
                    HasButton = false,
                    ShowOnCustomPropertiesMatchScreen = pSo.ShowOnCustomPropertiesMatchScreen,
                    SettingOptionType = pSo.SettingOptionType
                };
                AddCustomPropSettingOpt(tmpLso);
            }
        }

        /// <summary>
        /// Raises the delete event for whatever option is current; DoSelectedOptionChanged enables
        /// the button only when that option is in fOptionList.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                LBOMLogHelper.WriteLog("Özel özellik eşleştirme çıkarılıyor", false);
                if (fCurrentOption != null)
                {
                    DeleteCustomPropSettingOpt(fCurrentOption);
                    DoAfterAddOptionOperations();
                }
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Özel özellik eşleştirme çıkarılması sırasında hata:", ex.Message, false);
                throw new Exception("Özel özellik eşleştirme çıkarılması sırasında hata:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Özel özellik eşleştirme çıkarıldı", false);
            }
        }

        /// <summary>
        /// Prefers the entry already in fOptionList over the candidate, so the fields show its
        /// saved title and flags and edits go to that entry.
        /// </summary>
        private void cbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            fCurrentOption = null;
            if (cbField.SelectedIndex > -1)
            {
                LBOMCustomPropertiesMatchFieldItem tmpCpmfi = (LBOMCustomPropertiesMatchFieldItem)cbField.SelectedItem;
                if (tmpCpmfi != null)
                {
                    if (tmpCpmfi.Value != null)
                    {
                        ILBOMSettingOption tmpExists = fOptionList.FirstOrDefault(x => x.Name == tmpCpmfi.Value.Name);
                        if (tmpExists != null)
                        {
                            fCurrentOption = tmpExists;
                        }
                        else
                            fCurrentOption = tmpCpmfi.Value;
                    }
                }
            }
            DoSelectedOptionChanged();
        }

        private void DoSelectedOptionChanged()
        {
            // Resets to add mode first, and switches to the update caption and image index 2 only
            // when the option is already matched.
            btnAdd.Text = LBOMResourceHelper.GetString("NBECustomPropertiesMatchAddUIAddButtonAddMode");
            btnAdd.ImageIndex = 0;
            if (fCurrentOption != null)
            {
                btnAdd.Enabled = true;
                btnDelete.Enabled = fOptionList.Any(x => x.Name == fCurrentOption.Name);
                if (btnDelete.Enabled)
                {
                    btnAdd.Text = LBOMResourceHelper.GetString("NBECustomPropertiesMatchAddUIAddButtonUpdateMode");
                    btnAdd.ImageIndex = 2;
                }

                txtTitle.Text = fCurrentOption.Title;
                // MustField forces show-on-screen on and locks it, and DontShowOnMainScreen forces
                // both boxes off and locks them. For example, MustField true with
                // DontShowOnMainScreen false gives show-on-screen checked and disabled, while
                // editable follows Editable and stays enabled.
                chkShowOnScreen.Checked = ((fCurrentOption.ShowOnMainScreen || fCurrentOption.MustField) && !fCurrentOption.DontShowOnMainScreen);
                chkEditable.Checked = (fCurrentOption.Editable && !fCurrentOption.DontShowOnMainScreen);
                chkShowOnScreen.Enabled = !fCurrentOption.MustField && !fCurrentOption.DontShowOnMainScreen;
                chkEditable.Enabled = !fCurrentOption.DontShowOnMainScreen;
            }
            else
            {
                btnAdd.Enabled = false;
                btnDelete.Enabled = false;
                chkShowOnScreen.Enabled = true;
                // If an item with a null Value was selected, clearing sets the index to -1 and
                // re-enters the change handler once. On that pass the index is already -1, so no
                // further event fires.
                ClearComponents();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LBOMCustomPropertiesMatchAddUI));
            this.lblField = new Label();
            this.cbField = new ComboBox();
            this.lblTitle = new Label();
            this.txtTitle = new TextBox();
            this.chkShowOnScreen = new CheckBox();
            this.chkEditable = new CheckBox();
            this.btnAdd = new Button();
            this.CustomPropMatchImageList = new ImageList(this.components);
            this.btnDelete = new Button();
            this.SuspendLayout();
            // 
            // lblField
            // 
            this.lblField.Location = new Point(1, 8);
            this.lblField.Name = "lblField";
            this.lblField.Size = new Size(125, 13);
            this.lblField.TabIndex = 0;
            this.lblField.Text = "Alan";
            // 
            // cbField
            // 
            this.cbField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbField.FormattingEnabled = true;
            this.cbField.Location = new Point(127, 5);
            this.cbField.Name = "cbField";
            this.cbField.Size = new Size(172, 21);
            this.cbField.TabIndex = 1;
            this.cbField.SelectedIndexChanged += new EventHandler(this.cbField_SelectedIndexChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new Point(1, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(125, 13);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Başlık";
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTitle.Location = new Point(127, 27);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(172, 20);
            this.txtTitle.TabIndex = 3;
            // 
            // chkShowOnScreen
            // 
            this.chkShowOnScreen.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.chkShowOnScreen.CheckAlign = ContentAlignment.MiddleRight;
            this.chkShowOnScreen.Location = new Point(1, 50);
            this.chkShowOnScreen.Name = "chkShowOnScreen";
            this.chkShowOnScreen.Size = new Size(299, 21);
            this.chkShowOnScreen.TabIndex = 4;
            this.chkShowOnScreen.Text = "Ekranda görünsün";
            this.chkShowOnScreen.UseVisualStyleBackColor = true;
            // 
            // chkEditable
            // 
            this.chkEditable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.chkEditable.CheckAlign = ContentAlignment.MiddleRight;
            this.chkEditable.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkEditable.Location = new Point(1, 71);
            this.chkEditable.Name = "chkEditable";
            this.chkEditable.Size = new Size(299, 21);
            this.chkEditable.TabIndex = 5;
            this.chkEditable.Text = "Değiştirilebilsin";
            this.chkEditable.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAdd.Enabled = false;
            this.btnAdd.ImageAlign = ContentAlignment.MiddleRight;
            this.btnAdd.ImageIndex = 0;
            this.btnAdd.ImageList = this.CustomPropMatchImageList;
            this.btnAdd.Location = new Point(224, 98);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Ekle";
            this.btnAdd.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // CustomPropMatchImageList
            // 
            this.CustomPropMatchImageList.ImageStream = (ImageListStreamer)resources.GetObject("CustomPropMatchImageList.ImageStream");
            this.CustomPropMatchImageList.TransparentColor = Color.Transparent;
            this.CustomPropMatchImageList.Images.SetKeyName(0, "1050_16x16.png");
            this.CustomPropMatchImageList.Images.SetKeyName(1, "1049_16x16.png");
            this.CustomPropMatchImageList.Images.SetKeyName(2, "1062_16x16.png");
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.Enabled = false;
            this.btnDelete.ImageAlign = ContentAlignment.MiddleRight;
            this.btnDelete.ImageIndex = 1;
            this.btnDelete.ImageList = this.CustomPropMatchImageList;
            this.btnDelete.Location = new Point(143, 98);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Çıkar";
            this.btnDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // LBOMCustomPropertiesMatchAddUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.chkEditable);
            this.Controls.Add(this.chkShowOnScreen);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.cbField);
            this.Controls.Add(this.lblField);
            this.Name = "LBOMCustomPropertiesMatchAddUI";
            this.Size = new Size(305, 126);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
