using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace NetOpenX.Rest.Client.BLL
{
    /// <summary>
    /// Rest Metotları : Contracts Manager
    /// </summary>
    [ComVisible(false)]
    public class ContractsMainManager : BaseManager
    {
        /// <summary>
        /// BaseUrl
        /// </summary>
        public const string BASEURL = "ContractsMain";

        /// <summary>
        /// Constructor : Teminat Mektubu Manager
        /// </summary>
        /// <param name="oAuth2Data">oAuth2 Data</param>
        public ContractsMainManager(oAuth2 oAuth2Data)
            : base(oAuth2Data)
        { }

        /// <summary>
        /// ID ile kayıt getirir
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>ContractsMain</returns>
        public TResult<ContractsMain> GetInternalById(string id)
        {
            // The id is put into the path as is: "7" gives "ContractsMain/7/", and a null id gives
            // "ContractsMain//".
            return baseGetInternal<TResult<ContractsMain>>(string.Concat(BASEURL, "/", id, "/"));
        }

        /// <summary>
        /// ID ile kayıt getirir
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>ContractsMain</returns>
        public async Task<TResult<ContractsMain>> GetInternalByIdAsync(string id)
        {
            TResult<ContractsMain> result = new TResult<ContractsMain>();
            // The blocking request runs on a thread pool thread; any exception it throws is
            // rethrown at this await.
            await Task.Run(() => result = GetInternalById(id));
            return result;
        }
    }
}
