/*
 * Top of a three-level tree in which CompaniesList holds CompaniesInfo entries, which in turn hold
 * BranchsInfo entries; SirketSayisi is not tied to SirketInfos.Count.
 */
namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class CompaniesList
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? SirketSayisi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<CompaniesInfo> SirketInfos { get; set; }
    }
}
