/*
 * Builds the settings and main-screen fields for a BOM extractor that talks to the ERP through a
 * separate bridge process, and handles edits made on those fields. The base class asks for three
 * option lists: general settings and parameters, candidate custom-property matches, and a
 * main-screen list copied from the candidates. ValidateSettingOptions reads the general settings,
 * starts the bridge executable once and connects to it through a remoting proxy. The proxy is
 * stored on the shared DorlevelBOMExtractorUINetOpenX, and the lookup buttons and the unit queries
 * reuse it. Field handlers read and write fMainUISettingOptionList by option name and pass edits
 * to LBOMMainUI.SingleInstance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using ElveTor.Utils;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using ElveTorNetOpenXBridge;
using Newtonsoft.Json.Linq;

namespace ElveTor.CustomExtractors.DorlevelBOMNetOpenX
{
    public class DorlevelBOMSettingUINetOpenX : BaseBOMSettingUI
    {
        /// <summary>
        /// Main-screen copies built by PrepareMainUISettingOptionList and replaced on each call.
        /// Every handler below looks up options by name in this list, not in the candidate list, so
        /// they change what the main screen shows.
        /// </summary>
        private List<ILBOMSettingOption> fMainUISettingOptionList;
        /// <summary>
        /// Shared extractor UI that owns the bridge process, the remoting proxy, the query method
        /// and the EsnekYapVar flag. The same instance is also passed to the base constructor.
        /// </summary>
        private DorlevelBOMExtractorUINetOpenX fDorlevelBOMExtractorUI;
        /// <summary>
        /// True only while UpdateMainUIComponentsValues writes a component's values into the
        /// fields. UpdateQuantityLabel does nothing while it is set, so writes made during a node
        /// change do not recalculate the quantity halfway through.
        /// </summary>
        private bool fFromNodeSelectionChanced;
        /// <summary>
        /// Designer container, created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DorlevelBOMSettingUINetOpenX(DorlevelBOMExtractorUINetOpenX pExtractorUI) : base(pExtractorUI)
        {
            // Stored before InitializeComponent, so the reference is available to anything that
            // runs after construction.
            fDorlevelBOMExtractorUI = pExtractorUI;
            InitializeComponent();
        }

        /// <summary>
        /// Genel Ayarlar ve parametrelerinin hazırlanması
        /// Genel ayarlar paneli genelde eklenti ile ilgili bilgilerin alındığı yerdir
        /// Bu panelin uygun yerlerinde eklenti için gerekli bilgilerin doldurulması istenir
        /// Parametreler paneli filtreleme, dizinleme, farklı süreçlerde çalışma gibi çalışma parametrelerine ilgili değerlerin atanacağı paneldir.         
        /// </summary>
        protected override void PrepareSettingOptionList()
        {
            // Registers the general-setting and parameter options in fSettingOptionList. The keys
            // used here ("NBOMXConnectionPort", "NBOMXDBType" and so on) must match the keys
            // ValidateSettingOptions reads back, or that method falls back to its own defaults.
            try
            {
                LBOMLogHelper.WriteLog("Genel Ayarlar ve Parametreler hazırlanıyor", true);
                ILBOMSettingOption so = null;

                #region Tab Page 1: Genel Ayarlar

                // The port is kept as a string (default "9090"), although it is later concatenated
                // into the bridge arguments and into the ipc URL.
                so = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMXConnectionPort", LBOMResourceHelper.GetString("NBESettingConnectionPort"), "9090", TValueType.vtString);
                so.SettingOptionType = TSettingOptionType.sotGeneralSetting;

                List<KeyValuePair<string, string>> cbDBTypeList = new List<KeyValuePair<string, string>>();
                cbDBTypeList.Add(new KeyValuePair<string, string>("MSSQL", "MSSQL"));
                cbDBTypeList.Add(new KeyValuePair<string, string>("ORACLE", "ORACLE"));
                // The key and the text of both entries are the same, so the stored value is the
                // literal "MSSQL" or "ORACLE". ValidateSettingOptions compares that value with
                // "MSSQL".
                so = LBOMUtils.AddComboBoxToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMXDBType", LBOMResourceHelper.GetString("NBESettingParamterDBType"), "MSSQL", cbDBTypeList,false);
                so.SettingOptionType = TSettingOptionType.sotGeneralSetting;

                so = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMXDBName", LBOMResourceHelper.GetString("NBESettingParamterDBName"), "", TValueType.vtString);
                so.SettingOptionType = TSettingOptionType.sotGeneralSetting;
              
                // Default "0", typed as an integer; ValidateSettingOptions reads it with an int
                // default of 0 and does not require it to be filled in.
                so = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMXBrachCode", LBOMResourceHelper.GetString("NBESettingParamterBrachCode"), "0", TValueType.vtInteger);
                so.SettingOptionType = TSettingOptionType.sotGeneralSetting;

                so = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMXDorlevelUserName", LBOMResourceHelper.GetString("NBESettingParamterDorlevelUserName"), "DORLEVEL", TValueType.vtString);
                so.SettingOptionType = TSettingOptionType.sotGeneralSetting;

                // vtPasswordString marks this text field as a password for the setting UI. Its
                // value is still read as a plain string for the connection.
                so = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMXDorlevelUserPassword", LBOMResourceHelper.GetString("NBESettingParamteUserPassword"), "", TValueType.vtPasswordString);
                so.SettingOptionType = TSettingOptionType.sotGeneralSetting;

                #endregion

                #region Tab Page 2: Parametreler

                so = LBOMUtils.AddCheckBoxToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsParameters"), "NBOMXGetHiddenComponents", LBOMResourceHelper.GetString("NBESettingParamterGetHiddenComponents"), false);
                so.SettingOptionType = TSettingOptionType.sotParameters;

                so = LBOMUtils.AddCheckBoxToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsParameters"), "NBOMXExtractRawMaterialAsSemiProduct", LBOMResourceHelper.GetString("NBESettingParameterExtractRawMaterialAsSemiProduct"), false);
                so.SettingOptionType = TSettingOptionType.sotParameters;
                // Toggling this checkbox adds or removes the hidden material-code custom-property
                // match, through AddOrDeleteRawAsSemiProductToMaterialCustomPropertyMatch.
                so.OnValueChanged += new SettingOptionValueChanged(AddOrDeleteRawAsSemiProductToMaterialCustomPropertyMatch);

                // The list variable is reused for a second, unrelated combo. Keys "0", "1" and "2"
                // select which text a tree node shows; the stored default is "0".
                cbDBTypeList = new List<KeyValuePair<string, string>>();
                cbDBTypeList.Add(new KeyValuePair<string, string>("0", LBOMResourceHelper.GetString("NBESettingParameterTreeNodeTextStokKodu")));
                cbDBTypeList.Add(new KeyValuePair<string, string>("1", LBOMResourceHelper.GetString("NBESettingParameterTreeNodeTextStokAdi")));
                cbDBTypeList.Add(new KeyValuePair<string, string>("2", LBOMResourceHelper.GetString("NBESettingParameterTreeNodeTextStokKoduStokAdi")));
                so = LBOMUtils.AddComboBoxToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsParameters"), "NBEXSettingParameterTreeNodeText", LBOMResourceHelper.GetString("NBESettingParameterTreeNodeText"), "0", cbDBTypeList,false);
                so.SettingOptionType = TSettingOptionType.sotParameters;

                so = LBOMUtils.AddCheckBoxToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsParameters"), "NBOMXLogs", LBOMResourceHelper.GetString("NBESettingParameterLogs"), false);
                so.SettingOptionType = TSettingOptionType.sotParameters;
                // Each change of the logs checkbox is forwarded to ChangeLogStatus as a parsed
                // bool.
                so.OnValueChanged += new SettingOptionValueChanged(ChangeLogButtonVisiblity);

                so = LBOMUtils.AddCheckBoxToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsParameters"), "NBOMXExtractImage", LBOMResourceHelper.GetString("NBESettingParameterExtractImage"), true);
                so.SettingOptionType = TSettingOptionType.sotParameters;

                #endregion
            }

            catch (Exception ex)
            {
                // Any failure is logged and rethrown as a new Exception carrying only the original
                // message, so the original exception type is lost. The finally log line is written
                // whether or not preparation succeeded.
                LBOMLogHelper.WriteLog("Genel Ayarlar ve Parametrelerin hazırlanması sırasında hata:", ex.Message, true);
                throw new Exception("Genel Ayarlar ve Parametrelerin hazırlanması sırasında hata" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Genel Ayarlar ve Parametreler hazırlandı", true);
            }
        }

        /// <summary>
        /// Parametrelerin doğrulanması
        /// Bu yordamda Genel Ayarlar içerisinde verilen değerlerle bağlantı testi yapılır.
        /// </summary>
        protected override bool ValidateSettingOptions()
        {
            // Checks that all four connection fields are filled in, then makes sure the bridge
            // process and the proxy exist, and connects. In the code shown, every path either
            // returns true after a successful connection or throws; it never returns false.
            try
            {
                LBOMLogHelper.WriteLog("Bağlantı doğrulama işlemi başlıyor", false);

                string pConnectionPort = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMXConnectionPort", "9090");
                // Any stored value other than exactly "MSSQL" maps to 1. For example, "ORACLE"
                // gives 1, and "MSSQL" gives 0.
                int dbType = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMXDBType", "MSSQL") == "MSSQL" ? 0 : 1;
                string dbName = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMXDBName", "");
                string UserName = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMXDorlevelUserName", "DORLEVEL");
                string password = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMXDorlevelUserPassword", "");
                int pBranchCode = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMXBrachCode", 0);

                // Port, DB name, user name and password must all be non-empty. The branch code is
                // not checked, so 0 is accepted.
                if (pConnectionPort != string.Empty && dbName != string.Empty && UserName != string.Empty && password != string.Empty)
                {
                    // The bridge process is started only when none is stored yet. Later
                    // validations reuse the running process, even if the port or credentials have
                    // changed since.
                    if (fDorlevelBOMExtractorUI.BridgeProcess == null)
                    {
                        ProcessStartInfo info = new ProcessStartInfo();
                        // With no shell execute and redirected standard output, the console output
                        // can be read below and no window opens.
                        info.CreateNoWindow = true;
                        info.UseShellExecute = false;
                        info.RedirectStandardOutput = true;
                        // The arguments are space-separated in a fixed order: port, db type, db
                        // name, user, password, branch code. Nothing quotes them, so a value
                        // containing a space splits into extra arguments. Example: 9090, MSSQL,
                        // TEST, DORLEVEL, pw, 0 gives "9090 0 TEST DORLEVEL pw 0 ".
                        info.Arguments = pConnectionPort + " " + dbType + " " + dbName + " " + UserName + " " + password + " " + pBranchCode + " " ;
                        // The bridge executable is expected in the same folder as this assembly,
                        // under the name in LBOMConsts.NetOpenXBridgeFileName.
                        string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        info.FileName = Path.Combine(strPath, LBOMConsts.NetOpenXBridgeFileName);
                        fDorlevelBOMExtractorUI.BridgeProcess = Process.Start(info);
                        string line;
                        // Blocks until the bridge prints a line containing "Press", which is taken
                        // as its ready signal. If the process closes its output first, ReadLine
                        // returns null and the loop ends without that signal.
                        while ((line = fDorlevelBOMExtractorUI.BridgeProcess.StandardOutput.ReadLine()) != null)
                        {
                            if (line.Contains("Press"))
                                break;
                        }
                    }
                    if (fDorlevelBOMExtractorUI.BridgeProcess != null)
                    {
                        // Activator.GetObject only builds a .NET Remoting proxy for the ipc URL
                        // and does not contact the server. The first real call is NetsiseBaglan.
                        // The proxy is also kept once created, so the port from the first
                        // successful setup stays in use.
                        if (fDorlevelBOMExtractorUI.Bridge == null)
                            fDorlevelBOMExtractorUI.Bridge = (IElveTorNetOpenXBridgeService)Activator.GetObject(typeof(IElveTorNetOpenXBridgeService), "ipc://localhost:" + pConnectionPort + "/BridgeRemoteObj");
                        // Connects inside the bridge with the values read above. For example, an
                        // ORACLE setting passes dbType 1 and branch code 0 when the field is left
                        // at its default.
                        fDorlevelBOMExtractorUI.Bridge.NetsiseBaglan(dbType, dbName, UserName, password,pBranchCode);
                        // Success is decided only by the bridge's own Bagli() answer after the
                        // connect call. A false answer becomes an exception, not a false return.
                        if (fDorlevelBOMExtractorUI.Bridge.Bagli())
                        {
                            // Lets the extractor UI refresh its state now that the bridge is
                            // connected. It runs before true is returned.
                            fDorlevelBOMExtractorUI.RefreshNetOpenXBridge();
                            return true;
                        }
                        else
                        {
                            throw new Exception("NetOpenX bağlantısı sağlanamadı!");
                        }
                    }
                    else
                    {
                        throw new Exception("NetOpenX bağlantısı sağlanamadı!");
                    }
                }
                else
                {
                    // Missing connection fields are logged and then raised as an exception. The
                    // catch below logs it again and rethrows it.
                    LBOMLogHelper.WriteLog("Bağlantı bilgileri eksik olduğundan doğrulama işlemi yapılamadı", false);
                    throw new Exception("Bağlantı bilgileri eksik olduğundan doğrulama işlemi yapılamadı");
                }
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Bağlantı doğrulama işlemi başarısız!", ex.Message, false);
                throw ex;
            }
            finally
            {
                LBOMLogHelper.WriteLog("Bağlantı doğrulama işlemi bitti", false);
            }
        }

        /// <summary>
        /// Özel özellik eşleştirme seçeneklerinin hazırlanması
        /// </summary>
        protected override void PrepareCandidateCustomPropertyMatchSettingOptionList()
        {
            // Defines the candidate custom-property options in a fixed order: OpNo, StokKodu,
            // StokIsmi, YapKod, the two unit combos, the quantity label and BilAciklama. All of
            // them except StokIsmi are MustField, so PrepareMainUISettingOptionList always copies
            // them (YapKod only when EsnekYapVar is set).
            try
            {
                LBOMLogHelper.WriteLog("Özel özellik eşleştirme seçenekleri hazırlanıyor", true);
                ILBOMSettingOption so = null;

                #region Özel Özellik İşlemleri
                // The option name comes from GetCustomPropertyNameOfOpNo, so the name used here
                // and in later lookups always matches. Leaving the field sends the typed text to
                // TxtOpNoLeave.
                so = LBOMUtils.AddSettingOption(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatch"), GetCustomPropertyNameOfOpNo(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchOpNo"), "", TValueType.vtString);
                so.SettingOptionType = TSettingOptionType.sotCustomPropertyMatch;
                so.MustField = true;
                so.OnLeave += new SettingOptionCustomLeave(TxtOpNoLeave);

                so = LBOMUtils.AddSettingOption(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatch"), GetCustomPropertyNameOfStokKodu(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchStokKodu"), "", TValueType.vtString);
                so.SettingOptionType = TSettingOptionType.sotCustomPropertyMatch;
                so.MustField = true;
                // HasButton adds a lookup button; a click runs RhbStokKoduClick, which fills the
                // field from the bridge's stock lookup.
                so.HasButton = true;
                so.OnButtonClick += new SettingOptionButtonClick(RhbStokKoduClick);
                so.OnLeave += new SettingOptionCustomLeave(TxtStokKoduLeave);

                // StokIsmi is the only candidate without MustField. It reaches the main screen
                // only when fCustomPropertyMatchSettingOptionList has an option of the same name.
                so = LBOMUtils.AddSettingOption(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatch"), GetCustomPropertyNameOfStokAdi(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchStokIsmi"), "", TValueType.vtString);
                so.SettingOptionType = TSettingOptionType.sotCustomPropertyMatch;
                so.OnLeave += new SettingOptionCustomLeave(TxtStokAdiLeave);
              
                // On the main screen this option is copied only when the extractor's EsnekYapVar
                // is true, whatever its MustField flag says.
                so = LBOMUtils.AddSettingOption(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatch"), GetCustomPropertyNameOfYapKod(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchYapKod"), "", TValueType.vtString);
                so.SettingOptionType = TSettingOptionType.sotCustomPropertyMatch;
                so.MustField = true;
                so.HasButton = true;
                so.OnButtonClick += new SettingOptionButtonClick(RhbYapKoduClick);
                so.OnLeave += new SettingOptionCustomLeave(TxtYapKoduLeave);

                // Nine entries, keys "0" to "8". The chosen key is read back as an int in
                // UpdateQuantityLabel and passed to SelectedNodeOlcuBrDegistir with pForSw set to
                // true.
                List<KeyValuePair<string, string>> cbOlcuBrSwValues = new List<KeyValuePair<string, string>>();
                cbOlcuBrSwValues.Add(new KeyValuePair<string, string>("0", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue0")));
                cbOlcuBrSwValues.Add(new KeyValuePair<string, string>("1", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue1")));
                cbOlcuBrSwValues.Add(new KeyValuePair<string, string>("2", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue2")));
                cbOlcuBrSwValues.Add(new KeyValuePair<string, string>("3", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue3")));
                cbOlcuBrSwValues.Add(new KeyValuePair<string, string>("4", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue4")));
                cbOlcuBrSwValues.Add(new KeyValuePair<string, string>("5", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue5")));
                cbOlcuBrSwValues.Add(new KeyValuePair<string, string>("6", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue6")));
                cbOlcuBrSwValues.Add(new KeyValuePair<string, string>("7", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue7")));
                cbOlcuBrSwValues.Add(new KeyValuePair<string, string>("8", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue8")));
                // This combo and the next two entries are grouped under NBEMainUISettingOpt, typed
                // sotMainUISetting and hidden from the custom-properties match screen. They exist
                // only for the main screen.
                so = LBOMUtils.AddComboBoxToSettingOptionList(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBEMainUISettingOpt"), GetCustomPropertyNameOfSldWOlcBr(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBr"), "0", cbOlcuBrSwValues,false);
                so.SettingOptionType = TSettingOptionType.sotMainUISetting;
                // The change handler is attached to OnLeave, so the quantity is recalculated when
                // focus leaves the combo.
                so.OnLeave += new SettingOptionCustomLeave(CbOlcuBrSwChanged);
                so.MustField = true;
                so.ShowOnCustomPropertiesMatchScreen = false;

                // Exactly three entries, matching the three OlcuBr1 to OlcuBr3 slots.
                // UpdateOlcuBrTitles overwrites these titles for each selected stock code and
                // keeps these resource texts only when a slot is empty.
                List<KeyValuePair<string, string>> cbOlcuBrERPValues = new List<KeyValuePair<string, string>>();
                cbOlcuBrERPValues.Add(new KeyValuePair<string, string>("0", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBrValue0")));
                cbOlcuBrERPValues.Add(new KeyValuePair<string, string>("1", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBrValue1")));
                cbOlcuBrERPValues.Add(new KeyValuePair<string, string>("2", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBrValue2")));
                so = LBOMUtils.AddComboBoxToSettingOptionList(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBEMainUISettingOpt"), GetCustomPropertyNameOfERPOlcBr(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBr"), "0", cbOlcuBrERPValues,false);
                so.SettingOptionType = TSettingOptionType.sotMainUISetting;
                so.OnLeave += new SettingOptionCustomLeave(CbOlcuBrDorlevelChanged);
                so.MustField = true;
                so.ShowOnCustomPropertiesMatchScreen = false;

                // A read-only label whose text UpdateQuantityLabel replaces with the resource
                // prefix plus the formatted quantity.
                so = LBOMUtils.AddLabelToSettingOptionList(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBEMainUISettingOpt"), GetCustomPropertyNameOfNetsiseAkMik(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchNetsiseAkMik"));
                so.SettingOptionType = TSettingOptionType.sotMainUISetting;
                so.MustField = true;
                so.ShowOnCustomPropertiesMatchScreen = false;

                // vtRichString gives a multi-line text field; its text is passed to
                // SelectedNodeBilesenAciklamaDegistir on leave.
                so = LBOMUtils.AddSettingOption(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatch"), GetCustomPropertyNameOfBilAciklama(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchBilAck"), "", TValueType.vtRichString);
                so.SettingOptionType = TSettingOptionType.sotCustomPropertyMatch;
                so.MustField = true;
                so.OnLeave += new SettingOptionCustomLeave(TxtBilAciklamaLeave);
                #endregion
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Özel özellik eşleştirme seçeneklerinin hazırlanması sırasında hata:", ex.Message, true);
                throw new Exception("Özel özellik eşleştirme seçeneklerinin hazırlanması sırasında hata:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Özel özellik eşleştirme seçenekleri hazırlandı", true);
            }
        }

        /// <summary>
        /// Ana ekran komponentlerinin ayarlanması
        /// Bu yordamda Ana ekrandaki gösterilecek komponentler eklenti gereksinimlerine göre oluşturulur
        /// </summary>
        protected override List<ILBOMSettingOption> PrepareMainUISettingOptionList()
        {
            // Rebuilds fMainUISettingOptionList from the candidates each time it is called. Each
            // copy is typed sotMainUISetting and forwards its button, leave and value-changed
            // events to the candidate's handlers.
            try
            {
                LBOMLogHelper.WriteLog("Ana ekran arayüz bileşenleri ayarlanıyor", false);
                fMainUISettingOptionList = new List<ILBOMSettingOption>();
                foreach (ILBOMSettingOption so in fCandidateCustomPropertyMatchSettingOptionList)
                {
                    // Skips only the YapKod option, and only when EsnekYapVar is false. For
                    // example, with EsnekYapVar false, OpNo is kept and YapKod is dropped.
                    if (so.Name != GetCustomPropertyNameOfYapKod() || fDorlevelBOMExtractorUI.EsnekYapVar)
                    {
                        // Candidates that are required, or that the user has matched to a custom
                        // property, are copied. For example, StokIsmi is copied only when a match
                        // with its name exists.
                        if (so.MustField || fCustomPropertyMatchSettingOptionList.Any(x => (x.Name == so.Name)))
                        {
                            LBOMSettingOption newSO = new LBOMSettingOption()
                            {
                                GroupCode = so.GroupCode,
                                Name = so.Name,
                                Title = so.Title,
                                Value = so.Value,
                                ValueType = so.ValueType,
                                ShowOnMainScreen = so.ShowOnMainScreen,
                                Editable = so.Editable,
                                MustField = so.MustField,
                                HasButton = so.HasButton,
                                ShowOnCustomPropertiesMatchScreen = so.ShowOnCustomPropertiesMatchScreen,
                                SettingOptionType = TSettingOptionType.sotMainUISetting,
                                DontShowOnMainScreen = so.DontShowOnMainScreen
                            };
                            // The copy gets its own event subscriptions that call the original
                            // option's ...Imp methods. Handlers added to the candidates in
                            // PrepareCandidateCustomPropertyMatchSettingOptionList therefore still
                            // run when the main-screen copy raises events.
                            newSO.OnButtonClick += new SettingOptionButtonClick(so.ButtonClickImp);
                            newSO.OnLeave += new SettingOptionCustomLeave(so.LeaveImp);
                            newSO.OnValueChanged += new SettingOptionValueChanged(so.ValueChangedImp);
                            // The option values are copied one by one with AddOptionValue.
                            // UpdateOlcuBrTitles later renames entries in this copied list, not in
                            // the candidate's list.
                            foreach (ILBOMSettingOptionValue sov in so.OptionValueList)
                            {
                                newSO.AddOptionValue(sov.Name, sov.Title, sov.Value);
                            }
                            // If a custom-property match of the same name exists, its Title,
                            // Editable and ShowOnMainScreen replace the candidate's, so the match
                            // settings take priority on the main screen.
                            var sopor = fCustomPropertyMatchSettingOptionList.FirstOrDefault(x => (x.Name == so.Name));
                            if (sopor != null)
                            {
                                newSO.Title = sopor.Title;
                                newSO.Editable = sopor.Editable;
                                newSO.ShowOnMainScreen = sopor.ShowOnMainScreen;
                            }
                            fMainUISettingOptionList.Add(newSO);
                        }
                    }
                }
                return fMainUISettingOptionList;
            }
            catch (Exception ex)
            {
                // Errors are only logged here, not rethrown. The method then returns whatever part
                // of the list was built before the failure.
                LBOMLogHelper.WriteLog("Ana ekran arayüz bileşenlerinin ayarlanması sırasında hata:", ex.Message, false);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Ana ekran arayüz bileşenleri ayarlandı", false);
            }
            return fMainUISettingOptionList;
        }

        /// <summary>
        /// Ana ekran bileşenlerine bilgilerin yazıması
        /// Bu yordamda ilgili ağaç nodu seçildiğinde ana ekrandaki bileşenlere yazılacak bilgilere göre alanlara ilgili bilgiler yazılır
        /// </summary>
        public override void UpdateMainUIComponentsValues(LBOMSemiComponent pBilesen)
        {
            // Fills the main-screen fields for the selected component and then recalculates both
            // quantity texts. It does this once all fields hold the new values.
            try
            {
                LBOMLogHelper.WriteLog(pBilesen.StokKodu + " stok kodunun bilgileri ekran bileşenlerine yazılıyor", false);
                try
                {
                    // The flag is set before any field is written, and reset in finally even if a
                    // write throws. This keeps UpdateQuantityLabel from running on a half-updated
                    // screen.
                    fFromNodeSelectionChanced = true;
                    // Replaces the component's OlcuBr with a fresh ERP lookup for its stock code
                    // before the fields are written. UpdateOlcuBrTitles then works with current
                    // unit names.
                    pBilesen.OlcuBr = GetDorlevelOlcuBrCs(pBilesen.StokKodu);
                    UpdateUIValues(pBilesen);
                }
                finally
                {
                    fFromNodeSelectionChanced = false;
                }
                // SW first, then ERP, so the quantity label is last written with the ERP unit
                // choice. Both calls run only because the flag was cleared in the finally above.
                UpdateQuantityLabel(true);
                UpdateQuantityLabel(false);
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog(pBilesen.StokKodu + " stok kodunun bilgileri ekran bileşenlerine yazılması sırasında hata:", ex.Message, false);
                throw new Exception(pBilesen.StokKodu + " stok kodunun bilgileri ekran bileşenlerine yazılması sırasında hata:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog(pBilesen.StokKodu + " stok kodunun bilgileri ekran bileşenlerine yazıldı", false);
            }
        }

        /// <summary>
        /// Ölçü birimlerinin açılamalarının belirlenmesi
        /// </summary>
        public override void UpdateOlcuBrTitles(LBOMSemiComponent pBilesen, ILBOMSettingOption pSo = null)
        {
            // With no option given, the ERP unit combo is looked up in the main-screen list. If it
            // is absent there, nothing is changed.
            if (pSo == null)
                pSo = fMainUISettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfERPOlcBr()));
            if (pSo != null)
            {
                // Each of the three titles takes the ERP unit name when it is non-empty, and the
                // default resource text otherwise. For example, OlcuBr1 "AD" with an empty OlcuBr2
                // gives "AD" for index 0 and the default Value1 text for index 1.
                if (pSo.OptionValueList.Count > 0)
                    pSo.OptionValueList[0].Title = pBilesen.OlcuBr.OlcuBr1 != "" ? pBilesen.OlcuBr.OlcuBr1 : LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBrValue0");
                if (pSo.OptionValueList.Count > 1)
                    pSo.OptionValueList[1].Title = pBilesen.OlcuBr.OlcuBr2 != "" ? pBilesen.OlcuBr.OlcuBr2 : LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBrValue1");
                if (pSo.OptionValueList.Count > 2)
                    pSo.OptionValueList[2].Title = pBilesen.OlcuBr.OlcuBr3 != "" ? pBilesen.OlcuBr.OlcuBr3 : LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBrValue2");
                // The combo can be edited only when the lookup returned a stock code. The empty
                // fallback from GetDorlevelOlcuBrCs gives Stok_Kodu "", so the combo is locked.
                pSo.Editable = pBilesen.OlcuBr.Stok_Kodu != "";
            }
        }


        /// <summary>
        /// Stok Kodu özel özellik adı
        /// </summary>
        public override string GetCustomPropertyNameOfStokKodu()
        {
            // These fixed names are the keys used for option lookups in this class and for the
            // pBilesen.SettingOptions entries read in UpdateUIValues.
            return "NBOMXStokKodu";
        }

        /// <summary>
        /// Stok Adı özel özellik adı
        /// </summary>
        public override string GetCustomPropertyNameOfStokAdi()
        {
            return "NBOMXStokIsmi";
        }

        /// <summary>
        /// Yapılandırma Kodu özel özellik adı
        /// </summary>
        public override string GetCustomPropertyNameOfYapKod()
        {
            return "NBOMXYapKod";
        }

        /// <summary>
        /// BilesenAciklama özel özellik adı
        /// </summary>
        public override string GetCustomPropertyNameOfBilAciklama()
        {
            return "NBOMXBilesenAciklama";
        }

        /// <summary>
        /// MalzemeKodu özel özellik adı
        /// </summary>
        public override string GetCustomPropertyNameOfMalzemeKodu()
        {
            return "NBOMXMalzemeKodu";
        }

        /// <summary>
        /// SW / Solidworks Ölçü Birim özellik adı
        /// </summary>
        public override string GetCustomPropertyNameOfSldWOlcBr()
        {
            return "NBOMXSldWOlcBr";
        }

        /// <summary>
        /// ERP / Dorlevel Ölçü Birimi özellik adı
        /// </summary>
        public override string GetCustomPropertyNameOfERPOlcBr()
        {
            return "NBOMXDorlevelOlcBr";
        }

        /// <summary>
        /// Operasyon numarası özellik adı
        /// </summary>
        public override string GetCustomPropertyNameOfOpNo()
        {
            return "NBOMXOpNo";
        }

        /// <summary>
        /// Netsiste Akraba Miktarı özellik adı
        /// </summary>
        private string GetCustomPropertyNameOfNetsiseAkMik()
        {
            // Private name for the quantity label option; it is used only in this class, for the
            // candidate label and for the lookup in UpdateQuantityLabel.
            return "NBOMXNetsiseAkMik";
        }

        /// <summary>
        ///  Stok Kodu netsiste ölçü birimini bulma
        /// </summary>
        public override LBOMUnitOfMeas GetDorlevelOlcuBrCs(string Stok_Kodu)
        {
            // Reads the stock code's three unit names and two ratio pairs from STSABIT through the
            // bridge query. It builds an LBOMUnitOfMeas from the first row.
            try
            {
                LBOMLogHelper.WriteLog(Stok_Kodu + " stok kodunun ölçü birimleri bulunuyor", false);
                LBOMUnitOfMeas res = new LBOMUnitOfMeas();

                // The stock code is passed through LBOMUtils.Trnk before it is appended to the
                // WHERE clause.
                List<JObject> lQueryResult = fDorlevelBOMExtractorUI.ExecuteQuery("SELECT STOK_KODU, OLCU_BR1,OLCU_BR2,OLCU_BR3,pay_1,payda_1,pay2,payda2 FROM STSABIT WHERE STOK_KODU = " + LBOMUtils.Trnk(Stok_Kodu), false);

                // Only the first returned row is read. Each ratio that cannot be parsed as a
                // number becomes 0 through StrToDoubleOrDefault.
                if (lQueryResult != null)
                {
                    res.Stok_Kodu = LBOMUtils.GetStringValue(lQueryResult[0].GetValue("STOK_KODU"));
                    res.OlcuBr1 = LBOMUtils.GetStringValue(lQueryResult[0].GetValue("OLCU_BR1"));
                    res.OlcuBr2 = LBOMUtils.GetStringValue(lQueryResult[0].GetValue("OLCU_BR2"));
                    res.OlcuBr3 = LBOMUtils.GetStringValue(lQueryResult[0].GetValue("OLCU_BR3"));
                    res.pay_1 = LBOMUtils.StrToDoubleOrDefault(LBOMUtils.GetStringValue(lQueryResult[0].GetValue("PAY_1")), 0);
                    res.payda_1 = LBOMUtils.StrToDoubleOrDefault(LBOMUtils.GetStringValue(lQueryResult[0].GetValue("PAYDA_1")), 0);
                    res.pay2 = LBOMUtils.StrToDoubleOrDefault(LBOMUtils.GetStringValue(lQueryResult[0].GetValue("PAY2")), 0);
                    res.payda2 = LBOMUtils.StrToDoubleOrDefault(LBOMUtils.GetStringValue(lQueryResult[0].GetValue("PAYDA2")), 0);
                }
                else
                {
                    // When the query returns null, the units are empty and all four ratios are 1.
                    // The empty Stok_Kodu also makes UpdateOlcuBrTitles lock the ERP unit combo.
                    res.Stok_Kodu = "";
                    res.OlcuBr1 = "";
                    res.OlcuBr2 = "";
                    res.OlcuBr3 = "";
                    res.pay_1 = 1;
                    res.payda_1 = 1;
                    res.pay2 = 1;
                    res.payda2 = 1;
                }
                return res;
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog(Stok_Kodu + " stok kodunun ölçü birimleri bulunması sırasında hata:", ex.Message, false);
                throw new Exception(Stok_Kodu + " stok kodunun ölçü birimleri bulunması sırasında hata:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog(Stok_Kodu + " stok kodunun ölçü birimleri bulundu", false);
            }
        }

        /// <summary>
        /// Hammadde olarak adlandırma özelliğinin değeri değiştiğinde malzeme kodu özellik değiştirimi uygular.
        /// </summary>
        /// <param name="pvalue"></param>
        private void AddOrDeleteRawAsSemiProductToMaterialCustomPropertyMatch(string pvalue)
        {
            // The value arrives as text and is turned into a bool with bool.Parse. True adds the
            // material-code match and false removes it.
            try
            {
                LBOMLogHelper.WriteLog("Malzeme kodu alanını özel özellik eşleştirme bölmesine ekleniyor", false);
                if (bool.Parse(pvalue))
                {
                    // The existence check stops a second true from adding a duplicate
                    // material-code option.
                    if (!CustomPropertyMatchSettingOptionList.Any(x => (x.Name == GetCustomPropertyNameOfMalzemeKodu())))
                    {
                        // The option is created through AddSettingOption with fSettingOptionList
                        // as its list argument. It is then flagged as hidden from both screens,
                        // read-only and optional, and registered with AddCustomPropSettingOpt.
                        ILBOMSettingOption so = LBOMUtils.AddSettingOption(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatch"), GetCustomPropertyNameOfMalzemeKodu(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchMalzemeKodu"), "", TValueType.vtString);
                        so.SettingOptionType = TSettingOptionType.sotCustomPropertyMatch;
                        so.DontShowOnMainScreen = true;
                        so.ShowOnMainScreen = false;
                        so.ShowOnCustomPropertiesMatchScreen = false;
                        so.Editable = false;
                        so.MustField = false;
                        AddCustomPropSettingOpt(so);
                    }
                }
                else
                {
                    // Removal runs only when the match list exists and holds the material-code
                    // option; otherwise false does nothing.
                    if (CustomPropertyMatchSettingOptionList != null)
                    {
                        ILBOMSettingOption so = CustomPropertyMatchSettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfMalzemeKodu()));
                        if (so != null)
                        {
                            DeleteCustomPropSettingOpt(so);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Malzeme kodu alanını özel özellik eşleştirme bölmesine eklenmesi sırasında hata:", ex.Message, false);
                throw new Exception("Malzeme kodu alanını özel özellik eşleştirme bölmesine eklenmesi sırasında hata:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Malzeme kodu alanını özel özellik eşleştirme bölmesine eklendi", false);
            }
        }

        private void ChangeLogButtonVisiblity(string pValue)
        {
            // bool.Parse accepts only "true" or "false", in any letter case. Other text throws
            // before ChangeLogStatus is reached.
            if (bool.Parse(pValue))
            {
                ChangeLogStatus(true);
            }
            else
            {
                ChangeLogStatus(false);
            }
        }
        /// <summary>
        /// Stok kodu rehberine gitmek için ilgili butona tıklanma işlemi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RhbStokKoduClick(object sender, EventArgs e)
        {
            // Opens the bridge's stock lookup and writes the chosen code into the main-screen
            // StokKodu field.
            try
            {
                LBOMLogHelper.WriteLog("Stok kodu rehberi açılıyor", false);
                string pStokKodu = fDorlevelBOMExtractorUI.Bridge.StokRehberi();

                // An empty string, the literal text "null" and a null reference all count as no
                // selection, and the field is left unchanged.
                if (pStokKodu != string.Empty && pStokKodu != "null" && pStokKodu != null)
                {
                    ILBOMSettingOption so = fMainUISettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfStokKodu()));
                    if (so != null)
                        so.Value = pStokKodu;
                }
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Yapılandırma kodu rehberi açma işlemine hata:", ex.Message, false);
                throw new Exception("Yapılandırma Kodu rehberi açma işlemine hata" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Stok kodu rehberi açıldı", false);
            }

        }

        /// <summary>
        /// Yapılandırma kodu rehberine gitmek için kullanılan butona tıklandığında rehber sınıfının tetiklenmesini tamamlar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RhbYapKoduClick(object sender, EventArgs e)
        {
            // Passes the current main-screen StokKodu to the bridge's YapKod lookup, so the
            // choices can depend on the stock code already entered. If the StokKodu option is
            // absent, an empty code is sent.
            try
            {
                LBOMLogHelper.WriteLog("Yapılandırma kodu rehberi açılıyor", false);
                string pStokKodu = "";
                ILBOMSettingOption so = fMainUISettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfStokKodu()));
                if (so != null)
                {
                    pStokKodu = so.Value;
                }
                string pYapKodu = fDorlevelBOMExtractorUI.Bridge.YapKodRehberi(pStokKodu);
                // The YapKod field is written only when the lookup returns non-empty text.
                if (pYapKodu != string.Empty)
                {
                    so = fMainUISettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfYapKod()));
                    if (so != null)
                        so.Value = pYapKodu;
                }
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Yapılandırma kodu rehberi açma işlemine hata:", ex.Message, false);
                throw new Exception("Yapılandırma Kodu rehberi açma işlemine hata" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Yapılandırma kodu rehberi açıldı", false);
            }
        }

        /// <summary>
        /// Solidworks ölçü birimi değiştiğinde tetiklenen sınıf.
        /// Tekli seçim yapıldığında miktar alanındaki değer güncellenir.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbOlcuBrSwChanged(object sender, EventArgs e)
        {
            // Changing the SW unit recalculates both quantities, SW first, so the label ends with
            // the value computed for the ERP unit choice.
            try
            {
                LBOMLogHelper.WriteLog("Solidworks ölçü birimi değiştiriliyor", false);
                UpdateQuantityLabel(true);
                UpdateQuantityLabel(false);
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Solidworks ölçü birimi değiştirilmesi sırasında hata:", ex.Message, false);
                throw new Exception("Solidworks ölçü birimi değiştirilmesi sırasında hata:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Solidworks ölçü birimi değiştirildi", false);
            }
        }

        /// <summary>
        /// Dorlevel ölçü birimi değiştiğinde tetiklenen sınıf.
        /// Tekli seçim yapıldığında miktar alanındaki değer güncellenir.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbOlcuBrDorlevelChanged(object sender, EventArgs e)
        {
            // Only the ERP-side quantity is recalculated; the SW unit choice is left as it is.
            try
            {
                LBOMLogHelper.WriteLog("Dorlevel ölçü birimi değiştiriliyor", false);
                UpdateQuantityLabel(false);
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Dorlevel ölçü birimi değiştirilmesi sırasında hata:", ex.Message, false);
                throw new Exception("Dorlevel ölçü birimi değiştirilmesi sırasında hata:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Dorlevel ölçü birimi değiştirildi", false);
            }
        }

        /// <summary>
        /// Belirtilen solidworks/dorlevel ölçü birimine göre miktarın güncellenmesi
        /// </summary>
        /// <param name="pForSw"></param>
        private void UpdateQuantityLabel(bool pForSw)
        {
            // Skipped entirely while UpdateMainUIComponentsValues is writing fields. That method
            // calls this one itself after the flag is cleared.
            if (!fFromNodeSelectionChanced)
            {
                // The chosen combo key is read as an int with default 0. For example, ERP entry
                // "2" gives pOlcuBr 2 and pForSw false.
                int pOlcuBr = 0;
                if (pForSw)
                    pOlcuBr = LBOMUtils.GetOptionValue(fMainUISettingOptionList, GetCustomPropertyNameOfSldWOlcBr(), 0);
                else
                    pOlcuBr = LBOMUtils.GetOptionValue(fMainUISettingOptionList, GetCustomPropertyNameOfERPOlcBr(), 0);
                // LBOMMainUI.SingleInstance computes the quantity for the selected node in the
                // chosen unit. The null first argument is passed as it stands.
                double quantity = LBOMMainUI.SingleInstance.SelectedNodeOlcuBrDegistir(null, pOlcuBr, pForSw);
                ILBOMSettingOption so = fMainUISettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfNetsiseAkMik()));
                // If the label option is on the main screen, its text becomes the resource prefix
                // followed by the quantity formatted by OlcuBrStrAyarla.
                if (so != null)
                    so.Value = LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchNetsiseAkMik") + LBOMUtils.OlcuBrStrAyarla(quantity);
            }
        }

#pragma warning disable IDE1006 // Naming Styles
        private void TxtStokKoduLeave(object sender, System.EventArgs e)
#pragma warning restore IDE1006 // Naming Styles
        {
            // The sender must be a TextBox; any other control makes the cast throw
            // InvalidCastException. The text is sent to the selected node as it stands.
            LBOMMainUI.SingleInstance.SelectedNodeStokKoduDegistir(null, ((TextBox)sender).Text);
        }
#pragma warning disable IDE1006 // Naming Styles
        private void TxtStokAdiLeave(object sender, System.EventArgs e)
#pragma warning restore IDE1006 // Naming Styles
        {
            // Same pattern as TxtStokKoduLeave, for the stock name of the selected node.
            LBOMMainUI.SingleInstance.SelectedNodeStokAdiDegistir(null, ((TextBox)sender).Text);
        }
#pragma warning disable IDE1006 // Naming Styles
        private void TxtYapKoduLeave(object sender, System.EventArgs e)
#pragma warning restore IDE1006 // Naming Styles
        {
            // Same pattern, for the YapKod of the selected node.
            LBOMMainUI.SingleInstance.SelectedNodeYapKoduDegistir(null, ((TextBox)sender).Text);
        }
#pragma warning disable IDE1006 // Naming Styles
        private void TxtBilAciklamaLeave(object sender, System.EventArgs e)
#pragma warning restore IDE1006 // Naming Styles
        {
            // Same pattern, for the description of the selected node.
            LBOMMainUI.SingleInstance.SelectedNodeBilesenAciklamaDegistir(null, ((TextBox)sender).Text);
        }
#pragma warning disable IDE1006 // Naming Styles
        private void TxtOpNoLeave(object sender, System.EventArgs e)
#pragma warning restore IDE1006 // Naming Styles
        {
            // The selected node receives the typed operation number and may return a different
            // value. An empty result leaves the field as typed; any other result replaces the
            // field's text.
            string res = LBOMMainUI.SingleInstance.SelectedNodeOpNoDegistir(null, ((TextBox)sender).Text);
            if (res != "")
            {
                ILBOMSettingOption so = fMainUISettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfOpNo()));
                if (so != null)
                {
                    so.Value = res;
                }
            }
        }
        /// <summary>
        /// Each main-screen option takes its value from the component's SettingOptions under the
        /// option's name, so every option in the list needs an entry there.
        /// </summary>
        private void UpdateUIValues(LBOMSemiComponent pBilesen)
        {
            foreach (ILBOMSettingOption so in fMainUISettingOptionList)
            {
                so.Value = pBilesen.SettingOptions[so.Name];
                if (so.Name == GetCustomPropertyNameOfERPOlcBr())
                {
                    // The ERP unit combo also gets its entry titles and editability from the
                    // component's units, right after its value is set.
                    UpdateOlcuBrTitles(pBilesen, so);
                }
                else if (so.Name == GetCustomPropertyNameOfOpNo())
                {
                    // The operation number can be edited only when the component has a ReceteID
                    // above 0.
                    so.Editable = pBilesen.ReceteID > 0;
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only when it
            // exists, before the base class disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Minimal designer setup: it creates the components container and sets font-based auto
        /// scaling; no controls are added here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
