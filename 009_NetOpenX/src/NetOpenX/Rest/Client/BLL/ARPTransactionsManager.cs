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
	/// Manager class for the ARPTransactions REST controller
	/// </summary>
	[ComVisible(false)]
	public class ARPTransactionsManager : BaseManager
	{
		/// <summary>
		/// REST URL for the ARPTransactions controller
		/// </summary>
		public const string BASEURL = "ARPTransactions";
		
		/// <summary>
		/// The oAuth2 data goes to BaseManager unchanged; this class adds only the route prefix.
		/// </summary>
		public ARPTransactionsManager(oAuth2 oAuth2Data) : base(oAuth2Data)
		{
		}

		/// <summary>
		/// <para>HTTP REST method equivalent to </para>
		/// <para><b>[HttpGet]</b></para>
		/// <para><b>ActionResult Describe()</b></para>
		/// </summary>
		/// <returns>ActionResult as a json</returns>
		public string Describe()
		{
			// Requests the relative path "ARPTransactions/describe/".
			return baseDescription(BASEURL + "/describe/");
		}

		/// <summary>
		/// <para>HTTP REST method equivalent to </para>
		/// <para><b>[HttpGet]</b></para>
		/// <para><b>ActionResult Get(SelectFilter filter = null)</b></para>
		/// </summary>
		/// <param name="filter">SelectFilter with encoded query Parameters as the ID</param>
		/// <returns>ARPTransactions object with the Result true/false encapsulated by TResult</returns>
		public TSelectData<ARPTransactions> GetInternal(SelectFilter filter = null)
		{
			// A null filter is passed through as is. Listing and creating share the path
			// "ARPTransactions/", and only the HTTP verb tells them apart.
			return baseGetInternal<TSelectData<ARPTransactions>>(BASEURL + "/", filter);
		}

		#pragma warning disable 1998
		/// <summary>
		/// <para>HTTP REST method equivalent to </para>
		/// <para><b>[HttpGet]</b></para>
		/// <para><b>ActionResult Get(SelectFilter filter = null)</b></para>
		/// </summary>
		/// <param name="filter">SelectFilter with encoded query Parameters as the ID</param>
		/// <returns>Task ARPTransactions object with the Result true/false encapsulated by TResult</returns>
		public async Task<TSelectData<ARPTransactions>> GetInternalAsync(SelectFilter filter = null)
		{
			// This starting value is always replaced by whatever GetInternal returns, null
			// included. If the call throws, the await rethrows that exception rather than
			// returning it in result.
			TSelectData<ARPTransactions> result = new TSelectData<ARPTransactions>();
			// Task.Run moves the blocking request to a thread-pool thread, so a Windows Forms
			// caller's thread is not held while it waits. Without ConfigureAwait, the code after
			// the await resumes on the caller's captured context.
			await  Task.Run(() => { result = GetInternal(filter); } );
			return result;
		}
		#pragma warning restore 1998

		/// <summary>
		/// <para>HTTP REST method equivalent to </para>
		/// <para><b>[HttpGet]</b></para>
		/// <para><b>public ActionResult Get(int id)</b></para>
		/// </summary>
		/// <param name="id">ID for the corresponding ARPTransactions as int</param>
		/// <returns>ARPTransactions object with the Result true/false encapsulated by TResult</returns>
		public TResult<ARPTransactions> GetInternalById(int id)
		{
			// The id is appended to the path, so 42 gives "ARPTransactions/42/". Every route in
			// this class keeps the trailing slash.
			return baseGetInternal<TResult<ARPTransactions>>(BASEURL + "/" + id + "/", null);
		}

		#pragma warning disable 1998
		/// <summary>
		/// <para>HTTP REST method equivalent to </para>
		/// <para><b>[HttpGet]</b></para>
		/// <para><b>public ActionResult Get(int id)</b></para>
		/// </summary>
		/// <param name="id">ID for the corresponding ARPTransactions as int</param>
		/// <returns>Task ARPTransactions object with the Result true/false encapsulated by TResult</returns>
		public async Task<TResult<ARPTransactions>> GetInternalByIdAsync(int id)
		{
			TResult<ARPTransactions> result = new TResult<ARPTransactions>();
			// This follows the same pattern as GetInternalAsync: failures show up as exceptions at
			// the await, not as a returned TResult.
			await  Task.Run(() => { result = GetInternalById(id); } );
			return result;
		}
		#pragma warning restore 1998

		/// <summary>
		/// <para>HTTP REST method equivalent to </para>
		/// <para><b>[HttpPost]</b></para>
		/// <para><b>public ActionResult Post(ARPTransactions restRecord)</b></para>
		/// </summary>
		/// <param name="restRecord">restRecord object as ARPTransactions</param>
		/// <returns>ARPTransactions object with the Result  true/false encapsulated by TResult</returns>
		public TResult<ARPTransactions> PostInternal(ARPTransactions restRecord)
		{
			// Posts to the collection path "ARPTransactions/", so the new record's id is not part
			// of the route.
			return basePostInternal<ARPTransactions, TResult<ARPTransactions>>(restRecord, BASEURL + "/", true);
		}

		#pragma warning disable 1998
		/// <summary>
		/// <para>HTTP REST method equivalent to </para>
		/// <para><b>[HttpPost]</b></para>
		/// <para><b>public ActionResult Post(ARPTransactions restRecord)</b></para>
		/// </summary>
		/// <param name="restRecord">restRecord object as ARPTransactions</param>
		/// <returns>Task ARPTransactions object with the Result  true/false encapsulated by TResult</returns>
		public async Task<TResult<ARPTransactions>> PostInternalAsync(ARPTransactions restRecord)
		{
			TResult<ARPTransactions> result = new TResult<ARPTransactions>();
			await  Task.Run(() => { result = PostInternal(restRecord); } );
			return result;
		}
		#pragma warning restore 1998
		
		/// <summary>
		/// <para>HTTP REST method equivalent to </para>
		/// <para><b>[HttpPut]</b></para>
		/// <para><b>public ActionResult Put(int id, ARPTransactions restRecord)</b></para>
		/// </summary>
		/// <param name="id">ID for the corresponding ARPTransactions as int</param>
		/// <param name="restRecord">restRecord object as ARPTransactions</param>
		/// <returns>ARPTransactions object with the Result true/false encapsulated by TResult</returns>
		public TResult<ARPTransactions> PutInternal(int id, ARPTransactions restRecord)
		{
			// Targets "ARPTransactions/{id}/" with restRecord as the body. The id and the record
			// are passed separately, and nothing here checks that they match.
			return basePutInternal<ARPTransactions, TResult<ARPTransactions>>(restRecord, BASEURL + "/" + id + "/");
		}

		#pragma warning disable 1998
		/// <summary>
		/// <para>HTTP REST method equivalent to </para>
		/// <para><b>[HttpPut]</b></para>
		/// <para><b>public ActionResult Put(int id, ARPTransactions restRecord)</b></para>
		/// </summary>
		/// <param name="id">ID for the corresponding ARPTransactions as int</param>
		/// <param name="restRecord">restRecord object as ARPTransactions</param>
		/// <returns>Task ARPTransactions object with the Result true/false encapsulated by TResult</returns>
		public async Task<TResult<ARPTransactions>> PutInternalAsync(int id, ARPTransactions restRecord)
		{
			TResult<ARPTransactions> result = new TResult<ARPTransactions>();
			await  Task.Run(() => { result = PutInternal(id, restRecord); } );
			return result;
		}
		#pragma warning restore 1998
		
		/// <summary>
		/// <para>HTTP REST method equivalent to </para>
		/// <para><b>[HttpDelete]</b></para>
		/// <para><b>public ActionResult Delete(int id)</b></para>
		/// </summary>
		/// <param name="id">ID for the corresponding ARPTransactions to be deleted as int</param>
		/// <returns>string Result true/false encapsulated by TResult</returns>
		public TResult<string> DeleteInternalById(int id)
		{
			// Unlike the other calls, the payload type here is string, not ARPTransactions.
			return baseDeleteInternal<TResult<string>>(BASEURL + "/" + id + "/");
		}

		#pragma warning disable 1998
		/// <summary>
		/// <para>HTTP REST method equivalent to </para>
		/// <para><b>[HttpDelete]</b></para>
		/// <para><b>public ActionResult Delete(int id)</b></para>
		/// </summary>
		/// <param name="id">ID for the corresponding ARPTransactions to be deleted as int</param>
		/// <returns>string Result true/false encapsulated by TResult</returns>
		public async Task<TResult<string>> DeleteInternalByIdAsync(int id)
		{
			TResult<string> result = new TResult<string>();
			// result is read only after the background call has finished, so the value assigned
			// inside the lambda is the one returned.
			await Task.Run(() => { result = DeleteInternalById(id); });
			return result;
		}
		#pragma warning restore 1998

	}
}
