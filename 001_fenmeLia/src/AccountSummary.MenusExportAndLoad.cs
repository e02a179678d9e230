/*
 * Handles the context-menu, export and load events of the AccountSummary form's bank transaction
 * grid. The code-assignment handlers write an ERP customer or bank code into each selected grid
 * row of one voucher type, then recompute that row's opposite-currency cells through
 * GetCurrencyValuesFromRow. The receipt preview fetches one or more PDF byte arrays from
 * FintechEhoCloudService, merges their pages with PdfSharp into a temp file and opens it through
 * the shell. The PDF and Excel exports put the date-picker text into the RTF page header and
 * restore the header afterwards. Load fetches firm settings and transactions into the shared form
 * fields; an "IdmError" reply from the service calls _refreshDashboard and closes the form.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using welriDor.Common.Models;
using welriDor.Common.Models.Enums;
using welriDor.Common.Services;
using welriDor.Common.Utility;
using fenmeLia.Models;
using fenmeLia.Process;
using Newtonsoft.Json;
using NAF.Plugin.UI;
using NAF.Plugin.UI.Extensions;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace fenmeLia
{
    public partial class AccountSummary : LogoBaseForm
    {
        #region Global

        #region Plasiyer & Ela & Cari

        /// <summary>
        /// Gives each selected row whose VoucherType is HavaleEft the customer code chosen in the
        /// lookup, and skips the other selected rows silently. It marks CustomerCodeManual and
        /// clears the bank code, so a row ends up with a customer code or a bank code but not both.
        /// </summary>
        private void setAllCustomerCodeMenuItem_Click(object sender, EventArgs e)
        {
            string selectedCariCode = ProcessHelper.GetErpCustomerCodeFromLookUp();
            // An empty or null lookup result ends the handler with no change and no message.
            if (!string.IsNullOrEmpty(selectedCariCode))
            {
                foreach (int i in gridView.GetSelectedRows())
                {
                    int voucherType = Convert.ToInt32(gridView.GetRowCellValue(i, "VoucherType"));
                    // The row object is read once here and passed to GetCurrencyValuesFromRow
                    // after the code cells have been written.
                    DorlevelAccountSummaryData selectedItem = (DorlevelAccountSummaryData)gridView.GetRow(i);
                    if (voucherType == (int)TransactionVoucherType.HavaleEft)
                    {
                        gridView.SetRowCellValue(i, "ErpCustomerCode", selectedCariCode);
                        gridView.SetRowCellValue(i, "CustomerCodeManual", true);
                        gridView.SetRowCellValue(i, "ErpBankCode", "");
                        // Clearing PlasiyerCode makes the emptiness check below pass for this row,
                        // so the plasiyer is derived again for the newly chosen customer.
                        gridView.SetRowCellValue(i, "PlasiyerCode", string.Empty);

                        // The three opposite-currency cells are overwritten with values recomputed
                        // from the row after its codes change.
                        CurrencyKeys currencyKeys = GetCurrencyValuesFromRow(selectedItem);
                        gridView.SetRowCellValue(i, "ErpCustomerCode", selectedCariCode);
                        gridView.SetRowCellValue(i, "OppositeCurrType", currencyKeys.OppositeCurrencyType);
                        gridView.SetRowCellValue(i, "OppositeCurr", currencyKeys.OppositeCurrencyName);
                        gridView.SetRowCellValue(i, "OppositeCurrAmount", currencyKeys.OppositeCurrencyAmount);
                        // The plasiyer is filled only when its column is visible and the row has
                        // slip settings. With IsPlasiyerCodeFromCurrentAccount it is looked up
                        // from the chosen customer's account; otherwise the fixed code from the
                        // settings is used.
                        if (colPlasiyerCode.Visible && string.IsNullOrEmpty(gridView.GetRowCellValue(i, "PlasiyerCode").ToString()) && selectedItem.TransactionSlipSettings != null)
                        {
                            if (selectedItem.TransactionSlipSettings.IsPlasiyerCodeFromCurrentAccount)
                            {
                                gridView.SetRowCellValue(i, "PlasiyerCode", ProcessHelper.GetPlasiyerCodeFromCurrentAccount(selectedCariCode));
                            }
                            else
                            {
                                gridView.SetRowCellValue(i, "PlasiyerCode", selectedItem.TransactionSlipSettings.PlasiyerCode);
                            }
                        }
                    }
                }
                // Shown once after the loop, even when none of the selected rows was HavaleEft.
                InfoMessage.Show("Seçilen kayıtlar için tanımlama işlemi yapılmıştır.");
            }
        }
        #endregion

        #region Banka Bilgisi

        /// <summary>
        /// The bank lookup is filtered by the focused row's NetHesCode and by HavaleEft. The chosen
        /// code is then applied to every selected HavaleEft row, whatever account those rows belong
        /// to.
        /// </summary>
        private void setAllBankCodeForHavaleEftMenuItem_Click(object sender, EventArgs e)
        {
            DorlevelAccountSummaryData selectedItem = (DorlevelAccountSummaryData)gridView.GetFocusedRow();
            string selectedBankCode = ProcessHelper.GetErpBankCodeFromLookUp(selectedItem.NetHesCode, (int)TransactionVoucherType.HavaleEft);
            if (!string.IsNullOrEmpty(selectedBankCode)) { SetAllBankCode(selectedBankCode, TransactionVoucherType.HavaleEft); }
        }

        /// <summary>
        /// Same as the HavaleEft handler, but the lookup and the assignment both use the Transfer
        /// voucher type.
        /// </summary>
        private void setAllBankCodeForVirmanMenuItem_Click(object sender, EventArgs e)
        {
            DorlevelAccountSummaryData selectedItem = (DorlevelAccountSummaryData)gridView.GetFocusedRow();
            string selectedBankCode = ProcessHelper.GetErpBankCodeFromLookUp(selectedItem.NetHesCode, (int)TransactionVoucherType.Transfer);
            if (!string.IsNullOrEmpty(selectedBankCode))
            {
                SetAllBankCode(selectedBankCode, TransactionVoucherType.Transfer);
            }
        }

        /// <summary>
        /// Mirrors the customer assignment. It writes the bank code, sets BankCodeManual, clears
        /// ErpCustomerCode and recomputes the opposite-currency cells, only for selected rows whose
        /// VoucherType equals the given type. PlasiyerCode is left as it was.
        /// </summary>
        private void SetAllBankCode(string erpBankCode, TransactionVoucherType transactionVoucherType)
        {
            foreach (int i in gridView.GetSelectedRows())
            {
                int voucherType = Convert.ToInt32(gridView.GetRowCellValue(i, "VoucherType"));
                if (voucherType == (int)transactionVoucherType)
                {
                    gridView.SetRowCellValue(i, "ErpBankCode", erpBankCode);
                    gridView.SetRowCellValue(i, "BankCodeManual", true);
                    gridView.SetRowCellValue(i, "ErpCustomerCode", "");
                    DorlevelAccountSummaryData selectedItem = (DorlevelAccountSummaryData)gridView.GetRow(i);
                    CurrencyKeys currencyKeys = GetCurrencyValuesFromRow(selectedItem);
                    gridView.SetRowCellValue(i, "OppositeCurrType", currencyKeys.OppositeCurrencyType);
                    gridView.SetRowCellValue(i, "OppositeCurr", currencyKeys.OppositeCurrencyName);
                    gridView.SetRowCellValue(i, "OppositeCurrAmount", currencyKeys.OppositeCurrencyAmount);
                }
            }
            // Shown after the loop whether or not any row matched the voucher type.
            InfoMessage.Show("Seçilen kayıtlar için tanımlama işlemi yapılmıştır.");
        }

        #endregion

        #region Pdf Preview

        /// <summary>
        /// Shows the bank receipt (dekont) of the focused row as a PDF. Any exception, including a
        /// bank code that does not parse, is logged at Info level and swallowed, so the user sees
        /// no message.
        /// </summary>
        private void ViewDekontPdfMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DorlevelAccountSummaryData dorlevelAccountSummaryData = (DorlevelAccountSummaryData)gridView.GetRow(gridView.FocusedRowHandle);
                // Enum.Parse matches AccountBankCode against the member names of EhoBanks. A code
                // that matches no member throws and ends in the catch below.
                EhoBanks selectedBank = (EhoBanks)Enum.Parse(typeof(EhoBanks), dorlevelAccountSummaryData.AccountBankCode);

                if (selectedBank != EhoBanks.Akbank &&
                    selectedBank != EhoBanks.YapiKredi)
                {
                    InfoMessage.Show("Seçtiğiniz banka pdf olarak dekont vermemektedir.");
                    return;
                }

                string documentNumber = string.Empty;
                // YapiKredi is queried by the transaction UniqueId, while Akbank is
                // queried by its own receipt number.
                switch (selectedBank)
                {
                    case EhoBanks.YapiKredi:
                        documentNumber = dorlevelAccountSummaryData.UniqueId;
                        break;
                    case EhoBanks.Akbank:
                        documentNumber = dorlevelAccountSummaryData.BankDekontNo;
                        break;
                    default:
                        documentNumber = dorlevelAccountSummaryData.UniqueId;
                        break;
                }

                TransactionDocumentPdfRequest transactionDocumentPdfRequest = new TransactionDocumentPdfRequest()
                {
                    AccountId = dorlevelAccountSummaryData.AccountId,
                    DocumentNumber = documentNumber,
                    IdmToken = _accountInfo.IdmToken,
                    TenantId = _accountInfo.TenantId,
                    BankId = dorlevelAccountSummaryData.AccountBankId
                };

                // Result blocks the calling UI thread until the service task finishes.
                TransactionDocumentPdfComposedResponse response = FintechEhoCloudService.GetTransactionDocumentPdf(transactionDocumentPdfRequest).Result;

                // On the IdmError reply the dashboard is refreshed and this form is closed.
                if (response.ErrorMessage == "IdmError")
                {
                    _refreshDashboard();
                    this.Close();
                }
                else if (!string.IsNullOrEmpty(response?.ErrorMessage))
                {
                    InfoMessage.Show("Dekont görüntüleme sağlanamamaktadır. Hata: " + response.ErrorMessage);
                    return;
                }
                else if (response.Response == null || response.Response?.ByteData?.Length == 0)
                {
                    InfoMessage.Show("Dekont görüntüleme sağlanamamaktadır. Lütfen daha sonra tekrar deneyiniz.");
                    return;
                }

                // GetTempPath ends with a directory separator, so the folder is created directly
                // under the user's temp directory.
                string tempFolder = System.IO.Path.GetTempPath() + "welriDor";
                if (!Directory.Exists(tempFolder)) Directory.CreateDirectory(tempFolder);

                // Every file in the shared welriDor temp folder whose creation time is more
                // than 10 days old is deleted here, not only earlier receipts.
                string[] fileList = Directory.GetFiles(tempFolder);
                foreach (string item in fileList)
                {
                    FileInfo info = new FileInfo(item);
                    if (info.CreationTime < DateTime.Now.AddDays(-10))
                        info.Delete();
                }

                // Dots and spaces in UniqueId become hyphens; for example "A.1 2" gives
                // "Dekont-A-1-2.pdf". Opening the same receipt again writes to the same path.
                var newTempFile = tempFolder + "/Dekont-" + dorlevelAccountSummaryData.UniqueId.Replace(".", "-").Replace(" ", "-") + ".pdf";

                // Each byte array is opened in Import mode, which PdfSharp requires for copying
                // pages into another document. Pages are appended in array order, so the saved
                // file holds every part of the receipt as one document.
                PdfDocument outPdf = new PdfDocument();
                for (int j = 0; j < response.Response.ByteData.Length; j++)
                {
                    using (MemoryStream stream = new MemoryStream(response.Response.ByteData[j]))
                    {
                        PdfDocument pdfDocument = PdfReader.Open(stream, PdfDocumentOpenMode.Import);
                        foreach (var item in pdfDocument.Pages)
                        {
                            outPdf.AddPage(item);
                        }
                    }
                }

                outPdf.Save(newTempFile);

                // UseShellExecute opens the saved file with the application the system associates
                // with PDF files.
                System.Diagnostics.Process.Start(new ProcessStartInfo()
                {
                    FileName = newTempFile,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                ProcessHelper.Log.Write(ex.Message, LogStatus.Info, "ViewDekontPdfMenuItem_Click");
            }
        }

        #endregion

        #region Slip Type Change

        /// <summary>
        /// Each slip-type handler passes one TransactionVoucherType to ChangeSlipType. This button
        /// and the remittance/EFT menu item both pass HavaleEft.
        /// </summary>
        private void ChangeSlipTypeButton_Click(object sender, EventArgs e)
        {
            ChangeSlipType(TransactionVoucherType.HavaleEft);
        }

        private void VirementSlipMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSlipType(TransactionVoucherType.Transfer);
        }

        private void creditCardSlipSlipMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSlipType(TransactionVoucherType.CreditCard);
        }

        private void RemittalOrEftSlipMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSlipType(TransactionVoucherType.HavaleEft);
        }

        private void BankSlipMenuItem_Click(object sender, EventArgs e)
        {
            // The bank slip menu item maps to the Other voucher type.
            ChangeSlipType(TransactionVoucherType.Other);
        }

        private void CheckSlipMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSlipType(TransactionVoucherType.Check);
        }

        private void BillSlipMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSlipType(TransactionVoucherType.Bill);
        }

        private void SafeDepositSlipMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSlipType(TransactionVoucherType.SafeDeposit);
        }
        #endregion

        #region Save as pdf/excel

        /// <summary>
        /// Exports the grid to a PDF file chosen by the user. It hides the selection checkboxes,
        /// uses auto width and striped odd rows, and marks seventeen columns as not printable. Only
        /// the RTF header is restored afterwards, so the column printability and the other options
        /// set here stay on the view for later exports.
        /// </summary>
        private void SaveAsPdfButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                DefaultExt = "pdf",
                Filter = "Pdf files (*.pdf)|*.pdf",
            };

            DialogResult result = saveFileDialog.ShowDialog();
            // A cancelled dialog or a blank file name leaves the view unchanged.
            if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(saveFileDialog.FileName))
            {
                ProcessHelper.Log.Write("Exporting as pdf...", LogStatus.Info, "SaveAsPdfButton_Click");

                gridView.OptionsSelection.ShowCheckBoxSelectorInPrintExport = DefaultBoolean.False;
                // The dtStart and dtEnd placeholders in the RTF page header are replaced with the
                // text of the date pickers for this export; the header with the placeholders is
                // put back afterwards.
                string rtfPageHeader = gridView.OptionsPrint.RtfPageHeader;
                // A header such as "dtStart - dtEnd" is printed with the two pickers' displayed
                // text in place of the words.
                gridView.OptionsPrint.RtfPageHeader = rtfPageHeader.Replace("dtStart", dtStart.Text).Replace("dtEnd", dtEnd.Text);
                gridView.OptionsPrint.EnableAppearanceOddRow = true;
                gridView.OptionsPrint.AutoWidth = true;

                gridView.Columns["CurrencyRate"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["ErpCreditCardNo"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["ErpCheckBillNo"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["AccountingCode"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["ErpSafeDepositCode"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["OppositeCurr"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["ProjectCode"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["MuhRefCode"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["OppositeCurrAmount"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["DekontNo"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["PlasiyerCode"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["GeneralExplanation"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["TransactionResult"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["ErpFicheNo"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["ErpBankCode"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["ErpCustomerCode"].OptionsColumn.Printable = DefaultBoolean.False;
                gridView.Columns["Status"].OptionsColumn.Printable = DefaultBoolean.False;

                // Export failures are only logged. The header is restored after either outcome
                // because the restore sits outside the try block.
                try
                {
                    gridView.ExportToPdf(saveFileDialog.FileName);
                    ProcessHelper.Log.Write("Export as pdf has completed.", LogStatus.Success, "SaveAsPdfButton_Click");
                }
                catch (Exception ex)
                {
                    ProcessHelper.Log.Write("Exception: " + ex.Message, LogStatus.Error, "SaveAsPdfButton_Click");
                }
                gridView.OptionsPrint.RtfPageHeader = rtfPageHeader;
            }
        }

        /// <summary>
        /// Exports the grid to an xlsx file. It uses the same header substitution as the PDF export
        /// but leaves AutoWidth as it is.
        /// </summary>
        private void SaveAsExcel_Click(object sender, EventArgs e)
        {
            ProcessHelper.Log.Write("Method çağrıldı.", LogStatus.Info, "SaveAsExcel_Click");

            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                DefaultExt = "xlsx",
                Filter = "Xlsx files (*.xlsx)|*.xlsx",
            };

            DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(saveFileDialog.FileName))
            {
                ProcessHelper.Log.Write("Exporting as excel...", LogStatus.Info, "SaveAsExcel_Click");

                gridView.OptionsSelection.ShowCheckBoxSelectorInPrintExport = DefaultBoolean.False;
                string rtfPageHeader = gridView.OptionsPrint.RtfPageHeader;
                gridView.OptionsPrint.RtfPageHeader = rtfPageHeader.Replace("dtStart", dtStart.Text).Replace("dtEnd", dtEnd.Text);
                gridView.OptionsPrint.EnableAppearanceOddRow = true;

                // Only these five columns are made printable here. Every other column keeps the
                // printability it already has, including columns turned off by an earlier PDF
                // export in the same session.
                gridView.Columns["ReceiverAccountIban"].OptionsColumn.Printable = DefaultBoolean.True;
                gridView.Columns["ErpBankCode"].OptionsColumn.Printable = DefaultBoolean.True;
                gridView.Columns["ErpCustomerCode"].OptionsColumn.Printable = DefaultBoolean.True;
                gridView.Columns["FicheType"].OptionsColumn.Printable = DefaultBoolean.True;
                gridView.Columns["Status"].OptionsColumn.Printable = DefaultBoolean.True;

                try
                {
                    gridView.ExportToXlsx(saveFileDialog.FileName);
                    ProcessHelper.Log.Write("Export as excel has completed.", LogStatus.Success, "SaveAsExcel_Click");
                }
                catch (Exception ex)
                {
                    ProcessHelper.Log.Write("Exception: " + ex.Message, LogStatus.Error, "SaveAsExcel_Click");
                }
                gridView.OptionsPrint.RtfPageHeader = rtfPageHeader;
            }
        }
        #endregion

        /// <summary>
        /// F9 opens the grid's context menu for the focused data row. Negative row handles are
        /// ignored, and a null cell info, when the focused cell has no drawn bounds, shows nothing.
        /// </summary>
        private void AccountSummary_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F9 && gridView.FocusedRowHandle >= 0)
            {
                GridViewInfo gridViewInfo = (GridViewInfo)gridView.GetViewInfo();
                GridCellInfo gridCellInfo = gridViewInfo.GetGridCellInfo(gridView.FocusedRowHandle, gridView.FocusedColumn);
                if (gridCellInfo != null)
                {
                    // The cell's bottom-right corner is taken from grid-relative bounds and
                    // shifted by the form's Location before the menu is shown at that point.
                    Point cellCoord = new Point(gridCellInfo.Bounds.Right, gridCellInfo.Bounds.Bottom);
                    cellCoord.Offset(Location);
                    this.grdAccountSummary.ContextMenuStrip.Show(cellCoord);
                }
            }
        }

        /// <summary>
        /// IsHeaderClicked and count make header clicks alternate. With count at 0 a header click
        /// keeps the new selection and raises count to 1; the next header click clears the
        /// selection and brings count back to 0. The button states are refreshed on every selection
        /// change.
        /// </summary>
        private void GridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsHeaderClicked)
            {
                if (count == 0)
                {
                    count++;
                    IsHeaderClicked = false;
                }
                else
                {
                    count--;
                    IsHeaderClicked = false;
                    gridView.ClearSelection();
                }
            }
            EnableButtonIfSomethingSelected();
            EnableSaveButton();
        }

        private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative handles belong to group and other non-data rows, which keep their default
            // look.
            if (e.RowHandle < 0) return;

            // Status holds the enum description text, so it is compared against
            // EnumHelper.GetDescription values, not against enum numbers.
            string status = gridView.GetRowCellValue(e.RowHandle, "Status")?.ToString();
            // Rows with the NonTransferable status are drawn grey; they stay selectable, so that
            // their mark can be taken off through the context menu.
            if (status == EnumHelper.GetDescription(DataStatus.NonTransferable))
            {
                e.Appearance.ForeColor = Color.Gray;
                e.Appearance.Font = new Font(grdAccountSummary.Font, FontStyle.Italic);
            }
            else if (status == EnumHelper.GetDescription(DataStatus.MissingInformation))
            {
                // MissingInformation rows get red text, and each cell whose field name appears in
                // the comma-separated MissingField list is also outlined in red. For example,
                // "ErpCustomerCode,ErpBankCode" outlines those two cells.
                e.Appearance.ForeColor = Color.Red;
                string[] expected = gridView.GetRowCellValue(e.RowHandle, "MissingField").ToString().Split(',');
                if (expected.Contains(e.Column.FieldName.ToString()))
                {
                    using (System.Drawing.Pen pen = new Pen(Brushes.Red))
                    {
                        e.Cache.DrawRectangle(pen, e.Bounds);
                    }
                }
            }
            else if (status == EnumHelper.GetDescription(DataStatus.Paired))
            {
                e.Appearance.ForeColor = Color.Gray;
                e.Appearance.Font = new Font(grdAccountSummary.Font, FontStyle.Italic);
            }
        }

        /// <summary>
        /// Sets every print or export of this view to landscape A4.
        /// </summary>
        private void GridView_PrintInitialize(object sender, PrintInitializeEventArgs e)
        {
            PrintingSystemBase ps = e.PrintingSystem as PrintingSystemBase;
            ps.PageSettings.Landscape = true;
            ps.PageSettings.PaperKind = PaperKind.A4;
        }

        #endregion

        #region Accounts

        /// <summary>
        /// Loads settings, lookup data and transactions, then fills the grid. The loading screen is
        /// hidden on every exit path: after an IdmError reply, on null transactions, on success and
        /// in the catch.
        /// </summary>
        private void AccountSummary_Load(object sender, EventArgs e)
        {
            try
            {
                ProcessHelper.LoadingScreen.ShowScreen(false, null);
                // Sets tr-TR as the default culture for threads of the application domain.
                CultureInfo cul = CultureInfo.CreateSpecificCulture("tr-TR");
                CultureInfo.DefaultThreadCurrentCulture = cul;

                ComposedFirmSettings composedFirmSettings = FintechEhoCloudService.GetAllSettings().Result;
                if (composedFirmSettings.ErrorMessage == "IdmError")
                {
                    _refreshDashboard();
                    this.Close();
                    ProcessHelper.LoadingScreen.HideScreen();
                    return;
                }
                _firmSettings = composedFirmSettings.FirmSettings;
                // Missing currency settings, or an empty CurrencyGetOption, fall back to option
                // "MB" with CurrencyERPType -1.
                if (_firmSettings.CurrencySettings == null || string.IsNullOrEmpty(_firmSettings.CurrencySettings.CurrencyGetOption))
                    _firmSettings.CurrencySettings = new CurrencySettings() { CurrencyGetOption = "MB", CurrencyERPType = -1 };
                // The settings are also published on ProcessHelper, where the helper methods used
                // by this form read them.
                ProcessHelper.FirmSettings = _firmSettings;

                dtStart.DateTime = Convert.ToDateTime(_bankAccountTransactionRequest.StartDate);
                dtEnd.DateTime = Convert.ToDateTime(_bankAccountTransactionRequest.EndDate);

                // The bank combo lists each bank name once. The account combo lists only the IBANs
                // of the current account's bank, and both then show the current account.
                this.bankSelectorComboBox.DataSource = _accountInformationList.Select(y => y.BankName).Distinct().ToList();
                this.accountSelectorComboBox.DataSource = (from x in _accountInformationList where x.BankName == _accountInfo.BankName
                                               select x.Iban).ToList();
                this.bankSelectorComboBox.Text = _accountInfo.BankName;
                this.accountSelectorComboBox.Text = _accountInfo.Iban;

                // These ProcessHelper lookups are loaded before the transactions are fetched and
                // bound to the grid.
                ProcessHelper.SetBnkHesSabits();
                ProcessHelper.SetCariSabits();
                ProcessHelper.SetCheckBills();

                _bankAccountTransactionRequest.IsAllTime = false;

                BankTransactionComposedResponse response = FintechEhoCloudService.GetBankAccountTransactions(_bankAccountTransactionRequest).Result;
                // The IdmError check runs before the transaction list is used. The
                // null-conditional operator also covers a null response.
                if (response?.ErrorMessage == "IdmError")
                {
                    _refreshDashboard();
                    this.Close();
                    ProcessHelper.LoadingScreen.HideScreen();
                    return;
                }
                _bankAccountTransactionResponse = response?.Transactions;

                // Exchange rates are requested for the span from the earliest to the latest
                // transaction Time. A null or empty list fails this test, so no rates are fetched.
                if (_bankAccountTransactionResponse?.Count > 0)
                {
                    _exchanges = FintechEhoCloudService.GetExchanges(_bankAccountTransactionResponse.Min(p => p.Time), _bankAccountTransactionResponse.Max(p => p.Time));
                }
                
                // A null transaction list leaves the grid unbound and shows a retry message. An
                // empty list still goes on to binding.
                if (_bankAccountTransactionResponse == null)
                {
                    ProcessHelper.LoadingScreen.HideScreen();
                    InfoMessage.Show("İşleminizi gerçekleştiremiyoruz. Lütfen daha sonra tekrar deneyiniz. ");
                    return;
                }

                BindDataToTable(_bankAccountTransactionResponse);
                SetInitialDateValidation();

                ProcessHelper.LoadingScreen.HideScreen();
            }
            catch (Exception ex)
            {
                // The stack trace is logged rather than the message, and the user is asked to make
                // contact.
                ProcessHelper.Log.Write(ex.StackTrace.ToString(), LogStatus.Error, "AccountSummary_Load");
                ProcessHelper.LoadingScreen.HideScreen();
                InfoMessage.Show("İşleminizi gerçekleştiremiyoruz. Lütfen bizimle iletişime geçiniz. ");
            }
        }

        /// <summary>
        /// Screen settings are saved before the form disposes itself.
        /// </summary>
        private void AccountSummary_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveTransactionsScreenSettings();
            this.Dispose();
        }

        #endregion
    }
}
