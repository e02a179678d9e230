/*
 * Turns login data or a refresh token into a form post on the token endpoint, and the reply into
 * an AuthResult. Login and RefreshToken only assemble the form fields; PostToken makes a new
 * HttpClient for each call, lets ChangeHeader subscribers adjust it, posts synchronously and
 * copies the HTTP status onto the parsed body.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.InteropServices;
using NetOpenX.Rest.Client.Helper;
using NetOpenX.Rest.Client.Model;

namespace NetOpenX.Rest.Client.BLL
{
    /// <summary>
    /// Gets tokens from the service's OAuth2 token endpoint ({ServiceUri}api/v2/token): the password
    /// grant with the login's company, branch and database fields, and the refresh_token grant. A
    /// refused login comes back as a result with error, error_description and the HTTP status.
    /// </summary>
    [ComVisible(false)]
    public class LoginManager
    {
        /// <summary>
        /// Raised in PostToken with each new client before the post, so a subscriber can add
        /// headers to every token request.
        /// </summary>
        public delegate void ChangeClientHeader(HttpClient client);
        public event ChangeClientHeader ChangeHeader;

        readonly string serviceUrl;

        public LoginManager(string serviceUrl) => this.serviceUrl = serviceUrl;

        public AuthResult Login(JLogin loginInfo)
        {
            // BranchCode and DbType go through ToString; for an enum DbType that is the member
            // name, e.g. "MSSQL", not its number.
            return PostToken(new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", loginInfo.DorlevelUser },
                { "password", loginInfo.DorlevelPassword },
                { "branchcode", loginInfo.BranchCode.ToString() },
                { "dbtype", loginInfo.DbType.ToString() },
                { "dbname", loginInfo.DbName },
                { "dbuser", loginInfo.DbUser },
                { "dbpassword", loginInfo.DbPassword }
            });
        }

        public AuthResult RefreshToken(string refreshToken)
        {
            return PostToken(new Dictionary<string, string> { { "grant_type", "refresh_token" }, { "refresh_token", refreshToken } });
        }

        AuthResult PostToken(Dictionary<string, string> form)
        {
            using (HttpClient client = new HttpClient())
            {
                client.BaseAddress = new Uri(new Uri(serviceUrl), "api/" + oAuth2.Version + "/token");
                if (UtiliyExtentions.isAssigned(ChangeHeader))
                    ChangeHeader(client);

                // .Result blocks until the reply arrives; an error status does not throw here and
                // comes back in the result, while a network failure surfaces as an
                // AggregateException.
                using (var response = client.PostAsync(client.BaseAddress, new FormUrlEncodedContent(form)).Result)
                {
                    // A body that deserializes to null still yields an empty AuthResult, so the
                    // status fields below always have an object to land on.
                    AuthResult result = JSonSerializer<AuthResult>.DeSerialize(response.Content.ReadAsStringAsync().Result) ?? new AuthResult();
                    result.StatusCode = response.StatusCode;
                    result.IsSuccessStatusCode = response.IsSuccessStatusCode;
                    return result;
                }
            }
        }
    }
}
