/*
 * Holds KasaKod, BelgeNo, CariKod and IslemTarihi; SetParam fills them from a positional string
 * array, and the JSON leaves out any of the three strings that are still null.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    [ComVisible(false)]
    public class MixedReceiptsMainParam
    {
        #region public-methods

        /// <summary>
        /// Positions map as 0 KasaKod, 1 BelgeNo, 2 CariKod and 3 IslemTarihi, which differs from
        /// the declaration order; an array of three leaves IslemTarihi unchanged.
        /// </summary>
        public void SetParam(string[] parameters)
        {
            if (parameters.Length > 0) KasaKod = parameters[0];
            if (parameters.Length > 1) BelgeNo = parameters[1];
            if (parameters.Length > 2) CariKod = parameters[2];
            // Convert.ToDateTime parses with the current culture, gives DateTime.MinValue for null
            // and throws FormatException for malformed text.
            if (parameters.Length > 3) IslemTarihi = Convert.ToDateTime(parameters[3]);
        }

        #endregion public-methods

        #region properties

        /// <summary>
        /// BelgeNo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string BelgeNo { get; set; }

        /// <summary>
        /// CariKod
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CariKod { get; set; }

        /// <summary>
        /// İşlem Tarihi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime IslemTarihi { get; set; }

        /// <summary>
        /// KasaKod
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KasaKod { get; set; }

        #endregion properties
    }
}
