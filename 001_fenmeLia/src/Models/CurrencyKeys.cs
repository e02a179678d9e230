using welriDor.Common.Models;

namespace fenmeLia.Models
{
    /// <summary>
    /// Currencies and rates worked out for one statement line: the line's own currency (ERP
    /// number and rate to local currency) and the opposite account's currency, its name and
    /// rate, with where the last rate came from.
    /// </summary>
    public class CurrencyKeys
    {
        public int CurrencyType { get; set; }
        public double? CurrencyAmount { get; set; }
        public int OppositeCurrencyType { get; set; }
        public string OppositeCurrencyName { get; set; }
        public double? OppositeCurrencyAmount { get; set; }
        public UserCurrencyResourceType userCurrencyResourceType { get; set; }
    }
}
