/*
 * An abstract WinForms control that hosts one extractor's setting, login and main views in a
 * single docked panel, and shows a marquee progress bar while a background worker runs. Its
 * constructor calls four virtual getters for the id, name, setting view and login view, so a
 * subclass that does not override them fails on construction. ChangeExtractorUI picks a view,
 * raises MakeExtFullScrn, adds the view to the panel once and brings it to the front. Connect
 * stores the SolidWorks session. DisConnect stops the progress worker before calling the
 * DestroyExtractor hook.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using ElveTor.CustomExtractors;
using ElveTor.Models;
using LogoBOMExtractor.Interfaces;
using ElveTor.Attributes;

namespace ElveTor
{
    [TypeDescriptionProviderAttribute(typeof(AbstractControlDescriptionProvider<BaseBOMExtractorUI, UserControl>))]
    [ExtractorUI]
    public abstract class BaseBOMExtractorUI : UserControl, ILBOMBaseExtractorUI
    {
        #region Events
        public delegate void MakeExtractorUIFullScreen(Boolean pIsFullScreen);
        /// <summary>
        /// Raised with false when the settings view loads and with true for the login and main
        /// views.
        /// </summary>
        public event MakeExtractorUIFullScreen MakeExtFullScrn;
        #endregion

        #region Private Variables
        private Int32 fSwCookie;
        private SldWorks fSolidWorksApplication;
        private TExtractorActiveUIType fActiveUI;
        private static BaseBOMExtractorUI fInstance;
        #endregion

        #region Control Variables
        private Int32 fExtractorId;
        private String fExtractorName;
        private BaseBOMSettingUI fExtractorSettingUI;
        private BaseBOMLoginUI fExtractorLoginUI;
        private LBOMMainUI fMainUI;
        private Panel panel1;
        private BackgroundWorker backgroundWorker1;
        private ProgressBar progressBar1;
        private IContainer components = null;
        #endregion

        /// <summary>
        /// The virtual getters run before any subclass constructor body and before
        /// InitializeComponent. Overrides therefore cannot rely on subclass fields set in that
        /// body, or on panel1, which is still null.
        /// </summary>
        public BaseBOMExtractorUI()
        {
            fExtractorId = GetExtractorId();
            fExtractorName = GetExtractorName();
            fExtractorSettingUI = GetExtractorSettingUI();
            fExtractorLoginUI = GetExtractorLoginUI();
            InitializeComponent();
            fInstance = this;
        }

        #region ILBOMBaseExtractorUI Members
        #region Properties
        public SldWorks SolidWorksApplication
        {
            get
            {
                return fSolidWorksApplication;
            }
        }
        public Int32 SwCookie
        {
            get
            {
                return fSwCookie;
            }
        }
        public Int32 ExtractorId
        {
            get
            {
                return fExtractorId;
            }
        }
        public String ExtractorName
        {
            get
            {
                return fExtractorName;
            }
        }
        public BaseBOMSettingUI ExtractorSettingUI
        {
            get
            {
                return fExtractorSettingUI;
            }
        }

        #endregion
        #region Methods
        /// <summary>
        /// Only stores the session and cookie for the properties above; nothing is checked or
        /// released here.
        /// </summary>
        public void Connect(SldWorks pSolidWorksApplication, Int32 pSwCookie)
        {
            fSolidWorksApplication = pSolidWorksApplication;
            fSwCookie = pSwCookie;
        }
        /// <summary>
        /// The worker is cancelled first so that no progress updates come in while the subclass
        /// tears down.
        /// </summary>
        public void DisConnect()
        {
            StopProgress();
            DestroyExtractor();
        }
        /// <summary>
        /// Throws unless a subclass overrides it.
        /// </summary>
        public virtual Boolean ExtractToERP(TreeView pTreeView)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Empty hook for subclass cleanup, called from DisConnect.
        /// </summary>
        public virtual void DestroyExtractor()
        {
        }
        #endregion
        #endregion

        #region Control ILLBOMExtractorUI
        public BaseBOMLoginUI ExtractorLoginUI
        {
            get
            {
                return fExtractorLoginUI;
            }
        }

        private void LoadSettingUI(TLoadUISource pLoadSettingSource)
        {
            MakeExtFullScrn(false);
            // The Contains check adds each view only once, so switching back and forth reuses the
            // same control instead of stacking copies.
            if (panel1.Controls.Contains(ExtractorSettingUI) == false)
            {
                panel1.Controls.Add(ExtractorSettingUI);
                ExtractorSettingUI.Dock = DockStyle.Fill;
            }
            ExtractorSettingUI.BringToFront();
            ExtractorSettingUI.DoAfterLoadSettingUI(pLoadSettingSource);
            
        }
        private void LoadLoginUI()
        {
            MakeExtFullScrn(true);
            if (panel1.Controls.Contains(ExtractorLoginUI) == false)
            {
                panel1.Controls.Add(ExtractorLoginUI);
                ExtractorLoginUI.Dock = DockStyle.Fill;
            }
            ExtractorLoginUI.BringToFront();
            ExtractorLoginUI.DoAfterLoadLoginUI();
        }
        private void LoadMainUI(TLoadUISource pLoadUISource)
        {
            MakeExtFullScrn(true);
            // The main view is one shared instance. WinForms moves a control out of its old parent
            // when it is added elsewhere, so this check re-adds it if another extractor's panel
            // took it.
            if (panel1.Controls.Contains(LBOMMainUI.SingleInstance) == false)
            {
                panel1.Controls.Add(LBOMMainUI.SingleInstance);
                LBOMMainUI.SingleInstance.Dock = DockStyle.Fill;
            }
            LBOMMainUI.SingleInstance.BringToFront();
            // Passes this extractor so the shared main view knows whose data it serves.
            LBOMMainUI.SingleInstance.DoAfterLoadMainUI(this, pLoadUISource);
        }
        /// <summary>
        /// An enum value not listed in the switch records fActiveUI but loads no view.
        /// </summary>
        public void ChangeExtractorUI(TExtractorActiveUIType pActiveUI, TLoadUISource pLoadUISource = TLoadUISource.lusTaskpane)
        {
            fActiveUI = pActiveUI;
            switch (fActiveUI)
            {
                case TExtractorActiveUIType.eautSetting:
                    LoadSettingUI(pLoadUISource);
                    break;
                case TExtractorActiveUIType.eautLogin:
                    LoadLoginUI();
                    break;
                case TExtractorActiveUIType.eautMain:
                    LoadMainUI(pLoadUISource);
                    break;
            }
        }
        /// <summary>
        /// The settings view is the first view shown after the control loads.
        /// </summary>
        public void DoAfterLoadExtractorUI()
        {
            LoadSettingUI(TLoadUISource.lusTaskpane);
        }
        public void InitializeGeneralSettingOptionValueChanged(Boolean pValueChanged)
        {
            if (fExtractorSettingUI != null)
                fExtractorSettingUI.InitializeGeneralSettingOptionValueChanged(pValueChanged);
        }

        /// <summary>
        /// Default hooks that throw. The constructor calls all four, so every concrete extractor
        /// must override them.
        /// </summary>
        protected virtual Int32 GetExtractorId()
        {
            throw new NotImplementedException();
        }
        protected virtual String GetExtractorName()
        {
            throw new NotImplementedException();
        }
        protected virtual BaseBOMSettingUI GetExtractorSettingUI()
        {
            throw new NotImplementedException();
        }
        protected virtual BaseBOMLoginUI GetExtractorLoginUI()
        {
            throw new NotImplementedException();
        }
        #endregion

        #region Progress
        /// <summary>
        /// The IsBusy guard avoids the exception RunWorkerAsync throws on a worker that is already
        /// running, so repeated starts are harmless.
        /// </summary>
        public void StartProgress()
        {
            if (!backgroundWorker1.IsBusy)
                backgroundWorker1.RunWorkerAsync();
        }
        /// <summary>
        /// CancelAsync only sets a flag. The DoWork loop notices it at the start of its next pass,
        /// up to about 250 ms later.
        /// </summary>
        public void StopProgress()
        {
            if (backgroundWorker1.IsBusy)
                backgroundWorker1.CancelAsync();
        }

        /// <summary>
        /// Runs off the UI thread until cancelled. Each pass sleeps 250 ms and then reports
        /// progress, which keeps the marquee style set; the progress value itself is unused.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            while (true)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                else
                {
                    simulateHeavyJob();
                    worker.ReportProgress(0);
                }
            }
        }

        /// <summary>
        /// Setting Marquee on every report is idempotent; the bar keeps animating until the worker
        /// completes.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Style = ProgressBarStyle.Marquee;
        }

        /// <summary>
        /// Runs when the loop exits on cancellation and switches the bar back from Marquee to
        /// Continuous.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar1.Style = ProgressBarStyle.Continuous;
        }

        private void simulateHeavyJob()
        {
            System.Threading.Thread.Sleep(250);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Cancels a running worker before disposing components so the loop does not keep reporting
        /// to a disposed bar.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (backgroundWorker1 != null))
            {
                StopProgress();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// progressBar1 is docked as a 6-pixel strip at the bottom of panel1, the same panel where
        /// the Load methods later dock the views with Fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.backgroundWorker1 = new BackgroundWorker();
            this.progressBar1 = new ProgressBar();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(150, 150);
            this.panel1.TabIndex = 0;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = DockStyle.Bottom;
            this.progressBar1.Location = new Point(0, 144);
            this.progressBar1.MarqueeAnimationSpeed = 50;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(150, 6);
            this.progressBar1.TabIndex = 1;
            // 
            // BaseBOMExtractorUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "BaseBOMExtractorUI";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
