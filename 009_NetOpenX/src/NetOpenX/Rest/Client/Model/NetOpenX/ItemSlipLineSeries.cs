/*
 * Data-only model for Newtonsoft.Json: all seven properties carry NullValueHandling.Ignore, so any
 * left null are omitted from the output instead of being written as null.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;
namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    [ComVisible(false)]
    public class ItemSlipLineSeries
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Seri1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Seri2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Aciklama1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Aciklama2 { get; set; }

        /// <summary>
        /// Nullable so that an unset quantity is left out rather than sent as 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Miktar { get; set; }

        /// <summary>
        /// HareketTip works the same way: a null value drops the key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? HareketTip { get; set; }

    }

}
