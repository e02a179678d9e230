/*
 * Wraps the GLSlips REST resource as a manager that turns typed calls into routes under "GLSlips/"
 * and hands them to the inherited baseGetInternal, basePostInternal and baseDeleteInternal
 * helpers, which return the decoded result. Each operation comes as a blocking method plus an
 * Async twin that runs that same method on the thread pool. The instance keeps no state of its own
 * beyond the oAuth2 data passed to the base constructor.
 */
using System;
using System.Net.Http;
using System.Web.Script.Serialization;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.NetOpenX;
using NetOpenX.Rest.Client.Model.Custom;
namespace NetOpenX.Rest.Client.BLL
{
    [ComVisible(false)]
    public class GLSlipsManager : BaseManager
    {
        public const string BASEURL = "GLSlips";
          public GLSlipsManager (oAuth2 oAuth2Data)
            : base(oAuth2Data)
        {
        }
     public string Describe()
    {
        return baseDescription("GLSlips/describe/");
    }
    public TSelectData<GLSlips>GetInternal(SelectFilter filter = null)
    {
        // A filtered list read comes back wrapped in TSelectData, while the by-id and by-param
        // reads return a single TResult.
        return baseGetInternal<TSelectData<GLSlips>>("GLSlips/",filter);
    }
    public async Task<TSelectData<GLSlips>> GetInternalAsync(SelectFilter filter = null)
    {
        TSelectData<GLSlips> result = new TSelectData<GLSlips>();
        // Task.Run moves the blocking call off the caller's thread; if it throws, the await
        // rethrows, so the placeholder above is returned only as overwritten.
        await Task.Run(() =>
        {
            result = GetInternal(filter);
        });
        return result;
    }
    public TResult<GLSlips>GetInternalById(string id)
    {
        // The id is inserted verbatim into the path, so "42" becomes "GLSlips/42/".
        return baseGetInternal<TResult<GLSlips>>(string.Format("GLSlips/{0}/",id), null);
    }
    public async Task<TResult<GLSlips>> GetInternalByIdAsync(string id)
    {
        TResult<GLSlips> result = new TResult<GLSlips>();
        await Task.Run(() =>
        {
            result = GetInternalById(id);
        });
        return result;
    }
    public TResult<GLSlips>GetInternalByParam(GLSlipsParam restParam)
    {
        // The lookup parameters are sent as a POST body to the details route, passing false where
        // the create and delete calls pass true.
        return basePostInternal<GLSlipsParam, TResult<GLSlips>>(restParam, "GLSlips/details/", false);
    }
    public async Task<TResult<GLSlips>> GetInternalByParamAsync(GLSlipsParam restParam)
    {
        TResult<GLSlips> result = new TResult<GLSlips>();
        await Task.Run(() =>
        {
            result = GetInternalByParam(restParam);
        });
        return result;
    }
    public TResult<GLSlips>PostInternal(GLSlips restRecord)
    {
        return basePostInternal<GLSlips, TResult<GLSlips>>(restRecord, "GLSlips/", true);
    }
    public async Task<TResult<GLSlips>> PostInternalAsync(GLSlips restRecord)
    {
        TResult<GLSlips> result = new TResult<GLSlips>();
        await Task.Run(() =>
        {
            result = PostInternal(restRecord);
        });
        return result;
    }
    public TResult<string> DeleteInternalById(string id)
    {
        return baseDeleteInternal<TResult<string>>(string.Format("GLSlips/{0}/",id));
    }
    public async Task<TResult<string>> DeleteInternalByIdAsync(string id)
    {
        TResult<string> result = new TResult<string>();
        await Task.Run(() =>
        {
            result = DeleteInternalById(id);
        });
        return result;
    }
    public TResult<string> DeleteInternalByParam(GLSlipsParam restParam)
    {
        // Deletion by parameters goes through a POST to the Delete route rather than through
        // baseDeleteInternal.
        return basePostInternal<GLSlipsParam, TResult<string>>(restParam, "GLSlips/Delete/", true);
    }
    public async Task<TResult<string>> DeleteInternalByParamAsync(GLSlipsParam restParam)
    {
        TResult<string> result = new TResult<string>();
        await Task.Run(() =>
        {
            result = DeleteInternalByParam(restParam);
        });
        return result;
    }
    }
}
