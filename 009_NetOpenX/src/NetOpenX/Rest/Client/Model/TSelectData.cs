/*
 * A paged list response: a TResult with a list payload plus paging data. The added fields are
 * offset, total count, limit, and the Meta, First, Next and Previous links, each omitted from the
 * JSON when null.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using NetOpenX.Rest.Client.Helper;
using System.IO;

namespace NetOpenX.Rest.Client.Model
{
    [ComVisible(false)]
    public class TSelectData<T>:TResult<List<T>>
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Meta { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Offset { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? TotalCount { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Limit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta First { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Next { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Meta Previous { get; set; }

        /// <summary>
        /// These methods hide the TResult ones instead of overriding them, so they run only when
        /// the reference is typed as TSelectData.
        /// </summary>
        public string Serialize()
        {
            return JSonSerializer<TSelectData<T>>.Serialize(this);
        }

        /// <summary>
        /// typeof(T) here is the element type, so the file for a TSelectData&lt;X&gt; is named with
        /// the name of X, not of List.
        /// </summary>
        public void SerializeToFile(string additionName="")
        {
            File.WriteAllText(typeof(T).Name + "_" + additionName + "_" + DateTime.Now.ToString("ddHHmmss") + ".txt", JSonSerializer<TSelectData<T>>.Serialize(this));
        }
    }
}
