using Newtonsoft.Json;
using NetOpenX.Rest.Client.Model.Enums;
using System;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    /// <summary>
    /// Only the two strings are dropped from the JSON when null. The bool, enum and DateTime
    /// members are always written, so an unset Tarih goes out as DateTime.MinValue and an unset
    /// RiskTipi as the enum's zero value.
    /// </summary>
    [ComVisible(false)]
    public class ARPsRiskParam
    {
        /// <summary>
        /// ORTAK GRUPLARI KUMULE ET
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool OrtakGruplarKumule { get; set; }

        /// <summary>
        /// RISK TIPI
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public JTCariRiskTipi RiskTipi { get; set; }

        /// <summary>
        /// CARI KODU
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CariKodu { get; set; }

        /// <summary>
        /// HESAPLAMA TARIHI
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime Tarih { get; set; }

        /// <summary>
        /// BELGE TIPI (BELGE_NO ATTRIBUTE'U VERILMIS OLMALIDIR.)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string BelgeTipi { get; set; }

        /// <summary>
        /// BELGE NO (BELGE_TIPI ATTRIBUTE'U VERILMIS OLMALIDIR.)
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string BelgeNo { get; set; }
    }
}
