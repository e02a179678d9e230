/*
 * An abstract settings screen for one extractor, built at run time from option lists that
 * subclasses supply and saved to and restored from the registry. On the first DoAfterLoadSettingUI
 * call, the subclass fills the option and candidate lists. Each option then gets a panel inside a
 * collapsible expander, one expander per group code in the fill panel, and the last saved values
 * are applied. A separate expander in the bottom panel hosts the custom-property match UI, whose
 * add, update and delete events keep the match list and its panels in step. Saving validates the
 * options, writes delimited panel values under a key suffixed with the extractor id, hands the
 * main-screen options to LBOMMainUI and switches the extractor UI to login or main.
 * fSettingOptionListGroups, which maps each group code to its expander, is shared by every build,
 * restore and save step.
 */
using ElveTor.Attributes;
using ElveTor.CustomControls;
using ElveTor.CustomExtractors;
using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using ElveTor.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ElveTor
{
    [TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider<BaseBOMSettingUI, UserControl>))]
    public abstract partial class BaseBOMSettingUI : UserControl , ILBOMSettingUI
    {
        /// <summary>
        /// Set on the first DoAfterLoadSettingUI call so the screen is built once per instance;
        /// later calls only run the load-source switch.
        /// </summary>
        private bool fLoadedUI = false;
        private bool fHasChangedGeneralSettingOption = false;
        /// <summary>
        /// Static; the constructor assigns every new instance here, so SingleInstance hands out the
        /// most recently constructed screen.
        /// </summary>
        private static BaseBOMSettingUI fInstance = null;
        private ILBOMBaseExtractorUI fExtractorUI = null;
        private LBOMExpander fCustomPropertyMatchAddExpander = null;
        private LBOMCustomPropertiesMatchAddUI fCustomPropertiesMatchAddUI = null;
        /// <summary>
        /// Maps a group code to its expander. Each expander's Content is a Panel holding that
        /// group's option panels, and restore, save, update and delete all look groups up here by
        /// code.
        /// </summary>
        private Dictionary<string, LBOMExpander> fSettingOptionListGroups = null;

        /// <summary>
        /// Filled by the subclass in PrepareSettingOptionList; its order decides the order of
        /// groups and of panels within a group.
        /// </summary>
        protected List<ILBOMSettingOption> fSettingOptionList = null;
        /// <summary>
        /// Custom properties that may be mapped. The same list object is given to the match add UI,
        /// so it is only cleared and refilled, never replaced.
        /// </summary>
        protected List<ILBOMSettingOption> fCandidateCustomPropertyMatchSettingOptionList = null;
        /// <summary>
        /// Options actually mapped; also shared by reference with the match add UI and grown or
        /// shrunk by the add and delete handlers.
        /// </summary>
        protected List<ILBOMSettingOption> fCustomPropertyMatchSettingOptionList = null;

                
        /// <summary>
        /// Returns the screen kept in fInstance, which the constructor sets for each new instance.
        /// </summary>
        public static BaseBOMSettingUI SingleInstance
        {
            get
            {
                if (fInstance == null)
                    fInstance = Activator.CreateInstance(typeof(BaseBOMSettingUI)) as BaseBOMSettingUI;

                return fInstance;
            }
        }

        /// <summary>
        /// The lists are created before the match add UI so that it receives the live list objects,
        /// and its events are wired before any are raised.
        /// </summary>
        public BaseBOMSettingUI(ILBOMBaseExtractorUI pExtractorUI)
        {
            fExtractorUI = pExtractorUI;
            fInstance = this;
            fSettingOptionList = new List<ILBOMSettingOption>();
            fCandidateCustomPropertyMatchSettingOptionList = new List<ILBOMSettingOption>();
            fCustomPropertyMatchSettingOptionList = new List<ILBOMSettingOption>();
            fCustomPropertiesMatchAddUI = new LBOMCustomPropertiesMatchAddUI(fCandidateCustomPropertyMatchSettingOptionList, fCustomPropertyMatchSettingOptionList);
            fCustomPropertiesMatchAddUI.AddCustomPropSettingOpt += new Models.CustomPropSettingOptionAddUpdateDeleteEvent(AddCustomPropSettingOpt);
            fCustomPropertiesMatchAddUI.UpdateCustomPropSettingOpt += new Models.CustomPropSettingOptionAddUpdateDeleteEvent(UpdateCustomPropSettingOpt);
            fCustomPropertiesMatchAddUI.DeleteCustomPropSettingOpt += new Models.CustomPropSettingOptionAddUpdateDeleteEvent(DeleteCustomPropSettingOpt);
            // Designer controls must exist before the next two calls, which set button texts and
            // add an expander to pnlBottom.
            InitializeComponent();
            InitializeLanguage();
            CreateCustomPropertyMatchAddExpander();
            fSettingOptionListGroups = new Dictionary<string, LBOMExpander>();
        }

        public List<ILBOMSettingOption> SettingOptionList
        {
            get
            {
                return fSettingOptionList;
            }
        }

        public List<ILBOMSettingOption> CandidateCustomPropertyMatchSettingOptionList
        {
            get
            {
                return fCandidateCustomPropertyMatchSettingOptionList;
            }
        }

        public List<ILBOMSettingOption> CustomPropertyMatchSettingOptionList
        {
            get
            {
                return fCustomPropertyMatchSettingOptionList;
            }
        }

        public ILBOMBaseExtractorUI ExtractorUI
        {
            get
            {
                return fExtractorUI;
            }
        }

        /// <summary>
        /// Replaces the designer texts of the save and logs buttons with resource strings; the
        /// cancel button keeps its designer text.
        /// </summary>
        private void InitializeLanguage()
        {
            btnSave.Text = LBOMResourceHelper.GetString("BSSaveButton");
            btnLogs.Text = LBOMResourceHelper.GetString("BSLogsButton");
        }

        /// <summary>
        /// For each option in list order, it finds its group's expander or creates one with a
        /// header, an auto-sizing padded inner panel and a first option panel. The expander is
        /// registered in the group map and added to the fill panel. Saved values are applied only
        /// after every group exists, because both restore steps look groups up by code. Any error
        /// is logged and rethrown as a new exception carrying only the message.
        /// </summary>
        private void InitializeLBOMSettingComponent()
        {
            try
            {
                LBOMLogHelper.WriteLog("Ayarlar ekranı bileşenleri hazırlanıyor",true);
                foreach (ILBOMSettingOption tmpOpt in fSettingOptionList)
                {

                    if (fSettingOptionListGroups.ContainsKey(tmpOpt.GroupCode))
                    {
                        LBOMExpander tmpGroup = fSettingOptionListGroups[tmpOpt.GroupCode];
                        LBOMSettingOptionPanel tmpSettingPanel = new LBOMSettingOptionPanel(tmpOpt);
                        tmpSettingPanel.Dock = DockStyle.Top;
                        tmpSettingPanel.AddSettiongOption(tmpOpt);
                        Panel tmpPnl = (Panel)tmpGroup.Content;
                        tmpPnl.Controls.Add(tmpSettingPanel);
                        // Top-docked controls stack in reverse z-order, so moving each new panel
                        // to the front places it below the earlier ones; options therefore appear
                        // top to bottom in list order.
                        tmpSettingPanel.BringToFront();
                        tmpGroup.Content = tmpPnl;
                    }
                    else
                    {
                        
                        LBOMExpander tmpGroup = new LBOMExpander();
                        tmpGroup.Dock = DockStyle.Top;
                        // Only the option that creates a group decides its type. Later options in
                        // the same group never change it, and HasChangedGeneralSettingOption and
                        // ExpandGeneralSettings rely on it.
                        tmpGroup.ExpanderType = (tmpOpt.SettingOptionType == TSettingOptionType.sotGeneralSetting) ? TExpanderType.etForGeneralSetting : TExpanderType.etNone;
                        ExpanderHelper.CreateLabelHeader(tmpGroup, tmpOpt.GroupCode, System.Drawing.SystemColors.ActiveBorder, (System.Drawing.Image)LBOMResourceHelper.GetObject("Collapse"), (System.Drawing.Image)LBOMResourceHelper.GetObject("Expand"), 25);
                        Panel tmpPanel = new Panel();
                        // The 305 width matches the control's design width; AutoSize then grows
                        // the height to fit the option panels.
                        tmpPanel.Size = new System.Drawing.Size(305, 10);
                        tmpPanel.Dock = DockStyle.Top;
                        tmpPanel.AutoSize = true;
                        tmpPanel.Padding = new Padding(LBOMConsts.SettingUIExpanderInnerPanelPaddingLeft, LBOMConsts.SettingUIExpanderInnerPanelPaddingTop, LBOMConsts.SettingUIExpanderInnerPanelPaddingRight, LBOMConsts.SettingUIExpanderInnerPanelPaddingBottom);
                        LBOMSettingOptionPanel tmpSettingPanel = new LBOMSettingOptionPanel(tmpOpt);
                        tmpSettingPanel.Dock = DockStyle.Top;
                        tmpSettingPanel.AddSettiongOption(tmpOpt);
                        tmpPanel.Controls.Add(tmpSettingPanel);
                        tmpSettingPanel.BringToFront();
                        tmpGroup.Content = tmpPanel;
                        fSettingOptionListGroups.Add(tmpOpt.GroupCode, tmpGroup);
                        pnlFill.Controls.Add(tmpGroup);
                        tmpGroup.ReSize();
                    }
                }
                // Plain values are applied first, then custom-property matches are rebuilt from
                // the same registry data.
                LoadSettingOptionFromRegistry();
                InitializeAndLoadCustomPropertiesSettingOptionFromRegistry();
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Ayarlar ekranı bileşenlerinin hazırlanması sırasında hata:", ex.Message, true);
                throw new Exception("Ayarlar ekranı bileşenlerinin hazırlanması sırasında hata:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Ayarlar ekranı bileşenleri hazırlandı", true);
            }
        }

        /// <summary>
        /// Reads every string stored under "LBOMSettingOption" plus the extractor id. Each string
        /// is split on "#$$#" into a group code and entries, and each entry is split on "#%%#" into
        /// a control name and a value. For example, "G1#$$#Opt1#%%#abc" gives "abc" to the panel
        /// named "Opt1" in group "G1". Entries with fewer than two parts or an unknown group are
        /// skipped. Errors are logged and rethrown with only their message.
        /// </summary>
        private void LoadSettingOptionFromRegistry()
        {
            try
            {
                LBOMLogHelper.WriteLog("Ayarların son kaydedilen değerleri bulunup otomatik dolduruluyor",true);
                List<string> tmpLstMain = LBOMRegistryHelper.ReadFromRegistry("LBOMSettingOption" + fExtractorUI.ExtractorId.ToString());
                foreach (string tmpMain in tmpLstMain)
                {
                    List<string> tmpLst = tmpMain.Split(new string[] { "#$$#" }, StringSplitOptions.None).ToList();
                    if (tmpLst.Count > 0)
                    {
                        string tmpGroupCode = tmpLst[0];

                        for (int i = 1; i < tmpLst.Count; i++)
                        {
                            string tmp = tmpLst[i];
                            List<string> tmpLst1 = tmp.Split(new string[] { "#%%#" }, StringSplitOptions.None).ToList();
                            // Only entries with at least a name and a value, in a group already
                            // built, are applied.
                            if (tmpLst1.Count > 1 && fSettingOptionListGroups.ContainsKey(tmpGroupCode))
                            {
                                LBOMExpander tmpGroup = fSettingOptionListGroups[tmpGroupCode];
                                Panel tmpPnl = (Panel)tmpGroup.Content;
                                foreach (LBOMSettingOptionPanel tmpCtrl in tmpPnl.Controls.OfType<LBOMSettingOptionPanel>())
                                {
                                    if (tmpCtrl.ContrtolName == tmpLst1[0])
                                    {
                                        if (tmpLst1.Count > 1)
                                            tmpCtrl.SetRegistryValue(tmpLst1[1]);
                                        else
                                            tmpCtrl.SetRegistryValue("");
                                        
                                        // Stops at the first panel with that name, so a duplicate
                                        // name in a group gets no value.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Ayarların son kaydedilen değerlerinin bulunup otomatik doldurulması sırasında hata:", ex.Message, true);
                throw new Exception("Ayarların son kaydedilen değerlerinin bulunup otomatik doldurulması sırasında hata:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Ayarların son kaydedilen değerleri bulunup otomatik dolduruldu",true);
            }
        }

        /// <summary>
        /// Reads the same registry key, but only entries with at least five "#%%#" parts count as
        /// custom-property matches: name, value, title, ShowOnMainScreen and Editable. For example,
        /// "P1#%%#v#%%#T#%%#True#%%#False" rebuilds P1 with value v, title T, shown on main and not
        /// editable. bool.Parse throws on text other than true or false in any case, which aborts
        /// the restore.
        /// </summary>
        private void InitializeAndLoadCustomPropertiesSettingOptionFromRegistry()
        {
            try
            {
                LBOMLogHelper.WriteLog("Özel özellik eşleştirmelerinin son kaydedilen değerleri bulunup otomatik dolduruluyor", true);
                List<string> tmpLstMain = LBOMRegistryHelper.ReadFromRegistry("LBOMSettingOption" + fExtractorUI.ExtractorId.ToString());
                foreach (string tmpMain in tmpLstMain)
                {
                    List<string> tmpLst = tmpMain.Split(new string[] { "#$$#" }, StringSplitOptions.None).ToList();
                    if (tmpLst.Count > 0)
                    {
                        string tmpGroupCode = tmpLst[0];
                        for (int i = 1; i < tmpLst.Count; i++)
                        {
                            string tmp = tmpLst[i];
                            List<string> tmpList = tmp.Split(new string[] { "#%%#" }, StringSplitOptions.None).ToList();
                            if (tmpList.Count > 4)
                            {
                                // A saved name is restored only if the subclass still offers it as
                                // a candidate and it is not already mapped, so a repeated entry is
                                // added once.
                                if (fCandidateCustomPropertyMatchSettingOptionList.Any(x => x.Name == tmpList[0]))
                                {
                                    if (!fCustomPropertyMatchSettingOptionList.Any(x => x.Name == tmpList[0]))
                                    {
                                        ILBOMSettingOption xTmp = fCandidateCustomPropertyMatchSettingOptionList.FirstOrDefault(x => x.Name == tmpList[0]);
                                        // MustField and ShowOnCustomPropertiesMatchScreen come
                                        // from the current candidate, not the registry, and the
                                        // value type is always string.
                                        LBOMSettingOption tmpSo = new LBOMSettingOption()
                                        {
                                            GroupCode = tmpGroupCode,
                                            Name = xTmp.Name,
                                            Value = tmpList[1],
                                            Title = tmpList[2],
                                            ValueType = TValueType.vtString,
                                            ShowOnMainScreen = bool.Parse(tmpList[3]),
                                            Editable = bool.Parse(tmpList[4]),
                                            MustField = xTmp.MustField,
                                            ShowOnCustomPropertiesMatchScreen = xTmp.ShowOnCustomPropertiesMatchScreen,
                                            SettingOptionType = TSettingOptionType.sotCustomPropertyMatch
                                        };
                                        // Adds the option to the match list as well as the panel,
                                        // which is what makes the duplicate check above work for
                                        // later entries.
                                        AddCustomPropSettingOpt(tmpSo);
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Özel özellik eşleştirmelerinin son kaydedilen değerlerinin bulunup otomatik doldurulması sırasında hata:", ex.Message, true);
                throw new Exception("Özel özellik eşleştirmelerinin son kaydedilen değerlerinin bulunup otomatik doldurulması sırasında hata:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Özel özellik eşleştirmelerinin son kaydedilen değerleri bulunup otomatik dolduruldu",true);
            }
        }

        /// <summary>
        /// Builds one string: for each group "#¨#" + code, then "#$$#" + each panel's registry
        /// value. Example: group G with panels A then B has Controls [B, A], so walking from the
        /// end gives "#¨#G#$$#A#$$#B". Groups without option panels are left out, and when nothing
        /// is collected nothing is written and true is returned.
        /// </summary>
        private bool SaveSettingOptionToRegistry()
        {
            LBOMLogHelper.WriteLog("Ayarlar önbelleğe alınıyor",false);
            try
            {
                string tmpMainSettingValues = string.Empty;
                foreach (string tmpGroupCode in fSettingOptionListGroups.Keys)
                {
                    LBOMExpander tmpGroup = fSettingOptionListGroups[tmpGroupCode];
                    Panel tmpPnl = (Panel)tmpGroup.Content;
                    string tmpSettingValues = string.Empty;
                    List<LBOMSettingOptionPanel> tmpCtrls = tmpPnl.Controls.OfType<LBOMSettingOptionPanel>().ToList();
                    // Walks backwards because BringToFront put the newest panel at index 0; this
                    // writes panels back in display order.
                    for (int i = tmpCtrls.Count - 1; i >= 0; i--)
                    {
                        LBOMSettingOptionPanel tmpCtrl = tmpCtrls[i];
                        tmpSettingValues = tmpSettingValues + "#$$#" + tmpCtrl.GetRegistryValue();
                    }
                    if (tmpSettingValues != string.Empty)
                        tmpMainSettingValues = tmpMainSettingValues + "#¨#" + tmpGroupCode + tmpSettingValues;
                }
                if (tmpMainSettingValues != string.Empty)
                    return LBOMRegistryHelper.WriteToRegistry("LBOMSettingOption" + fExtractorUI.ExtractorId.ToString(), tmpMainSettingValues);
                else
                    return true;
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Ayarları önbelleğe alma sırasında hata:", ex.Message, false);
                throw ex;
            }
            finally
            {
                LBOMLogHelper.WriteLog("Ayarlar önbelleğe alındı",false);
            }
        }

        private void SaveExtractorSelectionToRegistry()
        {
            LBOMLogHelper.WriteLog("ERP seçimi önbelleğe alınıyor",false);
            LBOMRegistryHelper.WriteToRegistry("ExtractorSelection", fExtractorUI.ExtractorId.ToString());
            LBOMLogHelper.WriteLog("ERP seçimi önbelleğe alındı", false);
        }

        /// <summary>
        /// The extractor selection is written first and its result is not checked; the return value
        /// is that of the settings write. Any exception is rewrapped with a prefixed message.
        /// </summary>
        public bool SaveToRegistry()
        {
            try
            {
                SaveExtractorSelectionToRegistry();
                return SaveSettingOptionToRegistry();
            }
            catch (Exception ex)
            {
                throw new Exception("Ayarları önbelleğe alma sırasında hata:" + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// The first call clears all state, lets the subclass fill its lists, primes the match UI
        /// with the filled candidate list, and builds the panels while the control is hidden. The
        /// switch below runs on every call.
        /// </summary>
        public void DoAfterLoadSettingUI(TLoadUISource pLoadSettingSource)
        {
            if (!fLoadedUI)
            {
                this.Visible = false;
                fLoadedUI = true;
                ClearSettingOptionList();
                PrepareSettingOptionList();
                PrepareCandidateCustomPropertyMatchSettingOptionList();
                AddCustomPropertiesMatchUI();
                InitializeLBOMSettingComponent();
                this.Visible = true;
            }

            switch (pLoadSettingSource)
            {
                case TLoadUISource.lusTaskpane:
                    // Opened from the taskpane, the settings are saved at once without messages,
                    // which moves the extractor UI to the login screen on success.
                    SaveSetting(false, pLoadSettingSource);
                    break;
                case TLoadUISource.lusLogin:
                    break;
                case TLoadUISource.lusMain:
                    // Opened from the main screen, the cancel button becomes available and the
                    // general-setting groups are opened.
                    ChangeCancelButtonVisiblity(true);
                    ExpandGeneralSettings();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets ValueChanged on every option in fSettingOptionList; calling it with false clears
        /// the flags that HasChangedGeneralSettingOption tests.
        /// </summary>
        public void InitializeGeneralSettingOptionValueChanged(bool pValueChanged)
        {
            foreach (ILBOMSettingOption tmpSo in fSettingOptionList)
            {
                tmpSo.ValueChanged = pValueChanged;
            }
        }

        /// <summary>
        /// Lists are cleared in place so the references held by the match add UI stay valid. The
        /// bottom expander is left untouched.
        /// </summary>
        private void ClearSettingOptionList()
        {
            pnlFill.Controls.Clear();
            fSettingOptionList.Clear();
            fSettingOptionListGroups.Clear();
            fCandidateCustomPropertyMatchSettingOptionList.Clear();
            fCustomPropertyMatchSettingOptionList.Clear();
        }

        /// <summary>
        /// Runs after the candidate list is filled so the add UI sees the current candidates.
        /// </summary>
        private void AddCustomPropertiesMatchUI()
        {
            fCustomPropertiesMatchAddUI.DoAfterLoadAddCustomPropSettingOptionUI();
        }

        /// <summary>
        /// The bottom expander hosts the match add UI and starts collapsed. pnlBottom auto-sizes so
        /// its height follows the expander when it opens or closes.
        /// </summary>
        private void CreateCustomPropertyMatchAddExpander()
        {
            fCustomPropertyMatchAddExpander = new LBOMExpander();
            ExpanderHelper.CreateLabelHeader(fCustomPropertyMatchAddExpander, LBOMResourceHelper.GetString("BSCustomPropertyMatchAddHeader"), System.Drawing.SystemColors.ActiveBorder, (System.Drawing.Image)LBOMResourceHelper.GetObject("Collapse"), (System.Drawing.Image)LBOMResourceHelper.GetObject("Expand"), 25);
            fCustomPropertyMatchAddExpander.Content = fCustomPropertiesMatchAddUI;
            pnlBottom.Controls.Add(fCustomPropertyMatchAddExpander);
            pnlBottom.AutoSize = true;
            fCustomPropertyMatchAddExpander.Collapse();
            fCustomPropertyMatchAddExpander.ReSize();
            fCustomPropertyMatchAddExpander.Left = fCustomPropertyMatchAddExpander.Margin.Left;
        }

        /// <summary>
        /// Finds the custom-property panel named like pSo in its group, puts a freshly built panel
        /// at that child index so it keeps its place, then removes the old one. The group must
        /// exist, since the dictionary indexer throws otherwise, and the loop stops at the first
        /// match.
        /// </summary>
        private void UpdateCustomPropSettingOpt(ILBOMSettingOption pSo)
        {
            LBOMExpander tmpGroup = fSettingOptionListGroups[pSo.GroupCode];
            Panel tmpPnl = (Panel)tmpGroup.Content;
            foreach (LBOMCustomPropertySettingOptionPanel tmpCtrl in tmpPnl.Controls.OfType<LBOMCustomPropertySettingOptionPanel>())
            {
                if (tmpCtrl.ContrtolName == pSo.Name)
                {
                    tmpCtrl.Controls.Clear();
                    ILBOMSettingOption tmpSo = pSo;
                    tmpCtrl.AddSettiongOption(tmpSo);
                    LBOMCustomPropertySettingOptionPanel tmpSettingPanel = new LBOMCustomPropertySettingOptionPanel(tmpSo);
                    tmpSettingPanel.Dock = DockStyle.Top;
                    tmpSettingPanel.AddSettiongOption(tmpSo);
                    tmpPnl.Controls.Add(tmpSettingPanel);
                    tmpPnl.Controls.SetChildIndex(tmpSettingPanel, tmpPnl.Controls.IndexOf(tmpCtrl));
                    tmpPnl.Controls.Remove(tmpCtrl);
                    break;
                }
            }
        }

        /// <summary>
        /// Nothing happens if validation fails. After a successful write, the main screen's option
        /// list is replaced. A change in a general-setting group, or a save from the taskpane,
        /// sends the UI to login; otherwise it goes to main. Errors are swallowed and shown only
        /// when pShowMessage is true.
        /// </summary>
        private void SaveSetting(bool pShowMessage, TLoadUISource pLoadSettingSource)
        {
            try
            {
                if (ValidateSettingOptions())
                {
                    if (SaveToRegistry())
                    {
                        ChangeCancelButtonVisiblity(false);
                        LBOMMainUI.SingleInstance.MainSettingOptionList = PrepareMainUISettingOptionList();
                        if (HasChangedGeneralSettingOption() || pLoadSettingSource == TLoadUISource.lusTaskpane)
                            ExtractorUI.ChangeExtractorUI(TExtractorActiveUIType.eautLogin, TLoadUISource.lusSettings);
                        else
                            ExtractorUI.ChangeExtractorUI(TExtractorActiveUIType.eautMain, TLoadUISource.lusTaskpane);
                    }
                }
            }
            catch (Exception ex)
            {
                if (pShowMessage)
                    MessageBox.Show("Ayarlar kaydedilemedi!" + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Returns true as soon as an option in a group whose expander is marked for general
        /// settings has ValueChanged set. For example, one changed option in such a group gives
        /// true, while changes elsewhere give false. Errors are logged and count as no change.
        /// </summary>
        private bool HasChangedGeneralSettingOption()
        {
            try
            {
                LBOMLogHelper.WriteLog("Genel ayarlara ait değişim kontrolu yapılıyor",false);
                foreach (string tmpGroupCode in fSettingOptionListGroups.Keys)
                {
                    if (fSettingOptionListGroups[tmpGroupCode].ExpanderType == TExpanderType.etForGeneralSetting)
                    {
                        if (fSettingOptionList.Any(x => x.GroupCode == tmpGroupCode && x.ValueChanged))
                            return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Genel ayarlara ait değişim kontrolu sırasında hata:", ex.Message, false);
                return false;
            }
            finally
            {
                LBOMLogHelper.WriteLog("Genel ayarlara ait değişim kontrolu yapıldı",false);
            }
        }

        /// <summary>
        /// Each of these getters returns an empty string here; a subclass overrides those whose
        /// custom property names it maps.
        /// </summary>
        public virtual string GetCustomPropertyNameOfStokKodu()
        {
            return "";
        }

        public virtual string GetCustomPropertyNameOfStokAdi()
        {
            return "";
        }

        public virtual string GetCustomPropertyNameOfYapKod()
        {
            return "";
        }

        public virtual string GetCustomPropertyNameOfBilAciklama()
        {
            return "";
        }

        public virtual string GetCustomPropertyNameOfOpNo()
        {
            return "";
        }

        public virtual string GetCustomPropertyNameOfSldWOlcBr()
        {
            return "";
        }

        public virtual string GetCustomPropertyNameOfERPOlcBr()
        {
            return "";
        }

        public virtual string GetCustomPropertyNameOfMalzemeKodu()
        {
            return "";
        }

        /// <summary>
        /// What each ERP's settings screen supplies: its options, the custom properties it can map,
        /// the connection check run on save, the options of the main screen, and the ERP's units
        /// of a component.
        /// </summary>
        protected abstract void PrepareSettingOptionList();

        /// <summary>
        /// Called after PrepareSettingOptionList and before the match UI is primed; registry
        /// restore only accepts names found in this list.
        /// </summary>
        protected abstract void PrepareCandidateCustomPropertyMatchSettingOptionList();

        /// <summary>
        /// Returning false makes SaveSetting stop before any registry write and without a message.
        /// </summary>
        protected abstract bool ValidateSettingOptions();

        /// <summary>
        /// The result replaces LBOMMainUI.SingleInstance.MainSettingOptionList after every
        /// successful save.
        /// </summary>
        protected abstract List<ILBOMSettingOption> PrepareMainUISettingOptionList();

        public abstract void UpdateMainUIComponentsValues(LBOMSemiComponent pBilesen);

        public abstract void UpdateOlcuBrTitles(LBOMSemiComponent pBilesen, ILBOMSettingOption pSo = null);

        public abstract LBOMUnitOfMeas GetDorlevelOlcuBrCs(string Stok_Kodu);

        /// <summary>
        /// Opens every group whose expander was marked for general settings when it was created;
        /// other groups stay as they are.
        /// </summary>
        private void ExpandGeneralSettings()
        {
            foreach(LBOMExpander tmpGrp in fSettingOptionListGroups.Values)
            {
                if (tmpGrp.ExpanderType == TExpanderType.etForGeneralSetting)
                {
                    tmpGrp.Expand();
                }
            }
        }

        private void ChangeLogButtonVisiblity(bool pValue)
        {
            btnLogs.Visible = pValue;
        }

        /// <summary>
        /// The button is disabled and progress is shown for the duration of the save; finally
        /// restores both even if the save throws.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                fExtractorUI.StartProgress();
                btnSave.Enabled = false;
                SaveSetting(true, TLoadUISource.lusSettings);   
            }
            finally
            {
                btnSave.Enabled = true;
                fExtractorUI.StopProgress();
            }
        }

        /// <summary>
        /// Lets each group expander re-fit its contents whenever the fill panel changes size.
        /// </summary>
        private void pnlFill_Resize(object sender, EventArgs e)
        {
            foreach(LBOMExpander tmpCtrl in pnlFill.Controls.OfType<LBOMExpander>())
            {
                tmpCtrl.ReSize();
            }
        }

        /// <summary>
        /// Lets the match-add expander re-fit its contents whenever the bottom panel changes size.
        /// </summary>
        private void pnlBottom_Resize(object sender, EventArgs e)
        {
            foreach (LBOMExpander tmpCtrl in pnlBottom.Controls.OfType<LBOMExpander>())
            {
                tmpCtrl.ReSize();
            }
        }

        /// <summary>
        /// Always appends to the match list without checking for duplicates, then adds a
        /// custom-property panel to the group, creating the group if needed. Groups created here
        /// keep the default expander type, so they are never treated as general settings. It is
        /// called both by registry restore and by the add UI's event.
        /// </summary>
        protected void AddCustomPropSettingOpt(ILBOMSettingOption pSo)
        {
            CustomPropertyMatchSettingOptionList.Add(pSo);
            ILBOMSettingOption tmpSo = pSo;
            if (fSettingOptionListGroups.ContainsKey(tmpSo.GroupCode))
            {
                LBOMExpander tmpGroup = fSettingOptionListGroups[tmpSo.GroupCode];
                LBOMCustomPropertySettingOptionPanel tmpSettingPanel = new LBOMCustomPropertySettingOptionPanel(tmpSo);
                tmpSettingPanel.Dock = DockStyle.Top;
                tmpSettingPanel.AddSettiongOption(tmpSo);
                Panel tmpPnl = (Panel)tmpGroup.Content;
                tmpPnl.Controls.Add(tmpSettingPanel);
                tmpSettingPanel.BringToFront();
                tmpGroup.Content = tmpPnl;
            }
            else
            {

                LBOMExpander tmpGroup = new LBOMExpander();
                tmpGroup.Dock = DockStyle.Top;
                ExpanderHelper.CreateLabelHeader(tmpGroup, tmpSo.GroupCode, System.Drawing.SystemColors.ActiveBorder, (System.Drawing.Image)LBOMResourceHelper.GetObject("Collapse"), (System.Drawing.Image)LBOMResourceHelper.GetObject("Expand"), 25);
                Panel tmpPanel = new Panel();
                tmpPanel.Size = new System.Drawing.Size(305, 35);
                tmpPanel.Dock = DockStyle.Top;
                tmpPanel.AutoSize = true;
                tmpPanel.Padding = new Padding(LBOMConsts.SettingUIExpanderInnerPanelPaddingLeft, LBOMConsts.SettingUIExpanderInnerPanelPaddingTop, LBOMConsts.SettingUIExpanderInnerPanelPaddingRight, LBOMConsts.SettingUIExpanderInnerPanelPaddingBottom);
                LBOMCustomPropertySettingOptionPanel tmpSettingPanel = new LBOMCustomPropertySettingOptionPanel(tmpSo);
                tmpSettingPanel.Dock = DockStyle.Top;
                tmpSettingPanel.AddSettiongOption(tmpSo);
                tmpPanel.Controls.Add(tmpSettingPanel);
                tmpSettingPanel.BringToFront();
                tmpGroup.Content = tmpPanel;
                fSettingOptionListGroups.Add(tmpSo.GroupCode, tmpGroup);
                pnlFill.Controls.Add(tmpGroup);
                tmpGroup.ReSize();
            }
        }

        /// <summary>
        /// Removes pSo from the match list and drops every panel in its group named like it,
        /// without stopping at the first match. The group must already exist in the map.
        /// </summary>
        protected void DeleteCustomPropSettingOpt(ILBOMSettingOption pSo)
        {
            LBOMExpander tmpGroup = fSettingOptionListGroups[pSo.GroupCode];
            Panel tmpPnl = (Panel)tmpGroup.Content;
            foreach (LBOMCustomPropertySettingOptionPanel tmpCtrl in tmpPnl.Controls.OfType<LBOMCustomPropertySettingOptionPanel>())
            {
                if (tmpCtrl.ContrtolName == pSo.Name)
                {
                    CustomPropertyMatchSettingOptionList.Remove(pSo);
                    tmpCtrl.Controls.Clear();
                    tmpPnl.Controls.Remove(tmpCtrl);
                }
            }
        }

        /// <summary>
        /// Log writing and the visibility of the logs button are switched together, so the button
        /// appears only while logs are being saved.
        /// </summary>
        protected void ChangeLogStatus(bool pValue)
        {
            LBOMLogHelper.SaveLogs = pValue;
            ChangeLogButtonVisiblity(pValue);
        }

        /// <summary>
        /// Shows progress and disables the button while LBOMLogHelper.CloseAndOpenFile runs; both
        /// are restored in finally.
        /// </summary>
        private void btnLogs_Click(object sender, EventArgs e)
        {
            try
            {
                fExtractorUI.StartProgress();
                btnLogs.Enabled = false;
                LBOMLogHelper.CloseAndOpenFile(false);
            }
            finally
            {
                btnLogs.Enabled = true;
                fExtractorUI.StopProgress();
            }
        }

        /// <summary>
        /// Shown only when the screen is opened from the main screen and hidden again after a
        /// successful save.
        /// </summary>
        private void ChangeCancelButtonVisiblity(bool pVisible)
        {
            btnCancel.Visible = pVisible;
        }

        /// <summary>
        /// Returns to the main screen without saving anything.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ExtractorUI.ChangeExtractorUI(TExtractorActiveUIType.eautMain, TLoadUISource.lusSettings);
        }
    }
}
