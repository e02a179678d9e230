/*
 * Link metadata made of a reference, a media type and an API version; Newtonsoft leaves each one
 * out of the JSON when it is null.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model
{
    [ComVisible(false)]
    public class Meta
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Href { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string MediaType { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ApiVersion { get; set; }
    }
}
