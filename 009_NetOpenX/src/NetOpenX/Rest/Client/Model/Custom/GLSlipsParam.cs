/*
 * Holds a Month and a GLSlipsId, filled in order from a string array by SetParam and sent as JSON,
 * where GLSlipsId is dropped while null.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    [ComVisible(false)]
    public class GLSlipsParam
    {
        #region public-methods

        public void SetParam(string[] parameters)
        {
            // Convert.ToInt32 gives 0 for null and throws FormatException for text such as "May",
            // so the first entry must be numeric.
            if (parameters.Length > 0) Month = Convert.ToInt32(parameters[0]);
            if (parameters.Length > 1) GLSlipsId = parameters[1];
        }

        #endregion public-methods

        #region properties

        /// <summary>
        /// Ay
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int Month { get; set; }

        /// <summary>
        /// GLSlip Id
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string GLSlipsId { get; set; }

        #endregion properties
    }
}
