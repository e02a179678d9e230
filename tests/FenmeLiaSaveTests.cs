using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using fenmeLia;
using fenmeLia.Models;
using fenmeLia.Process;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using welriDor.Common.ExternalTables;
using welriDor.Common.Services;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// Kaydet making the ERP vouchers through the ERP's COM API, and opening a line's ERP slip
    /// through the desktop, in 001 fenmeLia's AccountSummary, checked in the database.
    /// </summary>
    [Collection("fenmeLia")]
    public class FenmeLiaSaveTests : IDisposable
    {
        private const string EgeTl = "{\"BankCode\":\"67\",\"BankId\":\"INT-67\",\"AccountId\":\"ACC-EGE-TL\",\"AccountNo\":\"67890101\",\"Iban\":\"TR130090200000000067890101\",\"Currency\":\"TRY\",\"IdmToken\":\"idm-test\",\"TenantId\":\"T1\"}";
        private const string EgeTl2 = "{\"BankCode\":\"67\",\"BankId\":\"INT-67\",\"AccountId\":\"ACC-EGE-TL2\",\"AccountNo\":\"67890103\",\"Iban\":\"TR560090200000000067890103\",\"Currency\":\"TRY\",\"IdmToken\":\"idm-test\",\"TenantId\":\"T1\"}";

        // What a save made for a statement line, taken back so that a test starts from the
        // fixture's state however often it runs.
        private static readonly string[] Unposting =
        {
            "DELETE FROM TBLCAHAR WHERE ENT_REF_KEY IN (SELECT ENTEGREFKEY FROM TBLBNKHESTRA WHERE YEDEK15 = @id)",
            "DELETE FROM TBLBNKLOGTRA WHERE ENTEGREFKEY IN (SELECT ENTEGREFKEY FROM TBLBNKHESTRA WHERE YEDEK15 = @id)",
            "DELETE FROM TBLDEKOTRA WHERE FISNO IN (SELECT D.FISNO FROM TBLDEKOTRA D INNER JOIN TBLBNKHESTRA H ON H.ENTEGREFKEY = D.ENTEGREFKEY WHERE H.YEDEK15 = @id)",
            "DELETE FROM TBLKASA WHERE TIP = 'B' AND FISNO IN (SELECT BELGENO FROM TBLBNKHESTRA WHERE HARTURU = 4 AND YEDEK15 = @id)",
            "DELETE FROM TBLBNKHESTRA WHERE YEDEK15 = @id OR (HARTURU = 3 AND BELGENO IN (SELECT ErpUniqueId FROM WELRIDOR_VOUCHERNUMBERMAP WHERE BankMWUniqueId = @id))",
            "UPDATE TBLMCEK SET SC_SONDUR = 'B' WHERE SC_NO IN (SELECT ErpUniqueId FROM WELRIDOR_VOUCHERNUMBERMAP WHERE BankMWUniqueId = @id)",
            "DELETE FROM TBLCEKSENDEK WHERE FISNO IN (SELECT ErpUniqueId FROM WELRIDOR_VOUCHERNUMBERMAP WHERE BankMWUniqueId = @id)",
            "DELETE FROM WELRIDOR_VOUCHERNUMBERMAP WHERE BankMWUniqueId = @id",
            "DELETE FROM WELRIDOR_VOUCHERTYPE WHERE UniqueId = @id",
        };

        private readonly FenmeLiaFixture _app;

        public FenmeLiaSaveTests(FenmeLiaFixture app)
        {
            _app = app;
            FintechEhoCloudService.IdmToken = null;
            VoucherNumberMap.Instance(ProcessHelper.AppSettings.DbInfo.Connection, ProcessHelper.Log);
        }

        public void Dispose()
        {
            _app.Host.Chooser = null;
            _app.CloseForms();
        }

        private static void Unpost(params string[] ids)
        {
            foreach (string id in ids)
                foreach (string sql in Unposting)
                    SqlServerStandIn.Execute(sql, ("id", id));
        }

        private static object Sql(string sql, string id) => SqlServerStandIn.Execute(sql, ("id", id));

        private AccountSummary Open(string account, string bank)
        {
            _app.OpenDashboard();
            _app.Page("SetIdmToken", "idm-save");
            _app.Page("OpenAccountSummary", account, bank, JsonConvert.SerializeObject(new[] { new[] { account, bank } }));
            return ProcessHelper.Dashboard.Logic.AccountSummary;
        }

        private static GridView Grid(AccountSummary form) => (GridView)FenmeLiaFixture.Field(form, "gridView");

        private static int Row(AccountSummary form, string id) =>
            Enumerable.Range(0, Grid(form).DataRowCount).Single(h => ((DorlevelAccountSummaryData)Grid(form).GetRow(h)).UniqueId == id);

        private DorlevelAccountSummaryData Line(AccountSummary form, string id) =>
            _app.Run(() => (DorlevelAccountSummaryData)Grid(form).GetRow(Row(form, id)));

        /// <summary>Selects only these lines and presses Kaydet; the notices are answered Evet/Tamam.</summary>
        private void Save(AccountSummary form, params string[] ids)
        {
            _app.Run(() =>
            {
                Grid(form).ClearSelection();
                foreach (string id in ids)
                    Grid(form).SelectRow(Row(form, id));
                ((Button)FenmeLiaFixture.Field(form, "saveButton")).PerformClick();
            });
        }

        [Fact]
        public void Kaydet_WritesEachKindOfVoucherAndUpdatesTheCards()
        {
            Unpost("FNL-1001", "FNL-1002", "FNL-1003", "FNL-1004", "FNL-1005");
            SqlServerStandIn.Execute("UPDATE TBLBNKHESSABIT SET IBANNO = NULL, BANKAHESNO = NULL WHERE NETHESKODU = 'EGE.TL.03'");
            SqlServerStandIn.Execute("DELETE FROM TBLCABNKSABIT WHERE IBANNO = 'TR720090500000000088880003'");
            AccountSummary form = Open(EgeTl, "EGE BANKASI");
            // The virman's counter account has no IBAN on its card yet and the transfer's sender
            // none on a customer card: the user picks both through the menus' ERP lookups.
            _app.Host.Chooser = (caption, columns, rows) => rows.FindIndex(r => (string)r[0] == "EGE.TL.03" || (string)r[0] == "120.01.001");
            _app.Run(() =>
            {
                Grid(form).ClearSelection();
                Grid(form).SelectRow(Row(form, "FNL-1004"));
                Grid(form).SelectRow(Row(form, "FNL-1005"));
                ((ToolStripMenuItem)FenmeLiaFixture.Field(form, "setAllBankCodeForTransferMenuItem")).PerformClick();
                ((ToolStripMenuItem)FenmeLiaFixture.Field(form, "setAllCustomerCodeMenuItem")).PerformClick();
            });
            Save(form, "FNL-1001", "FNL-1002", "FNL-1003", "FNL-1004", "FNL-1005");

            foreach (string id in new[] { "FNL-1001", "FNL-1002", "FNL-1003", "FNL-1004", "FNL-1005" })
                Assert.Equal(("Eşlendi", "Aktarım Yapıldı"), (Line(form, id).Status, Line(form, id).TransactionResult));
            // Bank dekont: the bank line and the interest's accounting line under the bank's document number.
            Assert.Equal(Line(form, "FNL-1001").ErpFicheNo, Sql("SELECT BELGENO FROM TBLBNKHESTRA WHERE HARTURU = 2 AND YEDEK15 = @id", "FNL-1001"));
            Assert.Equal("642.01", Sql("SELECT KOD FROM TBLDEKOTRA WHERE C_M = 'M' AND FISNO = @id", "E0000001"));
            // Cheque dekont: the cheque collected into the account is closed.
            Assert.Equal("MC0002", Line(form, "FNL-1002").ErpFicheNo);
            Assert.Equal("EGE.TL.01", Sql("SELECT C.VIRMANHES_KOD FROM TBLCEKSENDEK C INNER JOIN WELRIDOR_VOUCHERNUMBERMAP M ON C.FISNO = M.ErpUniqueId WHERE M.BankMWUniqueId = @id", "FNL-1002"));
            Assert.Equal("T", Sql("SELECT SC_SONDUR FROM TBLMCEK WHERE SC_NO = @id", "MC0002"));
            // Cash: money drawn from the account goes into the rule's cash box.
            Assert.Equal("K01", Sql("SELECT K.KSMAS_KOD FROM TBLKASA K INNER JOIN TBLBNKHESTRA H ON K.FISNO = H.BELGENO WHERE H.HARTURU = 4 AND H.YEDEK15 = @id", "FNL-1003"));
            // Virman: out of EGE.TL.01, into EGE.TL.03, whose card takes the IBAN the bank sent.
            Assert.Equal("A", Sql("SELECT BA FROM TBLBNKHESTRA WHERE NETHESKODU = 'EGE.TL.01' AND YEDEK15 = @id", "FNL-1004"));
            Assert.Equal("B", Sql("SELECT BA FROM TBLBNKHESTRA WHERE NETHESKODU = 'EGE.TL.03' AND YEDEK15 = @id", "FNL-1004"));
            Assert.Equal(Line(form, "FNL-1004").ErpFicheNo, Sql("SELECT REFERANSNO FROM TBLBNKLOGTRA WHERE ISLEMTIPI = 2 AND KARSIHESKOD = @id", "EGE.TL.03"));
            Assert.Equal("TR290090200000000067890104", Sql("SELECT IBANNO FROM TBLBNKHESSABIT WHERE NETHESKODU = @id", "EGE.TL.03"));
            // Customer transfer: the customer's movement, and the sender's account on its card.
            Assert.Equal(600m, Sql("SELECT C.ALACAK FROM TBLCAHAR C INNER JOIN TBLBNKHESTRA H ON C.ENT_REF_KEY = H.ENTEGREFKEY WHERE H.YEDEK15 = @id", "FNL-1005"));
            Assert.Equal("120.01.001", Sql("SELECT CARIKODU FROM TBLCABNKSABIT WHERE IBANNO = @id", "TR720090500000000088880003"));
        }

        [Fact]
        public void Kaydet_RefusesLinesWithAMissingCode()
        {
            AccountSummary form = Open(FenmeLiaFixture.Marmara, "MARMARA BANKASI");
            _app.Notices.Clear();
            // The cheque's rule gives no dekont series; the virman has no counter account.
            Save(form, "FNL-0005", "FNL-0004");

            Assert.StartsWith("Dekont Seri No bilgisi zorunludur.", Line(form, "FNL-0005").TransactionResult);
            Assert.Equal("Eksik Bilgi Bulunuyor", Line(form, "FNL-0004").Status);
            Assert.Contains(_app.Notices, n => n.Contains("fiş oluşturulamadı"));
            Assert.Equal("B", Sql("SELECT SC_SONDUR FROM TBLMCEK WHERE SC_NO = @id", "MC0001"));
            Assert.Equal(0, Sql("SELECT COUNT(*) FROM TBLBNKHESTRA WHERE YEDEK15 IN ('FNL-0004', @id)", "FNL-0005"));
        }

        [Fact]
        public void Kaydet_AsksBeforeMakingATransferThatIsAlreadyInTheErp()
        {
            Unpost("FNL-3001");
            // The virman came in on EGE.TL.02 from EGE.TL.01, where it was entered by hand.
            AccountSummary form = Open(EgeTl2, "EGE BANKASI");
            Assert.Equal(("EGE.TL.01", "Kaydedilebilir"), (Line(form, "FNL-3001").ErpBankCode, Line(form, "FNL-3001").Status));
            _app.Notices.Clear();
            Save(form, "FNL-3001");

            Assert.Contains(_app.Notices, n => n.Contains("2.500,00 TL'lik fiş daha önce oluşturulmuştur"));
            // Answered yes: a second virman of that day and amount.
            Assert.Equal(2, SqlServerStandIn.Execute("SELECT COUNT(*) FROM TBLBNKLOGTRA WHERE ISLEMTIPI = 2 AND KARSIHESKOD IN ('EGE.TL.01', 'EGE.TL.02') AND TUTAR = 2500"));
            Assert.Equal("Eşlendi", Line(form, "FNL-3001").Status);
        }

        [Fact]
        public void FisIncele_AsksTheDesktopToOpenTheLinesErpSlip()
        {
            AccountSummary form = Open(FenmeLiaFixture.Marmara, "MARMARA BANKASI");
            var asked = new List<JObject>();
            Action<string> logged = line => { if (line.StartsWith("ExecuteAction {\"Action\":\"OpenForm\"")) asked.Add(JObject.Parse(line.Substring("ExecuteAction ".Length))); };
            _app.Host.Logged += logged;
            try
            {
                _app.Run(() =>
                {
                    Grid(form).FocusedRowHandle = Row(form, "FNL-0002");
                    ((ToolStripMenuItem)FenmeLiaFixture.Field(form, "ficInceleToolStripMenuItem")).PerformClick();
                    ((ToolStripMenuItem)FenmeLiaFixture.Field(form, "fisDegistirToolStripMenuItem")).PerformClick();
                });
            }
            finally
            {
                _app.Host.Logged -= logged;
            }

            // A customer transfer (ISLEMTIPI 0) opens form 37 as slip type 13, keyed by side,
            // bank account and document number.
            Assert.Equal(new[] { "Show", "Change" }, asked.Select(a => (string)a["Mode"]));
            Assert.All(asked, a => Assert.Equal("37 13 0,MRM.TL.01,HVL000000000101", $"{a["FormId"]} {a["FisTuru"]} {string.Join(",", a["Keys"])}"));
        }
    }
}
