/*
 * Keeps one client session against a REST service: the service URL, timeout and proxy flag, plus
 * the last login details, the last AuthResult and its access token. Login goes through a new
 * LoginManager and stores the result. RefreshToken exchanges the stored refresh token, and LogOut
 * goes through an OperationsManager and then clears both the token and the result. Managers built
 * by CreateManager receive this instance, and Call runs a request and repeats it once after a
 * fresh login when it reports error code 401. The async methods run their synchronous counterparts
 * on the thread pool.
 */
using System.Threading.Tasks;
using NetOpenX.Rest.Client.Model;
using System;
using System.Runtime.InteropServices;
using NetOpenX.Rest.Client.BLL;
using NetOpenX.Rest.Client.Helper;
using NetOpenX.Rest.Client.Model.NetOpenX;
using System.Net.Http;

namespace NetOpenX.Rest.Client
{
    [ComVisible(false)]
    public class oAuth2
    {
        /// <summary>
        /// Raised from lm_ChangeHeader when a LoginManager created by Login raises its own
        /// ChangeHeader, passing that HttpClient on to subscribers.
        /// </summary>
        public delegate void ChangeClientHeader(HttpClient client);
        public event ChangeClientHeader ChangeHeader;

        public const string Version = "v2";

        AuthResult authResult;
        string accessToken = "";
        string serviceUrl = "";
        int timeOut = 100;
        /// <summary>
        /// Set by Login and reused by ReLogin, so calling ReLogin before any Login passes null.
        /// </summary>
        JLogin _loginInfo=null;
        public bool AllowCompress { get; set; }

        readonly bool useProxy = false;

        public oAuth2(string serviceUri , int timeOut = 100, bool useProxy = false)
        {
            serviceUrl = serviceUri;
            this.timeOut = timeOut;
            this.useProxy = useProxy;
        }

        public AuthResult Login(JLogin loginInfo)
        {
            _loginInfo = loginInfo;
            LoginManager lm = new LoginManager(serviceUrl);
            lm.ChangeHeader += lm_ChangeHeader;
            AuthResult result =    lm.Login(loginInfo);
            authResult = result;
            // The token is replaced whether or not the login succeeded.
            accessToken = result.access_token;           
            return result;
        }

        public AuthResult ReLogin(){
            return Login(_loginInfo);
        }

        /// <summary>
        /// The token counts as valid when an OperationsManager ping reports IsSuccessful.
        /// </summary>
        public bool TokenValid()
        {
            OperationsManager om = new OperationsManager(this);
            return om.Ping().IsSuccessful;
        }

        public async Task<AuthResult> LoginAsync(JLogin loginInfo)
        {
            AuthResult result = new AuthResult();
            // Login runs on a thread-pool thread, and any exception it throws resurfaces at the
            // await.
            await Task.Run(() =>
                {
                    result = Login(loginInfo);

                });
            return result;
        }

        public AuthResult RefreshToken()
        {
            // Needs an earlier Login, because authResult is null before one and after LogOut, and
            // dereferencing it then throws NullReferenceException.
            AuthResult result = new LoginManager(serviceUrl).RefreshToken(authResult.refresh_token);
            authResult = result;
            accessToken = result.access_token;
            return result;
        }
        public async Task<AuthResult> RefreshTokenAsync()
        {
            AuthResult result = new AuthResult();
            await Task.Run(() =>
            {
                result = RefreshToken();

            });
            return result;
        }

        void  lm_ChangeHeader(System.Net.Http.HttpClient client)
        {
 	        if(UtiliyExtentions.isAssigned(ChangeHeader))
                ChangeHeader(client);
        }

        public TResult<bool> LogOut()
        {
            OperationsManager om = new OperationsManager(this);
            TResult<bool> result = om.LogOut();
            // The token and the result are cleared whatever the logout call returned.
            AccessToken = "";
            authResult = null;
            return result;
        }

        public async Task<TResult<bool>> LogOutAsync()
        {
            TResult<bool> result = new TResult<bool>();
            await Task.Run(() =>
            {
                result = LogOut();
            });
            return result;
        }

        public string  ServiceUri
        {
            get
            {
                return serviceUrl;
            }
            set {
                serviceUrl = value;
            }
        }
        public string AccessToken
        {
            get
            {
                return accessToken;
            }
            set
            {
                accessToken = value;
            }
         }

        public int TimeOut
        {
            get
            {
                return timeOut;
            }
            set
            {
                timeOut = value;
            }
        }

        public AuthResult oAuth2loginResult
        {
            get { return authResult; }
        }

        public bool UseProxy
        {
            get { return useProxy; }
        }

        /// <summary>
        /// Runs action once. If the result is an IErrorResult with ErrorCode 401, it calls ReLogin,
        /// runs action a second time and returns that second result unchecked. Any other result,
        /// including null, is returned at once. Exceptions propagate unchanged, and a null action
        /// yields default(T).
        /// </summary>
        public T Call<T>(Func<T> action)
        {
            if (action != null)
            {
                try
                {
                    T result = action();
                    if (result is IErrorResult)
                        if (((IErrorResult)result).ErrorCode == "401")
                            ReLogin();
                        else
                            return result;

                    if(!(result is IErrorResult))
                        return result;
                    return action();
                }
                catch
                {
                    throw;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Passes this instance as the only constructor argument, so T needs a public constructor
        /// that accepts oAuth2; otherwise Activator throws MissingMethodException.
        /// </summary>
        public T CreateManager<T>() where T:IManager
        {
            return (T)Activator.CreateInstance(typeof(T), new object[1] { this });
        }
    }

}
