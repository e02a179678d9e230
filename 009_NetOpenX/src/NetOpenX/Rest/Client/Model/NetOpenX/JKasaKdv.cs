using Newtonsoft.Json;

using Newtonsoft.Json.Converters;
using System.Runtime.InteropServices;


namespace NetOpenX.Rest.Client.Model.NetOpenX
{
	/// <summary>
	/// Hidden from COM even when the assembly is COM-visible. Each property is nullable and marked
	/// NullValueHandling.Ignore, so an unset property is left out of the JSON, while 0 or false is
	/// sent. For example, Kdv_Dahil left null is not sent, but false is. Keys are the property
	/// names as spelled, with DOVTUT and KdvDovTut differing in case. A missing key or null leaves
	/// the property null when reading.
	/// </summary>
	[ComVisible(false)]
	public class JKasaKdv 
	{
		/// <summary>
		/// Gets or Sets Meta
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public Meta Meta { get; set; }
		/// <summary>
		/// Gets or Sets Kod
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Kod { get; set; }
		/// <summary>
		/// Gets or Sets Tutar
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Tutar { get; set; }
		/// <summary>
		/// Gets or Sets Kdv_Oran
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Kdv_Oran { get; set; }
		/// <summary>
		/// Gets or Sets KdvMuhKod
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string KdvMuhKod { get; set; }
		/// <summary>
		/// Gets or Sets Kdv_Dahil
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public bool? Kdv_Dahil { get; set; }
		/// <summary>
		/// Gets or Sets Aciklama
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Aciklama { get; set; }
		/// <summary>
		/// Gets or Sets DOVTUT
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? DOVTUT { get; set; }
		/// <summary>
		/// Gets or Sets ReferansKodu
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string ReferansKodu { get; set; }
		/// <summary>
		/// Gets or Sets ProjeKodu
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string ProjeKodu { get; set; }
		/// <summary>
		/// Gets or Sets Miktar
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Miktar { get; set; }
		/// <summary>
		/// Gets or Sets KdvTutar
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? KdvTutar { get; set; }
		/// <summary>
		/// Gets or Sets KdvDovTut
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? KdvDovTut { get; set; }
	}
}
