using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// Header (FatUst) of an invoice, delivery note or order; FATIRS_NO with CariKod names the
    /// document. The totals are filled by the service (Calculate, save).
    /// </summary>
    [ComVisible(false)]
    public class ItemSlipsHeader
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string FATIRS_NO { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CariKod { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? Tarih { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? BRUTTUTAR { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? KDV { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? GENELTOPLAM { get; set; }
    }
}
