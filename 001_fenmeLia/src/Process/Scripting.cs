/*
 * Serves as the bridge that script in the WebView2 page calls to refresh or close the dashboard,
 * open the account summary, a browser or an ERP lookup, fetch projected data and hand over a
 * token. It is COM-visible with ClassInterfaceType.None, so no class interface is generated and
 * its public methods are reached through late binding. Account work goes through the shared Logic
 * instance. Answers go back to the page by calling a named page function through
 * ScriptRunner.ExecuteScriptFunctionAsync, such as OngorulenResponse or SettingsResponse. The
 * Dashboard given to the constructor is the window these calls act on and the owner of forms
 * opened from here.
 */
using welriDor.Common.Helper;
using welriDor.Common.Models;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using welriDor.Common.Services;
using fenmeLia.LogoApp;
using fenmeLia.LogoApp.Models;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices;

namespace fenmeLia.Process
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Scripting
    {
        /// <summary>
        /// All three collaborators are set once in the constructor and never reassigned.
        /// </summary>
        private readonly Logic _logic;
        private readonly Dashboard _dashboard;
        private readonly WebView2 _webView2;

        /// <summary>
        /// Win32 declarations for reparenting, positioning and restyling windows. SetLastError lets
        /// Marshal.GetLastWin32Error report why a call failed.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int Y, int cx, int cy, int wFlags);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern uint GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, uint dwNewLong);

        /// <summary>
        /// Standard Win32 values: -8 is the owner-window index and -20 the extended-style index for
        /// Get/SetWindowLong. WS_EX_TOOLWINDOW marks a tool window, which is not shown on the
        /// taskbar.
        /// </summary>
        int GWL_HWNDPARENT = (-8);
        int GWL_EXSTYLE = (-20);
        uint WS_OVERLAPPED = 0x00000000;
        uint WS_EX_TOOLWINDOW = 0x00000080;

        public Scripting(Logic logic, WebView2 webView2, Dashboard dashboard)
        {
            _logic = logic;
            _webView2 = webView2;
            _dashboard = dashboard;
        }

        /// <summary>
        /// Returns the dashboard to its main view, the same action the account summary form's
        /// callback performs.
        /// </summary>
        public void RefreshDashboard()
        {
            _dashboard.NavigateToDashboard();
        }

        /// <summary>
        /// Closes the whole dashboard form, not just the page inside it.
        /// </summary>
        public void CloseWindow()
        {
            _dashboard.Close();
        }

        /// <summary>
        /// Adds this bridge's dashboard to the call, so Logic can marshal onto its UI thread and
        /// make it the summary form's owner. An empty accountList means no extra accounts.
        /// </summary>
        public void OpenAccountSummary(string prms, string bankName, string accountList = "")
        {
            _logic.OpenAccountSummary(prms, bankName, accountList, _dashboard);
        }
        /// <summary>
        /// Only absolute URLs with the http or https scheme go on; relative paths and other
        /// schemes, file for example, return silently. UseShellExecute passes the address to the
        /// shell, which opens it in the default browser.
        /// </summary>
        public void OpenWebBrowser(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                return;
            System.Diagnostics.Process.Start(new ProcessStartInfo { FileName = uri.AbsoluteUri, UseShellExecute = true });
        }
        /// <summary>
        /// Only sets the dashboard's hasOpened flag to true; it never resets it.
        /// </summary>
        public void NotificationHasOpened()
        {
            _dashboard.hasOpened = true;
        }

        /// <summary>
        /// The result is not returned to the caller. It is passed as the argument to the page's
        /// OngorulenResponse function through an asynchronous script call that this method does not
        /// await.
        /// </summary>
        public void Ongorulen(string dateRange)
        {
            string result = _logic.GetApproximateData(dateRange);
            ScriptRunner.ExecuteScriptFunctionAsync(_webView2, "OngorulenResponse", result);
        }

        /// <summary>
        /// Builds a lookup for the named ERP list, opens it through AppHelper and sends the picked
        /// value to the page's SettingsResponse along with windowName, so the page can tell which
        /// field the answer belongs to. Each case sets the visible columns, a caption, the view to
        /// read, ReturnIndex 1 and, for two lists, a filter.
        /// </summary>
        public void OpenDorlevelWindow(string windowName)
        {

            var lookUp = new DorlevelNetLookUp();
            var result = string.Empty;

            // A windowName that matches no case sends the lookup with only the defaults
            // DorlevelNetLookUp was created with.
            switch (windowName)
            {
                case "ReceiptSerialNo":
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Seri Kodu", FieldName = "SERI_NO", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Aciklama", FieldName = "ACIKLAMA", FieldType = 1 });
                    lookUp.LookUpCation = "Seri No Rehber";
                    lookUp.ReturnIndex = 1;
                    lookUp.ViewName = "DEKSERI";
                    break;
                case "AccountingCode":
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Hesap Kodu", FieldName = "HESAP_KODU", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Hesap Adı", FieldName = "HS_ADI", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Tipi", FieldName = "AGM", FieldType = 1 });
                    lookUp.LookUpCation = "Muhasebe Rehber";
                    // The filter restricts the chart of accounts to rows whose AGM is 'M'.
                    lookUp.WhereClause = "AGM='M'";
                    lookUp.ReturnIndex = 1;
                    lookUp.ViewName = "MUPLAN";
                    break;
                case "AccountingReferenceCode":
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Muhasebe Ref. Kodu", FieldName = "GRUP_KOD", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Isim", FieldName = "GRUP_ISIM ", FieldType = 1 });
                    lookUp.LookUpCation = "Muhasebe Referans Kodlari";
                    lookUp.ReturnIndex = 1;
                    lookUp.ViewName = "MUHAREF";
                    break;
                case "PlasiyerCode":
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Plasiyer Kodu", FieldName = "PLASIYER_KODU", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Aciklama", FieldName = "PLASIYER_ACIKLAMA", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Grup Kodu", FieldName = "GRUPKODU", FieldType = 1 });
                    lookUp.LookUpCation = "Plasiyer Rehberi";
                    lookUp.ReturnIndex = 1;
                    lookUp.ViewName = "CARIPLASIYER";
                    break;
                case "ProjectCode":
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Proje Kodu", FieldName = "PROJE_KODU", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Aciklama", FieldName = "PROJE_ACIKLAMA", FieldType = 1 });
                    lookUp.LookUpCation = "Proje Kodlari";
                    // Only projects whose TUR is 'M' are listed.
                    lookUp.WhereClause = "TUR='M'";
                    lookUp.ReturnIndex = 1;
                    lookUp.ViewName = "PROJE";
                    break;
                case "CreditCardNo":
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Kart Kodu", FieldName = "KRTKODU", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Aciklama", FieldName = "ACIKLAMA", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Banka Kodu", FieldName = "NETBANKAKODU", FieldType = 1 });
                    lookUp.LookUpCation = "Kredi Karti Rehber";
                    lookUp.ReturnIndex = 1;
                    lookUp.ViewName = "KRTMAS";
                    break;
                case "SafeDepositCard":
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Kasa Kodu", FieldName = "KSMAS_KOD", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Kasa Adı", FieldName = "KSMAS_NAME", FieldType = 1 });
                    lookUp.LookUpCation = "Kasa Kodu Rehber";
                    lookUp.ReturnIndex = 1;
                    lookUp.ViewName = "KASAMAS";
                    break;
                case "ErpCustomerCode":
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Cari Kodu", FieldName = "CARI_KOD", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Cari Ismi", FieldName = "CARI_ISIM", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Cari Adres", FieldName = "CARI_ADRES", FieldType = 1 });
                    lookUp.LookUpCation = "Cari Rehber";
                    lookUp.ReturnIndex = 1;
                    lookUp.ViewName = "CARIANA";
                    break;
                case "ErpBankCode":
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Banka Hesap Kodu", FieldName = "NETHESKODU", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Aciklama", FieldName = "ACIKLAMA", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Banka Kodu", FieldName = "NETBANKAKODU", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Banka İsmi", FieldName = "NETBANKAISMI", FieldType = 1 });
                    lookUp.LookUpFields.Add(new DorlevelLookUpFields { FieldCaption = "Iban No", FieldName = "IBANNO", FieldType = 1 });
                    lookUp.LookUpCation = "Banka Hesaplari Rehber";
                    lookUp.ReturnIndex = 1;
                    lookUp.ViewName = "BNKHESSABITOTRALL";
                    break;
            }

            // OpenLookUp returns JSON, and result_Data is read through dynamic JObject access; a
            // missing property comes back as null rather than throwing.
            dynamic lookUpResult = JObject.Parse(AppHelper.Instance().OpenLookUp(lookUp));
            result = (string)lookUpResult.result_Data;
            // A null or empty result makes no call to the page.
            if (!string.IsNullOrEmpty(result))
                ScriptRunner.ExecuteScriptFunctionAsync(_webView2, "SettingsResponse", windowName, result);
        }

        /// <summary>
        /// The token is stored statically on FintechEhoCloudService before the settings request.
        /// The request's task is waited on with .Result, and its FirmSettings replace the
        /// dashboard's stored copy.
        /// </summary>
        public void SetIdmToken(string idmToken)
        {
            FintechEhoCloudService.IdmToken = idmToken;
            _dashboard._firmSettings = FintechEhoCloudService.GetAllSettings().Result.FirmSettings;
        }
    }
}
