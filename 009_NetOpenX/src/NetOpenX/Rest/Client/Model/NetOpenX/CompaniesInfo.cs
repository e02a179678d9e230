/*
 * Describes one entry of CompaniesList.SirketInfos, with its BranchsInfo entries nested in
 * SubeInfos; each property is omitted from written JSON when null.
 */
namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class CompaniesInfo 
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SirketAdi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? SirketYili { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DevirSirket { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? DevirYili { get; set; }
        /// <summary>
        /// SubeSayisi is stored apart from SubeInfos; nothing here keeps it equal to
        /// SubeInfos.Count, and either can be null while the other is set.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? SubeSayisi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<BranchsInfo> SubeInfos { get; set; }
    }
}
