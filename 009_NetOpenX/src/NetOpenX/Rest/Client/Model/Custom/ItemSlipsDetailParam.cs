/*
 * Pairs the inherited document identity with a full ItemSlips object; SetParam fills only the
 * inherited fields, and ItemSlip is left out of the JSON while null.
 */
using Newtonsoft.Json;
using NetOpenX.Rest.Client.Model.Enums;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    [ComVisible(false)]
    public class ItemSlipsDetailParam : ItemSlipsParam
    {
        #region properties

        /// <summary>
        /// Ürün Belge
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ItemSlips ItemSlip { get; set; }

        #endregion properties
    }
}
