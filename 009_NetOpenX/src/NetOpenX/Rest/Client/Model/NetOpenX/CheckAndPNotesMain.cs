/*
 * Wraps a batch of CheckAndPNotes records for one request. Evraklar holds the records and OkunanCS
 * holds a single one, next to a save type, Tip and numbering options.
 */
namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using global::NetOpenX.Rest.Client.Model.Enums;

    [ComVisible(false)]
    public class CheckAndPNotesMain 
    {
        /// <summary>
        /// Evraklar and CekSenEvrakKaydetmeTip lack the Ignore setting, so null handling falls to
        /// the serializer settings, which by default write JSON null.
        /// </summary>
        public List<CheckAndPNotes> Evraklar { get; set; }
        public JTCekSenetEvrakKaydetmeTipi? CekSenEvrakKaydetmeTip { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        /// <summary>
        /// EvrakAdedi is set on its own; nothing keeps it equal to Evraklar.Count.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? EvrakAdedi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public CheckAndPNotes OkunanCS { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public JTCekSenType?  Tip { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? OtoNumaraGetir { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool?CariMuhKayitYapilsin { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? ProgNo { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string BordroNo { get; set; }
    }
}
