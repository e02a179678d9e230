/*
 * Wraps one receipt for JSON as a header object Ust of type ProducerReceiptHeader and a list
 * Kalems of ProducerReceiptLines, plus a separate KalemAdedi count. The count is stored
 * independently, so nothing here keeps it in step with Kalems.Count. Null members are left out of
 * the output.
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
	public class ProducerReceipt
    {
        #region json-to-c#

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public String Name { get; set; }

        /// <summary>
        ///   Fatura Kalem Adet
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? KalemAdedi { get; set; }

        /// <summary>
        ///   Fatura Ust
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ProducerReceiptHeader Ust { get; set; }

        /// <summary>
        ///   Fatura Kalemler
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<ProducerReceiptLines> Kalems { get; set; }

        #endregion
    }
}
