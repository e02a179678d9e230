/*
 * Fills in currency data and ERP lookup codes for rows of the AccountSummary grid, and sets which
 * context-menu items are enabled. GetCurrencyValuesFromRow takes the opposite currency from the
 * first non-empty ERP code on a row and gets the rates through GetCurrencyValue, which reads the
 * _exchanges cache, a cloud service or the ERP, as _firmSettings chooses. The bank, customer and
 * cheque/bill button handlers write the picked code into the focused row, then rerun
 * GetCurrencyValuesFromRow to refresh OppositeCurrType, OppositeCurr and OppositeCurrAmount. Each
 * button handler first returns early for voucher types it does not serve. The Delete button clears
 * the cell; any other button opens a lookup and then calls CloseEditor.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using welriDor.Common.Models;
using welriDor.Common.Models.Enums;
using welriDor.Common.Services;
using welriDor.Common.Utility;
using fenmeLia.Models;
using fenmeLia.Process;
using NAF.Common;
using NAF.Plugin.UI;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using NetOpenX50;
using DevExpress.XtraEditors;
using NAF.Common.Entities;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.DXErrorProvider;
using Microsoft.Web.WebView2.Core;

namespace fenmeLia
{
    public partial class AccountSummary : LogoBaseForm
    {
        /// <summary>
        /// The if/else chain is ordered. Only the first non-empty code among ErpSafeDepositCode,
        /// ErpBankCode, ErpCustomerCode, ErpCheckBillNo and ErpCreditCardNo sets
        /// OppositeCurrencyType. If none is set, the type keeps whatever new CurrencyKeys() holds.
        /// The button handlers rely on this order when they blank the competing code.
        /// </summary>
        public CurrencyKeys GetCurrencyValuesFromRow(DorlevelAccountSummaryData dorlevelAccountSummaryData)
        {
            CurrencyKeys currencyKeys = new CurrencyKeys();
            if (!string.IsNullOrEmpty(dorlevelAccountSummaryData.ErpSafeDepositCode))
            {
                currencyKeys.OppositeCurrencyType = ProcessHelper.GetSafeDepositCurrencyType(dorlevelAccountSummaryData.ErpSafeDepositCode);
            }
            else if (!string.IsNullOrEmpty(dorlevelAccountSummaryData.ErpBankCode))
            {
                var bnkHesSabitDetail = ProcessHelper.GetBnkHesSabitDetailFromBankCode(dorlevelAccountSummaryData.ErpBankCode);
                currencyKeys.OppositeCurrencyType = bnkHesSabitDetail.DovizTipi;
            }
            else if (!string.IsNullOrEmpty(dorlevelAccountSummaryData.ErpCustomerCode))
            {
                var cariSabitDetail = ProcessHelper.GetCariSabitDetailByCariCode(dorlevelAccountSummaryData.ErpCustomerCode);
                currencyKeys.OppositeCurrencyType = cariSabitDetail.DovizTipi;
            }
            else if (!string.IsNullOrEmpty(dorlevelAccountSummaryData.ErpCheckBillNo))
            {
                CheckBillModel checkBill = new CheckBillModel();
                // ErpCheckBillNo may hold several numbers joined by ';', as the cheque/bill
                // handler writes them. Only the first is looked up, so "C1;C2" reads the currency
                // of "C1" alone.
                var checkBillNo = dorlevelAccountSummaryData.ErpCheckBillNo.Split(';');
                // VoucherType and DebitOrCredit together pick one of four tables. Check rows use
                // csMCEK when DebitOrCredit is "A" and csBCEK otherwise. All other rows use csMSEN
                // or csBSEN in the same way.
                if (dorlevelAccountSummaryData.VoucherType == (int)TransactionVoucherType.Check)
                {
                    if (dorlevelAccountSummaryData.DebitOrCredit == "A")
                        checkBill = ProcessHelper.GetCheckBillFromTable(TCekSenType.csMCEK, checkBillNo[0], null);
                    else
                        checkBill = ProcessHelper.GetCheckBillFromTable(TCekSenType.csBCEK, checkBillNo[0], null);
                }
                else
                {
                    if (dorlevelAccountSummaryData.DebitOrCredit == "A")
                        checkBill = ProcessHelper.GetCheckBillFromTable(TCekSenType.csMSEN, checkBillNo[0], null);
                    else
                        checkBill = ProcessHelper.GetCheckBillFromTable(TCekSenType.csBSEN, checkBillNo[0], null);
                }
                // A null result or a DOVTIP of 0 leaves OppositeCurrencyType as it was, so no zero
                // is written over it.
                if (checkBill != null && checkBill.DOVTIP != 0)
                    currencyKeys.OppositeCurrencyType = checkBill.DOVTIP;
            }
            else if (!string.IsNullOrEmpty(dorlevelAccountSummaryData.ErpCreditCardNo))
            {
                currencyKeys.OppositeCurrencyType = ProcessHelper.GetCreditCardDovizTipi(dorlevelAccountSummaryData.ErpCreditCardNo);
            }

            // The opposite type is first turned into a sequence number, and that number is the key
            // used to find the display name. This lookup runs even when no code set the type.
            var _OppositeCurrSiraNo = ProcessHelper.GetCurrencyNumberFromDorlevelNumber(currencyKeys.OppositeCurrencyType);
            currencyKeys.OppositeCurrencyName = Constant.DorlevelCurrencyTypes.First(p => p.Key == _OppositeCurrSiraNo).Value;

            // First throws InvalidOperationException if the row's Currency text is not a value in
            // DorlevelCurrencyTypes. The same applies at the OppositeCurrencyName lookup for an
            // unmatched key.
            var currencyType = Constant.DorlevelCurrencyTypes.First(p => p.Value == dorlevelAccountSummaryData.Currency).Key;
            // The row's Currency goes the other way: text to key, then key to the same number
            // space as OppositeCurrencyType. This lets the two types be compared further down.
            currencyKeys.CurrencyType = ProcessHelper.GetDorlevelCurrencyNumber(currencyType);
            // When CurrencyType is 0, CurrencyAmount and userCurrencyResourceType are left as
            // constructed.
            if (currencyKeys.CurrencyType != 0)
            {
                currencyKeys.CurrencyAmount = GetCurrencyValue(dorlevelAccountSummaryData.Date, currencyKeys.CurrencyType, out UserCurrencyResourceType currencyResourceType);
                currencyKeys.userCurrencyResourceType = currencyResourceType;
            }
            if (currencyKeys.OppositeCurrencyType != 0)
            {
                // An opposite amount is fetched only for Transfer and HavaleEft rows, and only
                // when the two currency types differ. Otherwise OppositeCurrencyAmount stays as
                // constructed, and the callers still write it into the grid.
                if (dorlevelAccountSummaryData.VoucherType == (int)TransactionVoucherType.Transfer || dorlevelAccountSummaryData.VoucherType == (int)TransactionVoucherType.HavaleEft)
                {
                    if (currencyKeys.CurrencyType != currencyKeys.OppositeCurrencyType)
                    {
                        currencyKeys.OppositeCurrencyAmount = GetCurrencyValue(dorlevelAccountSummaryData.Date, currencyKeys.OppositeCurrencyType, out UserCurrencyResourceType oppositeCurrencyResourceType);

                        // This overwrites the resource type set from the CurrencyAmount lookup.
                        // When both rates are fetched, userCurrencyResourceType reflects the
                        // opposite currency.
                        currencyKeys.userCurrencyResourceType = oppositeCurrencyResourceType;
                    }
                }
            }
            return currencyKeys;
        }
        /// <summary>
        /// Returns a rate rounded to four decimals, so a source value of 32.123456 gives 32.1235.
        /// The out parameter is set on every path. TL and TRY give 1 with ERP. The "MB" and "ERP"
        /// options use their own sources. Any other option gives 0 with MB.
        /// </summary>
        public double GetCurrencyValue(DateTime _date, int dovizTipi, out UserCurrencyResourceType oppositeCurrencyResourceType)
        {
            // A null CurrencySettings or an empty CurrencyGetOption falls back to "MB". A null
            // CurrencySettings also makes currencyErpType -1, and that value is passed on to the
            // ERP lookup.
            string currencyGetOption = !string.IsNullOrEmpty(_firmSettings.CurrencySettings?.CurrencyGetOption) ? _firmSettings.CurrencySettings?.CurrencyGetOption : "MB";
            int currencyErpType = _firmSettings.CurrencySettings != null ? _firmSettings.CurrencySettings.CurrencyERPType : -1;

            int _dorlevelSiraNo = ProcessHelper.GetCurrencyNumberFromDorlevelNumber(dovizTipi);
            string _currName = Constant.DorlevelCurrencyTypes.First(p => p.Key == _dorlevelSiraNo).Value;
            // TL and TRY are checked before the option, so the local currency never reaches a rate
            // source, whatever the settings say.
            if (_currName == "TL" || _currName == "TRY")
            {
                oppositeCurrencyResourceType = UserCurrencyResourceType.ERP;
                return 1;
            }
            else
            {
                if (currencyGetOption == "MB")
                {
                    oppositeCurrencyResourceType = UserCurrencyResourceType.MB;
                    // _exchanges acts as form-level cache. The first entry whose Currency equals
                    // the name and whose Date falls on the same calendar day wins; the time of day
                    // is ignored.
                    if (_exchanges != null && _exchanges.Count > 0)
                    {
                        var exchange = _exchanges.Where(p => p.Currency == _currName &&
                                                 Convert.ToDateTime(p.Date).Date == _date.Date)
                                                 .FirstOrDefault();
                        if (exchange != null)
                            return Math.Round(Convert.ToDouble(exchange.ExchangeRate), 4);
                    }
                    // Runs when _exchanges is null, empty or has no match for this currency and
                    // day.
                    var response = welriDor.Common.Services.FintechEhoCloudService.GetExchangeRateFromTCMB(_currName, _date);
                    // On "IdmError" the dashboard is refreshed, the form closed and 0 returned.
                    if (response.ErrorMessage == "IdmError")
                    {
                        _refreshDashboard();
                        Close();
                        return 0;
                    }
                    return Math.Round(Convert.ToDouble(response.ExchangeRate), 4);
                }
                else if (currencyGetOption == "ERP")
                {
                    oppositeCurrencyResourceType = UserCurrencyResourceType.ERP;
                    string strCurrencyValue = ProcessHelper.GetCurrencyValueFromERP(dovizTipi, _date, currencyErpType);
                    return Math.Round(Convert.ToDouble(strCurrencyValue), 4);
                }
                else
                {
                    oppositeCurrencyResourceType = UserCurrencyResourceType.MB;
                    return 0;
                }
            }
        }

        /// <summary>
        /// Serves only HavaleEft rows that have no ErpFicheNo yet. The row object is read before
        /// the cell writes below and is later passed to GetCurrencyValuesFromRow.
        /// </summary>
        private void GetErpCustomerCodeRepoItemButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var dorlevelAccountSummaryData = (DorlevelAccountSummaryData)gridView.GetRow(gridView.FocusedRowHandle);

            int voucherType = Convert.ToInt32(gridView.GetFocusedRowCellValue("VoucherType"));
            if (voucherType != (int)TransactionVoucherType.HavaleEft)
            {
                return;
            }

            if (!string.IsNullOrEmpty(gridView.GetFocusedRowCellValue("ErpFicheNo").ToString()))
            {
                return;
            }
            // Delete clears the customer code and the opposite currency name and amount. It also
            // resets PlasiyerCode to the row's TransactionSlipSettings value, or to null when
            // there are no settings.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                gridView.SetFocusedRowCellValue("ErpCustomerCode", string.Empty);
                gridView.SetFocusedRowCellValue("PlasiyerCode", dorlevelAccountSummaryData.TransactionSlipSettings?.PlasiyerCode);
                gridView.SetFocusedRowCellValue("OppositeCurrAmount", string.Empty);
                gridView.SetFocusedRowCellValue("OppositeCurr", string.Empty);

            }
            else
            {

                string cariKod = ProcessHelper.GetErpCustomerCodeFromLookUp();
                if (!string.IsNullOrEmpty(cariKod))
                {
                    // Picking a customer marks CustomerCodeManual and blanks ErpBankCode.
                    // GetCurrencyValuesFromRow checks the bank code before the customer code, so a
                    // leftover bank code would decide the opposite currency.
                    gridView.SetFocusedRowCellValue("ErpCustomerCode", cariKod);
                    gridView.SetFocusedRowCellValue("CustomerCodeManual", true);
                    gridView.SetFocusedRowCellValue("ErpBankCode", "");
                    gridView.SetFocusedRowCellValue("PlasiyerCode", string.Empty);

                    // PlasiyerCode was just emptied, so the empty check passes whenever the column
                    // is visible and settings exist. The code is then refilled from the chosen
                    // account or from the fixed setting, depending on
                    // IsPlasiyerCodeFromCurrentAccount.
                    if (colPlasiyerCode.Visible && string.IsNullOrEmpty(gridView.GetFocusedRowCellValue("PlasiyerCode").ToString()) && dorlevelAccountSummaryData.TransactionSlipSettings != null)
                    {
                        if (dorlevelAccountSummaryData.TransactionSlipSettings.IsPlasiyerCodeFromCurrentAccount)
                        {
                            gridView.SetFocusedRowCellValue("PlasiyerCode", ProcessHelper.GetPlasiyerCodeFromCurrentAccount(cariKod));
                        }
                        else
                        {
                            gridView.SetFocusedRowCellValue("PlasiyerCode", dorlevelAccountSummaryData.TransactionSlipSettings.PlasiyerCode);
                        }
                    }

                    var currencyKeys = GetCurrencyValuesFromRow(dorlevelAccountSummaryData);
                    gridView.SetFocusedRowCellValue("OppositeCurrType", currencyKeys.OppositeCurrencyType);
                    gridView.SetFocusedRowCellValue("OppositeCurr", currencyKeys.OppositeCurrencyName);
                    gridView.SetFocusedRowCellValue("OppositeCurrAmount", currencyKeys.OppositeCurrencyAmount);
                }
                // Runs even when the lookup returned nothing, closing the active in-place editor
                // either way.
                gridView.CloseEditor();
            }
        }

        /// <summary>
        /// Skipped when the row already has an ErpFicheNo or is a Transfer. Delete works for every
        /// other voucher type. The lookup itself is refused for Other, CreditCard, Check and Bill,
        /// which leaves types such as HavaleEft.
        /// </summary>
        private void GetErpBankCodeRepoItemButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var dorlevelAccountSummaryData = (DorlevelAccountSummaryData)gridView.GetFocusedRow();

            int voucherType = Convert.ToInt32(gridView.GetFocusedRowCellValue("VoucherType"));
            if (!string.IsNullOrEmpty(gridView.GetFocusedRowCellValue("ErpFicheNo").ToString()) || voucherType == (int)TransactionVoucherType.Transfer)
            {
                return;
            }
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                gridView.SetFocusedRowCellValue("ErpBankCode", string.Empty);
            }
            else
            {
                if (voucherType == (int)TransactionVoucherType.Other || voucherType == (int)TransactionVoucherType.CreditCard || voucherType == (int)TransactionVoucherType.Check || voucherType == (int)TransactionVoucherType.Bill)
                {
                    return;
                }

                // The lookup is given the row's NetHesCode and voucher type.
                string bankaKod = ProcessHelper.GetErpBankCodeFromLookUp(dorlevelAccountSummaryData.NetHesCode, voucherType);
                if (!string.IsNullOrEmpty(bankaKod))
                {
                    gridView.SetFocusedRowCellValue("ErpBankCode", bankaKod);
                    gridView.SetFocusedRowCellValue("BankCodeManual", true);
                    // This mirrors the customer handler: blanking ErpCustomerCode leaves the bank
                    // code as the code GetCurrencyValuesFromRow finds first, after any safe
                    // deposit code.
                    gridView.SetFocusedRowCellValue("ErpCustomerCode", "");
                    // The row is read again after the cell writes and then passed to the currency
                    // refresh.
                    var dorlevelSummaryData = (DorlevelAccountSummaryData)gridView.GetRow(gridView.FocusedRowHandle);
                    var currencyKeys = GetCurrencyValuesFromRow(dorlevelSummaryData);
                    gridView.SetFocusedRowCellValue("OppositeCurrType", currencyKeys.OppositeCurrencyType);
                    gridView.SetFocusedRowCellValue("OppositeCurr", currencyKeys.OppositeCurrencyName);
                    gridView.SetFocusedRowCellValue("OppositeCurrAmount", currencyKeys.OppositeCurrencyAmount);
                }
                gridView.CloseEditor();
            }
        }
        /// <summary>
        /// Check and Bill rows are excluded because their ProjectCode is filled from the selected
        /// cheques/bills in GetErpCheckBillNoRepoItemButtonEdit_ButtonClick.
        /// </summary>
        private void GetProjectCodeRepoItemButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int voucherType = Convert.ToInt32(gridView.GetFocusedRowCellValue("VoucherType"));
            if (voucherType == (int)TransactionVoucherType.Check || voucherType == (int)TransactionVoucherType.Bill)
            {
                return;
            }
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                gridView.SetFocusedRowCellValue("ProjectCode", string.Empty);
            }
            else
            {
                string projeKod = ProcessHelper.GetProjectCodeFromLookUp();
                if (!string.IsNullOrEmpty(projeKod))
                {
                    gridView.SetFocusedRowCellValue("ProjectCode", projeKod);
                }
                gridView.CloseEditor();
            }
        }

        /// <summary>
        /// Same pattern as the project code: Check and Bill rows get MuhRefCode from their selected
        /// cheques/bills, so they are skipped here.
        /// </summary>
        private void GetMuhRefCodeRepoItemButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int voucherType = Convert.ToInt32(gridView.GetFocusedRowCellValue("VoucherType"));
            if (voucherType == (int)TransactionVoucherType.Check || voucherType == (int)TransactionVoucherType.Bill)
            {
                return;
            }
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                gridView.SetFocusedRowCellValue("MuhRefCode", string.Empty);
            }
            else
            {
                string muhRefKod = ProcessHelper.GetMuhRefCodeFromLookUp();
                if (!string.IsNullOrEmpty(muhRefKod))
                {
                    gridView.SetFocusedRowCellValue("MuhRefCode", muhRefKod);
                }
                gridView.CloseEditor();
            }
        }

        /// <summary>
        /// Same pattern again. For Check and Bill rows, PlasiyerCode comes from the cheque/bill
        /// selection.
        /// </summary>
        private void GetPlasiyerCodeRepoItemButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int voucherType = Convert.ToInt32(gridView.GetFocusedRowCellValue("VoucherType"));
            if (voucherType == (int)TransactionVoucherType.Check || voucherType == (int)TransactionVoucherType.Bill)
            {
                return;
            }
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                gridView.SetFocusedRowCellValue("PlasiyerCode", string.Empty);
            }
            else
            {
                string plasiyerKod = ProcessHelper.GetPlasiyerCodeFromLookUp();
                if (!string.IsNullOrEmpty(plasiyerKod))
                {
                    gridView.SetFocusedRowCellValue("PlasiyerCode", plasiyerKod);
                }
                gridView.CloseEditor();
            }
        }
        /// <summary>
        /// Only Check and Bill rows take cheque/bill numbers.
        /// </summary>
        private void GetErpCheckBillNoRepoItemButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var dorlevelAccountSummaryData = (DorlevelAccountSummaryData)gridView.GetRow(gridView.FocusedRowHandle);
            if (dorlevelAccountSummaryData.VoucherType != (int)TransactionVoucherType.Check && dorlevelAccountSummaryData.VoucherType != (int)TransactionVoucherType.Bill)
            {
                return;
            }
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                gridView.SetFocusedRowCellValue("ErpCheckBillNo", string.Empty);
                gridView.SetFocusedRowCellValue("ProjectCode", string.Empty);
                gridView.SetFocusedRowCellValue("PlasiyerCode", string.Empty);
                gridView.SetFocusedRowCellValue("MuhRefCode", string.Empty);
                // Clearing the selection also clears the codes derived from it and puts the row
                // back to MissingInformation.
                gridView.SetFocusedRowCellValue("Status", EnumHelper.GetDescription(DataStatus.MissingInformation));
            }
            else
            {
                // The account currency is captured before the dialog and normalised below. The row
                // itself is not changed by that.
                var accountCurrency = dorlevelAccountSummaryData.AccountCurrency;
                CheckBillForm checkBillForm = new CheckBillForm(dorlevelAccountSummaryData.Type, (TransactionVoucherType)dorlevelAccountSummaryData.VoucherType);
                // The dialog is modal, so selectedCheckBills is read only after it closes. With an
                // empty selection, both checks pass and only Dispose and CloseEditor run.
                checkBillForm.ShowDialog();
                foreach (var item in checkBillForm.selectedCheckBills)
                {
                    // TRY and YTL are mapped to TL on both fields and on the account currency, so
                    // one currency under different codes does not trip the mismatch check. For
                    // example, an account in "TRY" with a bill in "TL" passes.
                    item.Currency = (item.Currency == "TRY" || item.Currency == "YTL") ? "TL" : item.Currency;
                    item.DovCinsi = (item.DovCinsi == "TRY" || item.DovCinsi == "YTL") ? "TL" : item.DovCinsi;
                }
                accountCurrency = (accountCurrency == "TRY" || accountCurrency == "YTL") ? "TL" : accountCurrency;
                // A single bill with a different DovCinsi rejects the whole selection before
                // anything is written to the row.
                if (checkBillForm.selectedCheckBills.Exists(x => x.DovCinsi != accountCurrency))
                {
                    InfoMessage.Show("Hareket para birimi ile Çek/Senet para birimi uyuşmamaktadır.");
                    checkBillForm.Dispose();
                    return;
                }

                if (dorlevelAccountSummaryData.TransactionSlipSettings?.IsCheckBillControlEnable == true)
                {
                    // Each bill counts its Amount when its Currency equals the account currency,
                    // and its DovTutar otherwise. The sum must exactly equal the absolute row
                    // Amount. A row of -1500 with bills of 1000 and 500 passes.
                    if (checkBillForm.selectedCheckBills.Select(x => accountCurrency == x.Currency ? x.Amount : x.DovTutar).Sum() != Math.Abs(dorlevelAccountSummaryData.Amount) &&
                    checkBillForm.selectedCheckBills.Count > 0)
                    {
                        InfoMessage.Show("Hareket tutarı ile Çek/Senet tutarı uyuşmamaktadır.");
                        checkBillForm.Dispose();
                        return;
                    }
                }


                if (checkBillForm.selectedCheckBills.Count > 0)
                {
                    // Numbers are joined in selection order. The codes are deduplicated before
                    // joining, so project codes P1, P1 and P2 become "P1;P2".
                    // GetCurrencyValuesFromRow later reads only the first number.
                    var ciroNo = string.Join(";", checkBillForm.selectedCheckBills.Select(s => s.CheckBillNo));
                    var projectCode = string.Join(";", checkBillForm.selectedCheckBills.Select(s => s.ProjectCode).Distinct().ToList());
                    var plasiyerCode = string.Join(";", checkBillForm.selectedCheckBills.Select(s => s.PlasiyerCode).Distinct().ToList());
                    var muhRefCode = string.Join(";", checkBillForm.selectedCheckBills.Select(s => s.MuhRefCode).Distinct().ToList());
                    gridView.SetFocusedRowCellValue("ErpCheckBillNo", ciroNo);
                    gridView.SetFocusedRowCellValue("ProjectCode", projectCode);
                    gridView.SetFocusedRowCellValue("PlasiyerCode", plasiyerCode);
                    gridView.SetFocusedRowCellValue("MuhRefCode", muhRefCode);
                    var currencyKeys = GetCurrencyValuesFromRow(dorlevelAccountSummaryData);
                    gridView.SetFocusedRowCellValue("OppositeCurrType", currencyKeys.OppositeCurrencyType);
                    gridView.SetFocusedRowCellValue("OppositeCurr", currencyKeys.OppositeCurrencyName);
                    gridView.SetFocusedRowCellValue("OppositeCurrAmount", currencyKeys.OppositeCurrencyAmount);
                }
                // The dialog is disposed on every exit path after ShowDialog, including the two
                // early returns.
                checkBillForm.Dispose();
                gridView.CloseEditor();
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            bool allTransferable = true;
            bool allNonTransferable = true;
            // This is enabled for any selection and may be switched off again below when every
            // selected row is non-transferable.
            changeSlipTypeMenuItem.Enabled = gridView.SelectedRowsCount == 0 ? false : true;
            int voucherType = Convert.ToInt32(gridView.GetFocusedRowCellValue("VoucherType"));
            // The fiche menu items depend only on the focused row: it must have an ErpFicheNo and
            // must not be a Transfer.
            var erpDurum = !string.IsNullOrEmpty(gridView.GetFocusedRowCellValue("ErpFicheNo")?.ToString()) && voucherType != (int)TransactionVoucherType.Transfer;
            var dorlevelAccountSummaryData = (DorlevelAccountSummaryData)gridView.GetFocusedRow();
            // AccountBankCode is parsed by member name into EhoBanks, and Enum.Parse throws for a
            // name that is not a member. With no focused row, the value is null and matches none
            // of the three members checked next.
            var accountBank = dorlevelAccountSummaryData == null ? (EhoBanks?)null : (EhoBanks)Enum.Parse(typeof(EhoBanks), dorlevelAccountSummaryData.AccountBankCode);
            ficInceleToolStripMenuItem.Enabled = erpDurum;
            fisDegistirToolStripMenuItem.Enabled = erpDurum;
            viewDekontPdfMenuItem.Visible = accountBank == EhoBanks.Ziraat || accountBank == EhoBanks.Halkbank || accountBank == EhoBanks.YapiKredi;
            // Enabled only when zero or one row is selected.
            viewDekontPdfMenuItem.Enabled = gridView.SelectedRowsCount < 2;
            // The bulk-set items all start disabled. Any one selected transferable HavaleEft row
            // enables the customer, bank and HavaleEft bank items. Any transferable Transfer row
            // enables the bank and Transfer bank items.
            setAllBankCodeMenuItem.Enabled = false;
            setAllCustomerCodeMenuItem.Enabled = false;
            setAllBankCodeForTransferMenuItem.Enabled = false;
            setAllBankCodeForHavaleEftMenuItem.Enabled = false;
            var dorlevelSummaryData = new DorlevelAccountSummaryData();
            var selectedRows = gridView.GetSelectedRows();
            foreach (var selectedRow in selectedRows)
            {
                // Each selected row clears one of the two flags. With no selection, both stay
                // true, which is why the empty check comes first below.
                dorlevelSummaryData = (DorlevelAccountSummaryData)gridView.GetRow(selectedRow);
                if (dorlevelSummaryData.IsNonTransferable)
                    allTransferable = false;
                else
                    allNonTransferable = false;

                if (!dorlevelSummaryData.IsNonTransferable && dorlevelSummaryData.VoucherType == (int)TransactionVoucherType.HavaleEft)
                {
                    setAllCustomerCodeMenuItem.Enabled = true;
                    setAllBankCodeMenuItem.Enabled = true;
                    setAllBankCodeForHavaleEftMenuItem.Enabled = true;
                }
                if (!dorlevelSummaryData.IsNonTransferable && dorlevelSummaryData.VoucherType == (int)TransactionVoucherType.Transfer)
                {
                    setAllBankCodeMenuItem.Enabled = true;
                    setAllBankCodeForTransferMenuItem.Enabled = true;
                }
            }
            // The branch order matters. An empty selection would otherwise match
            // allNonTransferable. A mixed selection clears both flags and reaches the last branch,
            // which enables both items.
            if (gridView.GetSelectedRows().Length == 0)
            {
                setTransactionNonTransferableMenuItem.Enabled = false;
                setTransactionTransferableMenuItem.Enabled = false;
            }
            else if (allNonTransferable)
            {
                setTransactionNonTransferableMenuItem.Enabled = false;
                setTransactionTransferableMenuItem.Enabled = true;
                // A selection made only of non-transferable rows may not change slip type, so this
                // overrides the earlier setting.
                changeSlipTypeMenuItem.Enabled = false;
            }
            else if (allTransferable)
            {
                setTransactionNonTransferableMenuItem.Enabled = true;
                setTransactionTransferableMenuItem.Enabled = false;
            }
            else
            {
                setTransactionNonTransferableMenuItem.Enabled = true;
                setTransactionTransferableMenuItem.Enabled = true;
            }
        }

        private void GetErpAccountingCodeRepoItemButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int voucherType = Convert.ToInt32(gridView.GetFocusedRowCellValue("VoucherType"));
            // The accounting code applies only to Other and CreditCard rows, which are the types
            // the bank-code lookup refuses.
            if (voucherType != Convert.ToInt32(TransactionVoucherType.Other) && voucherType != Convert.ToInt32(TransactionVoucherType.CreditCard))
            {
                return;
            }
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                gridView.SetFocusedRowCellValue("AccountingCode", string.Empty);
            }
            else
            {

                string accountingCode = ProcessHelper.GetErpAccountingCodeFromLookUp();
                if (!string.IsNullOrEmpty(accountingCode))
                {
                    gridView.SetFocusedRowCellValue("AccountingCode", accountingCode);
                }
                gridView.CloseEditor();
            }
        }
    }
}
