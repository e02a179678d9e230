/*
 * Wraps the REST endpoints under the "SafeDeposits" path so callers can list records by filter,
 * fetch, post or delete one by id, and read a deposit's last balance. Each call is delegated to a
 * BaseManager helper with a relative path built from BASEURL, and the oAuth2 data given to the
 * constructor goes to the base class. Every async variant runs its synchronous counterpart on the
 * thread pool through Task.Run.
 */
#pragma warning disable CS0105
using System;
using System.Threading.Tasks;

using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.NetOpenX;

namespace NetOpenX.Rest.Client.BLL
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SafeDepositsManager : BaseManager
    {
        /// <summary>
        /// Relative resource path that starts every URL built in this class, for example
        /// "SafeDeposits/" for list and post.
        /// </summary>
        public const string BASEURL = "SafeDeposits";

        public SafeDepositsManager(oAuth2 oAuth2Data) : base(oAuth2Data) { }

        #region " GET       Internal     IdController: ByFilterGroups"
        public TSelectData<SafeDeposits> GetInternal(SelectFilter filter = null)
        {
            return base.baseGetInternal<TSelectData<SafeDeposits>>(BASEURL + "/", filter);
        }

        /// <summary>
        /// Despite its name, this sends a GET through GetInternal with the same filter.
        /// </summary>
        public async Task<TSelectData<SafeDeposits>> PostInternalAsync(SelectFilter filter = null)//3.
        {
            TSelectData<SafeDeposits> result = new TSelectData<SafeDeposits>();
            // The empty result created above is always replaced on success; if GetInternal throws,
            // the await rethrows, so the placeholder never reaches the caller.
            await Task.Run(() => result = this.GetInternal(filter));
            return result;
        }
        #endregion  GET       Internal     IdController: ByFilterGroups

        #region " GET       Internal     IdController: ById"

        public TResult<SafeDeposits> GetInternalById(string id)
        {
            // For id "5" this yields "SafeDeposits/5/"; the id is inserted as given.
            return base.baseGetInternal<TResult<SafeDeposits>>(String.Format(BASEURL + "/{0}/", id), null);
        }

        public async Task<TResult<SafeDeposits>> GetInternalByIdAsync(string id)//3.
        {
            TResult<SafeDeposits> result = new TResult<SafeDeposits>();
            await Task.Run(() => result = this.GetInternalById(id));
            return result;
        }
        #endregion  GET       Internal     IdController: ById

        #region " POST      Internal    IdController: ByModel"

        public TResult<SafeDeposits> PostInternal(SafeDeposits restRecord)
        {
            return base.basePostInternal<SafeDeposits, TResult<SafeDeposits>>(restRecord, BASEURL + "/", true);
        }

        public async Task<TResult<SafeDeposits>> PostInternalAsync(SafeDeposits restRecord)//3.
        {
            TResult<SafeDeposits> result = new TResult<SafeDeposits>();
            await Task.Run(() => result = this.PostInternal(restRecord));
            return result;
        }
        #endregion  POST      Internal    IdController: ByModel

        #region " DELETE    Internal    IdController: DelById"
        public TResult<string> DeleteInternalById(string id)
        {
            return base.baseDeleteInternal<TResult<string>>(String.Format(BASEURL + "/{0}/", id));
        }

        public async Task<TResult<string>> DeleteInternalByIdAsync(string id)//3.
        {
            TResult<string> result = new TResult<string>();
            await Task.Run(() => result = this.DeleteInternalById(id));
            return result;
        }
        #endregion DELETE      Internal   IdController: DelById

        public TResult<SafeDepositBalances> LastBalance(string id)
        {
            // Builds the query string from a literal rather than BASEURL, e.g. id "K1" gives
            // "SafeDeposits/LastBalance?id=K1".
            return base.baseGetInternal<TResult<SafeDepositBalances>>("SafeDeposits/LastBalance?id=" + id, null);
        }
        public async Task<TResult<SafeDepositBalances>> LastBalanceAsync(string id)//3.
        {
            TResult<SafeDepositBalances> result = new TResult<SafeDepositBalances>();
            await Task.Run(() => result = this.LastBalance(id));
            return result;
        }
    }
}
