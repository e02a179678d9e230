/*
 * Posts EDocument records to the REST service under the EDocument route and fetches the service's
 * describe text for that route. Both calls go through BaseManager helpers bound to the oAuth2 data
 * passed to the constructor. PostInternalAsync runs the synchronous post in a thread-pool task.
 */
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace NetOpenX.Rest.Client.BLL
{
    [ComVisible(false)]
    public class EDocumentManager : BaseManager
    {
        public EDocumentManager(oAuth2 oAuth2Data) : base(oAuth2Data)
        {

        }

        public const string BASEURL = "EDocument";

        //--- POST --------------------------------------------
        public TResult<EDocument> PostInternal(EDocument restRecord)
        {
            return this.basePostInternal<EDocument, TResult<EDocument>>(restRecord, $"{BASEURL}/", true);
        }

        public async Task<TResult<EDocument>> PostInternalAsync(EDocument restRecord)
        {
            var result = new TResult<EDocument>();
            await Task.Run(() => result = PostInternal(restRecord));
            return result;
        }

        public string Describe()
        {
            // Requests the relative route EDocument/describe/ and returns the base helper's string
            // unchanged.
            return baseDescription($"{BASEURL}/describe/");
        }
    }
}
