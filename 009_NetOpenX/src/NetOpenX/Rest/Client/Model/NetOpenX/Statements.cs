/*
 * Holds one item of the list that StatementsHeader keeps in Kalemler, as nullable properties read
 * and written by Newtonsoft.Json. Every member except DekontTip has NullValueHandling.Ignore, so
 * unset members drop out of the serialized body, while DekontTip is written even when null. No
 * member is derived from another. Identifiers such as Sube_Kodu, Seri_No, Dekont_No and IncKeyNo
 * repeat the header's names, but nothing in the code links the values.
 */
using System;
using System.Runtime.InteropServices;
using System.Web;
using NetOpenX.Rest.Client.Model.Enums;
using Newtonsoft.Json;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// Hidden from COM, like the other models in this namespace.
    /// </summary>
    [ComVisible(false)]
    public class Statements
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    		public int? Sube_Kodu { get; set; }

        /// <summary>
        /// IncKeyNo, Dekont_No and Sira_No are int?, so 0 is sent as 0 and only null drops them
        /// from the JSON.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? IncKeyNo { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Seri_No { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Dekont_No { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Sira_No { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Fisno { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? Tarih { get; set; }

        /// <summary>
        /// Tarih and ValorTrh are DateTime?, while ValorGun is a separate int?. The class computes
        /// none of them from the others, so each is sent exactly as set.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? ValorTrh { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? ValorGun { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string C_M { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Kod { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Referans { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string CRapKod { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Plasiyer { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Aciklama1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Aciklama2 { get; set; }

        /// <summary>
        /// The written key for ACIKLAMA3 keeps this upper-case spelling, unlike its neighbours.
        /// Newtonsoft matches names case-insensitively when reading by default, but writing uses
        /// the C# name as is.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string ACIKLAMA3 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Aciklama4 { get; set; }
        /// <summary>
        /// DekontTip has no JsonProperty attribute, so under default settings a null value is
        /// written as "DekontTip": null instead of being omitted. A set value is written as the
        /// enum's number unless a string enum converter is configured.
        /// </summary>
        public JTDekontTip? DekontTip { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    		public string B_A { get; set; }

        /// <summary>
        /// Tutar, Miktar and the currency amounts are double?, so a sent value of 0 and an absent
        /// value stay distinct.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public double? Tutar { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public double? Kdv_Oran { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Kdv_Dahil { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Genel_KDV { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public double? Miktar { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string DovTL { get; set; }

        /// <summary>
        /// DOVTIP is int? here, but the comparable DovizTipi in SafeDeposits is short?, so a value
        /// copied from here to there must fit the smaller range.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? DOVTIP { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public double? DOVTUT { get; set; }

        /// <summary>
        /// The Yedek1 to Yedek10 types match SafeDeposits in order: string, string, three double?,
        /// string, three int?, then DateTime?.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Yedek1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Yedek2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public double? Yedek3 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public double? Yedek4 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public double? Yedek5 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Yedek6 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Yedek7 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Yedek8 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Yedek9 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? Yedek10 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Proje_Kodu { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string EXPORTREFNO { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? EXEXPENSETYPE { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string CMISLENECEK { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string SubeGirilecek { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public double? KDVDOVIZ { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Entegrefkey { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Rapor_Kodu2 { get; set; }

        /// <summary>
        /// OtoVadeGunuGetir is bool?, giving three states: true and false are sent, and null leaves
        /// the key out.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public bool? OtoVadeGunuGetir { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string KayitYapanKul { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? KayitTarihi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string DuzeltmeYapanKul { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? DuzeltmeTarihi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string BFORMCARI_KODU { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? DEPO_KODU { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string OnayTipi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? OnayNum { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Belge_Tipi { get; set; }

        /// <summary>
        /// Odeme_Turu is a string here, while SafeDeposits has int? OdemeTuru, so both the JSON key
        /// and the value type differ between the two classes.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Odeme_Turu { get; set; }

    }
}
