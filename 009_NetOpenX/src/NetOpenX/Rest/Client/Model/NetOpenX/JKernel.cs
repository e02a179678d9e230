/*
 * Models the JKernel JSON payload: version text, a company list, a counter, two enum-typed version
 * parts, a caller flag, registry database credentials, a hash code and a list of flags. It nests a
 * JDorlevelHata as SonDorlevelHata, so one payload can carry that error object beside the rest.
 * Every member is nullable or a reference type and is dropped from serialized JSON when null.
 */
#pragma warning disable CS1591

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NetOpenX.Rest.Client.Model.Enums;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    [ComVisible(false)]
	public class JKernel
    {
        #region json-to-c#

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        /// <summary>
        /// Deserialized with the JDorlevelHata rules, so its own null members are likewise
        /// optional.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public JDorlevelHata SonDorlevelHata { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Version { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public CompaniesList SirketListesi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? EDorlevelKulSay { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public JTDorlevelAnaSurum? DorlevelAnaSurum { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public JTDorlevelAltSurum? DorlevelAltSurum { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsCallerAppDorlevel { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String RegistryDBUser { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String RegistryDBPassword { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String HashCode { get; set; }

        /// <summary>
        /// The entries carry no key, so each flag's meaning rests on its position in the list
        /// alone.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<bool> EkModulVars { get; set; }

        #endregion
    }
}
