using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    /// <summary>
    /// The base SetParam fills only DocumentType, DocumentNumber and CustomerCode. The three bools
    /// are always serialized, so leaving one unset sends false rather than omitting it. The two
    /// codes are omitted when null.
    /// </summary>
    [ComVisible(false)]
    public class ItemSlipsChangeCodeParam : ItemSlipsParam
    {
        #region properties

        /// <summary>
        /// Yeni cari kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string NewCustomerCode { get; set; }

        /// <summary>
        /// Cariye bağlı belge
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DependentCustomerCode { get; set; }

        /// <summary>
        /// Bağlı Bilgisinin Değiştirilme Durumu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool ChangeDependentCustomerCode { get; set; }

        /// <summary>
        /// Teslim Kodunun Belgedeki Haliyle Atanıp Atanmayacağı
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool NotChangeDeliveryCode { get; set; }

        /// <summary>
        /// Ek Alanlar ve Ek Bilgiler Değiştirilsin
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool ChangeAdditionalField { get; set; }

        #endregion properties
    }
}
