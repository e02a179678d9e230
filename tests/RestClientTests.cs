/*
 * Runs the ERP client library against a real NetOpenXRest.exe process on a loopback port and
 * checks what comes back over HTTP. RestStandIn starts that process once for the whole test class
 * and kills it in Dispose. Each test logs in through oAuth2 and gets typed managers from
 * CreateManager, then posts, reads, updates, deletes or runs custom calls. Every test shares one
 * process and one store, so each test uses its own card codes and document numbers to keep out of
 * the others' way. Tests that read seeded rows, such as 120.01.002, depend on data in the company
 * database.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.BLL;
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.Custom;
using NetOpenX.Rest.Client.Model.Enums;
using NetOpenX.Rest.Client.Model.NetOpenX;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The ERP REST stand-in on a free loopback port with an empty store of its own; it reaches the
    /// SQL Server stand-in on SQLSTANDIN_PORT.
    /// </summary>
    public class RestStandIn : IDisposable
    {
        /// <summary>
        /// The child process started in the constructor; Dispose kills it if it is still running.
        /// </summary>
        readonly Process process;
        /// <summary>
        /// A new temporary folder for each fixture, passed to the service as NETOPENXREST_DIR so
        /// its store starts empty; Dispose deletes it with all contents.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "netopenxrest-test-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;

        public RestStandIn()
        {
            // Binding port 0 makes the OS pick a free port; the listener is stopped straight after
            // reading it so the service can bind the same port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NetOpenXRest.exe");
            // Under Mono the .exe cannot be launched directly, so mono is started with the quoted
            // exe path followed by the URL; otherwise the exe gets the URL as its only argument.
            bool mono = Type.GetType("Mono.Runtime") != null;
            // UseShellExecute must be false for both the stdout redirect and the
            // EnvironmentVariables entry below to take effect.
            var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + Url) { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["NETOPENXREST_DIR"] = dir;
            process = Process.Start(start);
            // The first line the service writes counts as its ready signal; the constructor blocks
            // until that line arrives.
            var ready = process.StandardOutput.ReadLineAsync();
            // A null line means stdout closed before anything was written, so the process ended;
            // either that or 30 seconds without output aborts the fixture.
            if (!ready.Wait(30000) || ready.Result == null)
                throw new InvalidOperationException("the REST stand-in did not start");
        }

        /// <summary>
        /// A refused login does not throw; its outcome is kept in oAuth2loginResult, which is how
        /// the wrong-password test reads the 400 and the reason.
        /// </summary>
        public oAuth2 LogIn(string password = "1")
        {
            var auth = new oAuth2(Url);
            auth.Login(new JLogin { DbType = JNVTTipi.MSSQL, DbName = "erp", DbUser = "sa", DorlevelUser = "DORLEVEL", DorlevelPassword = password, BranchCode = 0 });
            return auth;
        }

        public void Dispose()
        {
            // Kill on a process that has already exited throws, hence the check.
            if (!process.HasExited) process.Kill();
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// IClassFixture builds one RestStandIn before the first test of this class and disposes it
    /// after the last.
    /// </summary>
    public class RestClientTests : IClassFixture<RestStandIn>
    {
        readonly RestStandIn service;

        public RestClientTests(RestStandIn service) => this.service = service;

        [Fact]
        public void LoginRefreshAndLogOut_EndTheTokensOnTheService()
        {
            oAuth2 auth = service.LogIn();
            Assert.True(auth.oAuth2loginResult.IsSuccessStatusCode);
            Assert.True(auth.TokenValid());
            string first = auth.AccessToken;

            // A refresh must issue a different access token, and the new token must pass
            // TokenValid.
            AuthResult refreshed = auth.RefreshToken();
            Assert.True(refreshed.IsSuccessStatusCode);
            Assert.NotEqual(first, auth.AccessToken);
            Assert.True(auth.TokenValid());

            string second = auth.AccessToken;
            Assert.True(auth.LogOut().Data);
            // The saved token strings are set back one at a time so TokenValid asks about each
            // exact token; after LogOut both the refreshed and the original token must be refused.
            auth.AccessToken = second;
            Assert.False(auth.TokenValid());
            auth.AccessToken = first;
            Assert.False(auth.TokenValid());
        }

        [Fact]
        public void Call_LogsInAgainWhenTheServiceAnswers401()
        {
            oAuth2 auth = service.LogIn();
            // The manager is created while logged in, and the session is then ended, so the
            // wrapped call first gets a 401.
            var query = auth.CreateManager<QueryManager>();
            auth.LogOut();

            // Call runs the lambda, logs in again on a 401 and runs it once more; 41 + 1 gives the
            // asserted 42, and the token is valid again afterwards.
            var result = auth.Call(() => query.NetRS("SELECT 41 + 1 AS N"));

            Assert.True(result.IsSuccessful);
            Assert.Equal(42, (int)result.Data[0]["N"]);
            Assert.True(auth.TokenValid());
        }

        [Fact]
        public void AWrongPasswordIsRefusedWithTheServicesReason()
        {
            AuthResult result = service.LogIn("wrong").oAuth2loginResult;

            Assert.False(result.IsSuccessStatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, result.StatusCode);
            Assert.Null(result.access_token);
            // The service's own error_description is passed through; it must mention the password.
            Assert.Contains("password", result.error_description);
        }

        [Fact]
        public void PublicCalls_AnswerWithoutAToken()
        {
            // PublicManager takes only the URL and sends no token.
            var pub = new PublicManager(service.Url);

            Assert.StartsWith("Pong", pub.Ping());
            Assert.Equal("2.0.26.1218", pub.Version());
            var branches = pub.AuthorizedBranches("erp", "SATIS");
            Assert.Equal(new int?[] { 1 }, branches.Data.Select(b => b.SubeKodu).ToArray());
            // An unknown company yields a successful empty list, not an error.
            Assert.Empty(pub.AuthorizedBranches("nosuchcompany", "SATIS").Data);
        }

        [Fact]
        public void Queries_RunOnTheCompanyDatabase()
        {
            var query = service.LogIn().CreateManager<QueryManager>();

            var rows = query.GetInternal("SELECT CARI_ISIM FROM TBLCASABIT WHERE CARI_KOD = '120.01.002'");
            Assert.Equal("YILDIZ GIDA LTD. ŞTİ.", (string)rows.Data.Single()["CARI_ISIM"]);

            // A batch that returns no result set still succeeds, with empty Data.
            var insert = query.NetRS(new QueryParam { TSql = "CREATE TABLE #R (A INT); INSERT INTO #R VALUES (1)" });
            Assert.True(insert.IsSuccessful);
            Assert.Empty(insert.Data);

            var wrong = query.PostInternal(new QueryParam { TSql = "SELECT * FROM NOSUCHTABLE" });
            Assert.False(wrong.IsSuccessful);
            // SQL errors come back as IsSuccessful false, with the server message naming the table
            // in ErrorDesc.
            Assert.Contains("NOSUCHTABLE", wrong.ErrorDesc);
        }

        [Fact]
        public void CardsAndDocuments_ArePostedReadUpdatedAndDeleted()
        {
            oAuth2 auth = service.LogIn();
            var arps = auth.CreateManager<ARPsManager>();
            Assert.True(arps.PostInternal(new ARPs { CariTemelBilgi = new ARPsPrimInfo { CARI_KOD = "120.50.001", CARI_ISIM = "A", CARI_IL = "ANKARA" } }).IsSuccessful);
            // A second post with the same CARI_KOD must be refused.
            Assert.False(arps.PostInternal(new ARPs { CariTemelBilgi = new ARPsPrimInfo { CARI_KOD = "120.50.001" } }).IsSuccessful);
            // The put sends only CARI_IL; the read below shows that CARI_ISIM "A" is kept, so
            // fields left out are not blanked.
            Assert.True(arps.PutInternal("120.50.001", new ARPs { CariTemelBilgi = new ARPsPrimInfo { CARI_IL = "IZMIR" } }).IsSuccessful);
            var card = arps.GetInternalById("120.50.001").Data.CariTemelBilgi;
            Assert.Equal(new[] { "A", "IZMIR" }, new[] { card.CARI_ISIM, card.CARI_IL });
            Assert.Single(arps.GetInternal(new SelectFilter { Filter = "CARI_IL = 'IZMIR'" }).Data);
            Assert.True(arps.DeleteInternalById("120.50.001").IsSuccessful);
            // After the delete, a read by id reports ErrorCode "404" instead of throwing.
            Assert.Equal("404", arps.GetInternalById("120.50.001").ErrorCode);

            var slips = auth.CreateManager<ItemSlipsManager>();
            var slip = slips.PostInternal(new ItemSlips
            {
                FaturaTip = JTFaturaTip.ftSSip,
                FatUst = new ItemSlipsHeader { CariKod = "120.01.001" },
                Kalems = new System.Collections.Generic.List<ItemSlipLines> { new ItemSlipLines { StokKodu = "S1", STra_GCMIK = 3, STra_NF = 10, STra_KDV = 20 } }
            }).Data;
            // 3 units at 10 make 30, and STra_KDV 20 raises that by 20 per cent to the asserted
            // 36.
            Assert.Equal(36, slip.FatUst.GENELTOPLAM);
            Assert.Contains(slips.GetInternal(JTFaturaTip.ftSSip).Data, s => s.FatUst.FATIRS_NO == slip.FatUst.FATIRS_NO);
            // Listing by document type must not mix types: the order appears under ftSSip and not
            // under ftSFat.
            Assert.DoesNotContain(slips.GetInternal(JTFaturaTip.ftSFat).Data, s => s.FatUst.FATIRS_NO == slip.FatUst.FATIRS_NO);
            var param = new ItemSlipsParam { DocumentType = JTFaturaTip.ftSSip, DocumentNumber = slip.FatUst.FATIRS_NO };
            Assert.Equal(3, slips.GetInternalByParam(param).Data.Kalems[0].STra_GCMIK);
            Assert.True(slips.DeleteInternalByParam(param).IsSuccessful);
            // GetInternalById takes the type name and the number joined by ';'.
            Assert.False(slips.GetInternalById("ftSSip;" + slip.FatUst.FATIRS_NO).IsSuccessful);
        }

        [Fact]
        public void CustomCalls_AreComputedFromWhatWasStored()
        {
            oAuth2 auth = service.LogIn();
            var moves = auth.CreateManager<ARPTransactionsManager>();
            moves.PostInternal(new ARPTransactions { CARI_KOD = "120.60.001", Borc = 100, Tarih = new DateTime(2026, 1, 5) });
            moves.PostInternal(new ARPTransactions { CARI_KOD = "120.60.001", Alacak = 30, Tarih = new DateTime(2026, 1, 6) });
            // Debit 100 minus credit 30 gives the balance of 70 as of the given Tarih, which falls
            // after both movements.
            var risk = auth.CreateManager<ARPsManager>().CustomerRisk(new ARPsRiskParam { CariKodu = "120.60.001", RiskTipi = JTCariRiskTipi.crtBorcBakiye, Tarih = new DateTime(2026, 12, 31) });
            Assert.Equal(70, risk.Data);

            var safe = auth.CreateManager<SafeDepositsManager>();
            safe.PostInternal(new SafeDeposits { KsMas_Kod = "K60", IO = "G", Tutar = 500 });
            safe.PostInternal(new SafeDeposits { KsMas_Kod = "K60", IO = "C", Tutar = 120 });
            // IO "G" adds 500 and "C" takes away 120, so the last balance is 380.
            Assert.Equal(380, safe.LastBalance("K60").Data.Devir);

            var slips = auth.CreateManager<ItemSlipsManager>();
            string number = slips.NewNumber(new ItemSlipsCodeParam { DocumentType = JTFaturaTip.ftSIrs, Code = "IR" }).Data;
            // On an empty store the first number is the code followed by a zero-padded counter of
            // 1, 15 characters in all.
            Assert.Equal("IR0000000000001", number);
            slips.PostInternal(new ItemSlips { FaturaTip = JTFaturaTip.ftSIrs, FatUst = new ItemSlipsHeader { FATIRS_NO = number, CariKod = "120.01.002" }, Kalems = new System.Collections.Generic.List<ItemSlipLines> { new ItemSlipLines { StokKodu = "S2", STra_GCMIK = 2, STra_NF = 50 } } });
            // IrsToFat reads the stored ftSIrs document and returns an ftSFat carrying the same
            // customer, with 2 × 50 giving a total of 100.
            var invoice = slips.IrsToFat(new ItemSlipsDetailParam { DocumentType = JTFaturaTip.ftSIrs, DocumentNumber = number }).Data;
            Assert.Equal(JTFaturaTip.ftSFat, invoice.FaturaTip);
            Assert.Equal(new object[] { "120.01.002", 100.0 }, new object[] { invoice.FatUst.CariKod, invoice.FatUst.GENELTOPLAM });
        }

        [Fact]
        public void ReadLastNumber_TakesACustomerCodeWithReservedCharacters()
        {
            var receipts = service.LogIn().CreateManager<ProducerReceiptManager>();
            // The code contains a space and an ampersand, which must be escaped when sent in the
            // request; the read must return the number posted under exactly that code.
            receipts.PostInternal(new ProducerReceipt { Ust = new ProducerReceiptHeader { Cari_Kodu = "320 A&B", FATIRS_NO = "UR0000000000007" } });

            Assert.Equal("UR0000000000007", receipts.ReadLastNumber("320 A&B").Data);
        }

        [Fact]
        public void PrintedDocument_IsAPdfSavedToAFile()
        {
            oAuth2 auth = service.LogIn();
            auth.CreateManager<GLSlipsManager>().PostInternal(new GLSlips { Fisno = "M70", AyKodu = 12 });
            byte[] pdf = auth.CreateManager<PrintManager>().GLSlipsPrinting(new GLSlipsPrintParam { GLSlipsId = "M70", DesignNumber = 2 }).Data;

            string file = Path.Combine(Path.GetTempPath(), "rest-print-" + Guid.NewGuid().ToString("N") + ".pdf");
            Assert.True(pdf.SaveAsFile(file));
            // A PDF file starts with the ASCII bytes "%PDF-", which shows SaveAsFile wrote the raw
            // document bytes.
            Assert.Equal("%PDF-", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file), 0, 5));
            File.Delete(file);
            // Printing a slip that was never posted reports ErrorCode "404".
            Assert.Equal("404", auth.CreateManager<PrintManager>().GLSlipsPrinting(new GLSlipsPrintParam { GLSlipsId = "M71" }).ErrorCode);
        }

        [Fact]
        public void Describe_ListsTheModelsFields()
        {
            // Describe returns the model's description as text; the quoted names show it lists
            // JSON field names, including nested ones such as StokTemelBilgi.
            string description = service.LogIn().CreateManager<ItemsManager>().Describe();

            Assert.Contains("\"Stok_Kodu\"", description);
            Assert.Contains("\"StokTemelBilgi\"", description);
        }
    }
}
