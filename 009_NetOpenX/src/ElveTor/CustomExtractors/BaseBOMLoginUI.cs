/*
 * Hosts a login panel for an extractor UI. Subclasses fill the setting option list and decide
 * whether login succeeds; the base class turns each option into a panel stacked in the fill area
 * and sends button actions back to the owning extractor UI. DoAfterLoadLoginUI must be called to
 * build the option panels, and it does so once per instance. A successful login re-initialises
 * general option change handling on the extractor UI and switches it to the main view. The
 * settings button switches it to the settings view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using LogoBOMExtractor.Interfaces;
using ElveTor.Models;

namespace ElveTor.CustomExtractors
{
    public class BaseBOMLoginUI : UserControl, ILBOMLoginUI
    {
        private BaseBOMExtractorUI fExtractorUI;
        /// <summary>
        /// Set on the first DoAfterLoadLoginUI call so the option panels are built only once; later
        /// calls do nothing.
        /// </summary>
        private bool fLoadedUI;
        /// <summary>
        /// Filled by PrepareSettingOptionList in subclasses; protected so overrides can add to it
        /// directly.
        /// </summary>
        protected List<ILBOMSettingOption> fSettingOptionList;

        private Panel panel1;
        private Button btnLogin;
        private Button btnSettings;
        private Panel pnlFill;
        private ImageList LoginUIImageList;
        private IContainer components = null;

        public BaseBOMLoginUI(BaseBOMExtractorUI pExtractorUI)
        {
            fExtractorUI = pExtractorUI;
            fSettingOptionList = new List<ILBOMSettingOption>();
            InitializeComponent();
            InitializeLanguage();
        }

        public List<ILBOMSettingOption> SettingOptionList
        {
            get
            {
                return fSettingOptionList;
            }
        }

        public BaseBOMExtractorUI ExtractorUI
        {
            get
            {
                return fExtractorUI;
            }
        }

        private void InitializeLanguage()
        {
            btnLogin.Text = LBOMResourceHelper.GetString("BLLoginButton");
            btnSettings.Text = LBOMResourceHelper.GetString("BLSettingsButton");
        }

        /// <summary>
        /// BringToFront moves each new panel to the front of the z-order, so it is docked last and
        /// sits below the panels added before it. This keeps the list order from top to bottom.
        /// </summary>
        private void InitializeLBOMLoginComponent()
        {
            foreach (var tmpSetting in fSettingOptionList)
            {
                ElveTor.CustomControls.LBOMSettingOptionPanel tmpSettingOptionUI = new ElveTor.CustomControls.LBOMSettingOptionPanel(tmpSetting);
                tmpSettingOptionUI.AddSettiongOption(tmpSetting);
                tmpSettingOptionUI.Dock = DockStyle.Top;
                pnlFill.Controls.Add(tmpSettingOptionUI);
                tmpSettingOptionUI.BringToFront();
            }
        }

        private void ClearSettingOptionList()
        {
            fSettingOptionList.Clear();
        }

        /// <summary>
        /// Only a true result from Login switches the view; a false result leaves the login view as
        /// it is and shows no message.
        /// </summary>
        private void DoLogin()
        {
            if (Login())
            {
                InitializeGeneralSettingOptionValueChanged();
                fExtractorUI.ChangeExtractorUI(TExtractorActiveUIType.eautMain, TLoadUISource.lusLogin);
            }
        }

        private void InitializeGeneralSettingOptionValueChanged()
        {
            fExtractorUI.InitializeGeneralSettingOptionValueChanged(false);
        }

        /// <summary>
        /// The login button is disabled and progress is shown during the attempt. Any exception
        /// from Login or from the view switch is shown in a message box. The finally block
        /// re-enables the button and stops progress in every case.
        /// </summary>
        protected void LoginClick()
        {
            try
            {
                fExtractorUI.StartProgress();
                btnLogin.Enabled = false;
                DoLogin();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Giriş işlemi başarısız." + Environment.NewLine + ex.Message);
            }
            finally
            {
                btnLogin.Enabled = true;
                fExtractorUI.StopProgress();
            }
        }

        public void DoAfterLoadLoginUI()
        {
            if (!fLoadedUI)
            {
                fLoadedUI = true;
                // Cleared first so the list holds only what PrepareSettingOptionList adds.
                ClearSettingOptionList();
                PrepareSettingOptionList();
                InitializeLBOMLoginComponent();
            }
        }

        /// <summary>
        /// The default adds nothing, so the login view shows no option panels unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual void PrepareSettingOptionList()
        {
        }

        /// <summary>
        /// The default always fails, so the base class never leaves the login view through the
        /// login button; subclasses return true on success.
        /// </summary>
        protected virtual bool Login()
        {
            return false;
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            fExtractorUI.ChangeExtractorUI(TExtractorActiveUIType.eautSetting, TLoadUISource.lusLogin);
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            LoginClick();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseBOMLoginUI));
            this.panel1 = new Panel();
            this.btnLogin = new Button();
            this.LoginUIImageList = new ImageList(this.components);
            this.btnSettings = new Button();
            this.pnlFill = new Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLogin);
            this.panel1.Controls.Add(this.btnSettings);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 475);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(305, 30);
            this.panel1.TabIndex = 3;
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnLogin.ImageIndex = 0;
            this.btnLogin.ImageList = this.LoginUIImageList;
            this.btnLogin.Location = new Point(227, 4);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(75, 24);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "Giriş Yap";
            this.btnLogin.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // LoginUIImageList
            // 
            this.LoginUIImageList.ImageStream = (ImageListStreamer)resources.GetObject("LoginUIImageList.ImageStream");
            this.LoginUIImageList.TransparentColor = Color.Transparent;
            this.LoginUIImageList.Images.SetKeyName(0, "1003_16x16.png");
            this.LoginUIImageList.Images.SetKeyName(1, "0189_16x16.png");
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSettings.ImageIndex = 1;
            this.btnSettings.ImageList = this.LoginUIImageList;
            this.btnSettings.Location = new Point(152, 4);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new Size(70, 24);
            this.btnSettings.TabIndex = 0;
            this.btnSettings.Text = "Ayarlar";
            this.btnSettings.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new EventHandler(this.btnSettings_Click);
            // 
            // pnlFill
            // 
            this.pnlFill.Dock = DockStyle.Fill;
            this.pnlFill.Location = new Point(0, 0);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new Size(305, 475);
            this.pnlFill.TabIndex = 4;
            // 
            // BaseBOMLoginUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.panel1);
            this.Name = "BaseBOMLoginUI";
            this.Size = new Size(305, 505);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
