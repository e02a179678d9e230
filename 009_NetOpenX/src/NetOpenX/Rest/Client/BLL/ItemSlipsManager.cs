using NetOpenX.Rest.Client.Helper;
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.Custom;
using NetOpenX.Rest.Client.Model.Enums;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace NetOpenX.Rest.Client.BLL
{
	//<summary>
	//ItemSlips (Logo ERP IrsaliyeFaturaDetayizleme) Manager class .
	//</summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ItemSlipsManager : BaseManager
	{
		/// <summary>
		/// The routes below spell "ItemSlips" out literally instead of using this constant, so
		/// changing the constant does not move them.
		/// </summary>
		public const string BASEURL = "ItemSlips";
		
		#region constructor
			/// <summary>
			///  Constructor with OAuth2 parameter .
			/// </summary>
			public ItemSlipsManager(oAuth2 oAuth2Data ) : base(oAuth2Data){ }
			#endregion constructor
			#region custom
			/// <summary>
			///  This method selects data and returns a list of data (ItemSlips) using  by HttpGet.
			/// </summary>
			public TSelectData<ItemSlips> GetInternal(JTFaturaTip tip , SelectFilter filter = null )
			{
				// When no filter is given a new one is built; otherwise the caller's filter object
				// is changed in place, and any CustomParam it already held is replaced by the
				// single docType entry, not added to.
				if (filter.isNotAssigned())
					filter = new SelectFilter() { CustomParam = new List<string>() { string.Format("docType={0}", tip.ToString()) } };
				else
					filter.CustomParam = new List<string>() { string.Format("docType={0}", tip.ToString()) };
				return base.baseGetInternal<TSelectData<ItemSlips>>("ItemSlips" + "/", filter);
			}


			/// <summary>
			///  This method asynchronous selects data and returns a list of data (ItemSlips) using  by HttpGet.
			/// </summary>
			public async Task<TSelectData<ItemSlips>> GetInternalAsync(JTFaturaTip tip, SelectFilter filter = null)
			{
				TSelectData<ItemSlips> result = new TSelectData<ItemSlips>();
				// The synchronous call runs on a thread-pool thread. If it throws, the exception
				// surfaces at this await, so the empty instance above is returned only if the call
				// itself yields it.
				await Task.Run(()=> { result = GetInternal  (tip, filter); });
               return result ;
            }

			/// <summary>
			///  This method selects data and returns a list of data (ItemSlips) unique identifier by HttpGet.
			/// </summary>
			public TResult<ItemSlips> GetInternalById(string id )
			{
				// Calling ToString on a string id means a null id throws NullReferenceException
				// here, before any request is sent.
				return base.baseGetInternal<TResult<ItemSlips>>(string.Format("ItemSlips" + "/{0}/", id.ToString()), null);
			}

			/// <summary>
			///  This method asynchronous  selects data and returns a list of data (ItemSlips) by unique identifier by HttpGet.
			/// </summary>
			public async Task<TResult<ItemSlips>> GetInternalByIdAsync(string id)
			{
				TResult<ItemSlips> result = new TResult<ItemSlips>();
                await Task.Run(() => { result = GetInternalById (id); });
				return result;
			}

			/// <summary>
			///  This method selects data and returns a list of data (ItemSlips) using  by HttpPost.
			/// </summary>
			public TResult<ItemSlips> GetInternalByParam(ItemSlipsParam _param )
			{
				// The last argument to basePostInternal is true for insert, delete-by-param,
				// conversion and number or code change calls, and false for the details,
				// calculate, HTML, e-mail, new number and increment calls; keep a new call in the
				// matching group.
				return base.basePostInternal<ItemSlipsParam, TResult<ItemSlips>>(_param, "ItemSlips/details/", false);
			}

			/// <summary>
			///  This method asynchronous  selects data and returns a list of data (ItemSlips) by HttpPost.
			/// </summary>
			public async Task<TResult<ItemSlips>> GetInternalByParamAsync(ItemSlipsParam _param)
			{
				TResult<ItemSlips> result = new TResult<ItemSlips>();
				await Task.Run(() => { result = GetInternalByParam (_param); });
				return result;
			}

			/// <summary>
			///  This method insert data (ItemSlips) using by HttpPost .
			/// </summary>
			public TResult<ItemSlips> PostInternal(ItemSlips restRecord)
			{
				return base.basePostInternal<ItemSlips, TResult<ItemSlips>>(restRecord, "ItemSlips" + "/", true);
			}

			/// <summary>
			///  This method asynchronous insert data (ItemSlips) using by HttpPost .
			/// </summary>
			public async Task<TResult<ItemSlips>> PostInternalAsync(ItemSlips restRecord)
			{
				TResult<ItemSlips> result = new TResult<ItemSlips>();
				await Task.Run(() => { result = PostInternal (restRecord);});
					return result;
			}

			/// <summary>
			///  This method calculates data (ItemSlips) using by HttpPost .
			/// </summary>
			public TResult<ItemSlips> Calculate(ItemSlips restRecord)
			{
				// Sends the same body type as PostInternal but to the Calculate route and with the
				// flag false.
				return base.basePostInternal<ItemSlips, TResult<ItemSlips>>(restRecord, "ItemSlips/Calculate/", false);
			}
			/// <summary>
			///  This method asynchronous calculates data (ItemSlips) using by HttpPost .
			/// </summary>
			public async Task<TResult<ItemSlips>> CalculateAsync(ItemSlips restRecord)
			{
				TResult<ItemSlips> result = new TResult<ItemSlips>();
				await Task.Run(() => { result = Calculate(restRecord); });
				return result;
			}
			/// <summary>
			///  This method update data (ItemSlips) using by HttpPut .
			/// </summary>
			public TResult<ItemSlips> PutInternal(string id, ItemSlips restRecord)
			{
				// The id becomes a path segment, giving "ItemSlips/{id}/"; a null id throws before
				// the request, as in GetInternalById.
				return base.basePutInternal<ItemSlips, TResult<ItemSlips>>(restRecord, string.Format("ItemSlips" + "/{0}/",id.ToString()));
			}

			/// <summary>
			///  This method asynchronous update data (ItemSlips) using by HttpPut .
			/// </summary>
			public async Task<TResult<ItemSlips>> PutInternalAsync(string id, ItemSlips restRecord)
			{
				TResult<ItemSlips> result = new TResult<ItemSlips>();
					await Task.Run(() => { result = PutInternal(id,restRecord); });
					return result;
			}

			/// <summary>
			///  This method delete data (ItemSlips) unique identifier using by HttpDelete .
			/// </summary>
			public TResult<string> DeleteInternalById(string id)
			{
				return base.baseDeleteInternal<TResult<string>>(string.Format("ItemSlips" + "/{0}/" , id.ToString()));
			}
			/// <summary>
			///  This method asynchronous delete data (ItemSlips) unique identifier using by HttpDelete .
			/// </summary>
			public async Task<TResult<string>> DeleteInternalByIdAsync(string id)
			{
				TResult<string> result = new TResult<string>();
				await Task.Run(() => { result = DeleteInternalById (id); });
				return result;
			}

			/// <summary>
			///  This method deletes data (ItemSlips) using by HttpPost .
			/// </summary>
			public TResult<string> DeleteInternalByParam(ItemSlipsParam restRecord)
			{
				// Deletion by parameters goes out as a POST to the Delete route, unlike
				// DeleteInternalById, which uses HTTP DELETE.
				return base.basePostInternal<ItemSlipsParam, TResult<string>>(restRecord, "ItemSlips" + "/Delete/", true);
			}


			/// <summary>
			///  This method asynchronous deletes data (ItemSlips) using by  HttpPost.
			/// </summary>
			public async Task<TResult<string>> DeleteInternalByParamAsync(ItemSlipsParam restRecord)
			{
				TResult<string> result = new TResult<string>();
				await Task.Run(() => { result = DeleteInternalByParam(restRecord); });
				return result;
			}


			/// <summary>
			///  ItemSlipsCustom (ItemSlips) Methods .
			/// </summary>
			public TSelectData<ItemSlipsHeader> CustomCustomerMainInfo(SelectFilter filter = null)
			{
				// The filter is passed through unchanged here. No docType entry is added, unlike
				// GetInternal.
				return base.baseGetInternal<TSelectData<ItemSlipsHeader>>("ItemSlips/MainInfo/", filter);
			}
			/// <summary>
			/// Like every Async method in this class, this wraps the synchronous call in Task.Run
			/// and has no cancellation.
			/// </summary>
			public async Task<TSelectData<ItemSlipsHeader>> CustomCustomerMainInfoAsync(SelectFilter filter = null)
			{
				TSelectData<ItemSlipsHeader> result = new TSelectData<ItemSlipsHeader>();
				await Task.Run(() => { result = CustomCustomerMainInfo(filter);});
				return result;
			}
            /// <summary>
            /// Returns the document rendered as HTML inside the string result.
            /// </summary>
            public TResult<string> GetHtmlItemSlips(	ItemSlipsCodeParam restRecord )
			{
				return base.basePostInternal<ItemSlipsCodeParam, TResult<string>>(restRecord, "ItemSlips/Html/", false);
			}

			public async Task<TResult<string>> GetHtmlItemSlipsAsync(ItemSlipsCodeParam restRecord)
			{
				TResult<string> result = new TResult<string>();
				await Task.Run(() => { result = GetHtmlItemSlips (restRecord); });
				return result;
			}
         
            public TResult<string> NewEItemSlipsNumber(	ItemSlipsCodeParam restRecord )
			{
				return base.basePostInternal<ItemSlipsCodeParam, TResult<string>>(restRecord, "ItemSlips/NewEItemSlipsNumber/", false);
			}

			public async Task<TResult<string>> NewEItemSlipsNumberAsync(ItemSlipsCodeParam restRecord)
			{
				TResult<string> result = new TResult<string>();
				await Task.Run(() => { result = NewEItemSlipsNumber (restRecord); });
				return result;
			}
         

			/// <summary>
		    ///  New Number .
		    /// </summary>
            public TResult<string> NewNumber(	ItemSlipsCodeParam restRecord )
			{
				return base.basePostInternal<ItemSlipsCodeParam, TResult<string>>(restRecord, "ItemSlips/NewNumber/", false);
			}

			public async Task<TResult<string>> NewNumberAsync(ItemSlipsCodeParam restRecord)
			{
				TResult<string> result = new TResult<string>();
				await Task.Run(() => { result = NewNumber (restRecord); });
				return result;
			}

			/// <summary>
		    ///  Artır .
		    /// </summary>
            public TResult<string> IncrementNumber(	ItemSlipsCodeParam restRecord )
			{
				return base.basePostInternal<ItemSlipsCodeParam, TResult<string>>(restRecord, "ItemSlips/IncrementNumber/", false);
			}

			public async Task<TResult<string>> IncrementNumberAsync(ItemSlipsCodeParam restRecord)
			{
				TResult<string> result = new TResult<string>();
				await Task.Run(() => { result = IncrementNumber (restRecord); });
				return result;
			}

			/// <summary>
		    ///  İrsalye to  Fatura Insert.
		    /// </summary>
            public TResult<ItemSlips> IrsToFat(	ItemSlipsDetailParam restRecord )
			{
				// Posts a delivery-note reference and returns the invoice record built from it.
				return base.basePostInternal<ItemSlipsDetailParam, TResult<ItemSlips>>(restRecord, "ItemSlips/IrsToFat/", true);
			}
			public async Task<TResult<ItemSlips>> IrsToFatAsync(ItemSlipsDetailParam restRecord)
			{
				TResult<ItemSlips> result = new TResult<ItemSlips>();
				await Task.Run(()=> { result = IrsToFat (restRecord); });
				return result;
			}
		
			/// <summary>
		    ///  Sipariş To İrsaliye Fatura .
		    /// </summary>
            public TResult<ItemSlips> SiparisToIrsFat(	ItemSlipsDetailParam restRecord )
			{
				// Posts an order reference and returns the resulting delivery note or invoice
				// record.
				return base.basePostInternal<ItemSlipsDetailParam, TResult<ItemSlips>>(restRecord, "ItemSlips/SiparisToIrsFat/", true);
			}
			public async Task<TResult<ItemSlips>> SiparisToIrsFatAsync(ItemSlipsDetailParam restRecord)
			{
				TResult<ItemSlips> result = new TResult<ItemSlips>();
				await Task.Run(() => { result = SiparisToIrsFat (restRecord); });
				return result;
			}
		   /// <summary>
		    ///  Change Number .
		    /// </summary>
            public TResult<string> ChangeNumber(	ItemSlipsChangeNumberParam restRecord )
			{
				// Posts with the flag true, unlike NewNumber and IncrementNumber, which only read
				// or advance a number with the flag false.
				return base.basePostInternal<ItemSlipsChangeNumberParam, TResult<string>>(restRecord, "ItemSlips/ChangeNumber/", true);
			}

			public async Task<TResult<string>> ChangeNumberAsync(ItemSlipsChangeNumberParam restRecord)
			{
				TResult<string> result = new TResult<string>();
				await Task.Run(() => { result = ChangeNumber (restRecord); });
				return result;
			}

        /// <summary>
        /// Uses the same code parameter as the HTML and numbering calls, with the flag false.
        /// </summary>
        public TResult<string> SendEMailDesign(	ItemSlipsCodeParam restRecord )
			{
				return base.basePostInternal<ItemSlipsCodeParam, TResult<string>>(restRecord, "ItemSlips/SendEMailDesign/", false);
			}

			public async Task<TResult<string>> SendEMailDesignAsync(ItemSlipsCodeParam restRecord)
			{
				TResult<string> result = new TResult<string>();
				await Task.Run(() => { result = SendEMailDesign (restRecord); });
				return result;
			}
		
			/// <summary>
		    ///  Change Code .
		    /// </summary>
            public TResult<string> ChangeCode(	ItemSlipsChangeCodeParam restRecord )
			{
				return base.basePostInternal<ItemSlipsChangeCodeParam, TResult<string>>(restRecord, "ItemSlips/ChangeCode/", true);
			}

			public async Task<TResult<string>> ChangeCodeAsync(ItemSlipsChangeCodeParam restRecord)
			{
				TResult<string> result = new TResult<string>();
				await Task.Run(() => { result = ChangeCode (restRecord); });
				return result;
			}
			/// <summary>
		    ///  Contracts Open Price .
		    /// </summary>
            public TResult<double> ContractsOpenPrice(	int restRecord )
			{
				// The int is added to the query string as-is with no filter, so 42 gives
				// "ItemSlips/ContractsOpenPrice/?restRecord=42".
				return base.baseGetInternal<TResult<double>>("ItemSlips/ContractsOpenPrice/?restRecord=" + restRecord.ToString(), null);
			}

			public async Task<TResult<double>> ContractsOpenPriceAsync(int restRecord)
			{
				TResult<double> result = new TResult<double>();
				await Task.Run(() => { result = ContractsOpenPrice (restRecord); });
				return result;
			}
		
			#endregion custom
		}  //public class ItemSlipsManager : BaseManager
	} //namespace NetOpenX.Rest.Client.BLL
