/*
 * Models one slip line and an extra record attached to it, both as plain Json.NET data types.
 * Constructing a GLSlipLines also creates an empty GLSlipLines2 in Additional, so callers can set
 * its fields straight away without a null check. Every property except Additional has
 * NullValueHandling.Ignore, so unset values are omitted when written. Additional has no attribute,
 * so its null handling follows whatever the serializer is configured to do.
 */
using System;
using Newtonsoft.Json;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
	using global::NetOpenX.Rest.Client.Helper;
	using global::NetOpenX.Rest.Client.Model.Enums;

	[System.Runtime.InteropServices.ComVisible(false)]

    public class GLSlipLines
    {
        /// <summary>
        /// Because Additional is allocated here, a line that never touches it still carries a
        /// GLSlipLines2 whose properties are all null. Those properties are all omitted, so
        /// Additional is written as an empty JSON object.
        /// </summary>
        public GLSlipLines() { Additional = new GLSlipLines2(); }

        public GLSlipLines2 Additional { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string HesapKodu { get; set; }
        /// <summary>
        /// BorcAlacak is a nullable enum. Unless a string enum converter is configured, Json.NET
        /// writes it as its underlying number and reads a number back into it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<JTFisAnaDetayType> BorcAlacak { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Aciklama { get; set; }
        /// <summary>
        /// Tutar, Miktar, KDV and the currency amounts are double, so a value like 0.1 is a binary
        /// approximation. Totals summed over many lines can drift in their last digits.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Tutar { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Miktar { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> KDV { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string RefKodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Aciklama2 { get; set; }
        /// <summary>
        /// Dovizli, DovizTipi and DovizTut are separate nullable values, and nothing here requires
        /// them to be set together or checks that they agree.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<bool> Dovizli { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> DovizTipi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> DovizTut { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> Firmadovtip { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<double> Firmadovtut { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<DateTime> EvrakTarihi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string HesapIsmi { get; set; }
        /// <summary>
        /// Yontem, Subeli and KayitSekli are nullable sbyte, so each can hold only -128 to 127. A
        /// larger JSON number cannot be stored in them.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<sbyte> Yontem { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> VadeGunu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ProjeKodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<sbyte> Subeli { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<sbyte> KayitSekli { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string MGECDK { get; set; }
        /// <summary>
        /// IslemTipi here is a string, while GLSlipLines2.IslemTipi is a nullable int, so one
        /// cannot be assigned to the other without conversion.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string IslemTipi { get; set; }
    }

    /// <summary>
    /// GLSlipLines2 has no link back to its owning line other than being held in that line's
    /// Additional property. Its MalMiktar is a string, whereas Miktar on the line is a double.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GLSlipLines2
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SeriNo { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Fisno { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CariUnvan { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CariKimlikVergiNo { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Malcins { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string MalMiktar { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string GGBNo { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string AraciKimlikVergiNo { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KdvDonemi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string VergiDairesi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> AySira { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string BelgeTipi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string BelgeNo { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<DateTime> Tarih { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> IslemTipi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string OdemeTuru { get; set; }
    }
}
