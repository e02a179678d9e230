/*
 * Turns values of T into JSON text and back with Json.NET, leaving out null members when writing
 * and skipping null values when reading.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Helper
{
    [ComVisible(false)]
    public static class JSonSerializer<T>
    {
        public static string Serialize(T obj) => JsonConvert.SerializeObject(obj, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

        public static T DeSerialize(string xml) => JsonConvert.DeserializeObject<T>(xml, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
    }
}
