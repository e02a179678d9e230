/*
 * Holds a text value, a list of strings and a separate count, all omitted from the JSON when null;
 * Count is stored rather than taken from Strings, so the two can differ.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Web;
using NetOpenX.Rest.Client.Model.Enums;
using Newtonsoft.Json;


namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    [ComVisible(false)]
    public class StrList
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Text { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Count { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public List<string> Strings { get; set; }

    }
}
