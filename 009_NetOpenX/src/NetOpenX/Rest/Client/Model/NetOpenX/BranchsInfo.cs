/*
 * Holds one entry of CompaniesInfo.SubeInfos: SubeKodu/SubeIsmi and IsletmeKodu/IsletmeIsmi as
 * code and name pairs plus a MerkezMi flag, each left out of written JSON when null.
 */
namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    using Newtonsoft.Json;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class BranchsInfo
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? SubeKodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SubeIsmi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? IsletmeKodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string IsletmeIsmi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? MerkezMi { get; set; }
    }
}
