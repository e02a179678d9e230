using NetOpenX.Rest.Client.Model;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.BLL
{
    /// <summary>
    /// The token's own calls: Ping answers only while the token is valid, LogOut ends it on the service.
    /// </summary>
    [ComVisible(false)]
    public class OperationsManager : BaseManager
    {
        public const string BASEURL = "Operations";

        public OperationsManager(oAuth2 oAuth2Data) : base(oAuth2Data) { }

        public TResult<string> Ping() => baseGetInternal<TResult<string>>(BASEURL + "/Ping/");

        public TResult<bool> LogOut() => basePostInternal<string, TResult<bool>>(null, BASEURL + "/LogOut/", false);
    }
}
