/*
 * Print request body for JSON: an optional Meta and Name, a PrinterIndex that selects an installed
 * printer, and a PDFPath string. Null members are not written.
 */
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    [ComVisible(false)]
    public class Print
    {
        #region json-to-c#

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Name { get; set; }

        /// <summary>
        ///   Bilgisayarda kurulu yazicilarin combobox'taki sirasini belirtir, varsayilan yazici icin -1 degeri yeterlidir.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? PrinterIndex { get; set; }

        /// <summary>
        /// Plain string; this class applies no format or existence check to it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PDFPath { get; set; }

        #endregion
    }
}
