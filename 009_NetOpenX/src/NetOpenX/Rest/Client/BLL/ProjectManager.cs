/*
 * Exposes the Project REST resource as list, fetch-by-id, create, update and delete calls, each
 * handing a route and optional filter or record to the inherited base helpers. Each has an async
 * twin that runs the synchronous call on a thread-pool task. The base class keeps the oAuth2 data
 * passed to the constructor.
 */
using NetOpenX.Rest.Client.Model;
using System;
using System.Threading.Tasks;

#pragma warning disable CS1591
#pragma warning disable CS3008

namespace NetOpenX.Rest.Client.BLL
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ProjectManager : BaseManager
    {
        /// <summary>
        /// Every route begins with this prefix, giving "Project/" for the collection and
        /// "Project/{id}/" for one record.
        /// </summary>
        public const string BASEURL = "Project";

        public ProjectManager(oAuth2 oAuth2Data) : base(oAuth2Data) { }
        
        public TSelectData<Model.NetOpenX.Project> GetInternal(SelectFilter filter = null)
        {
            // A null filter is passed to the base helper as is.
            return baseGetInternal<TSelectData<Model.NetOpenX.Project>>(string.Format("{0}/", BASEURL), filter);
        }

        public async Task<TSelectData<Model.NetOpenX.Project>> GetInternalAsync(SelectFilter filter = null)
        {
            var result = new TSelectData<Model.NetOpenX.Project>();
            // The lambda replaces the preassigned empty result; if GetInternal throws, the await
            // rethrows instead of returning that empty object.
            await Task.Run(() => result = GetInternal(filter));
            return result;
        }

        public TResult<Model.NetOpenX.Project> GetInternalById(string id)
        {
            // With id "42" the route becomes "Project/42/"; the id is inserted without escaping.
            return baseGetInternal<TResult<Model.NetOpenX.Project>>(string.Format("{0}/{1}/", BASEURL, id), null);
        }

        public async Task<TResult<Model.NetOpenX.Project>> GetInternalByIdAsync(string id)
        {
            var result = new TResult<Model.NetOpenX.Project>();
            await Task.Run(() => result = GetInternalById(id));
            return result;
        }

        public TResult<Model.NetOpenX.Project> PostInternal(Model.NetOpenX.Project restRecord)
        {
            // New records go to the collection route, not an id route.
            return basePostInternal<Model.NetOpenX.Project, TResult<Model.NetOpenX.Project>>(restRecord, string.Format("{0}/", BASEURL), true);
        }

        public async Task<TResult<Model.NetOpenX.Project>> PostInternalAsync(Model.NetOpenX.Project restRecord)
        {
            var result = new TResult<Model.NetOpenX.Project>();
            await Task.Run(() => result = PostInternal(restRecord));
            return result;
        }

        public TResult<Model.NetOpenX.Project> PutInternal(string id, Model.NetOpenX.Project restRecord)
        {
            // The id picks the record in the route, separately from the body.
            return basePutInternal<Model.NetOpenX.Project, TResult<Model.NetOpenX.Project>>(restRecord, string.Format("{0}/{1}/", BASEURL, id));
        }

        public async Task<TResult<Model.NetOpenX.Project>> PutInternalAsync(string id, Model.NetOpenX.Project restRecord)
        {
            var result = new TResult<Model.NetOpenX.Project>();
            await Task.Run(() => result = PutInternal(id, restRecord));
            return result;
        }

        public TResult<string> DeleteInternalById(string id)
        {
            // A delete yields a string result rather than a Project.
            return baseDeleteInternal<TResult<string>>(string.Format("{0}/{1}/", BASEURL, id));
        }

        public async Task<TResult<string>> DeleteInternalByIdAsync(string id)
        {
            var result = new TResult<string>();
            await Task.Run(() => result = DeleteInternalById(id));
            return result;
        }
    }
}
