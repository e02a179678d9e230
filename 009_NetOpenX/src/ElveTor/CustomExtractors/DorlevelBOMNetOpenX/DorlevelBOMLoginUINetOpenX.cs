/*
 * Builds and runs the login step for the Dorlevel BOM extractor over the NetOpenX bridge.
 * PrepareSettingOptionList fills the login fields: saved values come from the extractor's setting
 * options, and company choices come from a DORLEVEL query. Login reads the port and database type
 * from the extractor settings and the rest from these login fields. It then connects through the
 * extractor UI's shared Bridge proxy and reports success from the bridge's Bagli check. Pressing
 * Enter in the password field starts the same login through LoginClick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElveTor.Models;
using LogoBOMExtractor.Interfaces;
using ElveTor.Utils;

namespace ElveTor.CustomExtractors.DorlevelBOMNetOpenX
{
    public partial class DorlevelBOMLoginUINetOpenX : BaseBOMLoginUI
    {
        /// <summary>
        /// Same object that is handed to the base class, kept with its concrete type so
        /// ExecuteQuery, Bridge, BridgeProcess and the extractor settings can be reached.
        /// </summary>
        private DorlevelBOMExtractorUINetOpenX fDorlevelBOMExtractorUI;
        public DorlevelBOMLoginUINetOpenX(DorlevelBOMExtractorUINetOpenX pExtractorUI)
            : base(pExtractorUI)
        {
            fDorlevelBOMExtractorUI = pExtractorUI;
            InitializeComponent();
        }

        #region Private Methods

        #region Protected Methods

        #region Protected Overrides Methods

        protected override void PrepareSettingOptionList()
        {
            try
            {
                LBOMLogHelper.WriteLog("Giriş ekranı arayüz bileşenleri hazırlanıyor");

                ILBOMSettingOption lDorlevelUserPassword = null;

                // Saved values fall back to an empty string, or to 0 for the branch code, when the
                // option is absent.
                string lNetOpenXDBName = LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMXDBName", "");
                int lNetOpenXBrachCode = LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMXBrachCode", 0);
                string lNetOpenXDorlevelUserName = LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMXDorlevelUserName", "");
                string lNetOpenXDorlevelUserPassword = LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMXDorlevelUserPassword", "");

                List<KeyValuePair<string, string>> lItems = new List<KeyValuePair<string, string>>();
                // A null result leaves the company list empty. Each SIRKET value is used as both
                // the key and the shown text.
                List<Newtonsoft.Json.Linq.JObject> lResults = fDorlevelBOMExtractorUI.ExecuteQuery("Select SIRKET from DORLEVEL..SIRKETLER30", false);
                if (lResults != null)
                {
                    foreach (Newtonsoft.Json.Linq.JObject lResult in lResults)
                    { 
                        string lSirket = LBOMUtils.GetStringValue(lResult.GetValue("SIRKET"));
                        lItems.Add(new KeyValuePair<string, string>(lSirket, lSirket));
                    }
                }
                
                // The combo box starts on the company name saved in the extractor settings.
                LBOMUtils.AddComboBoxToSettingOptionList(fSettingOptionList, "NBOMXLogin", "NBOMXDBName", "Şirket", lNetOpenXDBName, lItems, false);
                LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, "NBOMXLogin", "NBOMXBrachCode", "Şube Kodu", lNetOpenXBrachCode.ToString(), TValueType.vtInteger);
                LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, "NBOMXLogin", "NBOMXDorlevelUserName", "Dorlevel Kullanıcı Adı", lNetOpenXDorlevelUserName, TValueType.vtString);
                // The password field always starts empty. Its option object is kept so a key
                // handler can be attached to it.
                lDorlevelUserPassword = LBOMUtils.AddTextEditToSettingOptionList(fSettingOptionList, "NBOMXLogin", "NBOMXDorlevelUserPassword", "Dorlevel Kullanıcı Şifresi", "", TValueType.vtPasswordString);

                // Lets Enter in the password field submit the login without clicking.
                lDorlevelUserPassword.OnPreviewKeyDown += new SettingOptionPreviewKeyDown(PasswordPriviewKeyDown);

            }
            catch (Exception ex)
            {
                // Errors are only logged, so the screen may show a partial field list. The finally
                // block still logs completion after a failure.
                LBOMLogHelper.WriteLog("Giriş ekranı arayüz bileşenleri hazırlama işleminde hata:", ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Giriş ekranı arayüz bileşenleri hazırlandı");
            }
        }

        protected override bool Login()
        {
            try
            {
                LBOMLogHelper.WriteLog("Giriş işlemi başlıyor");

                // The port defaults to "9090" and later forms the IPC address of the bridge.
                string lPortNumber = LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMXConnectionPort", "9090");
                // Only the exact text "MSSQL" maps to 0. Any other database type maps to 1.
                int lNetOpenXDBType = LBOMUtils.GetOptionValue(fDorlevelBOMExtractorUI.ExtractorSettingUI.SettingOptionList, "NBOMXDBType", "MSSQL") == "MSSQL" ? 0 : 1;
                string lNetOpenXDBName = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMXDBName", "");
                // A missing user-name option defaults to "DORLEVEL".
                string lDorlevelUserName = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMXDorlevelUserName", "DORLEVEL");
                string lDorlevelOpenXUserPassword = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMXDorlevelUserPassword", "");
                int lNetOpenXBrachCode = LBOMUtils.GetOptionValue(fSettingOptionList, "NBOMXBrachCode", 0);

                // Port, company, user name and password must all be non-empty. The branch code is
                // not checked, so 0 passes. Failing this check throws, which the catch below logs
                // and rethrows.
                if ((lPortNumber != string.Empty) && (lNetOpenXDBName != string.Empty) && (lDorlevelUserName != string.Empty) && (lDorlevelOpenXUserPassword != string.Empty))
                {
                    // Without a running bridge process, login returns false and no connection is
                    // attempted.
                    if (fDorlevelBOMExtractorUI.BridgeProcess != null)
                    {
                        if (fDorlevelBOMExtractorUI.Bridge == null)
                            fDorlevelBOMExtractorUI.Bridge =
                           (LogoBOMExtractorNetOpenXBridge.ILogoBOMExtractorNetOpenXBridgeService)Activator.GetObject(typeof(LogoBOMExtractorNetOpenXBridge.ILogoBOMExtractorNetOpenXBridgeService), "ipc://localhost:" + lPortNumber + "/BridgeRemoteObj");

                        fDorlevelBOMExtractorUI.Bridge.NetsiseBaglan(lNetOpenXDBType, lNetOpenXDBName, lDorlevelUserName, lDorlevelOpenXUserPassword, lNetOpenXBrachCode);

                        // The bridge's own connected state decides the result. The extractor UI is
                        // refreshed only after a successful connection.
                        if (fDorlevelBOMExtractorUI.Bridge.Bagli())
                        {
                            fDorlevelBOMExtractorUI.RefreshNetOpenXBridge();
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    LBOMLogHelper.WriteLog("Bağlantı bilgileri eksik olduğundan giriş işlemi yapılamadı");
                    throw new Exception("Bağlantı bilgileri eksik olduğundan giriş işlemi yapılamadı");
                }
            }
            catch (Exception ex)
            {
                // Any failure disposes the bridge and rethrows, so the caller still sees the
                // error. The Bridge reference itself is left set.
                if (fDorlevelBOMExtractorUI.Bridge != null)
                    fDorlevelBOMExtractorUI.Bridge.Dispose();
                LBOMLogHelper.WriteLog("Giriş işleminde hata:", ex.Message);
                throw ex;
            }
            finally
            {
                LBOMLogHelper.WriteLog("Giriş işlemi bitti");
            }
        }

        #endregion Protected Overrides Methods

        #endregion Protected Methods

        #region Events

        private void PasswordPriviewKeyDown(object sender, EventArgs e)
        {
            // The cast assumes the event carries PreviewKeyDownEventArgs. KeyData matches plain
            // Enter only, so Enter with a modifier key does nothing.
            if (((PreviewKeyDownEventArgs)e).KeyData == Keys.Enter)
            {
                LoginClick();
            }
        }

        #endregion Events

        #endregion Private Methods
    }
}
