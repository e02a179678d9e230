using System;
using System.ComponentModel;
using System.Linq;
using welriDor.Common.Utility;
using Common = welriDor.Common;

namespace fenmeLia
{
    public partial class AccountSummary : NAF.Plugin.UI.LogoBaseForm
    {
        private void getErpCreditCardNoRepoItemButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int voucherType = Convert.ToInt32(gridView.GetFocusedRowCellValue("VoucherType"));
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                gridView.SetFocusedRowCellValue("ErpCreditCardNo", string.Empty);
            }
            else if (voucherType == (short)Common.Models.Enums.VoucherTypes.CompanyCreditCardPaymentIn)
            {
                string creditCardNo = Process.ProcessHelper.GetCreditCardNoFromLookUp();
                if (!string.IsNullOrEmpty(creditCardNo))
                {
                    gridView.SetFocusedRowCellValue("ErpCreditCardNo", creditCardNo);
                    Models.DorlevelAccountSummaryData accountSummaryItem = (Models.DorlevelAccountSummaryData)gridView.GetRow(gridView.FocusedRowHandle);
                    var currencyModel = GetCurrencyValuesFromRow(accountSummaryItem);
                    gridView.SetFocusedRowCellValue("OppositeCurrType", currencyModel.OppositeCurrencyType);
                    gridView.SetFocusedRowCellValue("OppositeCurr", currencyModel.OppositeCurrencyName);
                    gridView.SetFocusedRowCellValue("OppositeCurrAmount", currencyModel.OppositeCurrencyAmount);
                }
            }
        }

        public void GetErpSafeDepositCodeRepoItemButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Models.DorlevelAccountSummaryData accountSummaryItem = (Models.DorlevelAccountSummaryData)gridView.GetRow(gridView.FocusedRowHandle);
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                gridView.SetFocusedRowCellValue("ErpSafeDepositCode", string.Empty);
            }
            else
            {
                if (accountSummaryItem.VoucherType == (short)Common.Models.Enums.VoucherTypes.CompanyCashPayment)
                {
                    string currentSafeCurrencyValue = "0";
                    int currencyNumber = Constant.DorlevelCurrencyTypes.First(p => p.Value == accountSummaryItem.Currency).Key;
                    if (currencyNumber != (short)Common.Models.Enums.DocumentCurrencyTypes.Tl)
                    {
                        currencyNumber = Process.ProcessHelper.GetDorlevelCurrencyNumber(currencyNumber);
                        currentSafeCurrencyValue += "," + currencyNumber;
                    }
                    string safeDepositCode = Process.ProcessHelper.GetSafeDepositCodeFromLookUp(currentSafeCurrencyValue);
                    if (!string.IsNullOrEmpty(safeDepositCode))
                    {
                        gridView.SetFocusedRowCellValue("ErpSafeDepositCode", safeDepositCode);
                        var currencyModel = GetCurrencyValuesFromRow(accountSummaryItem);
                        gridView.SetFocusedRowCellValue("OppositeCurrType", currencyModel.OppositeCurrencyType);
                        gridView.SetFocusedRowCellValue("OppositeCurr", currencyModel.OppositeCurrencyName);
                        gridView.SetFocusedRowCellValue("OppositeCurrAmount", currencyModel.OppositeCurrencyAmount);
                    }
                }
            }
        }

        private void GridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            int voucherType = Convert.ToInt32(gridView.GetFocusedRowCellValue("VoucherType"));
            if (gridView.GetFocusedRowCellValue("Status")?.ToString() == Common.Utility.EnumHelper.GetDescription(Common.Models.Enums.DataStatus.Paired) || gridView.GetFocusedRowCellValue("Status")?.ToString() == Common.Utility.EnumHelper.GetDescription(Common.Models.Enums.DataStatus.NonTransferable))
                e.Cancel = true;

            if (gridView.FocusedColumn.FieldName == "DekontNo" && voucherType != (short)Common.Models.Enums.VoucherTypes.ApprovedEmployeeExpenses && voucherType != (short)Common.Models.Enums.VoucherTypes.CompanyExpenses && voucherType != (short)Common.Models.Enums.VoucherTypes.EmployeeExpensesSource && voucherType != (short)Common.Models.Enums.VoucherTypes.CompanyCreditCardPaymentIn)
                e.Cancel = true;

            if (gridView.FocusedColumn.FieldName == "OppositeCurrAmount" && gridView.GetFocusedRowCellValue("OppositeCurrType").ToString() == "0")
                e.Cancel = true;

            int[] choosableVouchers =
            {
                (short)Common.Models.Enums.VoucherTypes.ApprovedEmployeeExpenses, (short)Common.Models.Enums.VoucherTypes.CompanyExpenses
            };
            if (gridView.FocusedColumn.FieldName == "OppositeCurrAmount" && (gridView.GetFocusedRowCellValue("Currency").ToString() == gridView.GetFocusedRowCellValue("OppositeCurr").ToString() || !choosableVouchers.Contains(voucherType)))
                e.Cancel = true;

            if (gridView.FocusedColumn.FieldName == "CurrencyRate" && gridView.GetFocusedRowCellValue("CurrencyRate")?.ToString() == "0")
                e.Cancel = true;

            if (gridView.FocusedColumn.FieldName == "CurrencyRate" && gridView.GetFocusedRowCellValue("Currency")?.ToString() == "TL")
                e.Cancel = true;
        }

        private void bankSelectorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bankSelectorComboBox.Text != "")
            {
                this.accountSelectorComboBox.DataSource =
                    _accountInformationList
                    .Where(x => x.BankName == bankSelectorComboBox.Text)
                    .Select(y => y.Iban)
                    .ToList();
                accountSelectorComboBox.SelectedIndex = 0;
            }
        }

        #region Functions

        private void SaveTransactionsScreenSettings()
        {
            var transactionAsGroupComboIndex = _ehoSettingsModels.Where(w => w.SettingKey == "TransactionAsGroupComboIndex").FirstOrDefault();
            if (transactionAsGroupComboIndex == null || transactionAsGroupComboIndex.SettingValue != comboAsGrouping.SelectedIndex.ToString())
            {
                Process.ProcessHelper.EhoSettingsTable.InsertUpdate(new Common.ExternalTables.EhoSettingsModel
                {
                    SettingKey = "TransactionAsGroupComboIndex",
                    SettingValue = comboAsGrouping.SelectedIndex.ToString()
                });
            }
        }
        private void ChcShowBalanceColumn_CheckedChanged(object sender, EventArgs e)
        {
            colStringBalance.Visible = chcShowBalanceColumn.Checked;
        }
        #endregion

        private void SetTransactionNonTransferableMenuItem_Click(object sender, EventArgs e)
        {
            int updated = 0;
            fenmeLia.Models.DorlevelAccountSummaryData currentRow = new Models.DorlevelAccountSummaryData();
            foreach (int selectedRow in gridView.GetSelectedRows())
            {
                currentRow = (Models.DorlevelAccountSummaryData)gridView.GetRow(selectedRow);
                if (string.IsNullOrEmpty(currentRow.ErpFicheNo) && !currentRow.IsNonTransferable)
                {
                    currentRow.IsNonTransferable = true;
                    currentRow.Status = Common.Utility.EnumHelper.GetDescription(Common.Models.Enums.DataStatus.NonTransferable);
                    Process.ProcessHelper.VoucherTypeTable.InsertTable(currentRow.UniqueId, currentRow.VoucherType, (short)Common.Models.Enums.DataStatus.NonTransferable, false);
                    gridView.RefreshRow(selectedRow);
                    updated++;
                }
            }
            if (updated != 0) InfoMessage.Show(string.Format("Seçilen {0} adet kaydın durumu güncellenmiştir", updated));
        }

        private void SetTransactionTransferableMenuItem_Click(object sender, EventArgs e)
        {
            int updated = 0;
            fenmeLia.Models.DorlevelAccountSummaryData currentRow = new Models.DorlevelAccountSummaryData();
            foreach (int selectedRow in gridView.GetSelectedRows())
            {
                currentRow = (Models.DorlevelAccountSummaryData)gridView.GetRow(selectedRow);
                if (string.IsNullOrEmpty(currentRow.ErpFicheNo) && currentRow.IsNonTransferable)
                {
                    currentRow.IsNonTransferable = false;
                    string missingField = "";
                    currentRow.Status = GetSummaryStatusText(
                         currentRow.VoucherType,
                         currentRow.ErpBankCode,
                         currentRow.ErpCustomerCode,
                         currentRow.ErpCheckBillNo,
                         currentRow.AccountingCode,
                         currentRow.ErpCreditCardNo,
                         currentRow.ErpSafeDepositCode,
                         currentRow.ProjectCode,
                         currentRow.PlasiyerCode,
                         currentRow.MuhRefCode,
                         out missingField,
                         currentRow.IsNonTransferable,
                         currentRow.OppositeCurrType,
                         currentRow.OppositeCurrAmount
                     );
                    currentRow.MissingField = missingField;
                    Process.ProcessHelper.VoucherTypeTable.InsertTable(currentRow.UniqueId, currentRow.VoucherType, (short)Common.Models.Enums.DataStatus.Registrable, false);
                    gridView.RefreshRow(selectedRow);
                    updated++;
                }
            }
            if (updated != 0) InfoMessage.Show(string.Format("Seçilen {0} adet kaydın durumu güncellenmiştir", updated));
        }

        private void gridView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if(gridView.FocusedColumn.FieldName == "OppositeCurrAmount" || gridView.FocusedColumn.FieldName == "CurrencyRate")
            {
                decimal val;
                if (!decimal.TryParse(e.Value as string, out val))
                {
                    e.Valid = false;
                    e.ErrorText = "Numeric değer giriniz.";
                }
                else if (val == 0)
                {
                    e.Valid = false;
                    e.ErrorText = "Değer 0 dan büyük olmalıdır.";
                }
                else if (val >= 100)
                {
                    e.Valid = false;
                    e.ErrorText = "Değer 100 den küçük olmalıdır.";
                }
                else
                {
                    decimal valFractional = val - Math.Truncate(val);
                    if (valFractional > 0 && valFractional.ToString().Length > 2)
                    {
                        string chrFractional = valFractional.ToString().Substring(2);
                        if (chrFractional.Length > 5)
                        {
                            e.Valid = false;
                            e.ErrorText = "Ondalık kısım en fazla 5 basamak içerebilir.";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
