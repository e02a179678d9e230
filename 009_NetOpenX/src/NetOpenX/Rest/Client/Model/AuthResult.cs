/*
 * Carries the outcome of a token request: the access and refresh tokens that oAuth2 stores, the
 * HTTP status, a success flag and error details; ToString renders it as JSON.
 */
using System.Net;
using NetOpenX.Rest.Client.Helper;
using System.Runtime.InteropServices;

namespace NetOpenX.Rest.Client.Model
{
    [ComVisible(false)]
    public class AuthResult
    {
        public string access_token { get; set; }
        public string refresh_token { get; set; }

        public HttpStatusCode StatusCode { get; set; }

        public bool IsSuccessStatusCode { get; set; }

        public string error { get; set; }
        public string error_description { get; set; }
        public override string ToString()
        {
            return JSonSerializer<AuthResult>.Serialize(this);
        }
    }
}
