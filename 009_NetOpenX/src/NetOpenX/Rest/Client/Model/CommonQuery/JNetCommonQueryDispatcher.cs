/*
 * Carries a Meta block with an optional DorlevelPaketNo and WorkplaceSupport flag as JSON; the two
 * nullable values are left out of the output while they stay null.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.CommonQuery
{
    [ComVisible(false)]
    public class JNetCommonQueryDispatcher
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? DorlevelPaketNo { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? WorkplaceSupport { get; set; }
    }
}
