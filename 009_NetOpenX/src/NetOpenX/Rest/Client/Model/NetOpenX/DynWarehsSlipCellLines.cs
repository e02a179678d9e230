using NetOpenX.Rest.Client.Model.NetOpenX;
using Newtonsoft.Json;
using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.Model;
using System;

namespace NetOpenX.Rest.Client.Model.NetOpenX
{
    /// <summary>
    /// One cell movement under a slip line. NetMiktar and BrutMiktar are independent doubles, and
    /// no rule here ties one to the other or keeps either non-negative. As doubles, amounts such as
    /// 0.1 are not held exactly, so compare them with a tolerance. Tarih is nullable, so if it is
    /// left unset it is omitted rather than sent as DateTime.MinValue.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DynWarehsSlipCellLines {
        /// <summary>
        /// Gets or Sets StokKodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string StokKodu  { get; set; }

        /// <summary>
        /// Gets or Sets Meta
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta  { get; set; }

        /// <summary>
        /// Gets or Sets HucreKodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string HucreKodu  { get; set; }

        /// <summary>
        /// Gets or Sets DepoFisNumarasi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DepoFisNumarasi  { get; set; }

        /// <summary>
        /// Gets or Sets Tarih
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? Tarih  { get; set; }

        /// <summary>
        /// Gets or Sets NetMiktar
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? NetMiktar  { get; set; }

        /// <summary>
        /// Gets or Sets HareketTipi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public global::NetOpenX.Rest.Client.Model.Enums.JTDepoHareketTipi? HareketTipi  { get; set; }

        /// <summary>
        /// Gets or Sets BrutMiktar
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? BrutMiktar  { get; set; }


    }
}
