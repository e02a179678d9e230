/*
 * Holds a Tip and BordroNo pair that SetParam fills from a positional string array; both are
 * omitted from the JSON while null.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    [ComVisible(false)]
    public class CheckAndPNotesMainParam
    {
        #region public-methods

        /// <summary>
        /// Position 0 is read as a JTCekSenType name or number and position 1 as BordroNo; missing
        /// positions keep the current values, so an empty array changes nothing.
        /// </summary>
        public void SetParam(string[] parameters)
        {
            if (parameters.Length > 0)
            {
                // A failed parse sets Tip to null, so it is omitted from the request.
                Tip = Enum.TryParse(parameters[0], out Model.Enums.JTCekSenType tmpTip)
                    ? tmpTip
                    : (Model.Enums.JTCekSenType?)null;
            }

            if (parameters.Length > 1) BordroNo = parameters[1];
        }

        #endregion public-methods

        #region properties

        /// <summary>
        /// Tip
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Model.Enums.JTCekSenType? Tip { get; set; }

        /// <summary>
        /// BordroNo
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string BordroNo { get; set; }

        #endregion properties
    }
}
