using Newtonsoft.Json;

using Newtonsoft.Json.Converters;
using System;
using System.Runtime.InteropServices;


namespace NetOpenX.Rest.Client.Model.NetOpenX
{
	[ComVisible(false)]
	public class ItemTransactions 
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
		/// Gets or Sets SilmeIcinGerekliSahalar
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string SilmeIcinGerekliSahalar { get; set; }
		/// <summary>
		/// Gets or Sets SonKayitNoAl
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public bool? SonKayitNoAl { get; set; }
		/// <summary>
		/// Gets or Sets Stok_Kodu
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Stok_Kodu { get; set; }
		/// <summary>
		/// Gets or Sets Fisno
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Fisno { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Gcmik
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Sthar_Gcmik { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Gcmik2
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Sthar_Gcmik2 { get; set; }
		/// <summary>
		/// Gets or Sets CEVRIM
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? CEVRIM { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Gckod
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Sthar_Gckod { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Tarih
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public DateTime? Sthar_Tarih { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Nf
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Sthar_Nf { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Bf
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Sthar_Bf { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Iaf
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Sthar_Iaf { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Kdv
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Sthar_Kdv { get; set; }
		/// <summary>
		/// Gets or Sets DEPO_KODU
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? DEPO_KODU { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Aciklama
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Sthar_Aciklama { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Satisk
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Sthar_Satisk { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Malfisk
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Sthar_Malfisk { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Ftirsip
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Sthar_Ftirsip { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Satisk2
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Sthar_Satisk2 { get; set; }
		/// <summary>
		/// Gets or Sets Liste_Fiat
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Liste_Fiat { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Htur
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Sthar_Htur { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Dovtip
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Sthar_Dovtip { get; set; }
		/// <summary>
		/// Gets or Sets PROMASYON_KODU
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? PROMASYON_KODU { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Dovfiat
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Sthar_Dovfiat { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Odegun
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Sthar_Odegun { get; set; }
		/// <summary>
		/// Gets or Sets STra_SatIsk3
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? STra_SatIsk3 { get; set; }
		/// <summary>
		/// Gets or Sets STra_SatIsk4
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? STra_SatIsk4 { get; set; }
		/// <summary>
		/// Gets or Sets STra_SatIsk5
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? STra_SatIsk5 { get; set; }
		/// <summary>
		/// Gets or Sets STra_SatIsk6
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? STra_SatIsk6 { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Bgtip
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Sthar_Bgtip { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Kod1
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Sthar_Kod1 { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Kod2
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Sthar_Kod2 { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Sipnum
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Sthar_Sipnum { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Carikod
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Sthar_Carikod { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Sip_Turu
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Sthar_Sip_Turu { get; set; }
		/// <summary>
		/// Gets or Sets Plasiyer_Kodu
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Plasiyer_Kodu { get; set; }
		/// <summary>
		/// Gets or Sets Ekalan_Neden
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Ekalan_Neden { get; set; }
		/// <summary>
		/// Gets or Sets Ekalan
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Ekalan { get; set; }
		/// <summary>
		/// Gets or Sets Ekalan1
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Ekalan1 { get; set; }
		/// <summary>
		/// Gets or Sets Redmik
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Redmik { get; set; }
		/// <summary>
		/// Gets or Sets Redneden
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Redneden { get; set; }
		/// <summary>
		/// Gets or Sets Sira
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Sira { get; set; }
		/// <summary>
		/// Gets or Sets STra_SIPKONT
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? STra_SIPKONT { get; set; }
		/// <summary>
		/// Gets or Sets Ambar_Kabulno
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Ambar_Kabulno { get; set; }
		/// <summary>
		/// Gets or Sets Firma_Dovtip
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Firma_Dovtip { get; set; }
		/// <summary>
		/// Gets or Sets Firma_Dovtut
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Firma_Dovtut { get; set; }
		/// <summary>
		/// Gets or Sets Firma_Dovmal
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Firma_Dovmal { get; set; }
		/// <summary>
		/// Gets or Sets Update_Kodu
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Update_Kodu { get; set; }
		/// <summary>
		/// Gets or Sets Irsaliye_No
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Irsaliye_No { get; set; }
		/// <summary>
		/// Gets or Sets Irsaliye_Tarih
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public DateTime? Irsaliye_Tarih { get; set; }
		/// <summary>
		/// Gets or Sets KOSULKODU
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string KOSULKODU { get; set; }
		/// <summary>
		/// Gets or Sets Ecza_fat_tip
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Ecza_fat_tip { get; set; }
		/// <summary>
		/// Gets or Sets Sthar_Testar
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public DateTime? Sthar_Testar { get; set; }
		/// <summary>
		/// Gets or Sets Olcubr
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Olcubr { get; set; }
		/// <summary>
		/// Gets or Sets IncKeyNo
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? IncKeyNo { get; set; }
		/// <summary>
		/// Gets or Sets Vade_Tarihi
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public DateTime? Vade_Tarihi { get; set; }
		/// <summary>
		/// Gets or Sets Liste_No
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Liste_No { get; set; }
		/// <summary>
		/// Gets or Sets Baglanti_No
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Baglanti_No { get; set; }
		/// <summary>
		/// Gets or Sets Sube_Kodu
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Sube_Kodu { get; set; }
		/// <summary>
		/// Gets or Sets Muh_Kodu
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Muh_Kodu { get; set; }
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
		/// Gets or Sets F_Yedek3
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? F_Yedek3 { get; set; }
		/// <summary>
		/// Gets or Sets F_Yedek4
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? F_Yedek4 { get; set; }
		/// <summary>
		/// Gets or Sets F_Yedek5
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? F_Yedek5 { get; set; }
		/// <summary>
		/// Gets or Sets C_Yedek6
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string C_Yedek6 { get; set; }
		/// <summary>
		/// Gets or Sets B_Yedek7
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? B_Yedek7 { get; set; }
		/// <summary>
		/// Gets or Sets I_Yedek8
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? I_Yedek8 { get; set; }
		/// <summary>
		/// Gets or Sets L_Yedek9
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? L_Yedek9 { get; set; }
		/// <summary>
		/// Gets or Sets D_YEDEK10
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public DateTime? D_YEDEK10 { get; set; }
		/// <summary>
		/// Gets or Sets Proje_Kodu
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string Proje_Kodu { get; set; }
		/// <summary>
		/// Gets or Sets FIYATTARIHI
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public DateTime? FIYATTARIHI { get; set; }
		/// <summary>
		/// Gets or Sets KOSULTARIHI
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public DateTime? KOSULTARIHI { get; set; }
		/// <summary>
		/// Gets or Sets Satisk1tip
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Satisk1tip { get; set; }
		/// <summary>
		/// Gets or Sets Satisk2tip
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Satisk2tip { get; set; }
		/// <summary>
		/// Gets or Sets Satisk3tip
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Satisk3tip { get; set; }
		/// <summary>
		/// Gets or Sets Satisk4tip
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Satisk4tip { get; set; }
		/// <summary>
		/// Gets or Sets Satisk5tip
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Satisk5tip { get; set; }
		/// <summary>
		/// Gets or Sets Satisk6tip
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Satisk6tip { get; set; }
		/// <summary>
		/// Gets or Sets EXPORTTYPE
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? EXPORTTYPE { get; set; }
		/// <summary>
		/// Gets or Sets Exportmik
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? Exportmik { get; set; }
		/// <summary>
		/// Gets or Sets DuzeltmeTarihi
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public DateTime? DuzeltmeTarihi { get; set; }
		/// <summary>
		/// Gets or Sets OnayTipi
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string OnayTipi { get; set; }
		/// <summary>
		/// Gets or Sets OnayNum
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? OnayNum { get; set; }
		/// <summary>
		/// Gets or Sets KKMalF
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public double? KKMalF { get; set; }
		/// <summary>
		/// Gets or Sets Stra_IrsKont
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? Stra_IrsKont { get; set; }
		/// <summary>
		/// Gets or Sets YapKod
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public string YapKod { get; set; }
		/// <summary>
		/// Gets or Sets GirisDepoKodu
		/// </summary>
		[JsonProperty(NullValueHandling=NullValueHandling.Ignore)]
		public int? GirisDepoKodu { get; set; }
	}
}
