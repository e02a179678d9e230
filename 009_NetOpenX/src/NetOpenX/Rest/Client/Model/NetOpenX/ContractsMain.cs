using Newtonsoft.Json;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.Model;
using System.Collections.Generic;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// Wrapper around a list of contracts. BaglantiAdedi is a separate field, and nothing here
    /// keeps it equal to Baglantis.Count. An empty list is still sent as [], because only null is
    /// skipped.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ContractsMain {
        /// <summary>
        /// Gets or Sets Meta
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta  { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name  { get; set; }

        /// <summary>
        /// Gets or Sets BaglantiAdedi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? BaglantiAdedi  { get; set; }

        /// <summary>
        /// Gets or Sets Baglantis
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Contracts> Baglantis  { get; set; }


    }
}
