using Newtonsoft.Json;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.Model;
using System;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// Price contract record. Every property is nullable and marked to ignore nulls, so a property
    /// left unset is left out of the JSON rather than sent as 0, false or a default date. The
    /// receiver therefore cannot tell an unset value from one that was never meant to be sent. To
    /// send a real zero, such as an IskOran of 0, or a false flag, assign it explicitly. When
    /// reading, a JSON null is skipped, so the property keeps its earlier value, which is null on a
    /// new instance. ComVisible(false) keeps the type hidden from COM even if the assembly is
    /// exposed to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class Contracts {
        /// <summary>
        /// Gets or Sets Meta
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta  { get; set; }

        /// <summary>
        /// Gets or Sets BaglantiNo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? BaglantiNo  { get; set; }

        /// <summary>
        /// Gets or Sets CariKod
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CariKod  { get; set; }

        /// <summary>
        /// Gets or Sets TIPI
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string TIPI  { get; set; }

        /// <summary>
        /// Gets or Sets Aciklama
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Aciklama  { get; set; }

        /// <summary>
        /// Gets or Sets BagTutar
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? BagTutar  { get; set; }

        /// <summary>
        /// Gets or Sets KosulKod
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KosulKod  { get; set; }

        /// <summary>
        /// Gets or Sets KOSULTARIHI
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? KOSULTARIHI  { get; set; }

        /// <summary>
        /// Gets or Sets FIYATTARIHI
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? FIYATTARIHI  { get; set; }

        /// <summary>
        /// Gets or Sets FatHesBakKontrol
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? FatHesBakKontrol  { get; set; }

        /// <summary>
        /// Gets or Sets CariHesBakKontrol
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? CariHesBakKontrol  { get; set; }

        /// <summary>
        /// Gets or Sets AlisHesKod
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string AlisHesKod  { get; set; }

        /// <summary>
        /// Gets or Sets BorcHesKod
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string BorcHesKod  { get; set; }

        /// <summary>
        /// Gets or Sets ListeFiyat
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? ListeFiyat  { get; set; }

        /// <summary>
        /// Gets or Sets IskOran
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? IskOran  { get; set; }

        /// <summary>
        /// Gets or Sets ProjeKodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ProjeKodu  { get; set; }

        /// <summary>
        /// Gets or Sets GCKod
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string GCKod  { get; set; }

        /// <summary>
        /// Gets or Sets VadeTarihi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? VadeTarihi  { get; set; }


    }
}
