/*
 * Carries one record as a flat set of nullable properties that Newtonsoft.Json reads and writes
 * when the record is exchanged with the REST service. Every property has NullValueHandling.Ignore,
 * so any member left null is dropped from the serialized body rather than sent as null. The class
 * has no logic of its own. A caller fills only the fields it wants to send, and KdvKalems can nest
 * a list of JKasaKdv objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Web;
using NetOpenX.Rest.Client.Model.Enums;
using Newtonsoft.Json;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// ComVisible(false) keeps this type out of the COM type library even if the assembly is
    /// exposed to COM, so COM clients cannot see or create it directly.
    /// </summary>
    [ComVisible(false)]
    public class SafeDeposits
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        /// No JSON name is given, so the written key is the C# name exactly as spelled, underscores
        /// and casing included; renaming a property changes the wire format under the default
        /// contract resolver.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    		public string KsMas_Kod { get; set; }

        /// <summary>
        /// Tarih, like the other DateTime? members, stays null until set. Newtonsoft writes a set
        /// value as an ISO 8601 string by default, and a null one is left out instead of being sent
        /// as a minimum date.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? Tarih { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Fisno { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string IO { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Aciklama { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Tip { get; set; }

        /// <summary>
        /// Amounts use double?, so a null Tutar is absent from the JSON while 0 is sent as 0; the
        /// nullable type is what keeps the two cases apart.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public double? Tutar { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Cari_Muh { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Kod { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public double? DovizTut { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public double? Kur { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Plasiyer_Kodu { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? OdemeTuru { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Update_Kodu { get; set; }

        /// <summary>
        /// Zaman is a string, unlike the DateTime? members, so whatever text is assigned is sent
        /// unchanged with no date formatting applied.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Zaman { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Kull_ID { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Sube_Kodu { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Kredi_Kart_No { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public double? Kdv_Oran { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Kdv_Dahil { get; set; }

        /// <summary>
        /// Yedek1 to Yedek10 have fixed, mixed types: string for 1, 2 and 6, double? for 3 to 5,
        /// int? for 7 to 9, and DateTime? for 10. Incoming JSON must match, so a non-numeric string
        /// for Yedek7 fails to deserialize.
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

    		public string KayitYapanKul { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? KayitTarihi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string DuzeltmeYapanKul { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? DuzeltmeTarihi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string OnayTipi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? OnayNum { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Sira { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Kaynak { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Entegrefkey { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? KrtSozMasInckeyNo { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Taksit { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Gecerli { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string ReferansKodu { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? BankaEfektifTarih { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string BankaYevmiyeAciklama { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string BankaAciklama { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string CariHareketAciklama { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? CariEfektifTarih { get; set; }

        /// <summary>
        /// DovizTipi is short?, so a JSON number outside -32768 to 32767 cannot be read into it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public short? DovizTipi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string BFormCariKodu { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Rapor_Kodu2 { get; set; }

        /// <summary>
        /// KdvKalemAdedi is a stored value and is not computed from KdvKalems. If it is set to 2
        /// while KdvKalems holds three items, both are sent exactly as given.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? KdvKalemAdedi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string BelgeTuru { get; set; }

        /// <summary>
        /// KdvKalems nests JKasaKdv objects. A null list omits the key entirely, while an empty
        /// list is still written as [].
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public List<JKasaKdv> KdvKalems { get; set; }

    }
}
