/*
 * Holds one company's settings as JSON data. Every property is nullable and left out of written
 * JSON when null, so only assigned settings are sent.
 */
namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    using Newtonsoft.Json;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class Company
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        /// <summary>
        /// The bool? settings (Log, YTLSirket, AdminDorlevelKullanici, NetPos) are three-state:
        /// null omits the key, while false is sent explicitly.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? Log { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? IntSubeKodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? IntIsletmeKodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? SirketYili { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? YTLSirket { get; set; }
        /// <summary>
        /// DBConnectionParams is one free-form string; the class does not parse or split it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DBConnectionParams { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? AdminDorlevelKullanici { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? DBSessionId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ModulIslemTipi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? NetPos { get; set; }
    }
}
