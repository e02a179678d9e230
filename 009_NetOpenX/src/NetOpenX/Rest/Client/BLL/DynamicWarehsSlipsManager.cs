/*
 * Sends DynamicWarehsSlips records to the REST service by posting them under the
 * DynamicWarehsSlips route. It uses the BaseManager request helper, which is bound to the oAuth2
 * data given to the constructor. The async method only wraps the synchronous post in a thread-pool
 * task.
 */
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace NetOpenX.Rest.Client.BLL
{
    [ComVisible(false)]
    public class DynamicWarehsSlipsManager : BaseManager
    {
        public DynamicWarehsSlipsManager(oAuth2 oAuth2Data) : base(oAuth2Data)
        {

        }

        public const string BASEURL = "DynamicWarehsSlips";

        //--- POST --------------------------------------------
        public TResult<DynamicWarehsSlips> PostInternal(DynamicWarehsSlips restRecord)
        {
            return this.basePostInternal<DynamicWarehsSlips, TResult<DynamicWarehsSlips>>(restRecord, $"{BASEURL}/", true);
        }

        public async Task<TResult<DynamicWarehsSlips>> PostInternalAsync(DynamicWarehsSlips restRecord)
        {
            var result = new TResult<DynamicWarehsSlips>();
            // Task.Run moves the blocking post off the caller's thread, and the await rethrows any
            // exception PostInternal raises.
            await Task.Run(() => result = PostInternal(restRecord));
            return result;
        }
    }
}
