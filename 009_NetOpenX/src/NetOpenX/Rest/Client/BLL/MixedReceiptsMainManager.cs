/*
 * Wraps the REST calls for mixed receipts main records: fetch by id or by a parameter object, post
 * a record, and delete by id or by a parameter object. Each synchronous method builds a route
 * under the MixedReceiptsMain segment. It hands that route to a helper inherited from BaseManager,
 * which is given the oAuth2 data passed to the constructor. Each Async variant runs its
 * synchronous partner on the thread pool and returns that partner's result.
 */
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.Custom;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System;
using System.Threading.Tasks;

namespace NetOpenX.Rest.Client.BLL
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MixedReceiptsMainManager : BaseManager
    {
        /// <summary>
        /// The routes below spell out the same segment as literals rather than reading this
        /// constant, so changing the constant alone leaves every request path unchanged.
        /// </summary>
        public const string BASEURL = "MixedReceiptsMain";
        public MixedReceiptsMainManager(oAuth2 oAuth2Data)
            : base(oAuth2Data)
        {
        }
        #region Internal restService
        #region Internal GetById
        public TResult<MixedReceiptsMain> GetInternalById(string id)
        {
            // The id is inserted as-is, so "42" gives "MixedReceiptsMain/42/"; a null id formats
            // to an empty segment, giving "MixedReceiptsMain//".
            return baseGetInternal<TResult<MixedReceiptsMain>>(string.Format("MixedReceiptsMain/{0}/", id), null);
        }

        public async Task<TResult<MixedReceiptsMain>> GetInternalByIdAsync(string id)
        {
            TResult<MixedReceiptsMain> result = new TResult<MixedReceiptsMain>();
            // The placeholder result is replaced once the task finishes; an exception from the
            // synchronous call surfaces at this await.
            await Task.Run(() => { result = GetInternalById(id); });
            return result;
        }
        #endregion
        #region Internal GetByParam
        public TResult<MixedReceiptsMain> GetInternalByParam(MixedReceiptsMainParam restParam)
        {
            // Lookup by parameters goes out as a POST to the details route, passing false where
            // the post and delete-by-parameter calls pass true.
            return basePostInternal<MixedReceiptsMainParam, TResult<MixedReceiptsMain>>(restParam, "MixedReceiptsMain/details/", false);
        }

        public async Task<TResult<MixedReceiptsMain>> GetInternalByParamAsync(MixedReceiptsMainParam restParam)
        {
            TResult<MixedReceiptsMain> result = new TResult<MixedReceiptsMain>();
            await Task.Run(() => { result = GetInternalByParam(restParam); });
            return result;
        }
        #endregion
        #region PostService

        public TResult<MixedReceiptsMain> PostInternal(MixedReceiptsMain restRecord)
        {
            return basePostInternal<MixedReceiptsMain, TResult<MixedReceiptsMain>>(restRecord, "MixedReceiptsMain/", true);
        }

        public async Task<TResult<MixedReceiptsMain>> PostInternalAsync(MixedReceiptsMain restRecord)
        {
            TResult<MixedReceiptsMain> result = new TResult<MixedReceiptsMain>();
            await Task.Run(() => { result = PostInternal(restRecord); });
            return result;
        }
        #endregion
        #region Delete

        public TResult<string> DeleteInternalById(string id)
        {
            return baseDeleteInternal<TResult<string>>(string.Format("MixedReceiptsMain/{0}/", id));
        }

        public async Task<TResult<string>> DeleteInternalByIdAsync(string id)
        {
            TResult<string> result = new TResult<string>();
            await Task.Run(() => { result = DeleteInternalById(id); });
            return result;
        }

        public TResult<string> DeleteInternalByParam(MixedReceiptsMainParam restParam)
        {
            // Deleting by parameters uses a POST to the Delete route instead of the delete helper
            // used for removal by id.
            return basePostInternal<MixedReceiptsMainParam, TResult<string>>(restParam, "MixedReceiptsMain/Delete/", true);
        }

        public async Task<TResult<string>> DeleteInternalByParamIdAsync(MixedReceiptsMainParam restParam)
        {
            TResult<string> result = new TResult<string>();
            await Task.Run(() => { result = DeleteInternalByParam(restParam); });
            return result;
        }
        #endregion
        #endregion
    }
}
