/*
 * Wraps a single TSql text for a query request; the property is left out of the JSON while it is
 * null.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    [ComVisible(false)]
    public class QueryParam
    {
        #region properties

        /// <summary>
        /// Query
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string TSql { get; set; }

        #endregion properties
    }
}
