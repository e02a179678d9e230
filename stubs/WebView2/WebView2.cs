// Stand-in for Microsoft.Web.WebView2.WinForms.WebView2, the browser control. No page is
// rendered: the control shows the address it was sent to, lists the host objects' public methods
// so the user can call them with arguments as the page's script would, and logs each call and
// each script that ExecuteScriptAsync sends back to the page.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        private CoreWebView2 _core;
        private readonly Label _address = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Gainsboro };
        private readonly ListBox _methods = new ListBox { Dock = DockStyle.Left, Width = 300 };
        private readonly TextBox _arguments = new TextBox { Dock = DockStyle.Top };
        private readonly Button _call = new Button { Dock = DockStyle.Top, Text = "Çağır (argümanlar | ile ayrılır)", Height = 28 };
        private readonly TextBox _log = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, ReadOnly = true, WordWrap = false };

        public WebView2()
        {
            var right = new Panel { Dock = DockStyle.Fill };
            right.Controls.Add(_log);
            right.Controls.Add(_call);
            right.Controls.Add(_arguments);
            Controls.Add(right);
            Controls.Add(_methods);
            Controls.Add(_address);
            _call.Click += (s, e) => CallSelected();
        }

        public CoreWebView2 CoreWebView2 => _core;

        public Uri Source
        {
            get => _core == null || _core.Source == "about:blank" ? null : new Uri(_core.Source);
            set
            {
                EnsureCore();
                _core.Navigate(value?.ToString() ?? "about:blank");
                Log("Sayfa: " + _core.Source);
            }
        }

        /// <summary>The text of every call and script so far, one per line.</summary>
        public string Transcript => _log.Text;

        public event EventHandler<string> ScriptExecuted;

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            EnsureCore();
            return Task.FromResult(0);
        }

        /// <summary>
        /// What the page would receive: the script is logged and reported; the page has no
        /// script engine here, so the result is the JSON null the real control gives for a
        /// statement without a value.
        /// </summary>
        public Task<string> ExecuteScriptAsync(string script)
        {
            Log("Sayfaya: " + script);
            ScriptExecuted?.Invoke(this, script);
            return Task.FromResult("null");
        }

        /// <summary>
        /// Calls a host object's method as the page's script does: by name, with string
        /// arguments converted to the parameter types; missing trailing arguments take their
        /// defaults.
        /// </summary>
        public object CallHostObject(string objectName, string methodName, params string[] args)
        {
            if (_core == null || !_core.HostObjects.TryGetValue(objectName, out object target))
                throw new InvalidOperationException($"No host object '{objectName}'.");
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == methodName && m.DeclaringType != typeof(object))
                ?? throw new MissingMethodException(objectName, methodName);
            ParameterInfo[] parameters = method.GetParameters();
            object[] values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
                values[i] = i < args.Length ? Convert.ChangeType(args[i], parameters[i].ParameterType) : parameters[i].DefaultValue;
            Log($"Sayfadan: {objectName}.{methodName}({string.Join(", ", args.Select(a => "\"" + a + "\""))})");
            object result = method.Invoke(target, values);
            if (method.ReturnType != typeof(void))
                Log("  = " + result);
            return result;
        }

        private void EnsureCore()
        {
            if (_core != null)
                return;
            _core = new CoreWebView2();
            _core.Changed += FillMethods;
        }

        private void FillMethods()
        {
            _address.Text = "  " + _core.Source;
            _methods.Items.Clear();
            foreach (var pair in _core.HostObjects)
                foreach (MethodInfo m in pair.Value.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(m => !m.IsSpecialName))
                    _methods.Items.Add($"{pair.Key}.{m.Name}({string.Join(", ", m.GetParameters().Select(p => p.Name))})");
        }

        private void CallSelected()
        {
            if (!(_methods.SelectedItem is string item))
                return;
            string objectName = item.Substring(0, item.IndexOf('.'));
            string methodName = item.Substring(item.IndexOf('.') + 1, item.IndexOf('(') - item.IndexOf('.') - 1);
            string[] args = _arguments.Text.Length == 0 ? new string[0] : _arguments.Text.Split('|');
            try
            {
                CallHostObject(objectName, methodName, args);
            }
            catch (Exception ex)
            {
                Log("Hata: " + (ex.InnerException ?? ex).Message);
            }
        }

        private void Log(string line)
        {
            if (InvokeRequired)
            {
                BeginInvoke((Action)(() => Log(line)));
                return;
            }
            _log.AppendText(line + Environment.NewLine);
        }
    }
}
