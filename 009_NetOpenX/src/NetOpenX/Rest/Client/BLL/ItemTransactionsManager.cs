/*
 * Wraps the "ItemTransactions" REST resource in list, get-by-id, create, update and delete calls.
 * Each call builds a path from BASEURL and hands it to the matching base-class helper, with the
 * oAuth2 data given to the constructor. Every synchronous call has an async twin that runs it on a
 * thread-pool task and returns its result.
 */
using System;
using System.Threading.Tasks;
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System.Dynamic;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.BLL
{
    [ComVisible(false)]
    public class ItemTransactionsManager : BaseManager
    {
        /// <summary>
        /// Every route starts from this value. Item routes put the id between slashes and keep a
        /// trailing slash, so id 5 gives "ItemTransactions/5/".
        /// </summary>
        public const string BASEURL = "ItemTransactions";

        public ItemTransactionsManager(oAuth2 oAuth2Data) : base(oAuth2Data) { }

        public TSelectData<ItemTransactions> GetInternal(
             SelectFilter filter = null
        )
        {
            // A null filter is passed on unchanged, and the collection route keeps the same
            // trailing slash as the item routes.
            return baseGetInternal<TSelectData<ItemTransactions>>(BASEURL + "/", filter);
        }

        public async Task<TSelectData<ItemTransactions>> GetInternalAsync(
            SelectFilter filter = null)
        {
            // The task always replaces this placeholder. If GetInternal throws, the exception is
            // rethrown at the await instead of the empty instance being returned.
            TSelectData<ItemTransactions> result = new TSelectData<ItemTransactions>();

            await Task.Run(() => { result = GetInternal(filter); });

            return result;
        }

        public TResult<ItemTransactions> GetInternalById(
            int id
        )
        {
            return baseGetInternal<TResult<ItemTransactions>>(string.Format(BASEURL + "/{0}/", id), null);
        }

        public async Task<TResult<ItemTransactions>> GetInternalByIdAsync(int id)
        {
            TResult<ItemTransactions> result = new TResult<ItemTransactions>();

            await Task.Run(() => { result = GetInternalById(id); });

            return result;
        }

        public TResult<ItemTransactions> PostInternal(
            ItemTransactions restRecord
        )
        {
            // Posts to the collection route rather than an id route, and passes an extra true flag
            // that PutInternal does not pass.
            return basePostInternal<ItemTransactions, TResult<ItemTransactions>>(restRecord, BASEURL + "/", true);
        }

        public async Task<TResult<ItemTransactions>> PostInternalAsync(ItemTransactions restRecord)
        {
            TResult<ItemTransactions> result = new TResult<ItemTransactions>();

            await Task.Run(() => { result = PostInternal(restRecord); });

            return result;
        }

        public TResult<ItemTransactions> PutInternal(
            int id,
            ItemTransactions restRecord
        )
        {
            return basePutInternal<ItemTransactions, TResult<ItemTransactions>>(restRecord, string.Format(BASEURL + "/{0}/", id));
        }

        public async Task<TResult<ItemTransactions>> PutInternalAsync(int id, ItemTransactions restRecord)
        {
            TResult<ItemTransactions> result = new TResult<ItemTransactions>();

            await Task.Run(() => { result = PutInternal(id, restRecord); });

            return result;
        }

        public TResult<string> DeleteInternalById(
            int id
        )
        {
            // Delete results carry a string payload rather than an ItemTransactions record.
            return baseDeleteInternal<TResult<string>>(string.Format(BASEURL + "/{0}/", id));
        }

        public async Task<TResult<string>> DeleteInternalByIdAsync(int id)
        {
            TResult<string> result = new TResult<string>();

            await Task.Run(() => { result = DeleteInternalById(id); });

            return result;
        }
    }
}
