/*
 * Wraps the "ForExs" REST resource by building relative routes under BASEURL and handing each
 * request to the BaseManager helpers for get, post, put and delete. Each blocking method has an
 * async twin that runs it on a thread-pool task with Task.Run and returns what it produced. Routes
 * that address one record append the id and a trailing slash.
 */
using System;
using System.Threading.Tasks;
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.BLL
{
    /// <summary>Business Logic Class: ForExsManager for ForExs</summary>
    [ComVisible(false)]
    public class ForExsManager : BaseManager
    {
        /// <summary>
        /// Every route here starts with this segment; for example, id 12 becomes "ForExs/12/".
        /// </summary>
        public const string BASEURL = "ForExs";

        /// <summary>
        /// The oAuth2 data is passed unchanged to BaseManager, and every request made through this
        /// instance uses it.
        /// </summary>
        public ForExsManager(oAuth2 oAuth2Data) : base(oAuth2Data)
        {
        }

        /// <summary>Get Internal: Message</summary> 
        public TSelectData<ForExs> GetInternal(SelectFilter filter = null)
        {
            // A null filter is passed straight through to the base helper.
            return baseGetInternal<TSelectData<ForExs>>(BASEURL + "/", filter);
        }

        /// <summary>Get Internal Async: Message</summary> 
        public async Task<TSelectData<ForExs>> GetInternalAsync(SelectFilter filter = null)
        {
            var result = new TSelectData<ForExs>();
            // The placeholder created above is overwritten by the call's return value, and an
            // exception thrown inside the task is rethrown at this await.
            await Task.Run(() => result = this.GetInternal(filter));
            return result;
        }

        /// <summary>Get Internal By Identity: Message</summary> 
        public TResult<ForExs> GetInternalById(int id)
        {
            // The id goes into the path rather than a filter, which is why null is passed as the
            // filter.
            return baseGetInternal<TResult<ForExs>>(BASEURL + "/" + id + "/", null);
        }

        /// <summary>Get Internal By Identity Async: Message</summary> 
        public async Task<TResult<ForExs>> GetInternalByIdAsync(int id)
        {
            var result = new TResult<ForExs>();
            await Task.Run(() => result = this.GetInternalById(id));
            return result;
        }

       
        /// <summary>Post Internal: Message</summary> 
        public TResult<ForExs> PostInternal(ForExs restRecord)
        {
            // The record is sent as the body to the collection route "ForExs/", with no id in the
            // path.
            return basePostInternal<ForExs, TResult<ForExs>>(restRecord, BASEURL + "/", true);
        }

        /// <summary>Post Internal Async: Message</summary> 
        public async Task<TResult<ForExs>> PostInternalAsync(ForExs restRecord)
        {
            var result = new TResult<ForExs>();
            await Task.Run(() => result = this.PostInternal(restRecord));
            return result;
        }

        /// <summary>Put Internal: Message</summary> 
        public TResult<ForExs> PutInternal(int id, ForExs restRecord)
        {
            // The id in the path picks the record to update, while restRecord carries the new
            // values.
            return basePutInternal<ForExs, TResult<ForExs>>(restRecord, BASEURL + "/" + id + "/");
        }

        /// <summary>Put Internal Async: Message</summary> 
        public async Task<TResult<ForExs>> PutInternalAsync(int id, ForExs restRecord)
        {
            var result = new TResult<ForExs>();
            await Task.Run(() => result = this.PutInternal(id, restRecord));
            return result;
        }

        /// <summary>Delete Internal By Identity: Message</summary> 
        public TResult<string> DeleteInternalById(int id)
        {
            // The result carries a string payload, because a delete returns no ForExs record.
            return baseDeleteInternal<TResult<string>>(BASEURL + "/" + id + "/");
        }

        /// <summary>Delete Internal By Identity Async: Message</summary> 
        public async Task<TResult<string>> DeleteInternalByIdAsync(int id)
        {
            var result = new TResult<string>();
            await Task.Run(() => result = this.DeleteInternalById(id));
            return result;
        }

        /// <summary>Refresh Ex Rates Internal: Message</summary> 
        public TResult<string> RefreshExRatesInternal(string date)
        {
            // This uses a GET even though it is named as an action, and the date string is
            // appended to the query exactly as given.
            return baseGetInternal<TResult<string>>(BASEURL + "/RefreshExRates?date=" + date, null);
        }

        /// <summary>Refresh Ex Rates Internal Async: Message</summary> 
        public async Task<TResult<string>> RefreshExRatesInternalAsync(string date)
        {
            var result = new TResult<string>();
            await Task.Run(() => result = this.RefreshExRatesInternal(date));
            return result;
        }
    }


}
