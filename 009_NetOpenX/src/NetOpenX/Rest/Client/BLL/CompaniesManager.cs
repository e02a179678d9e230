/*
 * Wraps the CompaniesInfo REST resource with read-only calls: a filtered list, a single record by
 * id, and a describe request. Each method builds a relative route from BASEURL and passes it to
 * the inherited BaseManager helpers, which work with the oAuth2 data given to the constructor. The
 * async variants only run the matching synchronous call on the thread pool.
 */
using System.Linq;
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System.Threading.Tasks;

namespace NetOpenX.Rest.Client.BLL
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class CompaniesManager : BaseManager
    {
		public const string BASEURL = "CompaniesInfo";

        public CompaniesManager(oAuth2 oAuth2Data) : base(oAuth2Data)
        {
        }

        #region  TSelectData<CompaniesInfo> GetInternal(SelectFilter filter = null)  | Task<TSelectData<CompaniesInfo>> GetInternalAsync(SelectFilter filter = null) 
        public TSelectData<CompaniesInfo> GetInternal(SelectFilter filter = null)
        {
            // The filter may be null and is passed through unchanged; the route is
            // "CompaniesInfo/" with its trailing slash.
            return baseGetInternal<TSelectData<CompaniesInfo>>(CompaniesManager.BASEURL + "/", filter);
        }
        /// <summary>
        /// Get CompaniesInfo records from the server
        /// </summary>
        public Task<TSelectData<CompaniesInfo>> GetInternalAsync(SelectFilter filter = null)
        {
            // Task.Run moves the blocking request off the caller's thread, so any exception from
            // GetInternal shows up when the returned task is awaited.
            return Task.Run(() =>
            {
                TSelectData<CompaniesInfo> result = new TSelectData<CompaniesInfo>();

                result = this.GetInternal(filter);

                return result;
            });
        }
        #endregion

		#region  TResult<CompaniesInfo> GetInternalById(string id)  | Task<TResult<CompaniesInfo>> GetInternalByIdAsync(string id) 
        public TResult<CompaniesInfo> GetInternalById(string id)
        {
            // For id "12" the route becomes "CompaniesInfo/12/", and no filter is sent.
            return baseGetInternal<TResult<CompaniesInfo>>(string.Format("{0}/{1}/", CompaniesManager.BASEURL, id), null);
        }
        /// <summary>
        /// Get CompaniesInfo from the server
        /// </summary>
        public Task<TResult<CompaniesInfo>> GetInternalByIdAsync(string id)
        {
            return Task.Run(() =>
            {
                TResult<CompaniesInfo> result = new TResult<CompaniesInfo>();

                result = this.GetInternalById(id);

                return result;
            });
        }
        #endregion
		public string Describe()
        {
            return baseDescription(CompaniesManager.BASEURL + "/describe/");
        }

    }
}
