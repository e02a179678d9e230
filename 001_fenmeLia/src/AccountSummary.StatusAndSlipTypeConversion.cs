/*
 * Decides whether account-summary lines can be registered, and re-types selected lines to another
 * voucher kind. GetSummaryStatusText checks the ERP code each voucher type needs. It also checks
 * the project, plasiyer and MuhRef codes while their grid columns are visible, and the
 * opposite-currency amount for HavaleEft and Transfer lines. Each ChangeSlipTypeTo method walks
 * the summaries in step with a list of grid row handles: the nth summary is written to
 * indexNumbers[n], so both must share one order and the index list must be at least as long. The
 * methods set the new voucher type, clear codes of the old type, look up codes through
 * ProcessHelper where needed, write the values (and in most of them a status) to gridView, then
 * refresh the row.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using welriDor.Common.Models.Enums;
using welriDor.Common.Utility;
using fenmeLia.Models;
using fenmeLia.Process;
using NAF.Plugin.UI;
using NetOpenX50;
using System;
using System.Collections.Generic;
using System.Linq;

namespace fenmeLia
{
    public partial class AccountSummary : LogoBaseForm
    {      
        /// <summary>
        /// Returns the status text for one line and, through MissingField, a comma-separated list
        /// of the codes it still lacks. Non-transferable lines get the NonTransferable text.
        /// Every other line gets Registrable or MissingInformation.
        /// </summary>
        public string GetSummaryStatusText(int voucherType,
            string erpBankCode,
            string erpCustomerCode,
            string erpCheckBillNo,
            string accountingCode,
            string creditcardNo,
            string erpSafeDepositCode,
            string projeKod,
            string PlasiyerCode,
            string muhRefKod,
            out string MissingField,
            bool isNonTransferable,
            int oppositeCurrencyType,
            double? oppositeCurrencyAmount)
        {
            // This starts false and no branch below sets it true for unlisted voucher types. Those
            // types, and any int that maps to no listed member, always come back MissingInformation.
            bool hasStatus = false;
            // MissingField is assigned before anything else, so the out value is set on every
            // path, including the non-transferable early return, which reports an empty list.
            MissingField = "";
            // This check comes first, so a non-transferable line gets its own text even when all
            // its codes are empty.
            if(isNonTransferable)
                return EnumHelper.GetDescription(DataStatus.NonTransferable);
            // The cast does not check the value, so an int with no listed member reaches none of
            // the branches below.
            TransactionVoucherType type = (TransactionVoucherType)voucherType;
            if (type == TransactionVoucherType.Transfer)
            {
                // Transfer lines need only a bank code.
                hasStatus = !string.IsNullOrEmpty(erpBankCode);
                if (string.IsNullOrEmpty(erpBankCode))
                    MissingField = "ErpBankCode";
            }
            else if (type == TransactionVoucherType.HavaleEft)
            {
                // HavaleEft is satisfied by either code: a customer code "C1" with an empty bank
                // code gives hasStatus true and leaves MissingField empty.
                hasStatus = !string.IsNullOrEmpty(erpCustomerCode) || !string.IsNullOrEmpty(erpBankCode);
                if (!hasStatus)
                {
                    // This block runs only when both codes are empty, so it always yields
                    // "ErpCustomerCode,ErpBankCode".
                    if (string.IsNullOrEmpty(erpCustomerCode))
                        MissingField = "ErpCustomerCode";
                    if (string.IsNullOrEmpty(erpBankCode))
                        MissingField += ",ErpBankCode";
                } 
            }
            else if (type == TransactionVoucherType.Check || type == TransactionVoucherType.Bill)
            {
                // Check and Bill lines need the matched check or bill number.
                hasStatus = !string.IsNullOrEmpty(erpCheckBillNo);
                if (string.IsNullOrEmpty(erpCheckBillNo))
                    MissingField = "ErpCheckBillNo";
            }
            else if (type == TransactionVoucherType.Other || type == TransactionVoucherType.CreditCard)
            {
                // Other and CreditCard lines share one rule: only the accounting code is required.
                hasStatus = !string.IsNullOrEmpty(accountingCode);
                if (string.IsNullOrEmpty(accountingCode))
                    MissingField = "AccountingCode";
            }
            else if(type == TransactionVoucherType.SafeDeposit)
            {
                hasStatus = !string.IsNullOrEmpty(erpSafeDepositCode);
                if (string.IsNullOrEmpty(erpSafeDepositCode))
                    MissingField = "ErpSafeDepositCode";
            }

            // Check and Bill lines skip these column checks. Each check runs only while its column
            // is visible and appends with a leading comma. A Transfer line missing its bank and
            // project codes gives "ErpBankCode,ProjectCode"; an Other line missing only the
            // project code gives ",ProjectCode".
            if (type != TransactionVoucherType.Check && type != TransactionVoucherType.Bill)
            {
                if (colProjectCode.Visible && string.IsNullOrEmpty(projeKod))
                {
                    // Setting false here overrides a passing type check, so one missing visible
                    // code is enough for MissingInformation.
                    hasStatus = false;
                    MissingField += ",ProjectCode";
                }
                if (colPlasiyerCode.Visible && string.IsNullOrEmpty(PlasiyerCode))
                {
                    hasStatus = false;
                    MissingField += ",PlasiyerCode";
                }
                if (colMuhRefCode.Visible && string.IsNullOrEmpty(muhRefKod))
                {
                    hasStatus = false;
                    MissingField += ",MuhRefCode";
                }
            }

            // Only a null amount fails this check; an amount of 0 passes. A currency type of 0
            // skips the check entirely.
            if ((type == TransactionVoucherType.HavaleEft || type == TransactionVoucherType.Transfer)
               && oppositeCurrencyType != 0 && oppositeCurrencyAmount == null)
            {
                hasStatus = false;
                MissingField += ",OppositeCurrAmount";
            }

            return hasStatus ? EnumHelper.GetDescription(DataStatus.Registrable) : EnumHelper.GetDescription(DataStatus.MissingInformation);
        }


        /// <summary>
        /// Moves each line to HavaleEft and tries to match a customer code and a bank code from the
        /// receiver IBAN or account number. The status shown reflects only this lookup; the
        /// project, plasiyer and MuhRef columns are not checked here.
        /// </summary>
        private void ChangeSlipTypeToRemittalOrEft(IEnumerable<DorlevelAccountSummaryData> accountSummaries, List<int> indexNumbers)
        {
            int count = 0;
            foreach (var summary in accountSummaries)
            {
                summary.HasVoucherTypeChanged = true;
                summary.VoucherType = (int)TransactionVoucherType.HavaleEft;
                summary.ErpBankCode = string.Empty;
                summary.ErpCustomerCode = string.Empty;
                // An existing DekontNo is kept; only an empty one is filled from BankDekontNo.
                summary.DekontNo = string.IsNullOrEmpty(summary.DekontNo) ? summary.BankDekontNo : summary.DekontNo;
                summary.ErpCheckBillNo = string.Empty;

                var erpCustomerCode = ProcessHelper.GetMatchedCustomerCodeByIbanOrAccountNo(summary.ReceiverIban, summary.ReceiverAccountNo, summary.Description, TransactionVoucherType.HavaleEft);
                var erpBankCode = ProcessHelper.GetMatchedBankCodeByIbanOrAccountNo(summary.ReceiverIban, summary.ReceiverAccountNo, summary.Currency, summary.Description, TransactionVoucherType.HavaleEft, summary.NetHesCode, summary.NetBankCode);

                // When neither lookup matches, the summary keeps the empty codes set above and the
                // row shows MissingInformation.
                if (string.IsNullOrEmpty(erpCustomerCode) && string.IsNullOrEmpty(erpBankCode))
                {
                    gridView.SetRowCellValue(indexNumbers[count], "Status", EnumHelper.GetDescription(DataStatus.MissingInformation));
                }
                else
                {                                                   
                    // When both codes match, the bank code is dropped, so the line carries only
                    // the customer code.
                    if (!string.IsNullOrEmpty(erpBankCode) && !string.IsNullOrEmpty(erpCustomerCode))
                    {
                        erpBankCode = string.Empty;
                    }
                    summary.ErpCustomerCode = erpCustomerCode;
                    summary.ErpBankCode = erpBankCode;
                    gridView.SetRowCellValue(indexNumbers[count], "Status", EnumHelper.GetDescription(DataStatus.Registrable));
                }
                
                // Cells are written from the summary after the lookup. The credit card and safe
                // deposit cells are cleared in the grid only; those summary fields are not
                // touched.
                gridView.SetRowCellValue(indexNumbers[count], "VoucherType", summary.VoucherType);
                gridView.SetRowCellValue(indexNumbers[count], "ErpBankCode", summary.ErpBankCode);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCustomerCode", summary.ErpCustomerCode);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCreditCardNo", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "ErpSafeDepositCode", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "DekontNo", summary.DekontNo);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCheckBillNo", summary.ErpCheckBillNo);

                // Redraws the row so the new cell values and status show at once.
                gridView.RefreshRow(indexNumbers[count]);
                count++;
            }
        }

        /// <summary>
        /// Moves each line to Transfer. The customer code is always cleared, and the status depends
        /// only on whether a bank code is matched.
        /// </summary>
        private void ChangeSlipTypeToVirement(IEnumerable<DorlevelAccountSummaryData> accountSummaries, List<int> indexNumbers)
        {
            int count = 0;
            foreach (var summary in accountSummaries)
            {
                summary.HasVoucherTypeChanged = true;
                summary.VoucherType = (int)TransactionVoucherType.Transfer;
                summary.ErpCustomerCode = string.Empty;
                summary.ErpBankCode = string.Empty;
                summary.DekontNo = string.IsNullOrEmpty(summary.DekontNo) ? summary.BankDekontNo : summary.DekontNo;
                summary.ErpCheckBillNo = string.Empty;

                // The match uses the receiver's IBAN, account number and the line currency, with
                // Transfer as the voucher type.
                var erpBankCode = ProcessHelper.GetMatchedBankCodeByIbanOrAccountNo(summary.ReceiverIban, summary.ReceiverAccountNo, summary.Currency, summary.Description, TransactionVoucherType.Transfer, summary.NetHesCode, summary.NetBankCode);

                if (string.IsNullOrEmpty(erpBankCode))
                {
                    gridView.SetRowCellValue(indexNumbers[count], "Status", EnumHelper.GetDescription(DataStatus.MissingInformation));
                }
                else
                {
                    summary.ErpBankCode = erpBankCode;
                    gridView.SetRowCellValue(indexNumbers[count], "Status", EnumHelper.GetDescription(DataStatus.Registrable));
                }
                
                gridView.SetRowCellValue(indexNumbers[count], "VoucherType", summary.VoucherType);
                gridView.SetRowCellValue(indexNumbers[count], "ErpBankCode", summary.ErpBankCode);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCustomerCode", summary.ErpCustomerCode);
                gridView.SetRowCellValue(indexNumbers[count], "ErpSafeDepositCode", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCreditCardNo", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "DekontNo", summary.DekontNo);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCheckBillNo", summary.ErpCheckBillNo);
                gridView.RefreshRow(indexNumbers[count]);
                count++;
            }
        }

        /// <summary>
        /// Moves each line to Other and clears the bank, customer, check/bill, credit card and safe
        /// deposit codes.
        /// </summary>
        private void ChangeSlipTypeToBank(IEnumerable<DorlevelAccountSummaryData> accountSummaries, List<int> indexNumbers)
        {
            int count = 0;
            foreach (var summary in accountSummaries)
            {
                summary.HasVoucherTypeChanged = true;
                summary.VoucherType = (int)TransactionVoucherType.Other;
                summary.ErpBankCode = string.Empty;
                summary.ErpCustomerCode = string.Empty;
                summary.DekontNo = string.IsNullOrEmpty(summary.DekontNo) ? summary.BankDekontNo : summary.DekontNo;
                summary.ErpCheckBillNo = string.Empty;

                gridView.SetRowCellValue(indexNumbers[count], "ErpCustomerCode", summary.ErpCustomerCode);
                gridView.SetRowCellValue(indexNumbers[count], "ErpBankCode", summary.ErpBankCode);
                gridView.SetRowCellValue(indexNumbers[count], "VoucherType", summary.VoucherType);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCreditCardNo", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "ErpSafeDepositCode", string.Empty);
                // Bank lines are marked Registrable straight away. No code lookup is made for them.
                gridView.SetRowCellValue(indexNumbers[count], "Status", EnumHelper.GetDescription(DataStatus.Registrable));
                gridView.SetRowCellValue(indexNumbers[count], "DekontNo", summary.DekontNo);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCheckBillNo", summary.ErpCheckBillNo);

                gridView.RefreshRow(indexNumbers[count]);
                count++;
            }
        }

        /// <summary>
        /// Moves each line to the given Check or Bill type and fills the check/bill cell with the
        /// ERP check or bill numbers matched from the line description. No status is written here.
        /// </summary>
        private void ChangeSlipTypeToCheckBill(List<DorlevelAccountSummaryData> accountSummaries, List<int> indexNumbers, TransactionVoucherType voucherType) 
        {
           
            int count = 0;
            foreach (var summary in accountSummaries)
            {
                summary.HasVoucherTypeChanged = true;
                summary.VoucherType = (int)voucherType;
                // csMCEK is the default and is used as is when voucherType is neither Check nor
                // Bill.
                var cekSenType = TCekSenType.csMCEK;
                if (voucherType == TransactionVoucherType.Check)
                {
                    // A Type of "Credit" or "Alacak" picks the M variant, any other value the B
                    // variant. For example, a Check line with Type "Debit" searches with csBCEK.
                    cekSenType = summary.Type == "Credit" || summary.Type == "Alacak" ? TCekSenType.csMCEK : TCekSenType.csBCEK;
                }
                else if (voucherType == TransactionVoucherType.Bill)
                {
                    cekSenType = summary.Type == "Credit" || summary.Type == "Alacak" ? TCekSenType.csMSEN : TCekSenType.csBSEN;
                }

                // The lookup is made by description text only; no IBAN or account number is
                // passed.
                var erpChecks = ProcessHelper.GetErpChecksByDescription(summary.Description, cekSenType);

                string erpChecksCodes = string.Empty;
                if (erpChecks != null && erpChecks.Count > 0)
                {
                    // Matches are joined with ";". Two checks "C-1" and "C-2" give "C-1;C-2"; a
                    // null or empty result leaves the cell empty.
                    erpChecksCodes = string.Join(";", erpChecks.Select(s => s.CheckBillNo).ToList());
                }
               
                // The joined numbers go only to the grid cell; the summary's own ErpCheckBillNo is
                // left as it was.
                gridView.SetRowCellValue(indexNumbers[count], "ErpCheckBillNo", erpChecksCodes);
                gridView.SetRowCellValue(indexNumbers[count], "VoucherType", summary.VoucherType);
                gridView.SetRowCellValue(indexNumbers[count], "ErpSafeDepositCode", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "ErpBankCode", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCustomerCode", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCreditCardNo", string.Empty);
                // DekontNo is cleared in the grid for check and bill lines, while the summary
                // keeps its value.
                gridView.SetRowCellValue(indexNumbers[count], "DekontNo", string.Empty);
                gridView.RefreshRow(indexNumbers[count]);
                count++;
            }
        }


        /// <summary>
        /// Moves debit lines to the given credit card type and clears their ERP codes in the grid.
        /// Lines whose DebitOrCredit is "A" are left unchanged, and no status is written.
        /// </summary>
        private void ChangeSlipTypeToCreditCard(List<DorlevelAccountSummaryData> accountSummaries, List<int> indexNumbers, TransactionVoucherType voucherType)
        {
            int count = 0;
            foreach (var summary in accountSummaries)
            {
                if (summary.DebitOrCredit == "A")
                {
                    // count must still advance for a skipped line, or every later summary would be
                    // written to the row of the one before it.
                    count++;
                    continue;
                }

                summary.HasVoucherTypeChanged = true;
                summary.VoucherType = (int)voucherType;

                // Unlike the other codes, ErpBankCode and ErpCustomerCode are cleared only in the
                // grid here, not on the summary.
                summary.DekontNo = string.IsNullOrEmpty(summary.DekontNo) ? summary.BankDekontNo : summary.DekontNo;
                summary.ErpCheckBillNo = string.Empty;
                gridView.SetRowCellValue(indexNumbers[count], "VoucherType", summary.VoucherType);
                gridView.SetRowCellValue(indexNumbers[count], "ErpSafeDepositCode", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "ErpBankCode", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCustomerCode", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCreditCardNo", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "DekontNo", summary.DekontNo);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCheckBillNo", summary.ErpCheckBillNo);
                gridView.RefreshRow(indexNumbers[count]);
                count++;
            }
        }

        /// <summary>
        /// Moves each line to the given safe deposit type. The bank code is matched from the line's
        /// own account IBAN, number and currency rather than the receiver's.
        /// </summary>
        private void ChangeSlipTypeToSafeDeposit(List<DorlevelAccountSummaryData> accountSummaries, List<int> indexNumbers, TransactionVoucherType voucherType)
        {

            int count = 0;
            foreach (var summary in accountSummaries)
            {
                summary.HasVoucherTypeChanged = true;
                summary.VoucherType = (int)voucherType;

                var erpBankCode = ProcessHelper.GetMatchedBankCodeByIbanOrAccountNo(summary.AccountIban, summary.AccountNumber, summary.AccountCurrency, summary.Description, TransactionVoucherType.SafeDeposit, summary.NetHesCode, summary.NetBankCode);
                // The lookup result is stored even when empty, replacing any bank code the line
                // had.
                summary.ErpBankCode = erpBankCode;
                summary.ErpCheckBillNo = string.Empty;
                // The status depends on the safe deposit code the line already carries, since this
                // method never sets it, and not on whether a bank code was found.
                if (string.IsNullOrEmpty(summary.ErpSafeDepositCode))
                {
                    gridView.SetRowCellValue(indexNumbers[count], "Status", EnumHelper.GetDescription(DataStatus.MissingInformation));
                }
                else
                {
                    gridView.SetRowCellValue(indexNumbers[count], "Status", EnumHelper.GetDescription(DataStatus.Registrable));
                }
                
                gridView.SetRowCellValue(indexNumbers[count], "VoucherType", summary.VoucherType);
                gridView.SetRowCellValue(indexNumbers[count], "ErpBankCode", erpBankCode);
                gridView.SetRowCellValue(indexNumbers[count], "ErpSafeDepositCode", summary.ErpSafeDepositCode);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCustomerCode", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCreditCardNo", string.Empty);
                // DekontNo is cleared in the grid, while the summary keeps its value.
                gridView.SetRowCellValue(indexNumbers[count], "DekontNo", string.Empty);
                gridView.SetRowCellValue(indexNumbers[count], "ErpCheckBillNo", summary.ErpCheckBillNo);
                gridView.RefreshRow(indexNumbers[count]);
                count++;
            }
        }
    }
}
