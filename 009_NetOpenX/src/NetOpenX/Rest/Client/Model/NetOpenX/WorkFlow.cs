/*
 * Carries one record of nullable fields, three of them typed by the JTIsAkis enums, for
 * Newtonsoft.Json to read and write. Every property is omitted from the output when null, and none
 * is computed from another.
 */
using System;
using System.Runtime.InteropServices;
using System.Web;
using NetOpenX.Rest.Client.Model.Enums;
using Newtonsoft.Json;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    [ComVisible(false)]
    public class WorkFlow
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string PATHKODU { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? ONAYNUMARASI { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? ModulNo { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? ProgramNo { get; set; }

        /// <summary>
        /// DURUMU, DBOPTYPE and WFPROCESSTYPE are nullable enums. Null leaves the key out, and a
        /// set value is written as the enum's number unless a string enum converter is configured.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public JTIsAkisDurum? DURUMU { get; set; }

        /// <summary>
        /// GIRISZAMANI and CIKISZAMANI are independent DateTime? values. Nothing here checks their
        /// order, so either may be null on its own.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? GIRISZAMANI { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public DateTime? CIKISZAMANI { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string Aciklama { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? KULLANICINO { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? KAPKULLANICINO { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public JTIsAkisDBOpType? DBOPTYPE { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string ILKACIKLAMA { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? ONCEKIINCKEYNO { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public string WFONTABLES { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public int? IncKeyNo { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    		public JTIsAkisIslemType? WFPROCESSTYPE { get; set; }

    }
}
