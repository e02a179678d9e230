/*
 * Adds a Code string to the item slip identity; SetParam still fills only the three inherited
 * fields, so Code is set directly.
 */
using Newtonsoft.Json;
using NetOpenX.Rest.Client.Model.Enums;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    [ComVisible(false)]
    public class ItemSlipsCodeParam : ItemSlipsParam
    {
        #region properties

        /// <summary>
        /// Ürün kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }

        #endregion properties
    }
}
