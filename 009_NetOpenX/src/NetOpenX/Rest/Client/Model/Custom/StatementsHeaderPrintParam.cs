/*
 * Adds print settings to the statement header: a DesignNumber and the names of the preparer,
 * approver and checker. The inherited SetParam fills only Seri_No and Dekont_No, so these must be
 * assigned directly; null names are omitted from the JSON, while DesignNumber is always sent.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    [ComVisible(false)]
    public class StatementsHeaderPrintParam : StatementsHeaderParam
    {
        #region properties

        /// <summary>
        /// Tasarım Numarası
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int DesignNumber { get; set; }

        /// <summary>
        /// Hazırlayan
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PersonPrepared { get; set; }

        /// <summary>
        /// Onaylayan
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PersonConfirmed { get; set; }

        /// <summary>
        /// Kontrol Eden
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PersonChecked { get; set; }

        #endregion properties
    }
}
