/*
 * Static JSON helpers over Newtonsoft.Json, one closed type per T. Output is indented, omits null
 * members and formats dates with the shared date-time pattern.
 */
using Newtonsoft.Json;

namespace ElviRel.Helper
{
    public static class JSonSerializer<T>
    {
        public static string Serialize(T obj)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                Formatting = Newtonsoft.Json.Formatting.Indented,
                NullValueHandling = NullValueHandling.Ignore,
                DateFormatString = UtilityConstant.DateTimeFormat
            };
            return JsonConvert.SerializeObject(obj, settings);
        }

        /// <summary>
        /// Uses the same date pattern as Serialize so that written dates parse back. That pattern
        /// has no fractional seconds, so sub-second precision is gone after a round trip.
        /// </summary>
        public static T DeSerialize(string json)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                DateFormatString = UtilityConstant.DateTimeFormat
            };
            return JsonConvert.DeserializeObject<T>(json, settings);
        }
    }
}
