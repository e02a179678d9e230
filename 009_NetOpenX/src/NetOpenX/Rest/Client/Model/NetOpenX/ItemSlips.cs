/*
 * Request model for a slip that Serialize turns into a single JSON document. It holds a header
 * object, two lists of ItemSlipLines, a list of MixedReceipts, and a set of nullable flags and
 * counts. Most members carry NullValueHandling.Ignore, so a key is written only when the caller
 * assigns it; Seri and FatUst are the exceptions. Fill in the properties first and call Serialize
 * last, since it reads the object's current state.
 */
using Newtonsoft.Json;
using NetOpenX.Rest.Client.Model.Enums;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// ComVisible(false) keeps this type out of COM type libraries even where the assembly is
    /// COM-visible.
    /// </summary>
    [ComVisible(false)]
    public class ItemSlips
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        /// Seri has no attribute, so whether a null Seri is written or dropped depends on the
        /// settings the serializer is given, not on this property.
        /// </summary>
        public string Seri { get; set; }

        /// <summary>
        /// Nothing in this class keeps KalemAdedi equal to Kalems.Count; the caller sets both.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? KalemAdedi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public JTFaturaTip? FaturaTip { get; set; }

        /// <summary>
        /// Each bool? flag from here down has three states: true and false are sent, and null
        /// leaves the key out entirely.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? SonNumaraYazilsin { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? OtoIskontoGetir { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? KosulluHesapla { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? InternalObjectAddress { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? SeriliHesapla { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? FiyatSistemineGoreHesapla { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? StokKartinaGoreHesapla { get; set; }


        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? OtoVadeGunGetir { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? OtomatikIslemTipiGetir { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? OtomatikOdemeKoduGetir { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? MaliyetTipineGoreHesapla { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? OtomatikCevrimYapilsin { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? KayitliNumaraOtomatikGuncellensin { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Siralama { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? EPostaGonderilsin { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? OtoNakliyeKatSayisiGetir { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? OtoBolgeFarkIskGetir { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? RiskKontrol { get; set; }

        /// <summary>
        /// Like KalemAdedi above, this count is set independently of Tahsilats.Count.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? TahsilatKalemAdedi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? TahsilatKayitKullan { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? AcikBelgeTahsilat { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? BaglantiKontrol { get; set; }

        /// <summary>
        /// Like Seri, FatUst has no null-handling attribute.
        /// </summary>
        public ItemSlipsHeader FatUst { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<ItemSlipLines> Kalems { get; set; }

        /// <summary>
        /// Same element type as Kalems, but a separate list serialized under its own key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<ItemSlipLines> YedekKalems { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<MixedReceipts> Tahsilats { get; set; }

        /// <summary>
        /// Passes this instance to the generic helper, so the result reflects the property values
        /// at call time.
        /// </summary>
        public string Serialize() => global::NetOpenX.Rest.Client.Helper.JSonSerializer<ItemSlips>.Serialize(this);
    }

}
