/*
 * Identifies an item slip by document type, number and customer code; SetParam fills them from a
 * positional array, and the print, code and detail parameter classes inherit both the fields and
 * SetParam.
 */
using Newtonsoft.Json;
using NetOpenX.Rest.Client.Model.Enums;
using System;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model.Custom
{
    [ComVisible(false)]
    public class ItemSlipsParam
    {
        #region public-methods

        public void SetParam(string[] _params)
        {
            JTFaturaTip tmpType = JTFaturaTip.ftAFat;
            // DocumentType is written only when the array has an entry, so an empty array leaves
            // every property as it was.
            if (_params.Length > 0)
            {
                Enum.TryParse(_params[0], out JTFaturaTip tmpParse);
                tmpType = tmpParse;

                DocumentType = tmpType;
            }
            // Positions 1 and 2 are copied as given; a shorter array leaves the current
            // DocumentNumber and CustomerCode untouched.
            if (_params.Length > 1) DocumentNumber = _params[1];
            if (_params.Length > 2) CustomerCode = _params[2];
        }

        #endregion public-methods

        #region properties

        /// <summary>
        /// Belge Tipi
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public JTFaturaTip DocumentType { get; set; }

        /// <summary>
        /// Belge Numarası
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string DocumentNumber { get; set; }

        /// <summary>
        /// Cari Kodu
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CustomerCode { get; set; }

        #endregion properties
    }
}
