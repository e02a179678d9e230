using System.Collections.Generic;

namespace welriDor.Common.Models
{
    /// <summary>
    /// The company's settings kept in the cloud app: the voucher rules and where exchange rates
    /// come from.
    /// </summary>
    public class FirmSettings
    {
        public List<SlipSettings> SlipSettings { get; set; }
        public CurrencySettings CurrencySettings { get; set; }
    }

    /// <summary>
    /// CurrencyGetOption "MB" takes rates from the central bank through the cloud, "ERP" from the
    /// ERP's KUR table with CurrencyERPType as the rate kind.
    /// </summary>
    public class CurrencySettings
    {
        public string CurrencyGetOption { get; set; }
        public int CurrencyERPType { get; set; }
    }

    /// <summary>
    /// One voucher rule: statement lines of BankCode/BankAccountCode ("0" for any) whose
    /// description holds BankDescription (';' separates alternatives) or whose process type is
    /// BankProcessTypeCode become vouchers of TransactionVoucherType with these codes.
    /// </summary>
    public class SlipSettings
    {
        public string Id { get; set; }
        public int TransactionVoucherType { get; set; }
        public string BankCode { get; set; }
        public string BankAccountCode { get; set; }
        public string BankDescription { get; set; }
        public string BankProcessTypeCode { get; set; }
        public string Description { get; set; }
        public string ErpBankCode { get; set; }
        public string ErpCustomerCode { get; set; }
        public string AccountingCode { get; set; }
        public string AccountingReferenceCode { get; set; }
        public string ProjectCode { get; set; }
        public string PlasiyerCode { get; set; }
        public bool IsPlasiyerCodeFromCurrentAccount { get; set; }
        public string ReceiptSerialNo { get; set; }
        public string CreditCardNo { get; set; }
        public string SafeDepositCard { get; set; }
        public bool IsCheckBillControlEnable { get; set; }
        public bool IsPassDescriptionFromBank { get; set; }
    }

    public class ComposedFirmSettings
    {
        public FirmSettings FirmSettings { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// A day's rate of one currency; Date is the day as text.
    /// </summary>
    public class ExchangeRates
    {
        public string Currency { get; set; }
        public string Date { get; set; }
        public decimal ExchangeRate { get; set; }
    }

    public class ExchangeRateResponse
    {
        public decimal ExchangeRate { get; set; }
        public string ErrorMessage { get; set; }
    }
}
