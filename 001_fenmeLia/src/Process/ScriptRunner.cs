using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;

namespace fenmeLia.Process
{
    /// <summary>
    /// Calls a function of the page's script with string arguments, on the control's thread.
    /// </summary>
    public static class ScriptRunner
    {
        public static Task<string> ExecuteScriptFunctionAsync(WebView2 webView2, string functionName, params string[] args)
        {
            // Each argument is written as a JSON string literal, so quotes and line breaks in it
            // reach the function unchanged.
            string script = functionName + "(" + string.Join(",", args.Select(a => JsonConvert.ToString(a))) + ");";
            if (webView2.InvokeRequired)
                return (Task<string>)webView2.Invoke((System.Func<Task<string>>)(() => webView2.ExecuteScriptAsync(script)));
            return webView2.ExecuteScriptAsync(script);
        }
    }
}
