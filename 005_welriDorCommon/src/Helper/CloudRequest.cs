using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace welriDor.Common.Helper
{
    /// <summary>
    /// One JSON call to the cloud app. A refused token (401) comes back as "IdmError", any other
    /// failure as its status text; the caller's type gets the message through setError.
    /// </summary>
    public static class CloudRequest
    {
        private static readonly HttpClient client = new HttpClient();
        // Dates in text fields (a rate's Date) stay as the cloud wrote them.
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        public static async Task<T> SendAsync<T>(HttpMethod method, string url, string idmToken, object body, System.Action<T, string> setError) where T : new()
        {
            using (var request = new HttpRequestMessage(method, url))
            {
                if (!string.IsNullOrEmpty(idmToken))
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", idmToken);
                if (body != null)
                    request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");

                T result;
                string error = null;
                try
                {
                    using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false))
                    {
                        string text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                            error = "IdmError";
                        else if (!response.IsSuccessStatusCode)
                            error = string.IsNullOrEmpty(text) ? response.ReasonPhrase : text;
                        result = error == null ? JsonConvert.DeserializeObject<T>(text, settings) : new T();
                    }
                }
                catch (HttpRequestException ex)
                {
                    result = new T();
                    error = ex.Message;
                }
                if (error != null)
                    setError?.Invoke(result, error);
                return result;
            }
        }
    }
}
