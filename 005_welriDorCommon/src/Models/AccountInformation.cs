using Newtonsoft.Json;

namespace welriDor.Common.Models
{
    /// <summary>
    /// One bank account of the cloud app, as its dashboard page hands it to the plug-in: prms is
    /// the account as a JSON object (bank and account ids, number, IBAN, currency and the
    /// caller's IDM token and tenant); "0" as BankCode or AccountId stands for all banks or all
    /// accounts.
    /// </summary>
    public class AccountInformation
    {
        public AccountInformation()
        {
        }

        public AccountInformation(string prms, string bankName)
        {
            if (!string.IsNullOrEmpty(prms))
                JsonConvert.PopulateObject(prms, this);
            BankName = bankName;
        }

        public string BankCode { get; set; }
        public string BankId { get; set; }
        public string BankName { get; set; }
        public string AccountId { get; set; }
        public string AccountNo { get; set; }
        public string Iban { get; set; }
        public string Currency { get; set; }
        public string IdmToken { get; set; }
        public string TenantId { get; set; }
    }
}
