/*
 * Combines a CariTemelBilgi part and a CariEkBilgi part with two nullable flags, plus an optional
 * Meta and Name that Newtonsoft omits when null; Serialize returns the whole object as JSON
 * through JSonSerializer.
 */
using Newtonsoft.Json;
using NetOpenX.Rest.Client.Helper;
using NetOpenX.Rest.Client.Model;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    [ComVisible(false)]

    public class ARPs
    {
        public ARPsPrimInfo CariTemelBilgi { get; set; }
        public ARPsSuppInfo CariEkBilgi { get; set; }
        public bool? SubelerdeOrtak { get; set; }
        public bool? IsletmelerdeOrtak { get; set; }

        public string Serialize()
        {
            return JSonSerializer<ARPs>.Serialize(this);
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

    }
}
