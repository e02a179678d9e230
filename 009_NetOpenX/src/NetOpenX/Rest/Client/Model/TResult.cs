/*
 * Wraps an API response as a success flag, error code and description, message and typed payload,
 * and leaves null fields out of the JSON. As an IErrorResult, its ErrorCode is what oAuth2.Call
 * checks for 401.
 */
using System.IO;
using Newtonsoft.Json;
using System;
using NetOpenX.Rest.Client.Helper;

using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model
{
    [ComVisible(false)]
    public class TResult<T> : IErrorResult
    {
        public bool IsSuccessful { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ErrorCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ErrorDesc { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Message { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public T Data { get; set; }


        public string Serialize()
        {
            return JSonSerializer<TResult<T>>.Serialize(this);
        }

        /// <summary>
        /// The file name is the payload type name, the suffix and the day, hour, minute and second.
        /// For example, TResult&lt;bool&gt; with suffix x on the 5th at 14:30:12 gives
        /// Boolean_x_05143012.txt. A second write in the same second overwrites that file.
        /// </summary>
        public void SerializeToFile(string additionName = "")
        {
            File.WriteAllText(typeof(T).Name +"_"+additionName+"_" + DateTime.Now.ToString("ddHHmmss") + ".txt", JSonSerializer<TResult<T>>.Serialize(this));
        }
    }
}
