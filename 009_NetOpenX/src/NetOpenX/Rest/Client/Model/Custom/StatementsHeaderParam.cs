/*
 * Holds Seri_No and Dekont_No, filled in order from a string array by SetParam;
 * StatementsHeaderPrintParam extends it with print settings.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    [ComVisible(false)]
    public class StatementsHeaderParam
    {
        public void SetParam(string[] parameters)
        {
            if (parameters.Length > 0) Seri_No = parameters[0];
            // Dekont_No needs integer text: Convert.ToInt32 throws FormatException otherwise and
            // yields 0 for null, and with fewer than two entries the old value stays.
            if (parameters.Length > 1) Dekont_No = Convert.ToInt32(parameters[1]);
        }

        #region properties

        /// <summary>
        /// Seri Numarası
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Seri_No { get; set; }

        /// <summary>
        /// Dekont Numarası
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int Dekont_No { get; set; }

        #endregion properties
    }
}
