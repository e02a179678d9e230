using NetOpenX.Rest.Client.Model.NetOpenX;
using Newtonsoft.Json;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.Model;
using System;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// Exchange rate row. The four rates are independent doubles. Nothing here requires the buying
    /// rate to be below the selling rate, and zero or negative values are not rejected. Doubles
    /// hold most decimal rates inexactly; for example, 0.1 + 0.2 gives 0.30000000000000004, so
    /// round before display and compare with a tolerance. The Yedek fields carry no rule in this
    /// class and, like every other property, are omitted when null.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ExRates {
        /// <summary>
        /// Gets or Sets Meta
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta  { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name  { get; set; }

        /// <summary>
        /// Gets or Sets Sira
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Sira  { get; set; }

        /// <summary>
        /// Gets or Sets Tarih
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? Tarih  { get; set; }

        /// <summary>
        /// Gets or Sets DOV_ALIS
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? DOV_ALIS  { get; set; }

        /// <summary>
        /// Gets or Sets DOV_SATIS
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? DOV_SATIS  { get; set; }

        /// <summary>
        /// Gets or Sets EFF_ALIS
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? EFF_ALIS  { get; set; }

        /// <summary>
        /// Gets or Sets EFF_SATIS
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? EFF_SATIS  { get; set; }

        /// <summary>
        /// Gets or Sets S_Yedek1
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string S_Yedek1  { get; set; }

        /// <summary>
        /// Gets or Sets F_Yedek1
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? F_Yedek1  { get; set; }

        /// <summary>
        /// Gets or Sets F_Yedek2
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? F_Yedek2  { get; set; }

        /// <summary>
        /// Gets or Sets I_Yedek1
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? I_Yedek1 { get; set; }


    }
}
