#pragma warning disable CS1591

using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NetOpenX.Rest.Client.Model.Enums;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// One stock line of a ProducerReceipt, carried in ProducerReceipt.Kalems. Quantities and
    /// prices are nullable doubles, and STra_KDV, DEPO_KODU and SeriSayisi are nullable ints. Any
    /// left null is omitted from the JSON instead of being sent as 0. Nothing here derives STra_NF
    /// from STra_BF or STra_GCMIK2 from STra_GCMIK and CEVRIM; each value is sent as set.
    /// </summary>
    [ComVisible(false)]
	public class ProducerReceiptLines
    {
        #region json-to-c#

        /// <summary>
        /// Left out of the JSON while null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        /// <summary>
        ///   Stok Kodu (STOKKODU)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Stra_Kod { get; set; }

        /// <summary>
        ///   Stra FATIR_NO (BELGENO)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String STra_FATIRSNO { get; set; }

        /// <summary>
        ///   Stra GCMIK (MIKTAR)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? STra_GCMIK { get; set; }

        /// <summary>
        ///   Stra GCMIK2 (MIKTAR2)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? STra_GCMIK2 { get; set; }

        /// <summary>
        ///   Stra Cevrim (MIKTARBIRIM21)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? CEVRIM { get; set; }

        /// <summary>
        ///   Stra GC (G_C: B veya C) (GCKOD)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String STra_GC { get; set; }

        /// <summary>
        ///   Stra TAR (TARIH)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? STra_TAR { get; set; }

        /// <summary>
        ///   Stra NF (NETFIAT)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? STra_NF { get; set; }

        /// <summary>
        ///   Stra BF (BRUTFIAT)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? STra_BF { get; set; }

        /// <summary>
        ///   Stra IAF (STHAR_ISKTOP1)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? STra_IAF { get; set; }

        /// <summary>
        ///   Stra KDV
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? STra_KDV { get; set; }

        /// <summary>
        ///   Depo Kodu (BYDK)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? DEPO_KODU { get; set; }

        /// <summary>
        ///   Stra Aciklama (ACIKLAMA)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String STra_ACIK { get; set; }

        /// <summary>
        ///   Stra MALFISK (STHAR_NF)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? STra_MALFISK { get; set; }

        /// <summary>
        ///   ProjeKodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String ProjeKodu { get; set; }

        /// <summary>
        ///   Stra Seri Sayisi (1.serino icin satir 2.serino icin S2)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? SeriSayisi { get; set; }

        /// <summary>
        /// These three strings have no summary. Each one is written only when it is set, and its
        /// name is the JSON key as it stands.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Ekalanneden { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Ekalan { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Ekalan1 { get; set; }

        #endregion
    }
}
