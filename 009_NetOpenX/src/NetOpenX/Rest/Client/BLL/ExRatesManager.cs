/*
 * Exposes the ExRates REST resource with list, get-by-id, lookup by parameters, create, update and
 * two kinds of delete, all synchronous. Each method forms a route under BASEURL and hands it to
 * the BaseManager helper for its HTTP verb, using the oAuth2 data passed to the constructor.
 */
using NetOpenX.Rest.Client.Model.Custom; 
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.NetOpenX;

namespace NetOpenX.Rest.Client.BLL
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class ExRatesManager : BaseManager
    {
		public const string BASEURL = "ExRates";

        public ExRatesManager(oAuth2 oAuth2Data) : base(oAuth2Data)
        {
        }

        #region  TSelectData<ExRates> GetInternal(SelectFilter filter = null)   
        public TSelectData<ExRates> GetInternal(SelectFilter filter = null)
        {
            return baseGetInternal<TSelectData<ExRates>>(ExRatesManager.BASEURL + "/", filter);
        }
        #endregion

		#region  TResult<ExRates> GetInternalById(string id)   
        public TResult<ExRates> GetInternalById(string id)
        {
            return baseGetInternal<TResult<ExRates>>(string.Format("{0}/{1}/", ExRatesManager.BASEURL, id), null);
        }
        #endregion
		#region  TResult<ExRates> GetInternalByParam(ExRatesParam restParam)   
        public TResult<ExRates> GetInternalByParam(ExRatesParam restParam)
        {
            // The parameter lookup is sent as a POST body to "ExRates/details/"; the final flag is
            // false here but true for create and for delete by parameters.
            return basePostInternal<ExRatesParam, TResult<ExRates>>(restParam, ExRatesManager.BASEURL + "/details/", false);
        }
        #endregion
        #region  TResult<ExRates> PostInternal(ExRates restRecord)   
        public TResult<ExRates> PostInternal(ExRates restRecord)
        {
            return basePostInternal<ExRates, TResult<ExRates>>(restRecord, ExRatesManager.BASEURL + "/", true);
        }
        #endregion
        #region  TResult<ExRates> PutInternal(string id, ExRates restRecord)   
        public TResult<ExRates> PutInternal(string id, ExRates restRecord)
        {
            // For id "7" the updated record is sent to "ExRates/7/", the same route that
            // GetInternalById and DeleteInternalById use.
            return basePutInternal<ExRates, TResult<ExRates>>(restRecord, string.Format("{0}/{1}/", ExRatesManager.BASEURL, id));
        }
        #endregion
        #region  TResult<string> DeleteInternalById(string id)   
        public TResult<string> DeleteInternalById(string id)
        {
            return baseDeleteInternal<TResult<string>>(string.Format("{0}/{1}/", ExRatesManager.BASEURL, id));
        }
        #endregion
        #region  TResult<string> DeleteInternalByParam(ExRatesParam restParam)   
        public TResult<string> DeleteInternalByParam(ExRatesParam restParam)
        {
            // Deleting by parameters goes through POST to "ExRates/Delete/" because
            // baseDeleteInternal takes only a route and has no way to carry the ExRatesParam body.
            return basePostInternal<ExRatesParam, TResult<string>>(restParam, ExRatesManager.BASEURL + "/Delete/", true);
        }
        #endregion

    }
}
