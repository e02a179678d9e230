/*
 * Sends SQL text to the service's Queries and Queries/NetRS endpoints and returns each result as a
 * list of JSON objects inside a TResult. Text passed as tsql is URL-encoded into the address of a
 * get request, while a QueryParam is posted as JSON, by default without the transid parameter.
 * Each async method runs its synchronous counterpart on the thread pool.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Helper;
using NetOpenX.Rest.Client.Model.Custom;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.BLL
{
    [ComVisible(false)]
    public class QueryManager : BaseManager
    {
		public const string BASEURL = "Queries";

		public QueryManager(oAuth2 oAuth2Data) : base(oAuth2Data) { }

        /// <summary>
        /// The tsql query string becomes part of the client's base address; with a null filter the
        /// get helper sends to that address unchanged, and get requests never carry transid.
        /// </summary>
        public TResult<List<JObject>> GetInternal(string tsql) { return base.baseGetInternal<TResult<List<JObject>>>(string.Format("Queries/?tsql=" + System.Web.HttpUtility.UrlEncode(tsql)), null); }

		public async Task<TResult<List<JObject>>> GetInternalAsync(string tsql)
		{
			TResult<List<JObject>> result = new TResult<List<JObject>>();

			// The TResult created above is replaced by the call's result, or the call's exception
			// propagates through the await.
			await Task.Run(() => result = GetInternal(tsql));

			return result;
		}

        /// <summary>
        /// useTransaction defaults to false here, unlike in the base post helper, so posted queries
        /// join the current transaction only when asked.
        /// </summary>
        public TResult<List<JObject>> PostInternal(QueryParam restRecord, bool useTransaction = false) { return base.basePostInternal<QueryParam, TResult<List<JObject>>>(restRecord, string.Format("Queries/"), useTransaction); }

		public async Task<TResult<List<JObject>>> PostInternalAsync(QueryParam restRecord, bool useTransaction = false)
		{
			TResult<List<JObject>> result = new TResult<List<JObject>>();

			await Task.Run(() => result = PostInternal(restRecord, useTransaction));

			return result;
		}

		/// <summary>
		/// Same as GetInternal but targets the NetRS sub-path.
		/// </summary>
		public TResult<List<JObject>> NetRS(string tsql) { return base.baseGetInternal<TResult<List<JObject>>>(string.Format("Queries/NetRS/?tsql=" + System.Web.HttpUtility.UrlEncode(tsql)), null); }

		public async Task<TResult<List<JObject>>> NetRSAsync(string tsql)
		{
			TResult<List<JObject>> result = new TResult<List<JObject>>();

			await Task.Run(() => result = NetRS(tsql));

			return result;
		}

		/// <summary>
		/// Posting counterpart of the NetRS get, sharing the transaction default of PostInternal.
		/// </summary>
		public TResult<List<JObject>> NetRS(QueryParam restRecord, bool useTransaction = false) { return base.basePostInternal<QueryParam, TResult<List<JObject>>>(restRecord, string.Format("Queries/NetRS/"), useTransaction); }

		public async Task<TResult<List<JObject>>> NetRSAsync(QueryParam restRecord, bool useTransaction = false)
		{
			TResult<List<JObject>> result = new TResult<List<JObject>>();

			await Task.Run(() => result = NetRS(restRecord, useTransaction));

			return result;
		}
	}
}
