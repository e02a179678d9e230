/*
 * Carries an error report as JSON: an optional Meta block, a nullable integer Kod and two strings,
 * Hata and Detay, each left out of serialized output when null.
 */
#pragma warning disable CS1591

using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NetOpenX.Rest.Client.Model.Enums;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    [ComVisible(false)]
	public class JDorlevelHata
    {
        #region json-to-c#

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        /// <summary>
        /// Nullable, so a Kod absent from incoming JSON stays null instead of reading as zero.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Kod { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Hata { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Detay { get; set; }

        #endregion
    }
}
