/*
 * Tests drive a WinForms plug-in through one shared fixture. The fixture starts a dedicated STA
 * thread with its own message loop, loads the plug-in there, and marshals every test call onto
 * that thread through a hidden form's Invoke. A 200 ms timer on the same thread answers each
 * visible modal window: the optional Dialog callback fills it first, its label texts are recorded
 * in Notices, and then its accept button is clicked or the window is closed. Tests act as the host
 * or as the dashboard page, then read plug-in state, collected scripts, the cloud's request log
 * and the database. Disposal closes the windows, ends the loop and clears two static singletons so
 * the next test class starts empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using fenmeLia;
using fenmeLia.Models;
using fenmeLia.Process;
using FintechCloud;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using welriDor.Common.ExternalTables;
using welriDor.Common.Services;
using Xunit;

// The plug-in's state is static (ProcessHelper, the 005 table singletons): no test runs beside
// another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    /// <summary>
    /// 001 fenmeLia loaded by PluginHost's host (the ERP desktop stand-in) with the cloud
    /// stand-in, on one WinForms thread in tr-TR as the desktop runs it; notices are answered
    /// with their default button and kept in Notices.
    /// </summary>
    public sealed class FenmeLiaFixture : IDisposable
    {
        /// <summary>
        /// Account JSON the page passes as OpenAccountSummary's first argument; its Iban and
        /// AccountNo are the values the tests match against the ERP accounts or replace.
        /// </summary>
        public const string Marmara = "{\"BankCode\":\"46\",\"BankId\":\"INT-46\",\"AccountId\":\"ACC-MRM-TL\",\"AccountNo\":\"12345601\",\"Iban\":\"TR890090100000000012345601\",\"Currency\":\"TRY\",\"IdmToken\":\"idm-test\",\"TenantId\":\"T1\"}";
        /// <summary>
        /// Same shape with currency EUR, used to check that a foreign-currency line gets a rate.
        /// </summary>
        public const string EgeEuro = "{\"BankCode\":\"67\",\"BankId\":\"INT-67\",\"AccountId\":\"ACC-EGE-EUR\",\"AccountNo\":\"67890102\",\"Iban\":\"TR830090200000000067890102\",\"Currency\":\"EUR\",\"IdmToken\":\"idm-test\",\"TenantId\":\"T1\"}";
        /// <summary>
        /// Written into the plug-in's settings; after RefreshDashboard the page's WebView2 Source
        /// is expected to equal it.
        /// </summary>
        public const string DashboardUrl = "https://app.welridor.example/dashboard";

        /// <summary>
        /// Owns the plug-in and every form it creates; a background thread, so it cannot keep the
        /// test process alive if Dispose's join times out.
        /// </summary>
        private readonly Thread _thread;
        /// <summary>
        /// Hidden form whose handle gives Invoke a target on the UI thread; closing it ends
        /// Application.Run.
        /// </summary>
        private Form _marshal;
        /// <summary>
        /// Kept in a field so Dispose can stop the answering timer before the windows close.
        /// </summary>
        private System.Windows.Forms.Timer _answer;

        public CloudStandIn Cloud { get; } = new CloudStandIn();
        public PluginHost.Host Host { get; }
        public LogoPlugin Plugin { get; private set; }
        /// <summary>
        /// Filled on the UI thread under a lock; tests clear it before a call and read it
        /// afterwards.
        /// </summary>
        public List<string> Notices { get; } = new List<string>();

        /// <summary>Fills in the next window it accepts (true), as the user does, before its default button is pressed.</summary>
        public Func<Form, bool> Dialog { get; set; }

        public FenmeLiaFixture()
        {
            // Splits the shared connection string into server, database, user and password, so the
            // plug-in works on the same database that the tests query directly.
            var db = new System.Data.SqlClient.SqlConnectionStringBuilder(SqlServerStandIn.ConnectionString);
            // CloudApiUrl is empty; the cloud's address reaches the plug-in through the Host
            // constructor instead.
            string settings = JsonConvert.SerializeObject(new
            {
                LogLevel = "Info",
                DbInfo = new { Server = db.DataSource, DatabaseName = db.InitialCatalog, Username = db.UserID, Password = db.Password },
                FirmInfo = new { Username = "ADMIN", SSOToken = "sso-test", Branch = 0 },
                CloudApiUrl = "",
                DashboardUrl
            });
            Host = new PluginHost.Host(settings, Cloud.BaseAddress);
            // Signalled once the marshal form has a handle, because Run cannot Invoke before that.
            var ready = new ManualResetEventSlim();
            _thread = new Thread(() =>
            {
                // Sets both this thread's culture and the default for threads created later, so
                // numbers and dates the plug-in formats follow tr-TR; Ongorulen's totals are
                // parsed back with that culture.
                var turkish = CultureInfo.CreateSpecificCulture("tr-TR");
                Thread.CurrentThread.CurrentCulture = turkish;
                CultureInfo.DefaultThreadCurrentCulture = turkish;
                _marshal = new Form { ShowInTaskbar = false };
                // Reading Handle creates the window handle on this thread, so the form belongs to
                // it and Invoke has a target.
                IntPtr unused = _marshal.Handle;
                // A Windows Forms timer ticks on this thread's message loop, so it also fires
                // while a modal dialog is pumping messages inside a plug-in call.
                var answer = _answer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += (s, e) =>
                {
                    // ToList copies the list first because clicking or closing changes
                    // Application.OpenForms during the loop; only visible modal windows are
                    // answered, so the dashboard and summaries stay open.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        // Dialog is cleared once it accepts a window, so it acts on a single
                        // window; a false return leaves it waiting for the next one.
                        if (Dialog != null && Dialog(form))
                            Dialog = null;
                        // Joins the window's label texts with spaces; tests search this text for a
                        // message.
                        lock (Notices)
                            Notices.Add(string.Join(" ", form.Controls.OfType<Label>().Select(l => l.Text)));
                        // Confirms the window as a user would; a window with no accept button is
                        // simply closed.
                        if (form.AcceptButton is Button accept)
                            accept.PerformClick();
                        else
                            form.Close();
                    }
                };
                answer.Start();
                // Run may be called before Application.Run starts; the Invoke message waits in the
                // queue until the loop pumps it.
                ready.Set();
                // The loop lasts until _marshal closes, which Dispose does last.
                Application.Run(new ApplicationContext(_marshal));
            }) { IsBackground = true };
            // Windows Forms and the COM controls created on this thread need a single-threaded
            // apartment.
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
            ready.Wait();
            // The plug-in is created and given its host on the UI thread, so every control it
            // makes belongs to that thread.
            Run(() =>
            {
                Plugin = new LogoPlugin();
                Plugin.SetHost(Host);
            });
        }

        /// <summary>Runs action on the plug-in's thread, as the desktop's calls arrive.</summary>
        public void Run(Action action)
        {
            // The exception is caught inside the delegate and rethrown here, wrapped, so the test
            // fails with the plug-in thread's message and the original exception as inner.
            Exception error = null;
            // Invoke blocks until the action has finished on the UI thread, so the test sees its
            // effects as soon as Run returns.
            _marshal.Invoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
            }));
            if (error != null)
                throw new Exception("On the plug-in's thread: " + error.Message, error);
        }

        /// <summary>Closes the account summaries and dashboards a test left open.</summary>
        public void CloseForms() => Run(() =>
        {
            // Copied before closing, because each Close removes a form from OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is AccountSummary || f is Dashboard).ToList())
                form.Close();
        });

        /// <summary>
        /// Returns func's value from the UI thread; result is written inside the delegate and read
        /// only after Invoke has returned.
        /// </summary>
        public T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        /// <summary>The dashboard page's call of a Scripting method (through the WebView2 stand-in).</summary>
        public void Page(string method, params string[] args)
        {
            // The WebView2 is looked up again on each call, so a dashboard reopened by an earlier
            // call is still found.
            Run(() => Find<WebView2>(ProcessHelper.Dashboard).CallHostObject("scripting", method, args));
        }

        /// <summary>Opens the Dashboard and collects what its script functions are sent.</summary>
        public List<string> OpenDashboard()
        {
            var scripts = new List<string>();
            Run(() =>
            {
                Plugin.ShowWidget("{\"Widget\":\"Dashboard\"}");
                // The handler is attached after ShowWidget, so only scripts run after the
                // dashboard opens are collected; the test reads the list after later Run calls
                // finish.
                Find<WebView2>(ProcessHelper.Dashboard).ScriptExecuted += (s, script) => scripts.Add(script);
            });
            return scripts;
        }

        /// <summary>
        /// Depth-first: each child is checked, then its own descendants, before the next sibling;
        /// returns the first match, or null if none.
        /// </summary>
        public static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
                if ((child as T ?? Find<T>(child)) is T found)
                    return found;
            return null;
        }

        /// <summary>
        /// Reads an instance field, public or not, by its name; if no such field exists GetField
        /// returns null and the call throws NullReferenceException.
        /// </summary>
        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        public void Dispose()
        {
            Run(() =>
            {
                // Under Mono, ExitThread ends only the first UI thread's loop; this loop ends with its main form.
                // Two threads reading the X display can take each other's events: the next window waits till it ends.
                _answer.Dispose();
                // Every other window is closed first; closing _marshal last ends Application.Run
                // on this thread.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != _marshal).ToList())
                    form.Close();
                _marshal.Close();
            });
            // Waits at most five seconds for the loop to end; disposal continues even if it has
            // not.
            _thread.Join(5000);
            Cloud.Dispose();
            // 005's table objects keep the first caller's arguments for the process: the next
            // test class starts from none, as a fresh process would.
            typeof(VoucherType).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(EhoSettings).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }

    /// <summary>
    /// Every class in the "fenmeLia" collection shares one FenmeLiaFixture, created before the
    /// first test and disposed after the last.
    /// </summary>
    [CollectionDefinition("fenmeLia")]
    public class FenmeLiaCollection : ICollectionFixture<FenmeLiaFixture>
    {
    }

    /// <summary>The plug-in of 001 fenmeLia, from the desktop's and the dashboard page's calls.</summary>
    [Collection("fenmeLia")]
    public class FenmeLiaTests : IDisposable
    {
        private readonly FenmeLiaFixture _app;

        public FenmeLiaTests(FenmeLiaFixture app)
        {
            _app = app;
            // Each test starts with no token, so the cloud refuses calls until the page sends
            // SetIdmToken.
            FintechEhoCloudService.IdmToken = null;
        }

        public void Dispose()
        {
            // Forms a test leaves open would otherwise be found by the next test's lookups through
            // ProcessHelper.Dashboard.
            _app.CloseForms();
        }

        [Fact]
        public void PluginEntry_DescribesItselfShowsTheDashboardAndAnswersTheHost()
        {
            var plugin = _app.Plugin;
            Assert.False(string.IsNullOrEmpty(plugin.GetDescription()));
            Assert.Equal(100, plugin.GetVersion());
            Assert.Equal("Dashboard", (string)JArray.Parse(plugin.GetWidgets())[0]["Id"]);
            JObject config = JObject.Parse(plugin.GetConfig("{}"));
            Assert.Equal("ADMIN", (string)config["FirmInfo"]["Username"]);
            // The database password given in the settings is not returned by GetConfig.
            Assert.Null((string)config["DbInfo"]["Password"]);

            // ShowWidget goes through Run because it creates the dashboard form on the UI thread;
            // the calls below are made from the test thread directly.
            Assert.True((bool)JObject.Parse(_app.Run(() => plugin.ShowWidget("Dashboard")))["result"]);
            Assert.True(_app.Run(() => ProcessHelper.Dashboard.Visible));
            Assert.False((bool)JObject.Parse(plugin.ShowWidget("Other"))["result"]);
            Assert.False((bool)JObject.Parse(plugin.ExecuteAction("{\"Action\":\"Print\"}"))["result"]);
            Assert.Equal("[]", JObject.Parse(plugin.GetExtension("{}"))["result_Data"].ToString(Formatting.None));

            _app.Page("SetIdmToken", "idm-L0");
            // The token the page handed over is the value GetApiKey returns.
            Assert.Equal("idm-L0", (string)JObject.Parse(plugin.GetApiKey("{}"))["result_Data"]);

            _app.Run(() => plugin.OnEvent("{\"Event\":\"Closing\"}"));
            // The Closing event clears ProcessHelper.Dashboard.
            Assert.Null(ProcessHelper.Dashboard);
        }

        [Fact]
        public void OpenAccountSummary_OpensTheFormForAnErpAccount()
        {
            _app.OpenDashboard();
            // Before the page hands over its token the cloud refuses the form: it closes back to
            // the Dashboard, with no message and no wait window left.
            _app.Notices.Clear();
            // The third argument is a JSON array of [account JSON, bank name] pairs listing the
            // page's accounts.
            _app.Page("OpenAccountSummary", FenmeLiaFixture.Marmara, "MARMARA BANKASI", JsonConvert.SerializeObject(new[] { new[] { FenmeLiaFixture.Marmara, "MARMARA BANKASI" } }));
            Assert.True(_app.Run(() => ProcessHelper.Dashboard.Logic.AccountSummary.IsDisposed));
            Assert.Empty(_app.Notices);
            Assert.False(_app.Run(() => ProcessHelper.LoadingScreen.Visible));

            _app.Page("SetIdmToken", "idm-L1");
            _app.Page("OpenAccountSummary", FenmeLiaFixture.Marmara, "MARMARA BANKASI", JsonConvert.SerializeObject(new[] { new[] { FenmeLiaFixture.Marmara, "MARMARA BANKASI" } }));

            // Only the reference is read here; the form's own properties are read on the UI thread
            // below.
            AccountSummary form = ProcessHelper.Dashboard.Logic.AccountSummary;
            Assert.NotNull(form);
            Assert.True(_app.Run(() => form.Visible));
            // The account selector shows the IBAN of the account the page named.
            Assert.Equal("TR890090100000000012345601", _app.Run(() => ((ComboBox)FenmeLiaFixture.Field(form, "accountSelectorComboBox")).Text));
        }

        [Fact]
        public void OpenAccountSummary_RefusesAnIbanUnknownToTheErp()
        {
            _app.OpenDashboard();
            _app.Notices.Clear();
            // The first Replace changes the IBAN, which then no longer contains "12345601", so the
            // second changes only AccountNo; neither value matches an ERP account.
            string unknown = FenmeLiaFixture.Marmara.Replace("TR890090100000000012345601", "TR000090100000000099999999").Replace("12345601", "99999999");
            _app.Page("OpenAccountSummary", unknown, "MARMARA BANKASI", "[]");

            Assert.Null(ProcessHelper.Dashboard.Logic.AccountSummary);
            // The refusal shows a modal message, which the timer recorded in Notices.
            Assert.Contains(_app.Notices, n => n.Contains("ERP banka hesapları arasında bulunamamıştır"));
        }

        [Fact]
        public void Ongorulen_SendsTheTotalsOfTheErpMovementsToThePage()
        {
            List<string> scripts = _app.OpenDashboard();
            _app.Page("Ongorulen", "All");

            // Exactly one OngorulenResponse script must have been sent to the page.
            string script = Assert.Single(scripts.Where(s => s.StartsWith("OngorulenResponse(")));
            // The script's argument is a JSON string literal, so it is first decoded to a string
            // and that string is parsed as the totals object; for OngorulenResponse("{...}"); the
            // prefix is cut and TrimEnd strips ";" and ")".
            JObject totals = JObject.Parse(JsonConvert.DeserializeObject<string>(script.Substring("OngorulenResponse(".Length).TrimEnd(';', ')')));
            var turkish = CultureInfo.GetCultureInfo("tr-TR");
            // The same totals asked in other words: customer debits plus bank debits that have no
            // customer movement, and each cash box's carried balance plus its entries in and out.
            decimal debt = Convert.ToDecimal(SqlServerStandIn.Execute(
                "SELECT (SELECT COALESCE(SUM(BORC),0) FROM TBLCAHAR WHERE TARIH <= GETDATE()) + (SELECT COALESCE(SUM(TUTAR),0) FROM TBLBNKHESTRA B WHERE BA='B' AND TARIH <= GETDATE() AND NOT EXISTS (SELECT 1 FROM TBLCAHAR C WHERE C.ENT_REF_KEY = B.ENTEGREFKEY))"));
            decimal cash = Convert.ToDecimal(SqlServerStandIn.Execute(
                "SELECT (SELECT COALESCE(SUM(KSSONDEV_T),0) FROM TBLKASAMAS) + (SELECT COALESCE(SUM(CASE WHEN IO='G' THEN TUTAR ELSE -TUTAR END),0) FROM TBLKASA K WHERE TARIH <= GETDATE() AND EXISTS (SELECT 1 FROM TBLKASAMAS M WHERE M.KSMAS_KOD = K.KSMAS_KOD))"));
            // Totals arrive as tr-TR text, for example "1.234,50" for 1234.50, so they are parsed
            // with that culture.
            Assert.Equal(debt, decimal.Parse((string)totals["Debt"], turkish));
            // The cash total is sent under the BankTitle key.
            Assert.Equal(cash, decimal.Parse((string)totals["BankTitle"], turkish));
        }

        [Fact]
        public void OpenDorlevelWindow_SendsTheChosenLookupRowToThePage()
        {
            List<string> scripts = _app.OpenDashboard();
            List<object[]> listed = null;
            // Chooser gets the offered rows and returns the index of PRJ02, as a user picking it;
            // listed keeps the rows for the check below.
            _app.Host.Chooser = (caption, columns, rows) => { listed = rows; return rows.FindIndex(r => (string)r[0] == "PRJ02"); };
            _app.Page("OpenDorlevelWindow", "ProjectCode");

            // Only the projects of type M are offered.
            Assert.Equal(new[] { "PRJ01", "PRJ02" }, listed.Select(r => (string)r[0]).OrderBy(c => c));
            // The chosen code goes back to the page together with the lookup's name.
            Assert.Contains("SettingsResponse(\"ProjectCode\",\"PRJ02\");", scripts);
        }

        [Fact]
        public void SetIdmToken_FetchesTheCompanysSettingsWithTheToken()
        {
            _app.OpenDashboard();
            // Before the page hands over its token the cloud refuses the plug-in.
            Assert.Equal("IdmError", FintechEhoCloudService.GetAllSettings().Result.ErrorMessage);
            _app.Page("SetIdmToken", "idm-L4");

            Assert.Equal("idm-L4", FintechEhoCloudService.IdmToken);
            Assert.Equal(8, ProcessHelper.Dashboard._firmSettings.SlipSettings.Count);
            Assert.Equal("MB", ProcessHelper.Dashboard._firmSettings.CurrencySettings.CurrencyGetOption);
        }

        [Fact]
        public void RefreshNotificationAndClose()
        {
            _app.OpenDashboard();
            // Taken before CloseWindow so that its disposal can still be checked afterwards.
            WebView2 page = _app.Run(() => FenmeLiaFixture.Find<WebView2>(ProcessHelper.Dashboard));
            _app.Page("NotificationHasOpened");
            Assert.True(ProcessHelper.Dashboard.hasOpened);
            _app.Page("RefreshDashboard");
            // RefreshDashboard resets hasOpened and navigates the page back to DashboardUrl.
            Assert.False(ProcessHelper.Dashboard.hasOpened);
            Assert.Equal(FenmeLiaFixture.DashboardUrl, page.Source.ToString());

            _app.Page("CloseWindow");
            Assert.True(_app.Run(() => page.IsDisposed));
        }

        [Fact]
        public void AccountSummary_ListsTheCloudsLinesMatchedAgainstTheErp()
        {
            _app.OpenDashboard();
            _app.Page("SetIdmToken", "idm-L6");
            _app.Page("OpenAccountSummary", FenmeLiaFixture.Marmara, "MARMARA BANKASI", JsonConvert.SerializeObject(new[] { new[] { FenmeLiaFixture.Marmara, "MARMARA BANKASI" } }));

            var rows = _app.Run(() => (List<DorlevelAccountSummaryData>)ProcessHelper.Dashboard.Logic.AccountSummary.grdAccountSummary.DataSource);
            // Sorted so that the check does not depend on the order of the grid's rows.
            Assert.Equal(new[] { "FNL-0001", "FNL-0002", "FNL-0003", "FNL-0004", "FNL-0005" }, rows.Select(r => r.UniqueId).OrderBy(i => i));
            DorlevelAccountSummaryData transfer = rows.Single(r => r.UniqueId == "FNL-0001");
            // The customer by the sender's IBAN, the salesperson from that customer's card read
            // through the ERP's COM API, project and reference from the cloud's rule.
            Assert.Equal(("120.01.002", "P02", "PRJ01", "R01", "Kaydedilebilir"), (transfer.ErpCustomerCode, transfer.PlasiyerCode, transfer.ProjectCode, transfer.MuhRefCode, transfer.Status));
            DorlevelAccountSummaryData posted = rows.Single(r => r.UniqueId == "FNL-0002");
            Assert.Equal(("HVL000000000101", "120.01.001", "Eşlendi"), (posted.ErpFicheNo, posted.ErpCustomerCode, posted.Status));
            DorlevelAccountSummaryData fee = rows.Single(r => r.UniqueId == "FNL-0003");
            Assert.Equal(("770.01", "BANKA MASRAFI", "Kaydedilebilir"), (fee.AccountingCode, fee.GeneralExplanation, fee.Status));
            DorlevelAccountSummaryData virement = rows.Single(r => r.UniqueId == "FNL-0004");
            Assert.Equal("Eksik Bilgi Bulunuyor", virement.Status);
            // MissingField is a comma-separated list of field names.
            Assert.Contains("ErpBankCode", virement.MissingField.Split(','));
            Assert.Equal("MC0001", rows.Single(r => r.UniqueId == "FNL-0005").ErpCheckBillNo);

            // A euro account's line takes the day's central bank rate from the cloud.
            _app.Run(() => ProcessHelper.Dashboard.Logic.AccountSummary.Close());
            _app.Page("OpenAccountSummary", FenmeLiaFixture.EgeEuro, "EGE BANKASI", JsonConvert.SerializeObject(new[] { new[] { FenmeLiaFixture.EgeEuro, "EGE BANKASI" } }));
            var euro = _app.Run(() => ((List<DorlevelAccountSummaryData>)ProcessHelper.Dashboard.Logic.AccountSummary.grdAccountSummary.DataSource).Single());
            Assert.Equal(("FNL-2001", "EUR", 36.55), (euro.UniqueId, euro.Currency, euro.CurrencyRate));
        }

        [Fact]
        public void AccountSummary_ListsACardSlipWhoseDekontHasNoLines()
        {
            // The fee line was posted as a credit card slip, and its dekont has no lines.
            SqlServerStandIn.Execute("INSERT INTO TBLBNKHESTRA (ENTEGREFKEY, NETHESKODU, TARIH, BA, TUTAR, BELGENO, HARTURU, YEDEK15) VALUES ('ER-KK-0003', 'MRM.TL.01', GETDATE(), 'A', 45.5, 'KK0000000000003', 2, @id)", ("id", "FNL-0003"));
            SqlServerStandIn.Execute("INSERT INTO WELRIDOR_VOUCHERTYPE (UniqueId, VoucherType, CreateDate, Status, IsCreatePaymentCheckEnabled) VALUES (@id, 6, GETDATE(), 3, 0)", ("id", "FNL-0003"));
            // The finally block removes both rows, so later tests see the database as it was.
            try
            {
                _app.OpenDashboard();
                _app.Page("SetIdmToken", "idm-L6");
                _app.Notices.Clear();
                _app.Page("OpenAccountSummary", FenmeLiaFixture.Marmara, "MARMARA BANKASI", JsonConvert.SerializeObject(new[] { new[] { FenmeLiaFixture.Marmara, "MARMARA BANKASI" } }));

                // A dekont with no lines must not raise a message window.
                Assert.Empty(_app.Notices);
                var rows = _app.Run(() => (List<DorlevelAccountSummaryData>)ProcessHelper.Dashboard.Logic.AccountSummary.grdAccountSummary.DataSource);
                Assert.Equal("KK0000000000003", rows.Single(r => r.UniqueId == "FNL-0003").ErpFicheNo);
            }
            finally
            {
                SqlServerStandIn.Execute("DELETE FROM TBLBNKHESTRA WHERE YEDEK15 = @id", ("id", "FNL-0003"));
                SqlServerStandIn.Execute("DELETE FROM WELRIDOR_VOUCHERTYPE WHERE UniqueId = @id", ("id", "FNL-0003"));
            }
        }

        [Fact]
        public void AccountSummary_RefusesARangeOfMoreThan180Days()
        {
            _app.OpenDashboard();
            _app.Page("SetIdmToken", "idm-L6");
            _app.Page("OpenAccountSummary", FenmeLiaFixture.Marmara, "MARMARA BANKASI", JsonConvert.SerializeObject(new[] { new[] { FenmeLiaFixture.Marmara, "MARMARA BANKASI" } }));
            AccountSummary form = ProcessHelper.Dashboard.Logic.AccountSummary;
            // The request count before the clicks; a refused range must add no request.
            int asked = _app.Cloud.Requests.Count;

            _app.Run(() =>
            {
                ((DateTimePicker)FenmeLiaFixture.Field(form, "dtStart")).Value = DateTime.Today.AddDays(-181);
                ((DateTimePicker)FenmeLiaFixture.Field(form, "dtEnd")).Value = DateTime.Today;
                ((Button)FenmeLiaFixture.Field(form, "getDataButton")).PerformClick();
            });
            Assert.Equal(asked, _app.Cloud.Requests.Count);

            _app.Run(() =>
            {
                ((DateTimePicker)FenmeLiaFixture.Field(form, "dtStart")).Value = DateTime.Today.AddDays(-180);
                ((Button)FenmeLiaFixture.Field(form, "getDataButton")).PerformClick();
            });
            Assert.Contains(_app.Cloud.Requests.Skip(asked), r => r == "POST transactions");

            // A refused token closes the form back to the Dashboard, with no message.
            _app.Notices.Clear();
            // With the token cleared, the next fetch is refused by the cloud.
            FintechEhoCloudService.IdmToken = null;
            _app.Run(() => ((Button)FenmeLiaFixture.Field(form, "getDataButton")).PerformClick());
            Assert.True(_app.Run(() => form.IsDisposed));
            Assert.Empty(_app.Notices);
            Assert.False(_app.Run(() => ProcessHelper.LoadingScreen.Visible));
        }
    }
}
