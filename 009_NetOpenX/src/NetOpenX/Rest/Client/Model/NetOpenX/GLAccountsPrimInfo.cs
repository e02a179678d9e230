/*
 * Holds one account record's primary fields as a data-only type that Json.NET maps to and from
 * JSON, with no behavior of its own. Every property has NullValueHandling.Ignore, so an unset
 * property is left out when the object is written, and a JSON null is skipped rather than assigned
 * when it is read. Value-type fields are declared Nullable so they too can stay unset and be
 * omitted; a plain int would always be written, as 0 by default.
 */
using System;
using Newtonsoft.Json;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
	using global::NetOpenX.Rest.Client.Helper;
	using global::NetOpenX.Rest.Client.Model.Enums;

	/// <summary>
	/// ComVisible(false) keeps this type hidden from COM clients even if the assembly as a whole is
	/// exposed to COM.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]

    public class GLAccountsPrimInfo
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> Sube_Kodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> ISLETME_KODU { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Hesap_Kodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Agm { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Hs_Adi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Hs_Yd_Adi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Hs_Grkod { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Olcu_Birim { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Hs_Blkz { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Calis_Tip { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Calis_Bag { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DOVIZLIMI { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> DOVIZ_TIPI { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Hesaplamaturu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Dovizkontrol { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Update_Kodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string RefKodlu_Calis { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Yedek1 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Yedek2 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Yedek3 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Yedek4 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Yedek5 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Yedek6 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> Yedek7 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> Yedek8 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> Yedek9 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KayitYapanKul { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<DateTime> KayitTarihi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DuzeltmeYapanKul { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<DateTime> DuzeltmeTarihi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string OnayTipi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> OnayNum { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Enf_Fark_HesKod { get; set; }
    }
}
