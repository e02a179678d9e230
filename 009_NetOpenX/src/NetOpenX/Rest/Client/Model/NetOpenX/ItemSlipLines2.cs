/*
 * Plain JSON data model for Newtonsoft.Json: a property whose value is null is left out of the
 * written JSON, so only fields that were set are sent. When reading JSON, a missing key leaves
 * that property null.
 */
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
     /// <summary>
     /// The class is hidden from COM clients, whatever the assembly-wide COM visibility setting is.
     /// </summary>
     [ComVisible(false)]
    public class ItemSlipLines2
    {
        /// <summary>
        /// No name is given in the attribute, so the JSON key comes from the property name;
        /// renaming a property changes its key on the wire.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        /// <summary>
        /// Nullable, so unset differs from zero: TabloTipi = 0 writes "TabloTipi":0, while null
        /// writes no key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? TabloTipi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? IncKeyNo { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? RefInckeyno { get; set; }

        /// <summary>
        /// Only null is skipped here; any non-null string is written as given.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Sthar_StIsim { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Sthar_GTip { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DIIBNO { get; set; }

        /// <summary>
        /// Numeric fields are double?, so an assigned 0.0 is still written and only null is
        /// omitted.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Sthar_DovNF { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Sthar_Tevkifat { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Sthar_FOB { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Sthar_CIF { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Sthar_Hesfiyat1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Sthar_Hesfiyat2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? BrutKG { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? NetKG { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string EkBilgi1 { get; set; }

        /// <summary>
        /// The same null-skipping rule applies to this last field.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string EkBilgi2 { get; set; }
    }
}
