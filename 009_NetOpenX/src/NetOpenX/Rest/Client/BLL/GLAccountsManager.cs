/*
 * Reads, creates, updates and deletes GLAccounts records over the REST service through BaseManager
 * request helpers bound to the oAuth2 data passed to the constructor. List and create calls use
 * the route GLAccounts/, and single-record calls append the id and a slash. Each Async method runs
 * its synchronous twin inside Task.Run and returns the value that call assigns, so the pair differ
 * only in which thread blocks.
 */
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace NetOpenX.Rest.Client.BLL
{
    [ComVisible(false)]
    public class GLAccountsManager : BaseManager
    {
        public GLAccountsManager(oAuth2 oAuth2Data) : base(oAuth2Data)
        {
        }


        public const string BASEURL = "GLAccounts";


        //--- GET --------------------------------------------
        public TSelectData<GLAccounts> GetInternal(SelectFilter filter = null)
        {
            // A null filter, the default, is handed on unchanged to the base helper along with the
            // collection route.
            return this.baseGetInternal<TSelectData<GLAccounts>>($"{BASEURL}/", filter);
        }
        public async Task<TSelectData<GLAccounts>> GetInternalAsync(SelectFilter filter = null)
        {
            var result = new TSelectData<GLAccounts>();
            // The await rethrows any exception from GetInternal, and otherwise result holds the
            // value GetInternal returned.
            await Task.Run(() => result = GetInternal(filter));
            return result;
        }


        //--- GETBYID --------------------------------------------
        public TResult<GLAccounts> GetInternalById(string id)
        {
            // Builds the record route from the id exactly as given, so id 100 gives
            // GLAccounts/100/, while a null or empty id gives GLAccounts//. No filter is sent for
            // a single-record read.
            return this.baseGetInternal<TResult<GLAccounts>>($"{BASEURL}/" + $"{id}/", null);
        }
        public async Task<TResult<GLAccounts>> GetInternalByIdAsync(string id)
        {
            var result = new TResult<GLAccounts>();
            await Task.Run(() => result = GetInternalById(id));
            return result;
        }

        //--- POST --------------------------------------------
        public TResult<GLAccounts> PostInternal(GLAccounts restRecord)
        {
            return this.basePostInternal<GLAccounts, TResult<GLAccounts>>(restRecord, $"{BASEURL}/", true);
        }

        public async Task<TResult<GLAccounts>> PostInternalAsync(GLAccounts restRecord)
        {
            var result = new TResult<GLAccounts>();
            await Task.Run(() => result = PostInternal(restRecord));
            return result;
        }

        //--- PUT --------------------------------------------
        public TResult<GLAccounts> PutInternal(string id, GLAccounts restRecord)
        {
            // Only the id chooses the target route GLAccounts/{id}/, and nothing here compares it
            // with any key inside restRecord.
            return this.basePutInternal<GLAccounts, TResult<GLAccounts>>(restRecord, $"{BASEURL}/" + $"{id}/");
        }

        public async Task<TResult<GLAccounts>> PutInternalAsync(string id, GLAccounts restRecord)
        {
            var result = new TResult<GLAccounts>();
            await Task.Run(() => result = PutInternal(id, restRecord));
            return result;
        }

        //--- DELETE --------------------------------------------
        public TResult<string> DeleteInternalById(string id)
        {
            // The base delete helper is asked for a TResult<string>, so a delete returns a string
            // result rather than a GLAccounts record.
            return this.baseDeleteInternal<TResult<string>>($"{BASEURL}/" + $"{id}/");
        }

        public async Task<TResult<string>> DeleteInternalByIdAsync(string id)
        {
            var result = new TResult<string>();
            await Task.Run(() => result = DeleteInternalById(id));
            return result;
        }

    }
}
