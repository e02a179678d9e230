// Stand-in for Microsoft.Web.WebView2.Core (the browser core behind the WebView2 control): it
// keeps the objects the program registers for the page's script and the page address.
using System;
using System.Collections.Generic;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        internal readonly Dictionary<string, object> HostObjects = new Dictionary<string, object>();
        internal event Action Changed;

        public string Source { get; private set; } = "about:blank";

        /// <summary>
        /// Makes obj reachable from the page as chrome.webview.hostObjects[name]; a second call
        /// with the same name replaces it.
        /// </summary>
        public void AddHostObjectToScript(string name, object obj)
        {
            HostObjects[name] = obj;
            Changed?.Invoke();
        }

        public void RemoveHostObjectFromScript(string name)
        {
            HostObjects.Remove(name);
            Changed?.Invoke();
        }

        public void Navigate(string uri)
        {
            Source = uri;
            Changed?.Invoke();
        }
    }

    public class CoreWebView2Environment
    {
    }
}
