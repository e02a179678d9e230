using System;
using System.Collections.Generic;
using welriDor.Common.Models.Enums;

namespace welriDor.Common.Models
{
    /// <summary>
    /// Asks the cloud for the statement lines of one account (or all, AccountId "0") between two
    /// days written yyyy-MM-dd. Without dates it asks for the last 30 days up to today.
    /// </summary>
    public class BankAccountTransactionRequest
    {
        public BankAccountTransactionRequest()
        {
        }

        public BankAccountTransactionRequest(AccountInformation accountInfo, string startDate, string endDate)
        {
            Iban = accountInfo?.Iban;
            AccountId = accountInfo?.AccountId;
            BankId = accountInfo?.BankId;
            EndDate = endDate ?? DateTime.Today.ToString("yyyy-MM-dd");
            StartDate = startDate ?? DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd");
        }

        public string Iban { get; set; }
        public string AccountId { get; set; }
        public string BankId { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public bool IsAllTime { get; set; }
    }

    /// <summary>
    /// One statement line as the cloud sends it. Type is "Credit" or "Debit"; Amount is negative
    /// for money going out. TransactionVoucherType is the voucher kind the cloud's rules chose,
    /// TransactionOldVoucherType the one it had before a rule changed it.
    /// </summary>
    public class BankAccountTransactionResponse
    {
        public string Id { get; set; }
        public DateTime Time { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
        public double Amount { get; set; }
        public decimal? NetBalance { get; set; }
        public string CurrencyCode { get; set; }
        public string TransactionType { get; set; }
        public string DocumetNumber { get; set; }
        public string ChequePnoteNumber { get; set; }
        public string RuleId { get; set; }
        public TransactionVoucherType TransactionVoucherType { get; set; }
        public TransactionVoucherType TransactionOldVoucherType { get; set; }
        public string OppositeIban { get; set; }
        public string OppositeAccountNumber { get; set; }
        public string OppositeBankCode { get; set; }
        public string OppositeBranchCode { get; set; }
        public string AccountId { get; set; }
        public string AccountIban { get; set; }
        public string AccountNumber { get; set; }
        public string AccountCurrency { get; set; }
        public string AccountBankCode { get; set; }
        public string AccountBankName { get; set; }
        public string IntegrationDefinitionId { get; set; }
    }

    /// <summary>
    /// ErrorMessage is "IdmError" when the cloud refused the caller's IDM token.
    /// </summary>
    public class BankTransactionComposedResponse
    {
        public List<BankAccountTransactionResponse> Transactions { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class TransactionDocumentPdfRequest
    {
        public string AccountId { get; set; }
        public string DocumentNumber { get; set; }
        public string IdmToken { get; set; }
        public string TenantId { get; set; }
        public string BankId { get; set; }
    }

    /// <summary>
    /// The receipt of one statement line: each element of ByteData is a whole PDF document.
    /// </summary>
    public class TransactionDocumentPdfResponse
    {
        public byte[][] ByteData { get; set; }
    }

    public class TransactionDocumentPdfComposedResponse
    {
        public TransactionDocumentPdfResponse Response { get; set; }
        public string ErrorMessage { get; set; }
    }
}
