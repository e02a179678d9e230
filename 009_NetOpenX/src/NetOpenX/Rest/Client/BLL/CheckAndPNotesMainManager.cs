using NetOpenX.Rest.Client.Helper;
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.Custom;
using NetOpenX.Rest.Client.Model.Enums;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace NetOpenX.Rest.Client.BLL
{
    /// <summary>
    /// Rest Metotları : Çek Senet Manager
    /// </summary>
    [ComVisible(false)]
    public class CheckAndPNotesMainManager : BaseManager
    {
        /// <summary>
        /// BaseUrl
        /// </summary>
        public const string BASEURL = "CheckAndPNotesMain";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oAuth2Data">oAuth2 Data</param>
        public CheckAndPNotesMainManager(oAuth2 oAuth2Data)
            : base(oAuth2Data)
        { }

        /// <summary>
        /// Filtreye göre kayıtları getirir
        /// </summary>
        /// <param name="tip">Selection Type</param>
        /// <param name="filter">SelectFilter</param>
        /// <returns>TResult</returns>
        public TSelectData<CheckAndPNotesMain> GetInternal(JTCekSenType tip, SelectFilter filter = null)
        {
            // Any CustomParam the caller set is replaced, not merged, and the caller's filter
            // object is changed in place. The enum is formatted by member name, or by number if
            // the value has no named member.
            if (filter.isNotAssigned()) filter = new SelectFilter { CustomParam = new System.Collections.Generic.List<string>() { string.Format("docType={0}", tip) } };
            else
                filter.CustomParam = new System.Collections.Generic.List<string>() { string.Format("docType={0}", tip) };
            // The trailing slash is part of the route; every URL built in this class ends with
            // one.
            return baseGetInternal<TSelectData<CheckAndPNotesMain>>(string.Concat(BASEURL, "/"), filter);
        }

        /// <summary>
        /// Filtreye göre kayıtları getirir
        /// </summary>
        /// <param name="tip">Selection Type</param>
        /// <param name="filter">SelectFilter</param>
        /// <returns>TSelectData</returns>
        public async Task<TSelectData<CheckAndPNotesMain>> GetInternalAsync(JTCekSenType tip, SelectFilter filter = null)
        {
            TSelectData<CheckAndPNotesMain> result = new TSelectData<CheckAndPNotesMain>();
            // The blocking request runs on a thread pool thread so the calling thread is not held.
            // An exception from GetInternal is rethrown at this await, so the value assigned above
            // is always replaced before it is returned.
            await Task.Run(() => result = GetInternal(tip, filter));
            return result;
        }

        /// <summary>
        /// Kayıt kaydeder ya da günceller
        /// </summary>
        /// <param name="restRecord">CheckAndPNotesMain</param>
        /// <returns>TResult</returns>
        public TResult<CheckAndPNotesMain> PostInternal(CheckAndPNotesMain restRecord)
        {
            return basePostInternal<CheckAndPNotesMain, TResult<CheckAndPNotesMain>>(restRecord, string.Concat(BASEURL, "/"), true);
        }

        /// <summary>
        /// Kayıt kaydeder ya da günceller
        /// </summary>
        /// <param name="restRecord">CheckAndPNotesMain</param>
        /// <returns>TResult</returns>
        public async Task<TResult<CheckAndPNotesMain>> PostInternalAsync(CheckAndPNotesMain restRecord)
        {
            TResult<CheckAndPNotesMain> result = new TResult<CheckAndPNotesMain>();
            await Task.Run(() => result = PostInternal(restRecord));
            return result;
        }

        /// <summary>
        /// ID ile kayıt getirir
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>TResult</returns>
        public TResult<CheckAndPNotesMain> GetInternalById(string id)
        {
            // The id goes into the path as is: "A1" gives "CheckAndPNotesMain/A1/", and a null id
            // is concatenated as empty, giving "CheckAndPNotesMain//".
            return baseGetInternal<TResult<CheckAndPNotesMain>>(string.Concat(BASEURL, "/", id, "/"));
        }

        /// <summary>
        /// ID ile kayıt getirir
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>TResult</returns>
        public async Task<TResult<CheckAndPNotesMain>> GetInternalByIdAsync(string id)
        {
            TResult<CheckAndPNotesMain> result = new TResult<CheckAndPNotesMain>();
            await Task.Run(() => result = GetInternalById(id));
            return result;
        }

        /// <summary>
        /// Parametre ile kayıt getirir
        /// </summary>
        /// <param name="restParam">CheckAndPNotesMainParam</param>
        /// <returns>TResult</returns>
        public TResult<CheckAndPNotesMain> GetInternalByParam(CheckAndPNotesMainParam restParam)
        {
            // Lookup by parameter posts the parameter object to details/ instead of putting values
            // in the URL. Unlike save and delete-by-parameter, it passes false.
            return basePostInternal<CheckAndPNotesMainParam, TResult<CheckAndPNotesMain>>(restParam, string.Concat(BASEURL, "/details/"), false);
        }

        /// <summary>
        /// Parametre ile kayıt getirir
        /// </summary>
        /// <param name="restParam">CheckAndPNotesMainParam</param>
        /// <returns>TResult</returns>
        public async Task<TResult<CheckAndPNotesMain>> GetInternalByParamAsync(CheckAndPNotesMainParam restParam)
        {
            TResult<CheckAndPNotesMain> result = new TResult<CheckAndPNotesMain>();
            await Task.Run(() => result = GetInternalByParam(restParam));
            return result;
        }

        /// <summary>
        /// ID ile kayıt siler
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>TResult</returns>
        public TResult<string> DeleteInternalById(string id)
        {
            // Same path as GetInternalById, but sent through baseDeleteInternal.
            return baseDeleteInternal<TResult<string>>(string.Concat(BASEURL, "/", id, "/"));
        }

        /// <summary>
        /// ID ile kayıt siler
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>TResult</returns>
        public async Task<TResult<string>> DeleteInternalByIdAsync(string id)
        {
            TResult<string> result = new TResult<string>();
            await Task.Run(() => result = DeleteInternalById(id));
            return result;
        }

        /// <summary>
        /// Parametre ile kayıt siler
        /// </summary>
        /// <param name="restParam">CheckAndPNotesMainParam</param>
        /// <returns>TResult</returns>
        public TResult<string> DeleteInternalByParam(CheckAndPNotesMainParam restParam)
        {
            // Deletion by parameter goes through basePostInternal to Delete/ rather than
            // baseDeleteInternal, so the parameter object is sent as the posted content.
            return basePostInternal<CheckAndPNotesMainParam, TResult<string>>(restParam, string.Concat(BASEURL, "/Delete/"), true);
        }

        /// <summary>
        /// Parametre ile kayıt siler
        /// </summary>
        /// <param name="restParam">CheckAndPNotesMainParam</param>
        /// <returns>TResult</returns>
        public async Task<TResult<string>> DeleteInternalByParamAsync(CheckAndPNotesMainParam restParam)
        {
            TResult<string> result = new TResult<string>();
            await Task.Run(() => result = DeleteInternalByParam(restParam));
            return result;
        }
    }
}
