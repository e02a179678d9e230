/*
 * Carries the parameters of a batch invoicing request as a plain JSON data object with no
 * behavior; Newtonsoft.Json reads and writes its public properties directly. Nearly every property
 * is nullable and marked to be skipped when null, so a caller sets only the options it needs and
 * the rest never appear in the written JSON. FaturaTip is the one property without that marking.
 * The class is hidden from COM even if the assembly is exposed to COM.
 */
namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using global::NetOpenX.Rest.Client.Model.Enums;

    [ComVisible(false)]
    public class BatchInvoicing
    {
        /// <summary>
        /// With NullValueHandling.Ignore, a null value is left out when writing, and a JSON null
        /// met on reading leaves the property at its current value instead of overwriting it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        /// <summary>
        /// AltCariKodu/UstCariKodu and the other Alt/Ust pairs below are separate values of
        /// matching type; the class does not check how one side relates to the other.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string AltCariKodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string UstCariKodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? AltIrsaliyeTarihi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? UstIrsaliyeTarihi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string AltIrsaliyeNumarasi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string UstIrsaliyeNumarasi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? FaturaTarihi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? EntegreTarihi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string FaturaNumarasi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PlasiyerKodu { get; set; }
        /// <summary>
        /// Nullable enum, so "not set" (key omitted) can be told apart from the enum's zero member,
        /// which a plain enum field would always send.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public JTFaturaTipi? AltIrsaliyeTipi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public JTFaturaTipi? UstIrsaliyeTipi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string AltKosulkodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string UstKosulKodu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public JTFaturaKirilim? FaturalastirmaKirilim { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string OzelKod1 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string OzelKod2 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Aciklama { get; set; }
        /// <summary>
        /// The bool? flags have three states: null omits the key, while false is written explicitly
        /// and so differs from leaving the flag unset.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? MallarBirlessin { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? IrsaliyelerBirlessin { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KapaliIrsaliyeIcinKasa { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? BasimYapilsin { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? DovizFiyatlariGuncellensin { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? TesCariFarkliIrsBirlessin { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? KosKodFarkliIrsBirlessin { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string KamyonPlakaNo { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SqlKisit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public JTDovizKuru? DovizKuru { get; set; }
        /// <summary>
        /// Both this StrList and the List&lt;string&gt; in EkAciklamalars are omitted only when
        /// null; an empty collection is still written.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public StrList Faturalasanlar { get; set; }
        /// <summary>
        /// A non-nullable enum without the Ignore setting, so it is always written; if it is never
        /// assigned, the enum's default (zero) value is sent.
        /// </summary>
        public JTFaturaTip FaturaTip { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? PlaKodFarkliIrsBirlessin { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? ProjeKodFarkliIrsBirlessin { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ResmiFaturaNumarasi { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? EFaturaCarileriGetirilsin { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> EkAciklamalars { get; set; }
    }
}
