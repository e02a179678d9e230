/*
 * Provides the shared plumbing through which derived managers call a REST service under an api/v2
 * prefix. Each request builds a fresh HttpClient from the oAuth2 settings, sends JSON, blocks on
 * the reply and deserializes the body into the caller's type. Post, put and delete can add the
 * current TransactionId as a transid query parameter, while get can resolve a SelectFilter against
 * the endpoint address. Unauthorized replies are flagged on results that implement IErrorResult,
 * and ChangeHeader subscribers can alter each client's headers before use.
 */
using System;
using System.Net;
using System.Text;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Helper;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.BLL
{
    [ComVisible(false)]
    public class BaseManager : IManager
    {
        public delegate void ChangeClientHeader(HttpClient client);

        /// <summary>
        /// Raised for every client built by baseCreateClient, after the bearer token header is set
        /// and before the Accept-Encoding header and timeout are applied.
        /// </summary>
        public event ChangeClientHeader ChangeHeader;

		/// <summary>
		/// When set, it is appended as transid to post, put and delete addresses; get and
		/// description requests never carry it.
		/// </summary>
		public string TransactionId { get; set; }

		protected oAuth2 _oAuth2;

		public BaseManager(oAuth2 oAuth2Data) => this._oAuth2 = oAuth2Data;

		protected HttpClient baseCreateClient(string url)
        {
			 HttpClient client = null;

			// With compression on, the handler decompresses gzip or deflate replies, and the
			// matching Accept-Encoding header is added below.
			if (_oAuth2.AllowCompress)
				client = new HttpClient(new HttpClientHandler() { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate, UseProxy = _oAuth2.UseProxy });
			else
				client = new HttpClient(new HttpClientHandler() { UseProxy = _oAuth2.UseProxy });

			client.BaseAddress = new Uri(new Uri(_oAuth2.ServiceUri), "api/v2/" + url);
            client.DefaultRequestHeaders.Add("Authorization", "Bearer " + _oAuth2.AccessToken);

			if (UtiliyExtentions.isAssigned(ChangeHeader))
				ChangeHeader.Invoke(client);

			if (_oAuth2.AllowCompress)
                client.DefaultRequestHeaders.Add("Accept-Encoding", "gzip, deflate");

            // TimeOut is taken as seconds.
            client.Timeout = TimeSpan.FromSeconds(_oAuth2.TimeOut);

			return client;
		}

        /// <summary>
        /// Adds transid with '?' or '&amp;' depending on whether the address already has a query,
        /// so ".../Queries/?a=1" becomes ".../Queries/?a=1&amp;transid=T". Returns the address
        /// unchanged when useTransaction is false or no TransactionId is set.
        /// </summary>
        protected Uri baseTransactionalUri(Uri uri, bool useTransaction = true)
        {
			if (useTransaction && UtiliyExtentions.isAssigned(TransactionId))
				uri = new Uri($"{uri}{(uri.ToString().Contains("?") ? "&" : "?")}transid={TransactionId}");
			
			return uri;
		}
		
		/// <summary>
		/// Serializes data as UTF-8 JSON, waits synchronously for the reply and deserializes the
		/// body whatever the status code, so callers inspect the result object rather than catching
		/// exceptions for HTTP errors.
		/// </summary>
		protected V basePostInternal<T, V>(T data, string url, bool useTransaction = true)
        {
            using (var client = baseCreateClient(url))
            {
                using (var response = client.PostAsync(baseTransactionalUri(client.BaseAddress, useTransaction), new StringContent(JSonSerializer<T>.Serialize(data), Encoding.UTF8, @"application/json")).Result)
                {
                    var resultdata = JSonSerializer<V>.DeSerialize(response.Content.ReadAsStringAsync().Result);

                    // Marks unauthorized replies with ErrorCode "401" so callers can tell a
                    // rejected token apart from other errors; results not implementing
                    // IErrorResult are returned as deserialized.
                    if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && resultdata is IErrorResult)
                        (resultdata as IErrorResult).ErrorCode = "401";

					return resultdata;
                }
            }
        }

        /// <summary>
        /// Same flow as the post helper, but transid is always added when TransactionId is set.
        /// </summary>
        protected V basePutInternal<T, V>(T data, string url)
        {
            using (var client = baseCreateClient(url))
            {
                using (var response = client.PutAsync(baseTransactionalUri(client.BaseAddress), new StringContent(JSonSerializer<T>.Serialize(data), Encoding.UTF8, @"application/json")).Result)
                {
                    var resultdata = JSonSerializer<V>.DeSerialize(response.Content.ReadAsStringAsync().Result);

                    if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && resultdata is IErrorResult)
                        (resultdata as IErrorResult).ErrorCode = "401";

					return resultdata;
                }
            }
        }


        /// <summary>
        /// Sends no body; the transid rule matches the put helper.
        /// </summary>
        protected V baseDeleteInternal<V>(string url)
        {
            using (var client = baseCreateClient(url))
            {
                using (var response = client.DeleteAsync(baseTransactionalUri(client.BaseAddress)).Result)
                {
					var resultdata = JSonSerializer<V>.DeSerialize(response.Content.ReadAsStringAsync().Result);

                    if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && resultdata is IErrorResult)
                        (resultdata as IErrorResult).ErrorCode = "401";

					return resultdata;
                }
            }
        }

        protected V baseGetInternal<V>(string url, SelectFilter filter = null)
        {
            using (var client = baseCreateClient(url))
            {
                // A filter's text is resolved as a relative reference against the endpoint
                // address; without a filter the endpoint address is used as is.
                using (var response = client.GetAsync(UtiliyExtentions.isAssigned(filter) ? new Uri(client.BaseAddress, filter.ToString()) : client.BaseAddress).Result)
                {
                    var resultdata = JSonSerializer<V>.DeSerialize(response.Content.ReadAsStringAsync().Result);

                    if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized && resultdata is IErrorResult)
                        (resultdata as IErrorResult).ErrorCode = "401";

					return resultdata;
                }
            }
        }

        /// <summary>
        /// Returns the raw response body of a get on the endpoint, without deserializing it or
        /// checking the status.
        /// </summary>
        protected string baseDescription(string url)
        {
            using (var client = baseCreateClient(url))
            {
                using (var response = client.GetAsync(client.BaseAddress).Result)
                    return response.Content.ReadAsStringAsync().Result;
            }
        }



		/// <summary>
		/// Runs the synchronous action on a thread-pool thread and returns its value, so the
		/// blocking helpers above can be awaited without holding the caller's thread.
		/// </summary>
		public async Task<T> CallAsync<T>(Func<T> action)
		{
			T result = default(T);
			await Task.Run(() => { result = action(); });
			return result;
		}
	}
}
