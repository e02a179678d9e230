/*
 * Shows the login step that runs before BOM extraction. It fills a setting-option list with four
 * fields: a company combo, branch code, user name and password. It then combines those entries
 * with the connection settings held by the owning extractor UI to authenticate against a REST
 * service. Values typed here are read back from fSettingOptionList. The endpoint, database type
 * and database credentials come from the extractor UI's own SettingOptionList. A successful login
 * hands the authenticated client to the extractor UI through RefreshRest, and pressing Enter in
 * the password field calls LoginClick.
 */
using ElveTor.Utils;
using ElveTor.CustomControls;
using ElveTor.Models;
using LogoBOMExtractor.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElveTor.CustomExtractors.DorlevelBOM
{
    /// <summary>
    /// BOM Bilgisi çekme işlemi öncesi Giriş arayüzü
    /// </summary>
    public class DorlevelBOMLoginUI : BaseBOMLoginUI
    {
        /// <summary>
        /// Owning extractor UI: it supplies the saved settings and the company query, and it
        /// receives the client after a successful login.
        /// </summary>
        private DorlevelBOMExtractorUI fDorlevelBOMExtractorUI;
        private System.ComponentModel.IContainer components = null;

        public DorlevelBOMLoginUI(DorlevelBOMExtractorUI pExtractorUI)
            : base(pExtractorUI)
        {
            fDorlevelBOMExtractorUI = pExtractorUI;
            //Form arayüzünü hazırla
            InitializeComponent();
            
        }

        //Özel ayar bileşenlerini hazırla
        protected override void PrepareSettingOptionList()
        {
            try
            {
                LBOMLogHelper.WriteLog("Giriş ekranı arayüz bileşenleri hazırlanıyor", false);

                ILBOMSettingOption lSettingOption = null;
                //Ayar Grupları ve seçeneklerini 
                string vDBName  = LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMDBName", "");
                // Saved values become the initial contents of the fields below. The key spelling
                // "NBOMBrachCode" must match the key read in Login, or the branch code falls back
                // to the default 0.
                int vBrachCode  = LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMBrachCode", 0);
                
                string vLogin   = LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMDorlevelUserName", "");
                string vPassword = LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMDorlevelUserPassword", "");


                // Each company name from the query serves as both key and display text, so the
                // combo stores the name itself. A null query result still adds the combo, but with
                // no entries.
                List<KeyValuePair<string, string>> vComboDataSource = new List<KeyValuePair<string, string>>();
                var vDBList = fDorlevelBOMExtractorUI.ExecuteQuery("Select SIRKET from DORLEVEL..SIRKETLER30", false);
                if (vDBList != null)
                {
                    foreach(var vRow in vDBList)
                    {
                        string vDBK = vRow.GetValue("SIRKET").ToString();
                        vComboDataSource.Add(new KeyValuePair<string, string>(vDBK, vDBK));
                    }
                }
                // All four options join the "NBOMLogin" group, and their keys are the ones Login
                // reads back from fSettingOptionList.
                LBOMUtils.AddComboBoxToSettingOptionList(fSettingOptionList
                                                        , "NBOMLogin"
                                                        , "NBOMDBName"
                                                        , "Şirket"
                                                        , vDBName
                                                        , vComboDataSource
                                                        , false);

                LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList
                                                        , "NBOMLogin"
                                                        , "NBOMBrachCode"
                                                        , "Şube Kodu"
                                                        , vBrachCode.ToString()
                                                        , TValueType.vtInteger);

                LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList
                                                        , "NBOMLogin"
                                                        , "NBOMDorlevelUserName"
                                                        , "Dorlevel Kullanıcı Adı"
                                                        , vLogin
                                                        , TValueType.vtString);

                // The password field always starts empty. Only this option's returned reference is
                // kept, so the Enter-key handler can be attached to it.
                lSettingOption = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList
                                                                        , "NBOMLogin"
                                                                        , "NBOMDorlevelUserPassword"
                                                                        , "Dorlevel Kullanıcı Şifresi"
                                                                        , ""
                                                                        , TValueType.vtPasswordString);
                lSettingOption.OnPreviewKeyDown += PasswordPriviewKeyDown;


            }
            catch (Exception vEx)
            {
                // Errors are only logged, so the form can still open with whichever fields were
                // added before the failure. The finally message is written in both cases.
                LBOMLogHelper.WriteLog("Giriş ekranı arayüz bileşenleri hazırlama işleminde hata:", vEx.Message, false);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Giriş ekranı arayüz bileşenleri hazırlandı", false);
            }
        }

        //Logoya giriş yap
        protected override bool Login()
        {
            try
            {
                LBOMLogHelper.WriteLog("Giriş işlemi başlıyor", false);
                // Endpoint, database type and database credentials come from the extractor's
                // settings, while branch, user and password come from this form. Each read falls
                // back to its default when the key is absent.
                string vBaseUrl = LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMRestUrl", "http://localhost:7070");
                int vBranchCode = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMBrachCode", 0);
                string vLogin = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMDorlevelUserName", "DORLEVEL");
                string vPassword = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMDorlevelUserPassword", "");


                // The comparison is exact and case-sensitive, so any other text, such as "mssql"
                // or "Oracle", selects POSTGRESQL.
                NetOpenX.Rest.Client.Model.JNVTTipi vDbType = (LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMDBType", "MSSQL") == "MSSQL" ? NetOpenX.Rest.Client.Model.JNVTTipi.MSSQL : NetOpenX.Rest.Client.Model.JNVTTipi.POSTGRESQL);
                string vDbName = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMDBName", "");
                string vDbPassword = LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMDBUserPassword", "");
                string vDbUser = LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMDBUserName", "");

                // Database password and branch code are not checked here, so an empty database
                // password or branch 0 still goes on to the request.
                if (vBaseUrl != string.Empty && vDbName != string.Empty && vDbUser != string.Empty && vLogin != string.Empty && vPassword != string.Empty)
                {
                    NetOpenX.Rest.Client.oAuth2 lLogin = new NetOpenX.Rest.Client.oAuth2(vBaseUrl, 100, false);

                    //Rest Ayarları Kontrol - REST Login oluşturulurken kullanılacak
                    NetOpenX.Rest.Client.Model.JLogin lJLogin = new NetOpenX.Rest.Client.Model.JLogin();
                    lJLogin.BranchCode = vBranchCode;
                    lJLogin.DorlevelUser = vLogin;
                    lJLogin.DorlevelPassword = vPassword;
                    lJLogin.DbType = vDbType;
                    lJLogin.DbName = vDbName;
                    lJLogin.DbPassword = vDbPassword;
                    lJLogin.DbUser = vDbUser;


                    
                    NetOpenX.Rest.Client.Model.AuthResult vAuthResult = lLogin.Login(lJLogin);
                    // On a success status, the token is taken from AccessToken. A null token
                    // returns false without throwing, while a failed status throws with the
                    // service's error description.
                    if (vAuthResult.IsSuccessStatusCode)
                    {
                        string vAccessToken = lLogin.oAuth2loginResult.access_token;

                        vAccessToken = lLogin.AccessToken;
                        if (vAccessToken != null)
                        {
                            // The authenticated client is passed to the extractor UI before
                            // success is reported.
                            fDorlevelBOMExtractorUI.RefreshRest(lLogin);
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                    {
                        LBOMLogHelper.WriteLog("Giriş işlemi başarısız:", vAuthResult.error_description, false);
                        throw new Exception(vAuthResult.error_description);
                    }

                }
                else
                {
                    LBOMLogHelper.WriteLog("Bağlantı bilgileri eksik olduğundan giriş işlemi yapılamadı", false);
                    throw new Exception("Bağlantı bilgileri eksik olduğundan giriş işlemi yapılamadı");
                }


            }
            catch (Exception vEx)
            {
                // Every failure, including the two exceptions thrown above, is logged here and
                // rethrown to the caller. The finally message is logged after both success and
                // failure.
                LBOMLogHelper.WriteLog("Giriş işleminde hata:", vEx.Message, false);
                throw vEx;
            }
            finally
            {
                LBOMLogHelper.WriteLog("Giriş işlemi bitti", false);
            }
        }

        /// <summary>
        /// Attached to the password option's OnPreviewKeyDown. KeyData includes modifier keys, so
        /// only a bare Enter starts a login; Shift+Enter does not.
        /// </summary>
        private void PasswordPriviewKeyDown(object sender, EventArgs e)
        {
            //Şifre alanında Enterlandiğinde giriş işlemi
            if ((e as PreviewKeyDownEventArgs).KeyData == Keys.Return)
            {
                LoginClick();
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

        /// <summary>
        /// Creates only the component container and font scaling, because the visible fields come
        /// from the setting-option list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
