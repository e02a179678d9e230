/*
 * Lets the user turn selected bank-transaction rows into another voucher type, validates the date
 * range, recomputes a row's status after edits, and loads transactions for the chosen account from
 * a cloud service. GetDataButton_Click checks dates and account, fetches transactions and exchange
 * data into form fields, then binds them to gridView. ChangeSlipType keeps only eligible selected
 * rows, passes them to a per-type method, then writes the matching slip settings back into each
 * changed row's cells. GridView_CellValueChanged recalculates Status and MissingField when a code
 * column changes and re-evaluates the save button, so grid cells act as the shared state.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Base;
using welriDor.Common.Models;
using welriDor.Common.Models.Enums;
using welriDor.Common.Services;
using welriDor.Common.Utility;
using fenmeLia.Models;
using fenmeLia.Process;
using NAF.Plugin.UI;
using NAF.Plugin.UI.DevExtension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace fenmeLia
{
    public partial class AccountSummary : LogoBaseForm
    {
		/// <summary>
		/// The voucherType argument sets the dialog's default and the CreditCard skip below, but
		/// the dispatch uses the type chosen in the dialog; nothing happens unless the dialog
		/// returns Yes.
		/// </summary>
		private void ChangeSlipType(TransactionVoucherType voucherType = TransactionVoucherType.HavaleEft)
		{
			var changeSlipTypeVM = ChangeSlipTypeForm.Show(voucherType);
			if (changeSlipTypeVM.DialogResult == DialogResult.Yes)
			{
				// The filter is saved and the column filters cleared before rows are rewritten;
				// the filter string is put back once all cells are written.
				var activeFilterString = gridView.ActiveFilterString;
				gridView.ClearColumnsFilter();
				ProcessHelper.LoadingScreen.ShowScreen();
				List<DorlevelAccountSummaryData> dataSource = new List<DorlevelAccountSummaryData>();
				// affectedRowHandles runs parallel to dataSource, so index j later pairs each item
				// with its grid row; this relies on both lists keeping the same order and length.
				List<int> affectedRowHandles = new List<int>();

				foreach (int rowHandle in gridView.GetSelectedRows())
				{
					DorlevelAccountSummaryData activeAccountSummaryData = (DorlevelAccountSummaryData)gridView.GetRow(rowHandle);
					// Rows on side "A" are left out only when the method argument, not the dialog
					// choice, is CreditCard.
					if (activeAccountSummaryData.DebitOrCredit == "A" && voucherType == TransactionVoucherType.CreditCard)
						continue;
					// Rows that already have an ERP fiche number or are in Paired status are never
					// changed.
					if (!string.IsNullOrEmpty(gridView.GetRowCellValue(rowHandle, "ErpFicheNo").ToString()) || gridView.GetRowCellValue(rowHandle, "Status").ToString() == EnumHelper.GetDescription(DataStatus.Paired))
						continue;
					dataSource.Add(activeAccountSummaryData);
					affectedRowHandles.Add(rowHandle);
				}

				// A SlipType outside these seven cases falls through with no call.
				switch (changeSlipTypeVM.SlipType)
				{
					case TransactionVoucherType.HavaleEft:
						ChangeSlipTypeToRemittalOrEft(dataSource, affectedRowHandles);
						break;
					case TransactionVoucherType.Transfer:
						ChangeSlipTypeToVirement(dataSource, affectedRowHandles);
						break;
					case TransactionVoucherType.Other:
						ChangeSlipTypeToBank(dataSource, affectedRowHandles);
						break;
					case TransactionVoucherType.Bill:
						ChangeSlipTypeToCheckBill(dataSource, affectedRowHandles, TransactionVoucherType.Bill);
						break;
					case TransactionVoucherType.Check:
						ChangeSlipTypeToCheckBill(dataSource, affectedRowHandles, TransactionVoucherType.Check);
						break;
					case TransactionVoucherType.CreditCard:
						ChangeSlipTypeToCreditCard(dataSource, affectedRowHandles, TransactionVoucherType.CreditCard);
						break;
					case TransactionVoucherType.SafeDeposit:
						ChangeSlipTypeToSafeDeposit(dataSource, affectedRowHandles, TransactionVoucherType.SafeDeposit);
						break;
				}

				// j is advanced for every item, changed or not, so it stays aligned with
				// affectedRowHandles.
				int j = 0;

				foreach (DorlevelAccountSummaryData item in dataSource)
				{
					// Only items that the per-type method flagged as changed get new settings.
					if (item.HasVoucherTypeChanged)
					{
						// These start empty, so a missing rule clears the matching cells; bank and
						// customer codes instead start from the item's current values.
						string jPlasiyerCode = string.Empty;
						string jProjectCode = string.Empty;
						string jMuhRefCode = string.Empty;
						string jMuhHesapKodu = string.Empty;
						string jDekontSeriNo = string.Empty;
						string jCreditCardNo = string.Empty;
						string jSafeDepositCode = string.Empty;

						string jBankCode = item.ErpBankCode;
						string jCustomerCode = item.ErpCustomerCode;
						string jGeneralExplanation = string.Empty;

						// The rule found for this item and the new type is written to the row even
						// when it is null, replacing any earlier settings.
						SlipSettings newSlipSetting = ProcessHelper.GetRuleSettings(_firmSettings.SlipSettings, item, changeSlipTypeVM.SlipType);
						gridView.SetRowCellValue(affectedRowHandles[j], "TransactionSlipSettings", newSlipSetting);
						if (newSlipSetting != null)
						{
							item.TransactionSlipSettings = newSlipSetting;
							// The sales code comes from the current account only when the rule
							// says so and the item has a customer code; otherwise the rule's own
							// code is used.
							if (newSlipSetting.IsPlasiyerCodeFromCurrentAccount && !string.IsNullOrEmpty(item.ErpCustomerCode))
							{
								jPlasiyerCode = ProcessHelper.GetPlasiyerCodeFromCurrentAccount(item.ErpCustomerCode);
							}
							else
							{
								jPlasiyerCode = newSlipSetting.PlasiyerCode;
							}
							jProjectCode = newSlipSetting.ProjectCode;
							jMuhRefCode = newSlipSetting.AccountingReferenceCode;
							jMuhHesapKodu = newSlipSetting.AccountingCode;
							jDekontSeriNo = newSlipSetting.ReceiptSerialNo;
							jCreditCardNo = newSlipSetting.CreditCardNo;
							jSafeDepositCode = newSlipSetting.SafeDepositCard;
							jBankCode = newSlipSetting.ErpBankCode;
							jCustomerCode = newSlipSetting.ErpCustomerCode;
							jGeneralExplanation = newSlipSetting.Description;
						}

						// DevExpress raises CellValueChanged for SetRowCellValue, so writing
						// watched fields such as PlasiyerCode re-runs the status calculation in
						// GridView_CellValueChanged.
						gridView.SetRowCellValue(affectedRowHandles[j], "PlasiyerCode", jPlasiyerCode);
						gridView.SetRowCellValue(affectedRowHandles[j], "MuhRefCode", jMuhRefCode);
						gridView.SetRowCellValue(affectedRowHandles[j], "ProjectCode", jProjectCode);
						((DorlevelAccountSummaryData)gridView.GetRow(affectedRowHandles[j])).DekontSeriNo = jDekontSeriNo;
						gridView.SetRowCellValue(affectedRowHandles[j], "AccountingCode", jMuhHesapKodu);
						gridView.SetRowCellValue(affectedRowHandles[j], "ErpCreditCardNo", jCreditCardNo);
						gridView.SetRowCellValue(affectedRowHandles[j], "ErpSafeDepositCode", jSafeDepositCode);
						gridView.SetRowCellValue(affectedRowHandles[j], "GeneralExplanation", jGeneralExplanation);

						gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["PlasiyerCode"]);
						gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["MuhRefCode"]);
						gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["ProjectCode"]);
						gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["AccountingCode"]);
						gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["ErpCreditCardNo"]);
						gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["ErpSafeDepositCode"]);
						gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["GeneralExplanation"]);

						// Currency values are read from the row as it stands now, before
						// ErpBankCode and ErpCustomerCode are rewritten further down.
						var currencyValues = GetCurrencyValuesFromRow((DorlevelAccountSummaryData)gridView.GetRow(affectedRowHandles[j]));

						gridView.SetRowCellValue(affectedRowHandles[j], "OppositeCurr", currencyValues.OppositeCurrencyName);
						gridView.SetRowCellValue(affectedRowHandles[j], "OppositeCurrType", currencyValues.OppositeCurrencyType);
						gridView.SetRowCellValue(affectedRowHandles[j], "OppositeCurrAmount", currencyValues.OppositeCurrencyAmount);

						gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["OppositeCurr"]);
						gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["OppositeCurrType"]);
						gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["OppositeCurrAmount"]);

						// CurrencyRate is replaced only when the currency type is nonzero;
						// otherwise the row keeps its old rate.
						if(currencyValues.CurrencyType != 0)
						{
							gridView.SetRowCellValue(affectedRowHandles[j], "CurrencyRate", currencyValues.CurrencyAmount);
							gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["CurrencyRate"]);
						}

						// An empty code from the rule falls back to the item's existing code
						// instead of blanking the cell.
						gridView.SetRowCellValue(affectedRowHandles[j], "ErpBankCode", string.IsNullOrEmpty(jBankCode) ? item.ErpBankCode : jBankCode);
						gridView.SetRowCellValue(affectedRowHandles[j], "ErpCustomerCode", string.IsNullOrEmpty(jCustomerCode) ? item.ErpCustomerCode : jCustomerCode);

						gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["ErpBankCode"]);
						gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["ErpCustomerCode"]);

						gridView.RefreshRowCell(affectedRowHandles[j], gridView.Columns["TransactionSlipSettings"]);
					}

					j++;
				}

				// With an empty dataSource both counts are zero, so both flags are true for
				// CreditCard. Example: three CreditCard rows with two "B" and one "A" make both
				// flags false, giving the "Borç" message.
				var isThereAlreadySentRecords = (changeSlipTypeVM.SlipType == TransactionVoucherType.CreditCard && dataSource.FindAll(x => x.DebitOrCredit == "B").Count == dataSource.Count);
				var allSentRecords = (changeSlipTypeVM.SlipType == TransactionVoucherType.CreditCard && dataSource.FindAll(x => x.DebitOrCredit == "A").Count == dataSource.Count);
				var successText = string.Empty;
				// An empty successText is passed as null, so the loading screen closes without a
				// message when every CreditCard row is on side "A".
				if (changeSlipTypeVM.SlipType != TransactionVoucherType.CreditCard || isThereAlreadySentRecords)
					successText = "Seçilen kayıtların fiş türü başarıyla değiştirilmiştir.";
				else if (allSentRecords)
					successText = string.Empty;
				else
					successText = "\"Borç\" durumunda olan kayıtların fiş türü başarıyla değiştirilmiştir.";
				gridView.ActiveFilterString = activeFilterString;

				ProcessHelper.LoadingScreen.HideScreen(string.IsNullOrEmpty(successText) ? null : successText);
			}
		}

		/// <summary>
		/// One IsNotBlank rule with Critical severity is shared by both date editors.
		/// </summary>
		private void SetInitialDateValidation()
		{
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			conditionValidationRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule.ErrorText = "Başlangıç ve bitiş tarihi girişi zorunludur.";
			conditionValidationRule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
			dxValidationProvider1.SetValidationRule(dtStart, conditionValidationRule);
			dxValidationProvider1.SetValidationRule(dtEnd, conditionValidationRule);
		}

		/// <summary>
		/// The rule is rebuilt from the current dates on each call, so it must run before
		/// ValidateDateRangeRule. Both branches set the same bounds and differ only in error text;
		/// for example, 1 January to 1 July in a non-leap year is 181 days and gets the six-month
		/// message.
		/// </summary>
		private void SetDateRangeValidationRule()
		{
			TimeSpan dateStartDifference = dtEnd.DateTime - dtStart.DateTime;

			DateRangeValidationRule dateRangeValidationRule = new DateRangeValidationRule();

			if (dateStartDifference.TotalDays > 180)
			{
				dateRangeValidationRule.ErrorText = "Başlangıç - bitiş tarih aralığı 6 aydan fazla seçilemez";
				dateRangeValidationRule.Value1 = dtStart.DateTime;
				dateRangeValidationRule.Value2 = dtEnd.DateTime;
				dxValidationProvider3.SetValidationRule(dtEnd, dateRangeValidationRule);
			}
			else
			{
				dateRangeValidationRule.ErrorText = "";
				dateRangeValidationRule.Value1 = dtStart.DateTime;
				dateRangeValidationRule.Value2 = dtEnd.DateTime;
				dxValidationProvider3.SetValidationRule(dtEnd, dateRangeValidationRule);
			}
		}

		/// <summary>
		/// The &amp;&amp; chain stops at the first provider that fails, so later providers are not
		/// validated in that call.
		/// </summary>
		private bool ValidateDateRangeRule()
		{
			if (dxValidationProvider1.Validate() && dxValidationProvider2.Validate() && dxValidationProvider3.Validate())
				return true;
			return false;
		}

		/// <summary>
		/// Returns a fragment that starts with AND, so it must follow an existing condition.
		/// HavaleEft gives TRCODE 3 for side "A" and 4 for any other value, and types without a
		/// case give an empty string.
		/// </summary>
		static string GetWhereCondition(int voucherType, string debitOrCredit)
		{
			switch ((TransactionVoucherType)voucherType)
			{
				case TransactionVoucherType.HavaleEft:
					{
						if (debitOrCredit == "A")
							return "AND TRCODE = 3";
						else
							return "AND TRCODE = 4";
					}
				case TransactionVoucherType.Transfer:
					{
						return "AND TRCODE = 2";
					}
				case TransactionVoucherType.Other:
					{
						return "AND TRCODE = 1";
					}
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Selects every Registrable data row by handle from 0 to DataRowCount - 1 without clearing
		/// rows that are already selected.
		/// </summary>
		void SelectRegistrableData()
		{
			for (int i = 0; i < gridView.DataRowCount; i++)
			{
				if (gridView.GetRowCellValue(i, "Status")?.ToString() == EnumHelper.GetDescription(DataStatus.Registrable))
				{
					gridView.SelectRow(i);
				}
			}
		}

		private void EnableSaveButton()
		{
			bool hasAnyRegistrableDataSelected = false;
			var selectedRowHandles = gridView.GetSelectedRows();
			foreach (int selectedRowHandle in selectedRowHandles)
			{
				var status = gridView.GetRowCellValue(selectedRowHandle, "Status").ToString();
				if (status == EnumHelper.GetDescription(DataStatus.Registrable))
				{
					hasAnyRegistrableDataSelected = true;
					break;
				}
			}
			// Save is enabled only while at least one selected row is Registrable.
			saveButton.Enabled = hasAnyRegistrableDataSelected;
		}

		/// <summary>
		/// The slip-type button is enabled whenever at least one row is selected, whatever its
		/// status.
		/// </summary>
		private void EnableButtonIfSomethingSelected()
		{
			var hasAnyDataSelected = false;
			if (gridView.SelectedRowsCount > 0)
				hasAnyDataSelected = true;
			changeSlipTypeButton.Enabled = hasAnyDataSelected;
		}

		private void GridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// Negative handles are not data rows, so they are ignored.
			if (e.RowHandle < 0)
				return;

			// Status and MissingField are not in this list, so writing them below does not call
			// this handler again.
			if (e.Column.FieldName == "ErpBankCode" || e.Column.FieldName == "ErpCustomerCode" || e.Column.FieldName == "ErpCheckBillNo" || e.Column.FieldName == "AccountingCode" || e.Column.FieldName == "ErpCreditCardNo" || e.Column.FieldName == "ErpSafeDepositCode" || e.Column.FieldName == "ProjectCode" || e.Column.FieldName == "PlasiyerCode" || e.Column.FieldName == "MuhRefCode")
			{
				var voucherType = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, "VoucherType"));
				var bankCode = gridView.GetRowCellValue(e.RowHandle, "ErpBankCode")?.ToString();
				var customerCode = gridView.GetRowCellValue(e.RowHandle, "ErpCustomerCode")?.ToString();
				var checkBillNo = gridView.GetRowCellValue(e.RowHandle, "ErpCheckBillNo")?.ToString();
				var accountingCode = gridView.GetRowCellValue(e.RowHandle, "AccountingCode")?.ToString();
				var creditCardNo = gridView.GetRowCellValue(e.RowHandle, "ErpCreditCardNo")?.ToString();
				var safeDepositCode = gridView.GetRowCellValue(e.RowHandle, "ErpSafeDepositCode")?.ToString();
				var ProjectCode = gridView.GetRowCellValue(e.RowHandle, "ProjectCode")?.ToString();
				var PlasiyerCode = gridView.GetRowCellValue(e.RowHandle, "PlasiyerCode")?.ToString();
				var MuhRefCode = gridView.GetRowCellValue(e.RowHandle, "MuhRefCode")?.ToString();
				// A null cell becomes 0 through Convert.ToInt32, and TryParse leaves
				// oppositeCurrAmount at 0 when the text does not parse.
				var oppositeCurrType = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, "OppositeCurrType")?.ToString());
				double.TryParse(gridView.GetRowCellValue(e.RowHandle, "OppositeCurrAmount")?.ToString(), out double oppositeCurrAmount);
				var missingField = "";

				// Only voucher status 3 counts as non-transferable.
				bool isNonTransferable = ProcessHelper.VoucherTypeTable.GetVoucherStatus(((DorlevelAccountSummaryData)gridView.GetRow(e.RowHandle)).UniqueId) == (int)ProgressStatus.NonTransferable;

				// Every column that GetSummaryStatusText needs is read fresh from the row, so a
				// change to any one watched field re-evaluates the whole row.
				gridView.SetRowCellValue(e.RowHandle, "Status", GetSummaryStatusText(
					voucherType,
					bankCode,
					customerCode,
					checkBillNo,
					accountingCode,
					creditCardNo,
					safeDepositCode,
					ProjectCode,
					PlasiyerCode,
					MuhRefCode,
					out missingField,
					isNonTransferable,
					oppositeCurrType,
					oppositeCurrAmount));
				gridView.SetRowCellValue(e.RowHandle, "MissingField", missingField);
				// Status has just changed, so the save button is re-evaluated against the
				// selection.
				EnableSaveButton();
			}
		}

		private void GridView_Click(object sender, EventArgs e)
		{
			// IsHeaderClicked records whether the grid was in a non-default state when clicked.
			if (!gridView.IsDefaultState)
				IsHeaderClicked = true;
			else
				IsHeaderClicked = false;
		}

		private void GetDataButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The range rule is refreshed from the current dates before validation.
				SetDateRangeValidationRule();

				if (ValidateDateRangeRule() == false)
					return;

				// First throws when no account matches both the IBAN and the bank name shown, and
				// the catch below reports that as a general failure.
				_accountInfo = _accountInformationList.First(x => x.Iban == accountSelectorComboBox.Text && x.BankName == bankSelectorComboBox.Text);

				// The non-short-circuit & evaluates both sides. The IBAN and account-number check
				// runs only for accounts whose bank code and account id are not "0", and it blocks
				// only when neither is found among the ERP bank accounts.
				if (_accountInfo.BankCode != "0" & _accountInfo.AccountId != "0")
				{
					var accountNoControl = ProcessHelper.ControlAccountNo(_accountInfo.AccountNo, _accountInfo.Currency);
					var ibanControl = ProcessHelper.ControlIban(_accountInfo.Iban, _accountInfo.Currency);
					if (ibanControl == accountNoControl && ibanControl == false)
					{
						InfoMessage.Show("Seçmiş olduğunuz hesaba ait IBAN veya Hesap Numarası tanımı ERP banka hesapları arasında bulunamamıştır. Banka hesap kartlarını kontrolü sonrasında işleminize devam edebilirsiniz.");
						return;
					}
				}

				// Accounts with a "0" bank code or account id show the bank name and IBAN columns
				// at index 2.
				if (_accountInfo.BankCode == "0" || _accountInfo.AccountId == "0")
				{
					colAccountBankName.Visible = colAccountIban.Visible = true;
					colAccountBankName.VisibleIndex = colAccountIban.VisibleIndex = 2;
				}
				else
				{
					colAccountBankName.Visible = colAccountIban.Visible = false;
				}

				ProcessHelper.LoadingScreen.ShowScreen();
				// Dates are sent as yyyy-MM-dd strings, and IsAllTime is false so the request is
				// limited to this range.
				_bankAccountTransactionRequest.StartDate = dtStart.DateTime.ToString("yyyy-MM-dd");
				_bankAccountTransactionRequest.EndDate = dtEnd.DateTime.ToString("yyyy-MM-dd");
				_bankAccountTransactionRequest.Iban = _accountInfo.Iban;
				_bankAccountTransactionRequest.AccountId = _accountInfo.AccountId;
				_bankAccountTransactionRequest.BankId = _accountInfo.BankId;
				_bankAccountTransactionRequest.IsAllTime = false;
				// .Result blocks the UI thread until the service call completes.
				var response = FintechEhoCloudService.GetBankAccountTransactions(_bankAccountTransactionRequest).Result;
				// An "IdmError" response refreshes the dashboard and closes this form instead of
				// showing data.
				if (response?.ErrorMessage == "IdmError")
				{
					_refreshDashboard();
					Close();
					ProcessHelper.LoadingScreen.HideScreen();
					return;
				}

				_bankAccountTransactionResponse = response?.Transactions;
				// A null response or transaction list hides the loading screen and shows a retry
				// message.
				if (_bankAccountTransactionResponse == null)
				{
					ProcessHelper.LoadingScreen.HideScreen();
					InfoMessage.Show("İşleminizi gerçekleştiremiyoruz. Lütfen daha sonra tekrar deneyiniz. ");
					return;
				}
				// Exchange data is requested only for the span from the earliest to the latest
				// transaction time; with no transactions, _exchanges keeps its earlier value.
				if (_bankAccountTransactionResponse.Count > 0)
				{
					_exchanges = FintechEhoCloudService.GetExchanges(_bankAccountTransactionResponse.Min(p => p.Time), _bankAccountTransactionResponse.Max(p => p.Time));
				}

				// The list is bound even when it is empty, which clears the grid.
				BindDataToTable(_bankAccountTransactionResponse);

				ProcessHelper.LoadingScreen.HideScreen();
			}
			catch (Exception ex)
			{
				// Only the stack trace is logged, tagged with the handler name, before the loading
				// screen is hidden and a contact message is shown.
				ProcessHelper.Log.Write(ex.StackTrace.ToString(), LogStatus.Error, "GetDataButton_Click");
				ProcessHelper.LoadingScreen.HideScreen();
				InfoMessage.Show("İşleminizi gerçekleştiremiyoruz. Lütfen bizimle iletişime geçiniz. ");
			}
		}
	}
}
