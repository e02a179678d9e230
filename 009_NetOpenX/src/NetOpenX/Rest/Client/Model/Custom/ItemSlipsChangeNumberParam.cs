using Newtonsoft.Json;
using NetOpenX.Rest.Client.Model.Enums;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    /// <summary>
    /// The base SetParam fills only the document type, number and customer code.
    /// NotChangeDeliveryCode is always sent, as false when unset. The two new values are omitted
    /// when null.
    /// </summary>
    [ComVisible(false)]
    public class ItemSlipsChangeNumberParam : ItemSlipsParam
    {
        #region properties

        /// <summary>
        /// Yeni Belge Numarası
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string NewDocumentNumber { get; set; }

        /// <summary>
        /// Yeni Cari Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string NewCustomerCode { get; set; }

        /// <summary>
        /// Belgedeki Teslim Kodunun Atanıp Atanmayacağı
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool NotChangeDeliveryCode { get; set; }

        #endregion properties
    }
}
