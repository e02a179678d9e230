/*
 * Groups one header record with its Statements items in Kalemler, so Newtonsoft.Json can read and
 * write them as a single nested object. Header fields are nullable and are omitted when null. The
 * prefixed Yedek fields are typed as follows: S_ are string, F_ is double?, C_ is string, I_ are
 * int? and D_ are DateTime?.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Web;
using NetOpenX.Rest.Client.Model.Enums;
using Newtonsoft.Json;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    [ComVisible(false)]
    public class StatementsHeader
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    		public int? Sube_Kodu { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? IncKeyNo { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Seri_No { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Dekont_No { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Muh { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? Degisti { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string S_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string S_Yedek2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public double? F_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string C_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? I_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? I_Yedek2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? D_Yedek1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? D_Yedek2 { get; set; }

        /// <summary>
        /// KalemAdedi is stored, not derived from Kalemler.Count. It is sent exactly as set, even
        /// if the list holds a different number of items.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? KalemAdedi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public bool? OtoVadeGunu { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string OnayTipi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? OnayNum { get; set; }

        /// <summary>
        /// Kalemler has no JsonProperty attribute, so with default settings a null list is written
        /// as "Kalemler": null. Each Statements item in the list still drops its own null fields.
        /// </summary>
        public List<Statements> Kalemler { get; set; }
    }
}
