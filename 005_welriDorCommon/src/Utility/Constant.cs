/*
 * Keeps a static list that pairs short currency numbers with currency codes, so other code can
 * turn a number into a code or a code back into its number. The list is built once, when the class
 * is first used, and nothing here changes it afterwards.
 */
using System.Collections.Generic;

namespace welriDor.Common.Utility
{
    /// <summary>
    /// Numbers run from 0 to 36 in list order, one code each, except 0, which has two. Every code
    /// appears only once, so a search by code always finds a single number: TL and TRY both give 0,
    /// USD gives 1 and QAR gives 36. A search by number that takes the first match relies on TL
    /// staying ahead of TRY; putting another code for 0 before them would change which code 0
    /// yields.
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// Currency codes by the plug-in's currency number (fenmeLia's CurrencyType, the KUR
        /// table's NETSISSIRA). A list, not a dictionary: local currency has two codes, TL and the
        /// banks' TRY, and a lookup by number gives TL, the first.
        /// </summary>
        public static readonly List<KeyValuePair<short, string>> DorlevelCurrencyTypes = new List<KeyValuePair<short, string>>
        {
            new KeyValuePair<short, string>(0, "TL"),
            new KeyValuePair<short, string>(0, "TRY"),
            new KeyValuePair<short, string>(1, "USD"),
            new KeyValuePair<short, string>(2, "CAD"),
            new KeyValuePair<short, string>(3, "SDR"),
            new KeyValuePair<short, string>(4, "ATS"),
            new KeyValuePair<short, string>(5, "BEF"),
            new KeyValuePair<short, string>(6, "DKK"),
            new KeyValuePair<short, string>(7, "DEM"),
            new KeyValuePair<short, string>(8, "FRF"),
            new KeyValuePair<short, string>(9, "NLG"),
            new KeyValuePair<short, string>(10, "IEP"),
            new KeyValuePair<short, string>(11, "SEK"),
            new KeyValuePair<short, string>(12, "CHF"),
            new KeyValuePair<short, string>(13, "ITL"),
            new KeyValuePair<short, string>(14, "LUF"),
            new KeyValuePair<short, string>(15, "NOK"),
            new KeyValuePair<short, string>(16, "JPY"),
            new KeyValuePair<short, string>(17, "SAR"),
            new KeyValuePair<short, string>(18, "KWD"),
            new KeyValuePair<short, string>(19, "AUD"),
            new KeyValuePair<short, string>(20, "EUR"),
            new KeyValuePair<short, string>(21, "GBP"),
            new KeyValuePair<short, string>(22, "FIM"),
            new KeyValuePair<short, string>(23, "ESP"),
            new KeyValuePair<short, string>(24, "PTE"),
            new KeyValuePair<short, string>(25, "IRR"),
            new KeyValuePair<short, string>(26, "GRD"),
            new KeyValuePair<short, string>(27, "FYP"),
            new KeyValuePair<short, string>(28, "JOD"),
            new KeyValuePair<short, string>(29, "BGN"),
            new KeyValuePair<short, string>(30, "RON"),
            new KeyValuePair<short, string>(31, "ILS"),
            new KeyValuePair<short, string>(32, "AYL"),
            new KeyValuePair<short, string>(33, "RUB"),
            new KeyValuePair<short, string>(34, "CNY"),
            new KeyValuePair<short, string>(35, "PKR"),
            new KeyValuePair<short, string>(36, "QAR"),
        };
    }
}
