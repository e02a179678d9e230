using NetOpenX.Rest.Client.Model.NetOpenX;
using Newtonsoft.Json;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.Model;
using System.Collections.Generic;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// One stock line of a warehouse slip, holding its cell movements. HucreHareketAdedi is not
    /// derived from HucreHareketKalems, so the two only agree if they are set together. Miktar and
    /// Yerlestirilen are independent, and nothing here checks that the placed amount stays within
    /// the line amount. GirisDepoKodu and CikisDepoKodu are nullable, so a line can carry only one
    /// of them and the other is left out of the JSON.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DynWarehsSlipLines {
        /// <summary>
        /// Gets or Sets Meta
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta  { get; set; }

        /// <summary>
        /// Gets or Sets StokKodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string StokKodu  { get; set; }

        /// <summary>
        /// Gets or Sets YapKod
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string YapKod  { get; set; }

        /// <summary>
        /// Gets or Sets StokAdi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string StokAdi  { get; set; }

        /// <summary>
        /// Gets or Sets Miktar
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Miktar  { get; set; }

        /// <summary>
        /// Gets or Sets Yerlestirilen
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? Yerlestirilen  { get; set; }

        /// <summary>
        /// Gets or Sets GirisDepoKodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? GirisDepoKodu  { get; set; }

        /// <summary>
        /// Gets or Sets CikisDepoKodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? CikisDepoKodu  { get; set; }

        /// <summary>
        /// Gets or Sets HucreHareketAdedi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? HucreHareketAdedi  { get; set; }

        /// <summary>
        /// Gets or Sets HucreHareketKalems
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<DynWarehsSlipCellLines> HucreHareketKalems  { get; set; }


    }
}
