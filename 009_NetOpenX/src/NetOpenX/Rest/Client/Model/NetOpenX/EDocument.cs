using Newtonsoft.Json;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.Model;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// Request record for an electronic document. Each option is a bool? rather than a bool: null
    /// leaves the option out of the JSON, which is not the same as sending false. A caller that
    /// needs an option turned off must set it to false. If it is left null, the field is simply
    /// absent from the request. DizaynNo is also omitted when null, so a design number of 0 is only
    /// sent if it is assigned explicitly.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EDocument {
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
        /// Gets or Sets BelgeNo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string BelgeNo  { get; set; }

        /// <summary>
        /// Gets or Sets Tip
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public global::NetOpenX.Rest.Client.Model.Enums.JTEBelgeTip? Tip  { get; set; }

        /// <summary>
        /// Gets or Sets DizaynNo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? DizaynNo  { get; set; }

        /// <summary>
        /// Gets or Sets GonderimSekliEPosta
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? GonderimSekliEPosta  { get; set; }

        /// <summary>
        /// Gets or Sets InternetSatisTip
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? InternetSatisTip  { get; set; }

        /// <summary>
        /// Gets or Sets ProformaBelge
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? ProformaBelge  { get; set; }

        /// <summary>
        /// Gets or Sets SubelerDahil
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? SubelerDahil  { get; set; }

        /// <summary>
        /// Gets or Sets TeslimCaridenOlustur
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? TeslimCaridenOlustur  { get; set; }

        /// <summary>
        /// Gets or Sets DizaynKontrol
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? DizaynKontrol  { get; set; }

        /// <summary>
        /// Gets or Sets DovizliOlustur
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? DovizliOlustur  { get; set; }

        /// <summary>
        /// Gets or Sets DorlevelServiseGonder
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? DorlevelServiseGonder { get; set; }


    }
}
