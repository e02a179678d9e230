using NetOpenX.Rest.Client.Model.NetOpenX;
using Newtonsoft.Json;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.Model;
using System;
using System.Collections.Generic;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// One component line of a finished goods receipt, with its own serial entries in KalemSeri.
    /// Index and IncKeyNo are plain nullable ints. Nothing here assigns or checks them, so any
    /// uniqueness within Kalem depends on the caller. Miktar and Miktar2 are independent doubles,
    /// and no conversion between them is applied. GC, DepoKodu and OlcuBirimi are nullable, so an
    /// unset value is left out of the JSON rather than sent as the enum's zero member or as
    /// warehouse 0. SeriVarMi is not derived from KalemSeri, and an empty KalemSeri is still sent
    /// as [].
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FinishedGoodsReceiptWChangesLines {
        /// <summary>
        /// Gets or Sets KalemSeri
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<ItemSlipLineSeries> KalemSeri  { get; set; }

        /// <summary>
        /// Gets or Sets Meta
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta  { get; set; }

        /// <summary>
        /// Gets or Sets Index
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Index  { get; set; }

        /// <summary>
        /// Gets or Sets IncKeyNo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? IncKeyNo  { get; set; }

        /// <summary>
        /// Gets or Sets StokKodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string StokKodu  { get; set; }

        /// <summary>
        /// Gets or Sets YapKod
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string YapKod  { get; set; }

        /// <summary>
        /// Gets or Sets GC
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public global::NetOpenX.Rest.Client.Model.Enums.JTGirisCikis? GC  { get; set; }

        /// <summary>
        /// Gets or Sets DepoKodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? DepoKodu  { get; set; }

        /// <summary>
        /// Gets or Sets OlcuBirimi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public global::NetOpenX.Rest.Client.Model.Enums.JTOlcuBr? OlcuBirimi  { get; set; }

        /// <summary>
        /// Gets or Sets Miktar
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Miktar  { get; set; }

        /// <summary>
        /// Gets or Sets Miktar2
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Miktar2  { get; set; }

        /// <summary>
        /// Gets or Sets Ekalan
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Ekalan  { get; set; }

        /// <summary>
        /// Gets or Sets EkAlan2
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string EkAlan2  { get; set; }

        /// <summary>
        /// Gets or Sets Aciklama
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Aciklama  { get; set; }

        /// <summary>
        /// Gets or Sets SeriVarMi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? SeriVarMi  { get; set; }

        /// <summary>
        /// Gets or Sets EksiBakiyeliBilesen
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? EksiBakiyeliBilesen { get; set; }


    }
}
