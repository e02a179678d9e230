using Newtonsoft.Json;

using Newtonsoft.Json.Converters;
using System;
using System.Runtime.InteropServices;


namespace NetOpenX.Rest.Client.Model.NetOpenX
{
	/// <summary>
	/// Hidden from COM even when the assembly is COM-visible. Each property is nullable and marked
	/// NullValueHandling.Ignore, so a property left unset is left out of the JSON rather than sent
	/// as a default. A fresh instance serialises to {}, and one with only Stok_Kodu set serialises
	/// to a single key. This is also why the numeric and date fields are double?, int? and
	/// DateTime? rather than plain value types: a plain double would always be written, so an unset
	/// value would go out as 0. No PropertyName is given, so each JSON key is the property name
	/// exactly as spelled, including its case and underscores. Renaming a property changes the key
	/// the server receives. When reading, a key that is missing or null leaves the property null,
	/// and an empty string for a nullable number or date also gives null. A number too large for
	/// int, or text that is not a number, makes deserialisation throw. Meta is written only when it
	/// is not null, and its own fields follow its own attributes.
	/// </summary>
	[ComVisible(false)]
	public class ItemsSuppInfo 
	{
		/// <summary>
		/// Gets or Sets Meta
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public Meta Meta { get; set; }
		/// <summary>
		/// Gets or Sets Name
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Name { get; set; }
		/// <summary>
		/// Gets or Sets Stok_Kodu
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Stok_Kodu { get; set; }
		/// <summary>
		/// Gets or Sets Tur
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Tur { get; set; }
		/// <summary>
		/// Gets or Sets Mgrup
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Mgrup { get; set; }
		/// <summary>
		/// Gets or Sets KayitTarihi
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public DateTime? KayitTarihi { get; set; }
		/// <summary>
		/// Gets or Sets KayitYapanKul
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string KayitYapanKul { get; set; }
		/// <summary>
		/// Gets or Sets DuzeltmeTarihi
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public DateTime? DuzeltmeTarihi { get; set; }
		/// <summary>
		/// Gets or Sets DuzeltmeYapanKul
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string DuzeltmeYapanKul { get; set; }
		/// <summary>
		/// Gets or Sets Ingisim
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Ingisim { get; set; }
		/// <summary>
		/// Gets or Sets Birim_Maliyet
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Birim_Maliyet { get; set; }
		/// <summary>
		/// Gets or Sets Kull1N
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Kull1N { get; set; }
		/// <summary>
		/// Gets or Sets Kull2N
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Kull2N { get; set; }
		/// <summary>
		/// Gets or Sets Kull3N
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Kull3N { get; set; }
		/// <summary>
		/// Gets or Sets Kull4N
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Kull4N { get; set; }
		/// <summary>
		/// Gets or Sets Kull5N
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Kull5N { get; set; }
		/// <summary>
		/// Gets or Sets Kull6N
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Kull6N { get; set; }
		/// <summary>
		/// Gets or Sets Kull7N
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Kull7N { get; set; }
		/// <summary>
		/// Gets or Sets Kull8N
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Kull8N { get; set; }
		/// <summary>
		/// Gets or Sets Kull1S
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Kull1S { get; set; }
		/// <summary>
		/// Gets or Sets Kull2S
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Kull2S { get; set; }
		/// <summary>
		/// Gets or Sets Kull3S
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Kull3S { get; set; }
		/// <summary>
		/// Gets or Sets Kull4S
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Kull4S { get; set; }
		/// <summary>
		/// Gets or Sets Kull5S
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Kull5S { get; set; }
		/// <summary>
		/// Gets or Sets Kull6S
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Kull6S { get; set; }
		/// <summary>
		/// Gets or Sets Kull7S
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Kull7S { get; set; }
		/// <summary>
		/// Gets or Sets Kull8S
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Kull8S { get; set; }
		/// <summary>
		/// Gets or Sets Son_Satal_Fiat
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Son_Satal_Fiat { get; set; }
		/// <summary>
		/// Gets or Sets Son_Satal_Tar
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public DateTime? Son_Satal_Tar { get; set; }
		/// <summary>
		/// Gets or Sets S_Yedek1
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string S_Yedek1 { get; set; }
		/// <summary>
		/// Gets or Sets S_Yedek2
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string S_Yedek2 { get; set; }
		/// <summary>
		/// Gets or Sets F_Yedek1
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? F_Yedek1 { get; set; }
		/// <summary>
		/// Gets or Sets F_Yedek2
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? F_Yedek2 { get; set; }
		/// <summary>
		/// Gets or Sets C_Yedek1
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string C_Yedek1 { get; set; }
		/// <summary>
		/// Gets or Sets C_Yedek2
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string C_Yedek2 { get; set; }
		/// <summary>
		/// Gets or Sets B_Yedek1
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? B_Yedek1 { get; set; }
		/// <summary>
		/// Gets or Sets I_Yedek1
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? I_Yedek1 { get; set; }
		/// <summary>
		/// Gets or Sets L_Yedek1
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? L_Yedek1 { get; set; }
		/// <summary>
		/// Gets or Sets Sonsattar
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public DateTime? Sonsattar { get; set; }
		/// <summary>
		/// Gets or Sets Dagitici_Kodu
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Dagitici_Kodu { get; set; }
		/// <summary>
		/// Gets or Sets CURBIRIM_MALIYET
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? CURBIRIM_MALIYET { get; set; }
		/// <summary>
		/// Gets or Sets AmbarMasraf
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string AmbarMasraf { get; set; }
		/// <summary>
		/// Gets or Sets AmbarCikisyeri
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string AmbarCikisyeri { get; set; }
	}
}
