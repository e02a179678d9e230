/*
 * Carries one balance row for JSON: the KsMas_Kod code and three nullable doubles, Giris, Cikis
 * and Devir.
 */
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    [ComVisible(false)]
    public class SafeDepositBalances
    {
        #region json-to-c#

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        /// <summary>
        ///   Kasa Kod
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String KsMas_Kod { get; set; }

        /// <summary>
        /// As a double?, a missing amount stays null rather than 0, so a reader can tell an unsent
        /// value from a true zero.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Giris { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Cikis { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Devir { get; set; }

        #endregion
    }
}
