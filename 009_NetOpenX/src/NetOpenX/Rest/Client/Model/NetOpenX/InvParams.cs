/*
 * Carries a set of switches as nullable bools, plus Meta, for Json.NET. Each switch has three
 * states: true, false or null. A null switch is omitted when serialized, so the receiver sees no
 * key at all, which is different from receiving false.
 */
using System;
using Newtonsoft.Json;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
	using global::NetOpenX.Rest.Client.Helper;
	using global::NetOpenX.Rest.Client.Model.Enums;

	/// <summary>
	/// ComVisible(false) keeps this type hidden from COM clients.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]

    public class InvParams
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        /// <summary>
        /// Setting a switch to false writes "false", while leaving it unset omits the key. Reading
        /// code should use HasValue or GetValueOrDefault rather than casting to bool, because
        /// casting a null Nullable&lt;bool&gt; throws InvalidOperationException.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> OzelKod1 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> OzelKod2 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> Aciklama { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> StoktanAyir { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> SiparisOnay { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> OzelNakliye { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> Ekalan { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> SatirBazindaTeslimCari { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> SatirBazindaTeslimTarihi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> SatisEkSorgu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> Referans { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> FarkliTeslimYeri { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> SeriNo { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> Kosul { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> SatirBaziVadeTarihi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> SatirBaziVadeGunu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> MusteriRiskUyarisi { get; set; }
    }
}
