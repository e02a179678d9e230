using NetOpenX.Rest.Client.Model.NetOpenX;
using Newtonsoft.Json;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.Model;
using System.Collections.Generic;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// Warehouse slip header with its movement lines. HareketAdedi is stored, not counted, so it
    /// can differ from Harekets.Count unless the caller sets both. A null Harekets is left out of
    /// the JSON, while an empty list is sent as []. BelgeTipi and HareketTipi are nullable so that
    /// an unset type is omitted rather than sent as the enum's zero member.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DynamicWarehsSlips {
        /// <summary>
        /// Gets or Sets BelgeTipi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public global::NetOpenX.Rest.Client.Model.Enums.JTDepoBelgeTipi? BelgeTipi  { get; set; }

        /// <summary>
        /// Gets or Sets Meta
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta  { get; set; }

        /// <summary>
        /// Gets or Sets BelgeNumarasi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string BelgeNumarasi  { get; set; }

        /// <summary>
        /// Gets or Sets CariKodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CariKodu  { get; set; }

        /// <summary>
        /// Gets or Sets HareketTipi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public global::NetOpenX.Rest.Client.Model.Enums.JTDepoIslemTipi? HareketTipi  { get; set; }

        /// <summary>
        /// Gets or Sets HareketAdedi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? HareketAdedi  { get; set; }

        /// <summary>
        /// Gets or Sets Harekets
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<DynWarehsSlipLines> Harekets  { get; set; }


    }
}
