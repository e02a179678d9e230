/*
 * Describes the header of a batch of entries sent as JSON. A single KasaKod, IslemTarihi, CariKod,
 * BelgeNo and DOVTIP sit once at the top, while Tahsilats holds the MixedReceipts rows. Each
 * MixedReceipts row also has its own KasaKod, so the header and the rows can hold different
 * values. TahsilatKalemAdedi is stored as a separate number, and nothing here keeps it equal to
 * Tahsilats.Count.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    [ComVisible(false)]
    public class MixedReceiptsMain
    {
        #region json-to-c#

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Name { get; set; }

        /// <summary>
        ///   Kasa Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String KasaKod { get; set; }

        /// <summary>
        ///   Islem Tarihi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? IslemTarihi { get; set; }

        /// <summary>
        ///   Cari Hesap Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String CariKod { get; set; }

        /// <summary>
        ///   Belge No
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String BelgeNo { get; set; }

        /// <summary>
        ///   DOV Tip
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? DOVTIP { get; set; }

        /// <summary>
        ///   Tahsilat Kalem Adedi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? TahsilatKalemAdedi { get; set; }

        /// <summary>
        ///   Baglanti No
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? BaglantiNo { get; set; }

        /// <summary>
        /// A null list is omitted from the JSON entirely, whereas an empty list is still written as
        /// [].
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<MixedReceipts> Tahsilats { get; set; }

        #endregion
    }
}
