/*
 * Hosts the add-in's task pane. At construction it finds, by reflection, each class deriving
 * directly from BaseBOMExtractorUI and creates one instance of each. It lists only those whose
 * names match the NBEDescription or NBENDescription resource strings, ordered by id. It then
 * preselects the extractor whose id matches the first value stored under the ExtractorSelection
 * registry key. Each selection change docks the chosen extractor into panel3. Connect and
 * DisConnect forward the SolidWorks application and cookie to every listed extractor, so instances
 * filtered out of the list are created but never connected.
 */
using ElveTor.Models;
using ElveTor.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ElveTor
{
    [ProgId("ElveTor.Taskpane")]
    public partial class TaskpaneHostUI : UserControl
    {
        #region Properties
        #region Private
        /// <summary>
        /// The extractor last shown by LoadExtractorUI; null until a selection is made.
        /// </summary>
        BaseBOMExtractorUI CurrentExtractorUI;
        private int fSwCookie;
        /// <summary>
        /// Stored by Connect, together with fSwCookie, and handed to each listed extractor.
        /// </summary>
        private SolidWorks.Interop.sldworks.SldWorks fSolidWorksApplication;
        #endregion
        #endregion
        #region Constructors/Destructors
        /// <summary>
        /// The order matters: controls must exist before text is set and items added, and items
        /// must exist before the stored choice can be selected. That selection raises
        /// SelectedIndexChanged, so an extractor is loaded and DoAfterLoadExtractorUI runs here,
        /// before Connect has been called.
        /// </summary>
        public TaskpaneHostUI()
        {
            InitializeComponent();
            InitializeLanguage();
            PrepareTypeOfExtractorUI();
            CheckRegistryAndSelectExtractorUI();
        }

        #endregion
        #region Methods
        #region Private
        private void InitializeLanguage()
        {
            cbERPSelection_L.Text = LBOMResourceHelper.GetString("TPERPSelection");
        }

        private void PrepareTypeOfExtractorUI()
        {
            try
            {
                LBOMLogHelper.WriteLog("Bağlantı seçimleri hazırlanıyor", true);

                List<LBOMExtractorSelectionItem> lExtractorUIs = new List<LBOMExtractorSelectionItem>();

                Assembly currentAssembly = Assembly.GetExecutingAssembly();
                // Only direct subclasses qualify, and each needs a public parameterless
                // constructor; otherwise CreateInstance throws and the catch below fails the whole
                // constructor.
                foreach (var type in currentAssembly.GetTypes().Where(p => p.BaseType == typeof(BaseBOMExtractorUI)))
                {
                    BaseBOMExtractorUI lExtractor = Activator.CreateInstance(type) as BaseBOMExtractorUI;
                    // Lets the extractor hide or show the selection bar through
                    // ChangeExtractorUIFullScreen.
                    lExtractor.MakeExtFullScrn += new BaseBOMExtractorUI.MakeExtractorUIFullScreen(ChangeExtractorUIFullScreen);
                    lExtractorUIs.Add(new LBOMExtractorSelectionItem(lExtractor));
                }

                // If no extractor's name equals either resource string, the combo stays empty and
                // nothing can be selected or connected.
                if (lExtractorUIs.Count > 0)
                    cbERPSelection.Items.AddRange(lExtractorUIs.Where(x => x.GetExtractorName() == LBOMResourceHelper.GetString("NBEDescription") ||
                                                                            x.GetExtractorName() == LBOMResourceHelper.GetString("NBENDescription")).OrderBy(x => x.GetExtractorId()).ToArray());
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Bağlantı seçimlerinin hazırlanması sırasında hata:", ex.Message, true);
                MessageBox.Show("Bağlantı seçimlerinin hazırlanması sırasında hata:" + Environment.NewLine + ex.Message);
                // Rethrown after the message box, so construction of the host control fails.
                throw new Exception("Hata", ex);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Bağlantı seçimleri hazırlandı", true);
            }
        }

        private void CheckRegistryAndSelectExtractorUI()
        {
            try
            {
                LBOMLogHelper.WriteLog("Son kaydedilen bağlantı seçimi bulunup seçiliyor", true);

                // Only the first stored value is used, compared with ExtractorId as text; an empty
                // list or no match leaves nothing selected and panel3 empty.
                List<string> lSettings = LBOMRegistryHelper.ReadFromRegistry(LBOMConsts.RegistryExtractorSelectionKey);

                if (lSettings.Count > 0)
                {
                    foreach (var item in cbERPSelection.Items)
                    {
                        var lExtractorUI = (item as LBOMExtractorSelectionItem).Value;
                        if (lExtractorUI.ExtractorId.ToString() == lSettings[0])
                        {
                            // Raises SelectedIndexChanged, which loads this extractor.
                            cbERPSelection.SelectedItem = item;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Son kaydedilen bağlantı seçiminin bulunup seçilmesi sırasında hata:", ex.Message, true);
                MessageBox.Show("Son kaydedilen bağlantı seçiminin bulunup seçilmesi sırasında hata:" + Environment.NewLine + ex.Message);
                throw new Exception("Son kaydedilen bağlantı seçiminin bulunup seçilmesi sırasında hata:" + Environment.NewLine + ex);
            }
        }

        /// <summary>
        /// Hiding panel2 lets the Fill-docked panel3 also take panel2's 35 pixels, growing from 465
        /// to the full 500 of panel1 at designer size; false brings the bar back.
        /// </summary>
        private void ChangeExtractorUIFullScreen(bool pIsFullScreen)
        {
            panel2.Visible = !pIsFullScreen;
        }

        private void cbERPSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LBOMLogHelper.WriteLog("ERP bağlantısı değiştiriliyor", true);

                var lExtractorUI = (cbERPSelection.SelectedItem as LBOMExtractorSelectionItem).Value;
                LoadExtractorUI(lExtractorUI);
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("ERP bağlantısı değiştirilmesi sırasında hata:", ex.Message, true);
                // The wrapped exception leaves the handler synchronously, so it reaches whatever
                // changed the selection, such as the assignment in
                // CheckRegistryAndSelectExtractorUI.
                throw new Exception("ERP bağlantısı değiştirilmesi sırasında hata:" + Environment.NewLine + ex);
            }
            finally
            {
                LBOMLogHelper.WriteLog("ERP bağlantısı değiştirildi", true);
            }
        }

        /// <summary>
        /// Each extractor is added to panel3 only on its first selection and stays there; all are
        /// Fill-docked on top of each other, so BringToFront decides which one is visible.
        /// DoAfterLoadExtractorUI runs on every selection, repeats included.
        /// </summary>
        private void LoadExtractorUI(BaseBOMExtractorUI pExtractorUI)
        {
            if (!panel3.Controls.Contains(pExtractorUI))
            {
                panel3.Controls.Add(pExtractorUI);
                pExtractorUI.Dock = DockStyle.Fill;
            }
            CurrentExtractorUI = pExtractorUI;
            CurrentExtractorUI.BringToFront();
            CurrentExtractorUI.DoAfterLoadExtractorUI();
        }
        #endregion

        #region Public
        /// <summary>
        /// Reaches only extractors already in the combo, so it must come after the constructor has
        /// built the list.
        /// </summary>
        public void Connect(SolidWorks.Interop.sldworks.SldWorks pSolidWorksApplication, int pSwCookie)
        {
            fSolidWorksApplication = pSolidWorksApplication;
            fSwCookie = pSwCookie;

            foreach (var item in cbERPSelection.Items)
            {
                var lExtractorUI = (item as LBOMExtractorSelectionItem).Value;
                lExtractorUI.Connect(fSolidWorksApplication, fSwCookie);
            }
        }

        /// <summary>
        /// Called from TaskpaneIntegration.UnloadUI and from Dispose.
        /// </summary>
        public void DisConnect()
        {
            foreach (var item in cbERPSelection.Items)
            {
                var lExtractorUI = (item as LBOMExtractorSelectionItem).Value;
                lExtractorUI.DisConnect();
            }
        }
        #endregion
        #endregion

        #region Dispose
        /// <summary>
        /// Disconnects every listed extractor when this object is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisConnect();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
