/*
 * Models a slip header, with its lines held in Details, as a Json.NET data type. The constructor
 * makes Details an empty list so lines can be added straight away. Details has no ignore attribute
 * and follows the serializer's null setting.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
	using global::NetOpenX.Rest.Client.Helper;
	using global::NetOpenX.Rest.Client.Model.Enums;

	[System.Runtime.InteropServices.ComVisible(false)]

    public class GLSlips
    {
        public List<GLSlipLines> Details { get; set; }

        /// <summary>
        /// With Json.NET's default object-creation handling, incoming lines are added to this
        /// existing list, which starts out empty.
        /// </summary>
        public GLSlips() { Details = new List<GLSlipLines>(); }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> AyKodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<int> GunKodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Fisno { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ACIK1 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ACIK2 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<DateTime> Tarih { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Nullable<JTFisType> FisTip { get; set; }
    }
}
