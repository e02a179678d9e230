using NetOpenX.Rest.Client.Model.NetOpenX;
using Newtonsoft.Json;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.Model;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// Currency record. Sira, BIRIM and NETSISSIRA are separate nullable ints, and no relation is
    /// kept between them. A value of 0 is only sent when it is assigned; if the field is left null,
    /// it is omitted from the JSON.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ForExs {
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
        /// Gets or Sets Sira
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Sira  { get; set; }

        /// <summary>
        /// Gets or Sets BIRIM
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? BIRIM  { get; set; }

        /// <summary>
        /// Gets or Sets ISIM
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ISIM  { get; set; }

        /// <summary>
        /// Gets or Sets NETSISSIRA
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? NETSISSIRA  { get; set; }


    }
}
