#pragma warning disable CS1591

using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NetOpenX.Rest.Client.Model.Enums;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// One collection line, carried in MixedReceiptsMain.Tahsilats. No PropertyName is given, so
    /// each property name is the JSON key as written. Renaming a property changes what the service
    /// receives. Amounts and rates are nullable doubles, so an unset value is left out rather than
    /// sent as 0.
    /// </summary>
    [ComVisible(false)]
	public class MixedReceipts
    {
        #region json-to-c#

        /// <summary>
        /// Left null, Meta is not written to the JSON, as on every model here.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        /// <summary>
        ///   Soz Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String SozKodu { get; set; }

        /// <summary>
        ///   Taksit Say
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? TaksitSay { get; set; }

        /// <summary>
        ///   Dov Tutar
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? DovTutar { get; set; }

        /// <summary>
        ///   Kur
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Kur { get; set; }

        /// <summary>
        ///   Tutar
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Tutar { get; set; }

        /// <summary>
        ///   Kart No
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String KartNo { get; set; }

        /// <summary>
        ///   CRap Kod1
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String CRapKod1 { get; set; }

        /// <summary>
        ///   CRap Kod2
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String CRapKod2 { get; set; }

        /// <summary>
        /// Has no summary. The upper-case name is the key on the wire, so keep it as it stands.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String PLA_KODU { get; set; }

        /// <summary>
        ///   Proje_Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Proje_Kodu { get; set; }

        /// <summary>
        ///   Belge Referans Kodu - Belge ile bağlantılı Ent. Referans Kodu (opsiyonel)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Referans_Kodu { get; set; }

        /// <summary>
        ///   Banka Aracılığı ile Entegrasyon Referans Kodu (opsiyonel).  Firma'nın uyguladığı iş mantığına göre değişkenlik gösterebilir.  Daha detaylı bilgi almak için, özgün DLL'i/Sanal-POS Yazılımını kullanan firma ile görüşülmesi gerekmektedir.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Entegrefkey { get; set; }

        /// <summary>
        ///   Aciklama
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Aciklama { get; set; }

        /// <summary>
        ///   Kasa Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String KasaKod { get; set; }

        #endregion
    }
}
