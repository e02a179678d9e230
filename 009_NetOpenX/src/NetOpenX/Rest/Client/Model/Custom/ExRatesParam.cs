/*
 * Holds a day and a ForExsId that SetParam reads from positional strings for a JSON request.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    [ComVisible(false)]
    public class ExRatesParam
    {
        #region public-methods

        public void SetParam(string[] parameters)
        {
            // DateTime.Parse uses the current culture and .Date drops the time, so a value with a
            // time of day becomes midnight of the same day; unparsable text throws
            // FormatException.
            if (parameters.Length > 0) Date = DateTime.Parse(parameters[0]).Date;
            // Convert.ToInt32 throws on non-numeric text and returns 0 for null.
            if (parameters.Length > 1) ForExsId = Convert.ToInt32(parameters[1]);
        }

        #endregion public-methods

        #region properties

        /// <summary>
        /// İlgili gün
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime Date { get; set; }

        /// <summary>
        /// DisForkur içerisindeki Döviz ID'si
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int ForExsId { get; set; }

        #endregion properties
    }
}
