/*
 * Supplies the settings screen for a BOM extractor. It fills the base class's general list with
 * connection and parameter options, and a candidate list with property-match options. The
 * main-screen list is then built from copies of the candidates that are required or already
 * matched by the user. ValidateSettingOptions logs in through an oAuth2 REST client built from the
 * connection values and hands that client to the extractor UI. The extractor UI's ExecuteQuery
 * then serves the lookup dialogs and the unit query. Selecting a tree node loads its values into
 * the main-screen options, and edits there are pushed back to the selected node through
 * LBOMMainUI.SingleInstance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using ElveTor.Utils;
using Newtonsoft.Json.Linq;
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client;

namespace ElveTor.CustomExtractors.DorlevelBOM
{
    /// <summary>
    /// Settings screen for the Dorlevel BOM extractor. It builds three option lists: general login
    /// settings, candidate property matches, and the main-screen copies derived from the matched
    /// ones. It also keeps the unit and quantity label in step with the selected tree node.
    /// </summary>
    public class DorlevelBOMSettingUI : BaseBOMSettingUI
    {
        /// <summary>
        /// Built by PrepareMainUISettingOptionList and read by every lookup click, leave handler,
        /// label update and UpdateUIValues. It stays null until that method has run, so those
        /// handlers depend on it having been built first.
        /// </summary>
        private List<ILBOMSettingOption> fMainUISettingOptionList;
        /// <summary>
        /// The same extractor object passed to the base constructor, kept with its concrete type so
        /// this class can call ExecuteQuery, DBSchema, EsnekYapVar and RefreshRest.
        /// </summary>
        private DorlevelBOMExtractorUI fDorlevelBOMExtractorUI;
        /// <summary>
        /// True only inside the inner try of UpdateMainUIComponentsValues. While it is set,
        /// UpdateQuantityLabel does nothing, so a unit handler reached while a node's values are
        /// being written does not recalculate the quantity mid-load.
        /// </summary>
        private bool fFromNodeSelectionChanced;
        private System.ComponentModel.IContainer components = null;

        public DorlevelBOMSettingUI(DorlevelBOMExtractorUI pExtractorUI)
            : base(pExtractorUI)
        {
            fDorlevelBOMExtractorUI = pExtractorUI;
            InitializeComponent();
        }

        /// <summary>
        /// Value-changed handler for the NBOMExtractRawMaterialAsSemiProduct checkbox. The value
        /// arrives as text and goes through bool.Parse, so text other than a boolean throws and is
        /// rewrapped below. True adds a match option named NBOMMalzemeKodu; false removes it if
        /// present.
        /// </summary>
        private void AddOrDeleteRawAsSemiProductToMaterialCustomPropertyMatch(string pvalue)
        {
            try
            {
                LBOMLogHelper.WriteLog("Malzeme kodu alanını özel özellik eşleştirme bölmesine ekleniyor", false);
                if ((bool.Parse(pvalue)))
                {                    
                    // The Any check keeps the option from being added a second time when the
                    // checkbox reports true more than once.
                    if (!CustomPropertyMatchSettingOptionList.Any(x => (x.Name == GetCustomPropertyNameOfMalzemeKodu())))
                    {
                        // The option is created through LBOMUtils.AddSettingOption against
                        // fSettingOptionList. It is then registered as a custom property match by
                        // AddCustomPropSettingOpt.
                        ILBOMSettingOption lSO = LBOMUtils.AddSettingOption(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatch"), GetCustomPropertyNameOfMalzemeKodu(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchMalzemeKodu"), "", TValueType.vtString);
                        lSO.SettingOptionType = TSettingOptionType.sotCustomPropertyMatch;
                        // These flags hide the option from the main screen and the match screen
                        // and lock it, so the user never edits it directly.
                        lSO.DontShowOnMainScreen = true;
                        lSO.ShowOnMainScreen = false;
                        lSO.ShowOnCustomPropertiesMatchScreen = false;
                        lSO.Editable = false;
                        lSO.MustField = false;
                        AddCustomPropSettingOpt(lSO);
                    }
                }
                else
                {
                    // A null match list is treated as nothing to remove.
                    if (CustomPropertyMatchSettingOptionList != null)
                    {
                        ILBOMSettingOption lSO = CustomPropertyMatchSettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfMalzemeKodu()));
                        if (lSO != null)
                        {
                            DeleteCustomPropSettingOpt(lSO);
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
                // This finally log runs after both branches and after a rethrown error alike.
                LBOMLogHelper.WriteLog("Malzeme kodu alanını özel özellik eşleştirme bölmesine eklendi", false);
            }
        }

        /// <summary>
        /// Passes the parsed checkbox value straight to ChangeLogStatus. As with the other handler,
        /// non-boolean text makes bool.Parse throw.
        /// </summary>
        private void ChangeLogButtonVisiblity(string pValue)
        {
            if (bool.Parse(pValue))
            { ChangeLogStatus(true); }
            else
            { ChangeLogStatus(false); }
        }

        /// <summary>
        /// Button handler for the stock-code field. It lists every STSABIT row except the one coded
        /// KONFIG, sorted by name, with the literal quoted through LBOMUtils.Trnk. The list is
        /// shown modally in DorlevelBOMStokKoduRhb with false as its second argument, and the
        /// picked code and name are written into the main-screen options.
        /// </summary>
        private void RhbStokKoduClick(object sender, EventArgs e)
        {
            try
            {
                LBOMLogHelper.WriteLog("Stok kodu rehberi açılıyor", false);
                List<JObject> lResult = fDorlevelBOMExtractorUI.ExecuteQuery("SELECT STOK_KODU,STOK_ADI, GRUP_KODU, KOD_1, KOD_2, KOD_3, KOD_4, KOD_5, URETICI_KODU, BARKOD1, BARKOD2, BARKOD3 FROM STSABIT WHERE STOK_KODU <> " + LBOMUtils.Trnk("KONFIG") + " ORDER BY STOK_ADI ASC", false);
                // A null query result becomes an empty list, so the dialog still opens, just with
                // no rows.
                if (lResult == null) lResult = new List<JObject>();
                DorlevelBOMStokKoduRhb lDorlevelBOMStokKoduRhb = new DorlevelBOMStokKoduRhb(lResult, false);
                lDorlevelBOMStokKoduRhb.ShowDialog();
                // An empty SelectedKod means nothing was picked, so both options keep their
                // current values.
                if (lDorlevelBOMStokKoduRhb.SelectedKod != string.Empty)
                {
                    // Each target option is looked up by name and skipped when absent, for example
                    // when the stock-name match is not on the main screen.
                    ILBOMSettingOption lSO = fMainUISettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfStokKodu()));
                    if (lSO != null) lSO.Value = lDorlevelBOMStokKoduRhb.SelectedKod;
                    lSO = fMainUISettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfStokAdi()));
                    if (lSO != null) lSO.Value = lDorlevelBOMStokKoduRhb.SelectedAdi;
                }
                // A form shown with ShowDialog is hidden rather than disposed when it closes, so
                // it is disposed here.
                lDorlevelBOMStokKoduRhb.Dispose();
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Stok kodu rehberi açma işlemine hata:", ex.Message, false);
                throw new Exception("Stok Kodu rehberi açma işlemine hata: " + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Stok kodu rehberi açıldı", false);
            }
        }

        /// <summary>
        /// Button handler for the configuration-code field. Unlike the stock lookup, a null query
        /// result shows no dialog at all. The dialog is opened with true as its second argument,
        /// and only the YapKod option receives the pick.
        /// </summary>
        private void RhbYapKoduClick(object sender, EventArgs e)
        {
            try
            {
                LBOMLogHelper.WriteLog("Yapılandırma kodu rehberi açılıyor", false);

                // The join on 1=1 pairs every ESNYAPMAS row with the STOKPARAM row, so C_YEDEK8
                // can be fed to the schema-prefixed NSF_YAPACIK function for each code.
                List<JObject> lResult = fDorlevelBOMExtractorUI.ExecuteQuery("SELECT YAP.YAPKOD YAPKOD, " + fDorlevelBOMExtractorUI.DBSchema + "NSF_YAPACIK(YAP.YAPKOD, PRM.C_YEDEK8, YAP.YAPACIK) YAPACIK FROM ESNYAPMAS AS YAP LEFT JOIN STOKPARAM PRM ON (1=1)", false);
                if (lResult != null)
                {
                    DorlevelBOMStokKoduRhb lDorlevelBOMStokKoduRhb = new DorlevelBOMStokKoduRhb(lResult, true);
                    lDorlevelBOMStokKoduRhb.ShowDialog();
                    if (lDorlevelBOMStokKoduRhb.SelectedKod != string.Empty)
                    {
                        ILBOMSettingOption lSO = fMainUISettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfYapKod()));
                        if (lSO != null) lSO.Value = lDorlevelBOMStokKoduRhb.SelectedKod;
                    }
                    lDorlevelBOMStokKoduRhb.Dispose();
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
        /// Leave handler of the SW-unit combo. It refreshes the SW path first and the ERP path
        /// second, while the ERP combo handler refreshes only the ERP path. Both calls write the
        /// same label, so the label ends up holding the ERP-path result.
        /// </summary>
        private void CbOlcuBrSwChanged(object sender, EventArgs e)
        {
            try
            {
                LBOMLogHelper.WriteLog("Solidworks ölçü birimi değiştiriliyor", false);
                // Each call is skipped while fFromNodeSelectionChanced is set.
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
        /// Leave handler of the ERP-unit combo; it recalculates only through the ERP unit.
        /// </summary>
        private void CbOlcuBrDorlevelChanged(object sender, EventArgs e)
        {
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
        /// Reads the chosen unit index, defaulting to 0, from the SW-unit option when pForSw is
        /// true, or from the ERP-unit option otherwise. The main UI applies that index to its
        /// selected node and returns a quantity, which is formatted with OlcuBrStrAyarla and
        /// appended to the label's resource title. For example, an ERP option holding 2 leads to
        /// the call (null, 2, false).
        /// </summary>
        private void UpdateQuantityLabel(bool pForSw)
        {
            // Skipped during node loading so the quantity is not recalculated from half-written
            // values.
            if (!fFromNodeSelectionChanced)
            {
                int olcBr = 0;
                if (pForSw) olcBr = LBOMUtils.GetOptionValue(fMainUISettingOptionList, GetCustomPropertyNameOfSldWOlcBr(), 0);
                else olcBr = LBOMUtils.GetOptionValue(fMainUISettingOptionList, GetCustomPropertyNameOfERPOlcBr(), 0);
                double pResult = LBOMMainUI.SingleInstance.SelectedNodeOlcuBrDegistir(null, olcBr, pForSw);

                //Dorlevel için notlar
                ILBOMSettingOption lSO = fMainUISettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfNetsiseAkMik()));
                // The label option is found by its own name and only written when present on the
                // main screen.
                if (lSO != null) lSO.Value = LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchNetsiseAkMik") + LBOMUtils.OlcuBrStrAyarla(pResult);
    
            }
        }

        /// <summary>
        /// Each leave handler casts sender to TextBox, so it must be attached only to text-box
        /// options; another control type throws InvalidCastException.
        /// </summary>
        private void TxtStokKoduLeave(object sender, EventArgs e)
        {
            LBOMMainUI.SingleInstance.SelectedNodeStokKoduDegistir(null, ((TextBox)sender).Text);
        }

        private void TxtStokAdiLeave(object sender, EventArgs e)
        {
            LBOMMainUI.SingleInstance.SelectedNodeStokAdiDegistir(null, ((TextBox)sender).Text);

        }

        private void TxtYapKoduLeave(object sender, EventArgs e)
        {
            LBOMMainUI.SingleInstance.SelectedNodeYapKoduDegistir(null, ((TextBox)sender).Text);
        }

        private void TxtBilAciklamaLeave(object sender, EventArgs e)
        {
            LBOMMainUI.SingleInstance.SelectedNodeBilesenAciklamaDegistir(null, ((TextBox)sender).Text);
        }

        /// <summary>
        /// The main UI returns the operation number it accepted for the selected node. An empty
        /// return leaves the field as typed; anything else overwrites the option, so the field
        /// shows the value the node actually holds.
        /// </summary>
        private void TxtOpNoLeave(object sender, EventArgs e)
        {
            string lNewOpNo = LBOMMainUI.SingleInstance.SelectedNodeOpNoDegistir(null, ((TextBox)sender).Text);
            if (lNewOpNo != "")
            {
                ILBOMSettingOption lSO = fMainUISettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfOpNo()));
                if (lSO != null)
                {
                    lSO.Value = lNewOpNo;
                }
            }
        }

        #region Abstract Methods

        /// <summary>
        /// Appends eight connection options to fSettingOptionList, then five parameter options. The
        /// single lSO variable is reused, so each option's type, hint or handler is set immediately
        /// after it is added. The names given here are the keys that ValidateSettingOptions reads
        /// back, so renaming one needs the matching change there.
        /// </summary>
        protected override void PrepareSettingOptionList()
        {
            try
            {
                LBOMLogHelper.WriteLog("Genel Ayarlar ve Parametreler hazırlanıyor", true);
                ILBOMSettingOption lSO = null;
                lSO = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMRestUrl", LBOMResourceHelper.GetString("NBESettingParamterRestUrl"), "http://localhost:7070", TValueType.vtString);
                lSO.SettingOptionType = TSettingOptionType.sotGeneralSetting;
                lSO = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMDBUserName", LBOMResourceHelper.GetString("NBESettingParamterDBUserName"), "TEMELSET", TValueType.vtString);
                lSO.SettingOptionType = TSettingOptionType.sotGeneralSetting;
                lSO.LabelHint = LBOMResourceHelper.GetString("NBESettingParamterDBUserNameLabelHint");
                // Both passwords use vtPasswordString and default to an empty string.
                lSO = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMDBUserPassword", LBOMResourceHelper.GetString("NBESettingParamterUserPassword"), "", TValueType.vtPasswordString);
                lSO.SettingOptionType = TSettingOptionType.sotGeneralSetting;
                lSO.LabelHint = LBOMResourceHelper.GetString("NBESettingParamterDBUserPasswordLabelHint");
                // The database-type keys equal their titles. ValidateSettingOptions maps exactly
                // "MSSQL" to MSSQL and any other value to ORACLE.
                List<KeyValuePair<string, string>> lList = new List<KeyValuePair<string, string>>();
                lList.Add(new KeyValuePair<string, string>("MSSQL", "MSSQL"));
                lList.Add(new KeyValuePair<string, string>("ORACLE", "ORACLE"));
                lSO = LBOMUtils.AddComboBoxToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMDBType", LBOMResourceHelper.GetString("NBESettingParamterDBType"), "MSSQL", lList, false);
                lSO.SettingOptionType = TSettingOptionType.sotGeneralSetting;
                lSO = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMDBName", LBOMResourceHelper.GetString("NBESettingParamterDBName"), "", TValueType.vtString);
                lSO.SettingOptionType = TSettingOptionType.sotGeneralSetting;
                // The branch code is typed vtInteger but its default is passed as the text "0".
                lSO = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMBrachCode", LBOMResourceHelper.GetString("NBESettingParamterBrachCode"), "0", TValueType.vtInteger);
                lSO.SettingOptionType = TSettingOptionType.sotGeneralSetting;
                lSO = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMDorlevelUserName", LBOMResourceHelper.GetString("NBESettingParamterDorlevelUserName"), "DORLEVEL", TValueType.vtString);
                lSO.SettingOptionType = TSettingOptionType.sotGeneralSetting;
                lSO = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsBasicSettings"), "NBOMDorlevelUserPassword", LBOMResourceHelper.GetString("NBESettingParamteUserPassword"), "", TValueType.vtPasswordString);
                lSO.SettingOptionType = TSettingOptionType.sotGeneralSetting;
                //Parametreler

                lSO = LBOMUtils.AddCheckBoxToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsParameters"), "NBOMGetHiddenComponents", LBOMResourceHelper.GetString("NBESettingParamterGetHiddenComponents"), false);
                lSO.SettingOptionType = TSettingOptionType.sotParameters;
                lSO = LBOMUtils.AddCheckBoxToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsParameters"), "NBOMExtractRawMaterialAsSemiProduct", LBOMResourceHelper.GetString("NBESettingParameterExtractRawMaterialAsSemiProduct"), false);
                lSO.SettingOptionType = TSettingOptionType.sotParameters;
                // This checkbox adds or removes the hidden NBOMMalzemeKodu match whenever its
                // value changes.
                lSO.OnValueChanged += new SettingOptionValueChanged(AddOrDeleteRawAsSemiProductToMaterialCustomPropertyMatch);
                lList = new List<KeyValuePair<string, string>>();
                // Tree node text choices: key 0 shows the code, 1 the name, and 2 both; the combo
                // defaults to "0".
                lList.Add(new KeyValuePair<string, string>("0", LBOMResourceHelper.GetString("NBESettingParameterTreeNodeTextStokKodu")));
                lList.Add(new KeyValuePair<string, string>("1", LBOMResourceHelper.GetString("NBESettingParameterTreeNodeTextStokAdi")));
                lList.Add(new KeyValuePair<string, string>("2", LBOMResourceHelper.GetString("NBESettingParameterTreeNodeTextStokKoduStokAdi")));
                lSO = LBOMUtils.AddComboBoxToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsParameters"), "NBESettingParameterTreeNodeText", LBOMResourceHelper.GetString("NBESettingParameterTreeNodeText"), "0", lList, false);
                lSO.SettingOptionType = TSettingOptionType.sotParameters;
                lSO = LBOMUtils.AddCheckBoxToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsParameters"), "NBOMLogs", LBOMResourceHelper.GetString("NBESettingParameterLogs"), false);
                lSO.SettingOptionType = TSettingOptionType.sotParameters;
                // Toggling the logs checkbox turns logging status on or off through
                // ChangeLogButtonVisiblity.
                lSO.OnValueChanged += new SettingOptionValueChanged(this.ChangeLogButtonVisiblity);
                lSO = LBOMUtils.AddCheckBoxToSettingOptionList(fSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsParameters"), "NBOMExtractImage", LBOMResourceHelper.GetString("NBESettingParameterExtractImage"), true);
                lSO.SettingOptionType = TSettingOptionType.sotParameters;
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Genel Ayarlar ve Parametrelerin hazırlanması sırasında hata:", ex.Message, true);
                throw new Exception("Genel Ayarlar ve Parametrelerin hazırlanması sırasında hata" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Genel Ayarlar ve Parametreler hazırlandı", true);
            }
        }

        /// <summary>
        /// Reads the connection values, with defaults for missing options, and logs in through
        /// oAuth2. On success it passes the client to the extractor and returns true. Every other
        /// path throws, so the method never returns false, and callers see failure only as an
        /// exception.
        /// </summary>
        protected override bool ValidateSettingOptions()
        {
            try
            {
                LBOMLogHelper.WriteLog("Bağlantı doğrulama işlemi başlıyor", false);
                String lRestUrl = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMRestUrl", "http://localhost:7070");
                int lBrachCode = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMBrachCode", 0);
                String lDorlevelUserName = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMDorlevelUserName", "DORLEVEL");
                String lDorlevelUserPassword = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMDorlevelUserPassword", "");
                // For example, a stored value of "ORACLE" maps to ORACLE, and so would any value
                // other than "MSSQL".
                JNVTTipi lDBType = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMDBType", "MSSQL") == "MSSQL" ? JNVTTipi.MSSQL : JNVTTipi.ORACLE;
                String lDBName = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMDBName", "");
                String lDBUserPassword = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMDBUserPassword", "");
                String lDBUserName = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMDBUserName", "");

                // URL, database name, database user, Dorlevel user and Dorlevel password must be
                // filled in. The database password may be empty.
                if (lRestUrl != string.Empty && lDBName != string.Empty && lDBUserName != string.Empty && lDorlevelUserName != string.Empty && lDorlevelUserPassword != string.Empty)
                {
                    oAuth2 lOAuth2 = new oAuth2(lRestUrl, 100, false);
                    JLogin lJLogin = new JLogin();
                    lJLogin.BranchCode = lBrachCode;
                    lJLogin.DorlevelUser = lDorlevelUserName;
                    lJLogin.DorlevelPassword = lDorlevelUserPassword;
                    lJLogin.DbType = lDBType;
                    lJLogin.DbName = lDBName;
                    lJLogin.DbPassword = lDBUserPassword;
                    lJLogin.DbUser = lDBUserName;
                    // Login carries the branch, both user accounts, the database type, the
                    // database name and the database password. IsSuccessStatusCode on the returned
                    // AuthResult decides which branch runs.
                    AuthResult lAuthR = lOAuth2.Login(lJLogin);
                    if (lAuthR.IsSuccessStatusCode)
                    {
                        string lToken = lOAuth2.oAuth2loginResult.access_token;
                        lToken = lOAuth2.AccessToken;
                        // Only lOAuth2.AccessToken decides the outcome here; a null token throws
                        // even after a successful status.
                        if (lToken != null)
                        {
                            // The extractor keeps this logged-in client, and later ExecuteQuery
                            // calls from the lookups and the unit query go through it.
                            fDorlevelBOMExtractorUI.RefreshRest(lOAuth2);
                            return true;
                        }
                        else
                        {
                            throw new Exception("Rest servisi token alamadı");
                        }
                    }
                    else
                    {
                        LBOMLogHelper.WriteLog("Bağlantı doğrulama işlemi başarısız:", lAuthR.error_description, false);
                        // On a failed status, the service's error_description becomes the
                        // exception message shown to the caller.
                        throw new Exception(lAuthR.error_description);
                    }

                }
                else
                {
                    LBOMLogHelper.WriteLog("Bağlantı bilgileri eksik olduğundan doğrulama işlemi yapılamadı", false);
                    throw new Exception("Bağlantı bilgileri eksik olduğundan doğrulama işlemi yapılamadı");
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the ones thrown above, is logged once more here and
                // rethrown; the finally log runs on all paths.
                LBOMLogHelper.WriteLog("Bağlantı doğrulama işlemi başarısız!", ex.Message, false);
                throw ex;
            }
            finally
            {
                LBOMLogHelper.WriteLog("Bağlantı doğrulama işlemi bitti", false);
            }
        }

        /// <summary>
        /// Fills fCandidateCustomPropertyMatchSettingOptionList with eight options in display
        /// order: operation number, stock code, stock name, configuration code, two unit combos,
        /// the quantity label and the component description. All but the stock name are marked
        /// MustField. PrepareMainUISettingOptionList therefore copies the other seven, subject to
        /// its YapKod rule, and copies the stock name only when the user has matched it.
        /// </summary>
        protected override void PrepareCandidateCustomPropertyMatchSettingOptionList()
        {
            try
            {
                LBOMLogHelper.WriteLog("Özel özellik eşleştirme seçenekleri hazırlanıyor", true);
                ILBOMSettingOption lSO = null;
                //OpNo
                lSO = LBOMUtils.AddSettingOption(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatch"), GetCustomPropertyNameOfOpNo(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchOpNo"), "", TValueType.vtString);
                lSO.SettingOptionType = TSettingOptionType.sotCustomPropertyMatch;
                lSO.MustField = true;
                lSO.OnLeave += new SettingOptionCustomLeave(this.TxtOpNoLeave);
                //StokKodu
                lSO = LBOMUtils.AddSettingOption(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatch"), GetCustomPropertyNameOfStokKodu(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchStokKodu"), "", TValueType.vtString);
                lSO.SettingOptionType = TSettingOptionType.sotCustomPropertyMatch;
                lSO.MustField = true;
                // HasButton gives the field a button whose click opens the stock-code lookup; the
                // leave handler pushes a typed code to the node.
                lSO.HasButton = true;
                lSO.OnButtonClick += new SettingOptionButtonClick(this.RhbStokKoduClick);
                lSO.OnLeave += new SettingOptionCustomLeave(this.TxtStokKoduLeave);
                //StokAdi
                lSO = LBOMUtils.AddSettingOption(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatch"), GetCustomPropertyNameOfStokAdi(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchStokIsmi"), "", TValueType.vtString);
                lSO.SettingOptionType = TSettingOptionType.sotCustomPropertyMatch;
                lSO.OnLeave += new SettingOptionCustomLeave(this.TxtStokAdiLeave);
                //YapKod
                lSO = LBOMUtils.AddSettingOption(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatch"), GetCustomPropertyNameOfYapKod(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchYapKod"), "", TValueType.vtString);
                lSO.SettingOptionType = TSettingOptionType.sotCustomPropertyMatch;
                lSO.MustField = true;
                // The configuration code has its own lookup button and leave handler, wired the
                // same way as the stock code.
                lSO.HasButton = true;
                lSO.OnButtonClick += new SettingOptionButtonClick(this.RhbYapKoduClick);
                lSO.OnLeave += new SettingOptionCustomLeave(this.TxtYapKoduLeave);
                //olcusw
                List<KeyValuePair<string, string>> lList = new List<KeyValuePair<string, string>>();
                lList.Add(new KeyValuePair<string, string>("0", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue0")));
                lList.Add(new KeyValuePair<string, string>("1", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue1")));
                lList.Add(new KeyValuePair<string, string>("2", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue2")));
                lList.Add(new KeyValuePair<string, string>("3", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue3")));
                lList.Add(new KeyValuePair<string, string>("4", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue4")));
                lList.Add(new KeyValuePair<string, string>("5", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue5")));
                lList.Add(new KeyValuePair<string, string>("6", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue6")));
                lList.Add(new KeyValuePair<string, string>("7", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue7")));
                lList.Add(new KeyValuePair<string, string>("8", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBrValue8")));
                // SW-unit combo with keys 0 to 8, grouped under the main-UI section, typed
                // sotMainUISetting and hidden from the match screen. Recalculation is hooked to
                // leaving the control, not to a value change.
                lSO = LBOMUtils.AddComboBoxToSettingOptionList(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBEMainUISettingOpt"), GetCustomPropertyNameOfSldWOlcBr(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchSldWOlcBr"), "0", lList, false);
                lSO.SettingOptionType = TSettingOptionType.sotMainUISetting;
                lSO.OnLeave += new SettingOptionCustomLeave(this.CbOlcuBrSwChanged);
                lSO.MustField = true;
                lSO.ShowOnCustomPropertiesMatchScreen = false;
                //olcunetsis
                lList = new List<KeyValuePair<string, string>>();
                lList.Add(new KeyValuePair<string, string>("0", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBrValue0")));
                lList.Add(new KeyValuePair<string, string>("1", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBrValue1")));
                lList.Add(new KeyValuePair<string, string>("2", LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBrValue2")));
                // ERP-unit combo with three entries. Their titles are replaced per node by
                // UpdateOlcuBrTitles with the stock's own unit names.
                lSO = LBOMUtils.AddComboBoxToSettingOptionList(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBEMainUISettingOpt"), GetCustomPropertyNameOfERPOlcBr(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBr"), "0", lList, false);
                lSO.SettingOptionType = TSettingOptionType.sotMainUISetting;
                lSO.OnLeave += new SettingOptionCustomLeave(this.CbOlcuBrDorlevelChanged);
                lSO.MustField = true;
                lSO.ShowOnCustomPropertiesMatchScreen = false;
                // Label-only option whose value UpdateQuantityLabel rewrites with the resource
                // title followed by the formatted quantity.
                lSO = LBOMUtils.AddLabelToSettingOptionList(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBEMainUISettingOpt"), GetCustomPropertyNameOfNetsiseAkMik(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchNetsiseAkMik"));
                lSO.SettingOptionType = TSettingOptionType.sotMainUISetting;
                lSO.MustField = true;
                lSO.ShowOnCustomPropertiesMatchScreen = false;
                // The component description uses vtRichString and pushes its text to the node on
                // leave.
                lSO = LBOMUtils.AddSettingOption(fCandidateCustomPropertyMatchSettingOptionList, LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatch"), GetCustomPropertyNameOfBilAciklama(), LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchBilAck"), "", TValueType.vtRichString);
                lSO.SettingOptionType = TSettingOptionType.sotCustomPropertyMatch;
                lSO.MustField = true;
                lSO.OnLeave += new SettingOptionCustomLeave(this.TxtBilAciklamaLeave);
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
        /// Rebuilds fMainUISettingOptionList from scratch on each call. YapKod is skipped unless
        /// EsnekYapVar is true; every other candidate is kept when it is required or matched by the
        /// user. For example, with EsnekYapVar false and the stock name unmatched, six of the eight
        /// candidates are kept. On error the list built so far is returned instead of throwing.
        /// </summary>
        protected override List<ILBOMSettingOption> PrepareMainUISettingOptionList()
        {
            try
            {
                LBOMLogHelper.WriteLog("Ana ekran arayüz bileşenleri ayarlanıyor", false);
                fMainUISettingOptionList = new List<ILBOMSettingOption>();
                foreach (ILBOMSettingOption lSO in fCandidateCustomPropertyMatchSettingOptionList)
                {
                    // Reads as: keep every option that is not YapKod, and keep YapKod only when
                    // EsnekYapVar is true.
                    if (lSO.Name != GetCustomPropertyNameOfYapKod() || fDorlevelBOMExtractorUI.EsnekYapVar)
                    {
                        if (lSO.MustField || fCustomPropertyMatchSettingOptionList.Any(x => x.Name == lSO.Name))
                        {
                            // A new LBOMSettingOption is filled field by field, so changes to a
                            // main-screen copy do not alter the candidate object itself.
                            LBOMSettingOption lSOI = new LBOMSettingOption();
                            lSOI.GroupCode = lSO.GroupCode;
                            lSOI.Name = lSO.Name;
                            lSOI.Title = lSO.Title;
                            lSOI.Value = lSO.Value;
                            lSOI.ValueType = lSO.ValueType;
                            lSOI.ShowOnMainScreen = lSO.ShowOnMainScreen;
                            lSOI.Editable = lSO.Editable;
                            lSOI.MustField = lSO.MustField;
                            lSOI.HasButton = lSO.HasButton;
                            lSOI.ShowOnCustomPropertiesMatchScreen = lSO.ShowOnCustomPropertiesMatchScreen;
                            // Every copy is typed sotMainUISetting, whatever the candidate's type
                            // was.
                            lSOI.SettingOptionType = TSettingOptionType.sotMainUISetting;
                            // The copy's events forward to the candidate's *Imp methods, so the
                            // handlers attached in
                            // PrepareCandidateCustomPropertyMatchSettingOptionList fire when the
                            // copy is used.
                            lSOI.OnButtonClick += new SettingOptionButtonClick(lSO.ButtonClickImp);
                            lSOI.OnLeave += new SettingOptionCustomLeave(lSO.LeaveImp);
                            lSOI.OnValueChanged += new SettingOptionValueChanged(lSO.ValueChangedImp);
                            lSOI.OnEditableChanged += new SettingOptionEditableChanged(lSO.EditableChangedImp);
                            lSOI.DontShowOnMainScreen = lSO.DontShowOnMainScreen;
                            // The option values are copied so the combos keep their entries on the
                            // main screen.
                            foreach (ILBOMSettingOptionValue lSOV in lSO.OptionValueList)
                            {
                                lSOI.AddOptionValue(lSOV.Name, lSOV.Title, lSOV.Value);
                            }

                            // When the user has matched this property, the match's title,
                            // editability and main-screen visibility win over the candidate's.
                            ILBOMSettingOption lSONew = fCustomPropertyMatchSettingOptionList.FirstOrDefault(x => (x.Name == lSO.Name));
                            if (lSONew != null)
                            {
                                lSOI.Title = lSONew.Title;
                                lSOI.Editable = lSONew.Editable;
                                lSOI.ShowOnMainScreen = lSONew.ShowOnMainScreen;
                            }
                            fMainUISettingOptionList.Add(lSOI);
                        }
                    }
                }
                return fMainUISettingOptionList;
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Ana ekran arayüz bileşenlerinin ayarlanması sırasında hata:", ex.Message, false);
                // Errors are only logged here, so a caller can receive a shorter list without any
                // exception.
                return fMainUISettingOptionList;
            }
            finally
            {
                LBOMLogHelper.WriteLog("Ana ekran arayüz bileşenleri ayarlandı", false);
            }
        }

        /// <summary>
        /// Loads a selected node into the main-screen options. The flag is set, units are fetched
        /// for the node's stock code and stored in pBilesen.OlcuBr, and the values are written; the
        /// inner finally clears the flag even if the write fails. The quantity label is then
        /// recalculated on the SW path and the ERP path, and any error is wrapped with the stock
        /// code.
        /// </summary>
        public override void UpdateMainUIComponentsValues(LBOMSemiComponent pBilesen)
        {
            try
            {
                LBOMLogHelper.WriteLog(pBilesen.StokKodu + " stok kodunun bilgileri ekran bileşenlerine yazılıyor", false);
                try
                {
                    fFromNodeSelectionChanced = true;
                    // Units must be loaded before UpdateUIValues, because UpdateOlcuBrTitles reads
                    // pBilesen.OlcuBr while the values are written.
                    pBilesen.OlcuBr = GetDorlevelOlcuBrCs(pBilesen.StokKodu);
                    UpdateUIValues(pBilesen);
                }
                finally
                {
                    fFromNodeSelectionChanced = false;
                }
                // Runs only after the flag is cleared, so the label reflects the fully loaded unit
                // selections.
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
        /// Copies the node's stored value into each main-screen option, looked up by the option's
        /// name. Along the way it retitles the ERP-unit combo and sets whether the operation number
        /// can be edited.
        /// </summary>
        private void UpdateUIValues(LBOMSemiComponent pBilesen)
        {
            foreach (ILBOMSettingOption lSO in fMainUISettingOptionList)
            {
                // Values are read from pBilesen.SettingOptions by the same names the
                // GetCustomPropertyNameOf methods return.
                lSO.Value = pBilesen.SettingOptions[lSO.Name];
                if (lSO.Name == GetCustomPropertyNameOfERPOlcBr())
                {
                    UpdateOlcuBrTitles(pBilesen, lSO);
                }
                else if (lSO.Name == GetCustomPropertyNameOfOpNo())
                {
                    // The operation number is editable only for a node with a positive ReceteID;
                    // ReceteID 0 leaves it read-only.
                    lSO.Editable = pBilesen.ReceteID > 0;
                }
            }
        }

        /// <summary>
        /// With no option passed, the ERP-unit option is looked up on the main screen, and nothing
        /// happens if it is absent. Each of the first three titles becomes the stock's unit name,
        /// or its resource default when the name is empty. The count checks guard against combos
        /// with fewer entries.
        /// </summary>
        public override void UpdateOlcuBrTitles(LBOMSemiComponent pBilesen, ILBOMSettingOption pSo = null)
        {
            if (pSo == null) pSo = fMainUISettingOptionList.FirstOrDefault(x => (x.Name == GetCustomPropertyNameOfERPOlcBr()));
            if (pSo != null)
            {
                // For example, OlcuBr1 "KG" sets entry 0 to "KG", while an empty OlcuBr2 leaves
                // entry 1 on its default resource title.
                if (pSo.OptionValueList.Count > 0) pSo.OptionValueList[0].Title = ((pBilesen.OlcuBr.OlcuBr1 != "") ? pBilesen.OlcuBr.OlcuBr1 : LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBrValue0"));
                if (pSo.OptionValueList.Count > 1) pSo.OptionValueList[1].Title = ((pBilesen.OlcuBr.OlcuBr2 != "") ? pBilesen.OlcuBr.OlcuBr2 : LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBrValue1"));
                if (pSo.OptionValueList.Count > 2) pSo.OptionValueList[2].Title = ((pBilesen.OlcuBr.OlcuBr3 != "") ? pBilesen.OlcuBr.OlcuBr3 : LBOMResourceHelper.GetString("NBESettingSectionsCustomPropertiesMatchDorlevelOlcBrValue2"));
                // The combo is editable only when GetDorlevelOlcuBrCs found the stock, since the
                // not-found case leaves Stok_Kodu empty.
                pSo.Editable = (pBilesen.OlcuBr.Stok_Kodu != "");
            }
        }

        /// <summary>
        /// These names are the keys that tie the candidate list, the user's matches, the
        /// main-screen copies and each node's SettingOptions together. Changing one return value
        /// changes the matching in all of them.
        /// </summary>
        public override string GetCustomPropertyNameOfStokKodu()
        {
            return "NBOMStokKodu";
        }
        public override string GetCustomPropertyNameOfStokAdi()
        {
            return "NBOMStokIsmi";
        }
        public override string GetCustomPropertyNameOfYapKod()
        {
            return "NBOMYapKod";
        }
        public override string GetCustomPropertyNameOfBilAciklama()
        {
            return "NBOMBilesenAciklama";
        }
        public override string GetCustomPropertyNameOfMalzemeKodu()
        {
            return "NBOMMalzemeKodu";
        }
        public override string GetCustomPropertyNameOfSldWOlcBr()
        {
            return "NBOMSldWOlcBr";
        }
        public override string GetCustomPropertyNameOfERPOlcBr()
        {
            return "NBOMDorlevelOlcBr";
        }
        public override string GetCustomPropertyNameOfOpNo()
        {
            return "NBOMOpNo";
        }

        /// <summary>
        /// Private, unlike the overrides above; used only for the quantity label option.
        /// </summary>
        private string GetCustomPropertyNameOfNetsiseAkMik()
        {
            return "NBOMNetsiseAkMik";
        }

        /// <summary>
        /// Queries STSABIT for one stock code, quoted through LBOMUtils.Trnk, and reads the first
        /// row's three unit names and two ratio pairs. A null query result yields empty names and
        /// ratios of 1, and the empty Stok_Kodu makes UpdateOlcuBrTitles lock the ERP-unit combo.
        /// </summary>
        public override LBOMUnitOfMeas GetDorlevelOlcuBrCs(string Stok_Kodu)
        {
            try
            {
                LBOMLogHelper.WriteLog(Stok_Kodu + " stok kodunun ölçü birimleri bulunuyor", false);
                LBOMUnitOfMeas lResult = new LBOMUnitOfMeas();
                List<JObject> lQueryResult = fDorlevelBOMExtractorUI.ExecuteQuery("SELECT STOK_KODU, OLCU_BR1,OLCU_BR2,OLCU_BR3,pay_1,payda_1,pay2,payda2 FROM STSABIT WHERE STOK_KODU = " + LBOMUtils.Trnk(Stok_Kodu), false);
                if (lQueryResult != null)
                {
                    lResult.Stok_Kodu = lQueryResult[0].GetValue("STOK_KODU").ToString();
                    lResult.OlcuBr1 = lQueryResult[0].GetValue("OLCU_BR1").ToString();
                    lResult.OlcuBr2 = lQueryResult[0].GetValue("OLCU_BR2").ToString();
                    lResult.OlcuBr3 = lQueryResult[0].GetValue("OLCU_BR3").ToString();
                    // Ratio text that does not parse becomes 0 here, whereas the not-found branch
                    // below uses 1.
                    lResult.pay_1 = LBOMUtils.StrToDoubleOrDefault(lQueryResult[0].GetValue("pay_1").ToString(), 0);
                    lResult.payda_1 = LBOMUtils.StrToDoubleOrDefault(lQueryResult[0].GetValue("payda_1").ToString(), 0);
                    lResult.pay2 = LBOMUtils.StrToDoubleOrDefault(lQueryResult[0].GetValue("pay2").ToString(), 0);
                    lResult.payda2 = LBOMUtils.StrToDoubleOrDefault(lQueryResult[0].GetValue("payda2").ToString(), 0);
                }
                else
                {
                    lResult.Stok_Kodu = "";
                    lResult.OlcuBr1 = "";
                    lResult.OlcuBr2 = "";
                    lResult.OlcuBr3 = "";
                    // Ratios of 1 for a stock that was not found.
                    lResult.pay_1 = 1;
                    lResult.payda_1 = 1;
                    lResult.pay2 = 1;
                    lResult.payda2 = 1;
                }
                return lResult;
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

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only once it
            // exists; the base class is always disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
