using Newtonsoft.Json;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.Model;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// Ledger account. MuPlanTemelBilgi and MuPlanEkBilgi have no null-ignore attribute, so under
    /// default serializer settings an unset one is written as null instead of being omitted like
    /// Meta and Name.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GLAccounts {
        /// <summary>
        /// Gets or Sets MuPlanTemelBilgi
        /// </summary>
        public GLAccountsPrimInfo MuPlanTemelBilgi  { get; set; }

        /// <summary>
        /// Gets or Sets MuPlanEkBilgi
        /// </summary>
        public GLAccountsSuppInfo MuPlanEkBilgi  { get; set; }

        /// <summary>
        /// Gets or Sets Meta
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta  { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }


    }
}
