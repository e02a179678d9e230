/*
 * Adds a design number and a stream flag for printing to the slip parameters; both are
 * non-nullable, so they are always written, as 0 and false when unset.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    [ComVisible(false)]
    public class GLSlipsPrintParam : GLSlipsParam
    {
        #region properties

        /// <summary>
        /// Tasarım Numarası
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int DesignNumber { get; set; }

        /// <summary>
        /// Stream desteği
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool StreamSupport { get; set; }

        #endregion properties
    }
}
