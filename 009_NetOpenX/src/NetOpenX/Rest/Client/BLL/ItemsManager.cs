using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using NetOpenX.Rest.Client.Model;

namespace NetOpenX.Rest.Client.BLL
{
    /// <inheritdoc/>
    /// <summary>
    /// Stok Kartları.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ItemsManager : BaseManager
    {
        /// <summary>
        /// Every route in this class is built from this value, so changing it moves all item
        /// endpoints at once.
        /// </summary>
        public const string BASEURL = "Items";

        /// <inheritdoc/>
        /// <param name="oAuth2Data"></param>
        public ItemsManager(oAuth2 oAuth2Data) : base(oAuth2Data)
        { }

        #region p_Describe
        /// <summary>
        /// Hangi alanları gönderebileceğimizi gösterir. Örnek : ~/api/v1/Items/describe
        /// </summary>
        /// <returns></returns>
        public string Describe()
        {
            // The trailing slash matches the form used by the other routes here.
            return baseDescription(BASEURL + "/describe/");
        }
        #endregion

        #region Get
        /// <summary>
        /// Get methodu Internal
        /// </summary>
        /// <returns></returns>
        public TSelectData<Model.NetOpenX.Items> GetInternal(SelectFilter filter = null)
        {
            return this.baseGetInternal<TSelectData<Model.NetOpenX.Items>>(BASEURL + "/", filter);
        }

        /// <inheritdoc/>
        /// <summary>
        /// GetAsync :Get methodu Internal
        /// </summary>
        /// <returns></returns>
        public async Task<TSelectData<Model.NetOpenX.Items>> GetInternalAsync(SelectFilter filter = null)
        {
            // This empty instance is always replaced by the call's result before it is returned.
            TSelectData<Model.NetOpenX.Items> result = new TSelectData<Model.NetOpenX.Items>();
            // Task.Run runs the blocking call on a thread-pool thread, so the caller's thread is
            // free while the request runs. If the call throws, the exception surfaces at this
            // await.
            await Task.Run(() => result = this.GetInternal(filter));
            return result;
        }
        #endregion

        #region GetInternalById
        /// <summary>
        /// Id li kaydı getirir.
        /// </summary>
        /// <returns></returns>
        public TResult<Model.NetOpenX.Items> GetInternalById(string id)
        {
            // A null id throws NullReferenceException here, before any request is sent. For
            // example, id "A1" gives the route "Items/A1/".
            return this.baseGetInternal<TResult<Model.NetOpenX.Items>>(string.Format("{0}/{1}/", BASEURL, id.ToString()), null);
        }

        /// <inheritdoc/>
        /// <summary>
        /// GetByIdAsync :Get methodu Internal
        /// </summary>
        /// <returns></returns>
        public async Task<TResult<Model.NetOpenX.Items>> GetInternalByIdAsync(string id)
        {
            TResult<Model.NetOpenX.Items> result = new TResult<Model.NetOpenX.Items>();
            await Task.Run(() => result = this.GetInternalById(id));
            return result;
        }
        #endregion

        #region Post
        /// <summary>
        /// Post methodu Internal
        /// </summary>
        /// <param name="restRecord"></param>
        /// <returns></returns>
        public TResult<Model.NetOpenX.Items> PostInternal(Model.NetOpenX.Items restRecord)
        {
            return this.basePostInternal<Model.NetOpenX.Items, TResult<Model.NetOpenX.Items>>(restRecord, BASEURL + "/", true);
        }

        /// <inheritdoc/>
        /// <summary>
        /// PostAsync :Post methodu Internal
        /// </summary>
        /// <param name="restRecord"></param>
        /// <returns></returns>
        public async Task<TResult<Model.NetOpenX.Items>> PostInternalAsync(Model.NetOpenX.Items restRecord)
        {
            TResult<Model.NetOpenX.Items> result = new TResult<Model.NetOpenX.Items>();
            await Task.Run(() => result = this.PostInternal(restRecord));
            return result;
        }
        #endregion

        #region Put
        /// <summary>
        /// Put methodu Internal
        /// </summary>
        /// <param name="id"></param>
        /// <param name="restRecord"></param>
        /// <returns></returns>
        public TResult<Model.NetOpenX.Items> PutInternal(string id, Model.NetOpenX.Items restRecord)
        {
            // The id goes only into the route ("Items/{id}/"). The record is sent as the body, so
            // the id is not taken from restRecord.
            return this.basePutInternal<Model.NetOpenX.Items, TResult<Model.NetOpenX.Items>>(restRecord, string.Format("{0}/{1}/", BASEURL, id.ToString()));
        }

        /// <inheritdoc/>
        /// <summary>
        /// PutAsync :Put methodu Internal
        /// </summary>
        /// <param name="id"></param>
        /// <param name="restRecord"></param>
        /// <returns></returns>
        public async Task<TResult<Model.NetOpenX.Items>> PutInternalAsync(string id, Model.NetOpenX.Items restRecord)
        {
            TResult<Model.NetOpenX.Items> result = new TResult<Model.NetOpenX.Items>();
            // The async variants only wrap the sync calls, so a sync call's behaviour also holds
            // for its async form.
            await Task.Run(() => result = this.PutInternal(id, restRecord));
            return result;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Id li kaydı siler.
        /// </summary>
        /// <returns></returns>
        public TResult<string> DeleteInternalById(string id)
        {
            // The route is the same as for get-by-id, so a null id also throws here before the
            // request.
            return this.baseDeleteInternal<TResult<string>>(string.Format("{0}/{1}/", BASEURL, id.ToString()));
        }

        /// <inheritdoc/>
        /// <summary>
        /// DeleteByIdAsync :Delete methodu Internal
        /// </summary>
        /// <returns></returns>
        public async Task<TResult<string>> DeleteInternalByIdAsync(string id)
        {
            TResult<string> result = new TResult<string>();
            await Task.Run(() => result = this.DeleteInternalById(id));
            return result;
        }
        #endregion

        #region CustomFunctions
        /// <summary>
        /// Get methodu Internal
        /// </summary>
        /// <returns></returns>
        public TSelectData<Model.NetOpenX.ItemsPrimInfo> CustomStockMainInfo(SelectFilter filter = null)
        {
            // A different route under the same base returns ItemsPrimInfo rows, not Items. A null
            // filter is passed on unchanged, as in GetInternal.
            return this.baseGetInternal<TSelectData<Model.NetOpenX.ItemsPrimInfo>>(BASEURL + "/PrimInfo/", filter);
        }

        /// <inheritdoc/>
        /// <summary>
        /// GetAsync :Get methodu Internal
        /// </summary>
        /// <returns></returns>
        public async Task<TSelectData<Model.NetOpenX.ItemsPrimInfo>> CustomStockMainInfoAsync(SelectFilter filter = null)
        {
            TSelectData<Model.NetOpenX.ItemsPrimInfo> result = new TSelectData<Model.NetOpenX.ItemsPrimInfo>();
            await Task.Run(() => result = this.CustomStockMainInfo(filter));
            return result;
        }
        #endregion
    }
}
