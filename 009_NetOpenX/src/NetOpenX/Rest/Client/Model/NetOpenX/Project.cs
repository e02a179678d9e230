/*
 * Models a project record for JSON exchange: identifying codes, descriptive and report fields, a
 * DURUM string with a short AKTIF value, start and end dates, and ten spare members. Every member
 * is nullable, so a partially filled object serializes only the fields that are set. A value
 * missing from incoming JSON stays null instead of defaulting to zero or DateTime.MinValue.
 * ISLETME_KODU and AKTIF are short, which caps them at 32767, so a larger JSON number fails to
 * convert during deserialization.
 */
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// Not exposed through COM type libraries, even when the rest of the assembly is registered for
    /// COM.
    /// </summary>
    [ComVisible(false)]
    public class Project
    {
        #region json-to-c#

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Name { get; set; }

        /// <summary>
        ///   Isletme Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public short? ISLETME_KODU { get; set; }

        /// <summary>
        ///   Proje Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Proje_Kodu { get; set; }

        /// <summary>
        ///   Proje Turu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Tur { get; set; }

        /// <summary>
        ///   Proje Aciklama
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Proje_Aciklama { get; set; }

        /// <summary>
        ///   Rapor Kod1
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Rapor_Kod1 { get; set; }

        /// <summary>
        ///   Rapor Kod2
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Rapor_Kod2 { get; set; }

        /// <summary>
        ///   Referans Kod
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Ref_Kod { get; set; }

        /// <summary>
        ///   Sorumlu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String SORUMLU { get; set; }

        /// <summary>
        ///   Durum
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String DURUM { get; set; }

        /// <summary>
        ///   Aktif
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public short? AKTIF { get; set; }

        /// <summary>
        ///   Başlangıç Tarihi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? BASTAR { get; set; }

        /// <summary>
        ///   Bitiş Tarihi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? BITTAR { get; set; }

        /// <summary>
        /// Ten spare members follow in pairs of fixed types: two strings, two ints, two doubles,
        /// two DateTimes and two more strings. A value sent to the wrong pair will not convert; for
        /// example, text sent to IYEDEK1 fails deserialization rather than being stored.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String CYEDEK1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String CYEDEK2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? IYEDEK1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? IYEDEK2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? FYEDEK1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? FYEDEK2 { get; set; }

        /// <summary>
        /// With default Newtonsoft settings, a DateTime? accepts ISO 8601 date strings. An unset
        /// DYEDEK1 is omitted rather than written as the minimum date.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? DYEDEK1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? DYEDEK2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String STRYEDEK1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String STRYEDEK2 { get; set; }

        #endregion
    }
}
