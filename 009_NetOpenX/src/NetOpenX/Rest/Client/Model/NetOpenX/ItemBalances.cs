/*
 * Holds a Stok_Kodu string, numeric Sube_Kodu and DEPO_KODU values, and a run of nullable double
 * totals, as a data-only Json.NET type. No property is derived from another, so any net figure
 * must be computed by the caller. For example, Top_Giris_Mik of 120 and Top_Cikis_Mik of 45 give
 * 75.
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

    public class ItemBalances
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Stok_Kodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> Sube_Kodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> DEPO_KODU { get; set; }
        /// <summary>
        /// A null total means the value was not present, not that it is zero. In C#, lifted
        /// arithmetic such as 10 minus a null Top_Cikis_Mik yields null, not 10, so callers must
        /// decide how to treat missing values before subtracting.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Top_Giris_Mik { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Top_Giris_Tut { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Top_Cikis_Mik { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Top_Cikis_Tut { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Son_Gir_Br_Fiat { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Son_Gir_Net_Fiat { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Stok_Dagitim { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Mus_Top_Siparis { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Mus_Top_Teslim { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Sat_Top_Teslim { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Sat_Top_Siparis { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> YOLMIK { get; set; }
    }
}
