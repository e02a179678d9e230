/*
 * Calls the public endpoints of a service at a given root address: a ping, a version string, and
 * the branches a company user is authorized for. Unlike the managers built on BaseManager, it
 * takes only the root address and no oAuth2 data. Each call creates and disposes its own
 * HttpClient rooted at api/v2/public/, blocks on the request, and deserializes the response body.
 */
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.Custom;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading.Tasks;

namespace NetOpenX.Rest.Client.BLL
{
    [System.Runtime.InteropServices.ComVisible(false)]

    public class PublicManager 
    {
        private string _serviceUri = null;
        public PublicManager(string serviceUri) { _serviceUri = serviceUri; }


        private HttpClient CreateClient()
        {
            HttpClient client = new HttpClient();
            // Relative resolution keeps the root's last path segment only when the root ends with
            // a slash: a root ending in "/app/" keeps app in the path, while one ending in "/app"
            // drops it.
            client.BaseAddress = new Uri(new Uri(_serviceUri), "api/v2/public/");
            return client;
        }
        public string Ping()
        {

            using (HttpClient client = CreateClient())
            {
                var response = client.GetAsync(new Uri(client.BaseAddress, "Ping")).Result;
                // Blocking on .Result wraps any failure from the request or the read in an
                // AggregateException.
                return response.Content.ReadAsAsync<String>().Result;
            }

        }
        public string Version()
        {

            using (HttpClient client = CreateClient())
            {
                var response = client.GetAsync(new Uri(client.BaseAddress, "Version")).Result;
                return response.Content.ReadAsAsync<String>().Result;
            }

        }
        public TSelectData<BranchsInfo> AuthorizedBranches(string company, string username)
        {
            using (HttpClient client = CreateClient())
            {
                // Null arguments become empty strings and each value is escaped, so a username "a
                // b" is sent as "a%20b".
                var response = client.GetAsync(new Uri(client.BaseAddress, "AuthorizedBranches/?company=" + Uri.EscapeDataString(company ?? string.Empty) + "&username=" + Uri.EscapeDataString(username ?? string.Empty))).Result;
                return response.Content.ReadAsAsync<TSelectData<BranchsInfo>>().Result;
            }
        }

        public async Task<TSelectData<BranchsInfo>> AuthorizedBranchesAsync(string company, string username)
        {
            TSelectData<BranchsInfo> result= new TSelectData<BranchsInfo>();
            await Task.Run(() => { result = this.AuthorizedBranches(company, username); });
            return result;
        }
    }
}
