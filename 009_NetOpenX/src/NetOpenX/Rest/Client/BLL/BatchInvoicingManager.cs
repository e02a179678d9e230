using System;
using System.Net.Http;
using NetOpenX.Rest.Client.Model.NetOpenX;
using NetOpenX.Rest.Client.Model;
using System.Runtime.InteropServices;
using System.Threading.Tasks;


namespace NetOpenX.Rest.Client.BLL
{
    /// <summary>
    /// DO NOT MODIFY THIS FILE
    /// Manager class for the BatchInvoicing REST controller
    /// </summary>
    [ComVisible(false)]
    public class BatchInvoicingManager : BaseManager
	{
		/// <summary>
		/// REST URL for the BatchInvoicing controller
		/// </summary>
		public const string BASEURL = "BatchInvoicing";
		
		/// <summary>
		/// The oAuth2 data goes to BaseManager unchanged; this class adds only the route.
		/// </summary>
		public BatchInvoicingManager(oAuth2 oAuth2Data) : base(oAuth2Data)
		{
		}

		/// <summary>
		/// <para>HTTP REST method equivalent to </para>
		/// <para><b>[HttpPost]</b></para>
		/// <para><b>public ActionResult Post(BatchInvoicing restRecord)</b></para>
		/// </summary>
		/// <param name="restRecord">restRecord object as BatchInvoicing</param>
		/// <returns>BatchInvoicing object with the Result  true/false encapsulated by TResult</returns>
		public TResult<BatchInvoicing> PostInternal(BatchInvoicing restRecord)
		{
			// This controller has only a create call. It posts to "BatchInvoicing/" and passes the
			// same final argument true as ARPTransactionsManager.PostInternal.
			return basePostInternal<BatchInvoicing, TResult<BatchInvoicing>>(restRecord, BASEURL + "/", true);
		}

		#pragma warning disable 1998
		/// <summary>
		/// <para>HTTP REST method equivalent to </para>
		/// <para><b>[HttpPost]</b></para>
		/// <para><b>public ActionResult Post(BatchInvoicing restRecord)</b></para>
		/// </summary>
		/// <param name="restRecord">restRecord object as BatchInvoicing</param>
		/// <returns>Task BatchInvoicing object with the Result  true/false encapsulated by TResult</returns>
		public async Task<TResult<BatchInvoicing>> PostInternalAsync(BatchInvoicing restRecord)
		{
			TResult<BatchInvoicing> result = new TResult<BatchInvoicing>();
			// Runs the blocking post on a thread-pool thread. Any exception is rethrown at the
			// await rather than stored in result.
			await  Task.Run(() => { result = PostInternal(restRecord); } );
			return result;
		}
		#pragma warning restore 1998
		
		
	}
}
