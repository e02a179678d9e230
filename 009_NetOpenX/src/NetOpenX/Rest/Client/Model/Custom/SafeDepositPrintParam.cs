/*
 * Print request with a Sira, a DesignNumber and a JTKasaBasimTipi PrintingType; it has no
 * SetParam, so callers set each property, and all three are always serialized because none is
 * nullable.
 */
using Newtonsoft.Json;
using NetOpenX.Rest.Client.Model.Enums;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    [ComVisible(false)]
    public class SafeDepositPrintParam
    {
        #region properties

        /// <summary>
        /// Sıra
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int Sira { get; set; }

        /// <summary>
        /// Tasarım Numarası
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int DesignNumber { get; set; }

        /// <summary>
        /// Basım Tipi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public JTKasaBasimTipi PrintingType { get; set; }

        #endregion properties
    }
}
