/*
 * Wraps an item's two info objects with Meta and Name. Serialize passes the whole object to
 * JSonSerializer<Items> and returns the string it produces.
 */
using Newtonsoft.Json;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
	using global::NetOpenX.Rest.Client.Helper;

	[System.Runtime.InteropServices.ComVisible(false)]

    public class Items
    {
        public ItemsSuppInfo StokEkBilgi { get; set; }
        public ItemsPrimInfo StokTemelBilgi { get; set; }

        public string Serialize() { return JSonSerializer<Items>.Serialize(this); }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
    }
}
