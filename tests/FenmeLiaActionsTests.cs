/*
 * Drives the AccountSummary form through the shared fenmeLia fixture, as its user would, and
 * checks what each action leaves behind in grid rows, database rows, cloud requests and exported
 * files. Every test opens the form through Open, which shows the dashboard, sets an IDM token and
 * pages OpenAccountSummary with one account. Helpers reach the form's private GridView, buttons
 * and menu items by field name and find lines by UniqueId, so no test depends on grid order. UI
 * work runs inside _app.Run, and the fixture's Chooser and Dialog hooks are set before the action
 * that raises a lookup or modal dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using fenmeLia;
using fenmeLia.Models;
using fenmeLia.Process;
using Newtonsoft.Json;
using PdfSharp.Pdf.IO;
using welriDor.Common.Services;
using Xunit;

namespace Program.Tests
{
    /// <summary>The AccountSummary form's actions in 001 fenmeLia, as its user runs them.</summary>
    [Collection("fenmeLia")]
    public class FenmeLiaActionsTests : IDisposable
    {
        /// <summary>
        /// The fixture is shared by every test in the "fenmeLia" collection, so anything a test
        /// writes to its database stays there unless the test removes it, as the finally blocks
        /// below do.
        /// </summary>
        private readonly FenmeLiaFixture _app;

        public FenmeLiaActionsTests(FenmeLiaFixture app)
        {
            _app = app;
            // Cleared so that each test's Open sets the token afresh through the SetIdmToken page
            // call instead of reusing one left by an earlier test.
            FintechEhoCloudService.IdmToken = null;
        }

        public void Dispose()
        {
            // Closes the forms this test opened so they do not linger into the next test.
            _app.CloseForms();
        }

        /// <summary>
        /// The last page argument is a JSON array of account and bank pairs, here a single pair.
        /// The form is read back from ProcessHelper.Dashboard.Logic afterwards, so the page call
        /// must already have created it.
        /// </summary>
        private AccountSummary Open(string account = FenmeLiaFixture.Marmara, string bank = "MARMARA BANKASI")
        {
            _app.OpenDashboard();
            _app.Page("SetIdmToken", "idm-actions");
            _app.Page("OpenAccountSummary", account, bank, JsonConvert.SerializeObject(new[] { new[] { account, bank } }));
            return ProcessHelper.Dashboard.Logic.AccountSummary;
        }

        /// <summary>
        /// Reads the private gridView field by reflection; the cast throws if that field is not a
        /// GridView.
        /// </summary>
        private static GridView View(AccountSummary form) => (GridView)FenmeLiaFixture.Field(form, "gridView");

        private static int Handle(AccountSummary form, string uniqueId)
        {
            GridView view = View(form);
            // Scans handles 0 to DataRowCount-1 for the line. Single throws if the id is on no row
            // or on more than one, so a filtered-out or duplicated line fails the test here.
            return Enumerable.Range(0, view.DataRowCount).Single(h => ((DorlevelAccountSummaryData)view.GetRow(h)).UniqueId == uniqueId);
        }

        private static DorlevelAccountSummaryData Row(AccountSummary form, string uniqueId) => (DorlevelAccountSummaryData)View(form).GetRow(Handle(form, uniqueId));

        /// <summary>Selects only these lines and focuses the first, as the user's clicks do.</summary>
        private static void Select(AccountSummary form, params string[] uniqueIds)
        {
            GridView view = View(form);
            // Clearing first makes the selection exactly the given ids; otherwise lines selected
            // by an earlier step would stay selected and join the action.
            view.ClearSelection();
            foreach (string id in uniqueIds)
                view.SelectRow(Handle(form, id));
            // Focus goes to the first id, so at least one id is required; handlers that read the
            // focused row act on this line.
            view.FocusedRowHandle = Handle(form, uniqueIds[0]);
        }

        private static void Click(AccountSummary form, string item) => ((ToolStripItem)FenmeLiaFixture.Field(form, item)).PerformClick();

        /// <summary>The cell's ellipsis button, as a click on it raises the repository item's event.</summary>
        private static void CellButton(AccountSummary form, string handler)
        {
            // The handler is looked up by name among instance methods, public or not, and invoked
            // with the form as sender and a fresh EditorButton. A misspelt name makes GetMethod
            // return null and Invoke throw.
            typeof(AccountSummary).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, new object[] { form, new ButtonPressedEventArgs(new EditorButton()) });
        }

        [Fact]
        public void CellButtons_TakeCodesFromTheErpLookupsAndTheChosenCheques()
        {
            AccountSummary form = Open();
            // Picks the lookup row whose first column is 120.02.001; FindIndex yields -1 when no
            // such row is offered.
            _app.Host.Chooser = (caption, columns, rows) => rows.FindIndex(r => (string)r[0] == "120.02.001");
            _app.Run(() =>
            {
                Select(form, "FNL-0001");
                CellButton(form, "GetErpCustomerCodeRepoItemButtonEdit_ButtonClick");
            });
            DorlevelAccountSummaryData transfer = _app.Run(() => Row(form, "FNL-0001"));
            // Picking the code also marks it as entered by hand and sets the opposite currency, so
            // the three values are checked together as one tuple.
            Assert.Equal(("120.02.001", true, "USD"), (transfer.ErpCustomerCode, transfer.CustomerCodeManual, transfer.OppositeCurr));

            // The cheque line's button lists the open customer cheques; two of them cover its amount.
            List<string> listed = null;
            _app.Run(() =>
            {
                Select(form, "FNL-0005");
                // The hook handles only the CheckBillForm; returning false leaves any other dialog
                // to be handled elsewhere.
                _app.Dialog = dialog =>
                {
                    if (!(dialog is CheckBillForm)) return false;
                    DataGridView grid = FenmeLiaFixture.Find<DataGridView>(dialog);
                    // Column 1 holds the cheque number and column 0 the tick box. The hook records
                    // every offered number, then ticks MC0003 and MC0004 and no others.
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToList();
                    foreach (DataGridViewRow row in grid.Rows)
                        row.Cells[0].Value = (string)row.Cells[1].Value == "MC0003" || (string)row.Cells[1].Value == "MC0004";
                    return true;
                };
                CellButton(form, "GetErpCheckBillNoRepoItemButtonEdit_ButtonClick");
            });
            // Subset allows extra cheques in the list, as long as these three are among them;
            // MS0002 must not be offered.
            Assert.Subset(new HashSet<string>(listed), new HashSet<string> { "MC0001", "MC0003", "MC0004" });
            Assert.DoesNotContain("MS0002", listed);
            DorlevelAccountSummaryData cheque = _app.Run(() => Row(form, "FNL-0005"));
            // The two ticked numbers come back joined by ';', and the line also picks up its
            // project code, salesperson code and status.
            Assert.Equal(("MC0003;MC0004", "PRJ02", "P02", "Kaydedilebilir"), (cheque.ErpCheckBillNo, cheque.ProjectCode, cheque.PlasiyerCode, cheque.Status));
        }

        [Fact]
        public void BankCodeForVirmanRows_GoesToTheSelectedVirmanRowsOnly()
        {
            AccountSummary form = Open();
            List<object[]> offered = null;
            // Records every row the lookup offers and picks the first one.
            _app.Host.Chooser = (caption, columns, rows) => { offered = rows; return 0; };
            _app.Run(() =>
            {
                // Only FNL-0004 is a virman, so selecting FNL-0001 as well shows that the menu
                // leaves non-virman lines alone.
                Select(form, "FNL-0004", "FNL-0001");
                Click(form, "setAllBankCodeForTransferMenuItem");
            });

            // Virman goes to another account of the same bank.
            Assert.Equal(new[] { "MRM.USD.01" }, offered.Select(r => (string)r[0]));
            DorlevelAccountSummaryData virement = _app.Run(() => Row(form, "FNL-0004"));
            Assert.Equal(("MRM.USD.01", true), (virement.ErpBankCode, virement.BankCodeManual));
            // The null-coalescing treats a null bank code the same as an empty one. The transfer
            // line's customer code must keep the fixture's value.
            Assert.Equal(("", "120.01.002"), (_app.Run(() => Row(form, "FNL-0001")).ErpBankCode ?? "", _app.Run(() => Row(form, "FNL-0001")).ErpCustomerCode));
            Assert.Contains(_app.Notices, n => n.Contains("tanımlama işlemi yapılmıştır"));
        }

        [Fact]
        public void ChangeSlipType_MakesTheVirmanAHavaleWithItsRuleApplied()
        {
            AccountSummary form = Open();
            _app.Run(() =>
            {
                // The virman is the only selected and focused line when the slip-type button is
                // pressed.
                Select(form, "FNL-0004");
                ((Button)FenmeLiaFixture.Field(form, "changeSlipTypeButton")).PerformClick();
            });

            DorlevelAccountSummaryData line = _app.Run(() => Row(form, "FNL-0004"));
            // The receiver's IBAN is the company's Ege account; the Havale rule of the account
            // brings project, reference and salesperson.
            Assert.Equal((1, "EGE.TL.01", "PRJ01", "R01", "Kaydedilebilir"), (line.VoucherType, line.ErpBankCode, line.ProjectCode, line.MuhRefCode, line.Status));
        }

        [Fact]
        public void NotToTransfer_IsMarkedAndUnmarkedInTheVoucherTypeTable()
        {
            AccountSummary form = Open();
            // Runs the query on every call, so each check reads the stored status as it is at that
            // moment.
            Func<object> status = () => SqlServerStandIn.Execute("SELECT Status FROM WELRIDOR_VOUCHERTYPE WHERE UniqueId = @id", ("id", "FNL-0003"));
            try
            {
                _app.Run(() =>
                {
                    Select(form, "FNL-0003");
                    Click(form, "setTransactionNonTransferableMenuItem");
                });
                // As the two pairs of asserts show, the table stores 3 for Aktarılmayacak and 1
                // for Kaydedilebilir.
                Assert.Equal(3, Convert.ToInt32(status()));
                Assert.Equal("Aktarılmayacak", _app.Run(() => Row(form, "FNL-0003")).Status);

                // No new selection is made here: FNL-0003 is still selected and focused from the
                // step above.
                _app.Run(() => Click(form, "setTransactionTransferableMenuItem"));
                Assert.Equal(1, Convert.ToInt32(status()));
                Assert.Equal("Kaydedilebilir", _app.Run(() => Row(form, "FNL-0003")).Status);
            }
            finally
            {
                // Removes the row the clicks wrote, so later runs and other tests find no stored
                // status for this line.
                SqlServerStandIn.Execute("DELETE FROM WELRIDOR_VOUCHERTYPE WHERE UniqueId = @id", ("id", "FNL-0003"));
            }
        }

        [Fact]
        public void DekontGoruntule_MergesTheReceiptsPagesIntoOneFile()
        {
            const string egeTl = "{\"BankCode\":\"67\",\"BankId\":\"INT-67\",\"AccountId\":\"ACC-EGE-TL\",\"AccountNo\":\"67890101\",\"Iban\":\"TR130090200000000067890101\",\"Currency\":\"TRY\",\"IdmToken\":\"idm-test\",\"TenantId\":\"T1\"}";
            // GetTempPath already ends with a separator, so welriDor is a folder directly under
            // temp. The file is deleted first so that the page count below can only come from this
            // click.
            string file = Path.Combine(Path.GetTempPath() + "welriDor", "Dekont-FNL-1001.pdf");
            File.Delete(file);
            AccountSummary form = Open(egeTl, "EGE BANKASI");
            _app.Run(() =>
            {
                Select(form, "FNL-1001");
                Click(form, "viewDekontPdfMenuItem");
            });

            // The cloud mock records each request as its method and path.
            Assert.Contains("POST transactions/document", _app.Cloud.Requests);
            // Two pages show that the receipt's pages were merged into one file.
            Assert.Equal(2, PdfReader.Open(file, PdfDocumentOpenMode.Import).PageCount);
        }

        [Fact]
        public void Exports_WriteTheGridsRowsUnderTheDatedHeader()
        {
            AccountSummary form = Open();
            // A fresh folder for each run keeps files from earlier runs from satisfying the
            // asserts.
            string folder = Path.Combine(Path.GetTempPath(), "fenmelia-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Export sets the hook before clicking. The save dialog is recognised by its editable
            // file-name ComboBox, which gets the full target path, and returning true marks the
            // dialog as handled.
            void Export(string button, string name) =>
                _app.Run(() =>
                {
                    _app.Dialog = dialog =>
                    {
                        ComboBox fileName = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        if (fileName == null) return false;
                        fileName.Text = Path.Combine(folder, name);
                        return true;
                    };
                    ((Button)FenmeLiaFixture.Field(form, button)).PerformClick();
                });
            // The expected header is the text of the two pickers joined by " - ", read on the UI
            // side at the moment of the check.
            string Dates() => _app.Run(() => ((Control)FenmeLiaFixture.Field(form, "dtStart")).Text + " - " + ((Control)FenmeLiaFixture.Field(form, "dtEnd")).Text);
            Export("saveAsPdfButton", "hesap.pdf");
            Export("saveAsExcelButton", "hesap.xlsx");

            string dates = Dates();
            var pdf = PdfReader.Open(Path.Combine(folder, "hesap.pdf"), PdfDocumentOpenMode.Import);
            // The PDF's contents are not parsed; one page or more is enough.
            Assert.True(pdf.Pages.Count >= 1);
            using (var workbook = new XLWorkbook(Path.Combine(folder, "hesap.xlsx")))
            {
                // The text of every used cell is gathered, so the header and the descriptions can
                // be found wherever they sit on the sheet.
                var cells = workbook.Worksheet(1).CellsUsed().Select(c => c.GetString()).ToList();
                Assert.Contains(dates, cells);
                Assert.Contains("YILDIZ GIDA FATURA ODEMESI", cells);
                Assert.Contains("CEK TAHSILATI AB123456", cells);
            }

            // The next export, after the user moves the start date, is headed by the new dates.
            _app.Run(() => ((DateTimePicker)FenmeLiaFixture.Field(form, "dtStart")).Value = new DateTime(2026, 1, 1));
            // Dates() is evaluated after this export, so it reflects the moved start date the new
            // file should carry.
            Export("saveAsExcelButton", "hesap-2.xlsx");
            using (var workbook = new XLWorkbook(Path.Combine(folder, "hesap-2.xlsx")))
                Assert.Contains(Dates(), workbook.Worksheet(1).CellsUsed().Select(c => c.GetString()));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void GridMenu_OpensWhileTheFilterRowHasFocus()
        {
            AccountSummary form = Open();
            ContextMenuStrip menu = _app.Run(() =>
            {
                // The user has clicked into the auto-filter row, so no line has focus.
                DataGridView grid = FenmeLiaFixture.Find<DataGridView>(form.grdAccountSummary);
                // Sets the current cell of the inner DataGridView on row 0, column 1.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                // Shows the menu directly at (10, 10) in the grid control's coordinates, so it
                // opens with no line focused.
                form.grdAccountSummary.ContextMenuStrip.Show(form.grdAccountSummary, new System.Drawing.Point(10, 10));
                return form.grdAccountSummary.ContextMenuStrip;
            });
            Assert.True(_app.Run(() => menu.Visible));
            // With no line focused, the slip-inspection item is disabled, yet the menu still
            // opens.
            Assert.False(_app.Run(() => ((ToolStripItem)FenmeLiaFixture.Field(form, "ficInceleToolStripMenuItem")).Enabled));
            _app.Run(() => menu.Close());
        }

        [Fact]
        public void ViewOptions_BalanceColumnErpLinesF9MenuAndGroupingSaved()
        {
            AccountSummary form = Open();
            try
            {
                _app.Run(() =>
                {
                    ((CheckBox)FenmeLiaFixture.Field(form, "chcShowBalanceColumn")).Checked = true;
                    ((CheckBox)FenmeLiaFixture.Field(form, "chcShowErpRecords")).Checked = true;
                    ((Button)FenmeLiaFixture.Field(form, "getDataButton")).PerformClick();
                });
                // Re-reading data with the balance option ticked makes the StringBalance column
                // visible.
                Assert.True(_app.Run(() => View(form).Columns["StringBalance"].Visible));
                var rows = _app.Run(() => (List<DorlevelAccountSummaryData>)form.grdAccountSummary.DataSource);
                // With ERP records shown after the re-read, FNL-0002 is left out and four lines
                // remain.
                Assert.DoesNotContain(rows, r => r.UniqueId == "FNL-0002");
                Assert.Equal(4, rows.Count);

                // F9 on a cell opens the grid's menu.
                ContextMenuStrip menu = _app.Run(() =>
                {
                    // A data row is focused first, so that F9 is pressed on a cell rather than the
                    // filter row.
                    View(form).FocusedRowHandle = 0;
                    // The key handler is non-public, so it is invoked directly with an F9
                    // KeyEventArgs.
                    typeof(AccountSummary).GetMethod("AccountSummary_KeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, new KeyEventArgs(Keys.F9) });
                    return form.grdAccountSummary.ContextMenuStrip;
                });
                Assert.True(_app.Run(() => menu.Visible));
                _app.Run(() => menu.Close());

                _app.Run(() =>
                {
                    ((DevExpress.XtraEditors.ComboBoxEdit)FenmeLiaFixture.Field(form, "comboAsGrouping")).SelectedIndex = 0;
                    // Closing the form is what triggers the save of the grouping index.
                    form.Close();
                });
                // 005 writes the setting without waiting for it (async void).
                Func<object> saved = () => SqlServerStandIn.Execute("SELECT SettingValue FROM EHOSETTINGS WHERE SettingKey = @key", ("key", "TransactionAsGroupComboIndex"));
                // Polls up to 50 times at 100 ms, about five seconds in all, until the stored
                // value reads "0".
                for (int i = 0; i < 50 && !"0".Equals(saved()); i++)
                    System.Threading.Thread.Sleep(100);
                Assert.Equal("0", saved());
            }
            finally
            {
                // Deletes the setting so the saved grouping index does not carry into other tests.
                SqlServerStandIn.Execute("DELETE FROM EHOSETTINGS WHERE SettingKey = @key", ("key", "TransactionAsGroupComboIndex"));
            }
        }
    }
}
