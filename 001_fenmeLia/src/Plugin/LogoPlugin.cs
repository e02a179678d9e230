using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using fenmeLia.LogoApp;
using fenmeLia.Process;
using fenmeLia.Settings;
using LPlugin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using welriDor.Common;
using welriDor.Common.ExternalTables;
using welriDor.Common.Models.Enums;
using welriDor.Common.Services;

namespace fenmeLia
{
    /// <summary>
    /// The class the ERP desktop loads: it hands over its host, asks for the plug-in's widgets
    /// and shows the one widget, the Dashboard.
    /// </summary>
    [ComVisible(true)]
    [Guid("3C0E5B0A-6A53-4B1B-9A6F-5D2B7E1C4F10")]
    [ProgId("fenmeLia.LogoPlugin")]
    [ClassInterface(ClassInterfaceType.None)]
    public class LogoPlugin : ILogoPlugin
    {
        public const string DashboardWidget = "Dashboard";

        private ILogoPluginHost _host;

        /// <summary>
        /// Keeps the host and reads the plug-in's settings from it; then opens the tables the
        /// plug-in keeps in the company database.
        /// </summary>
        public void SetHost(ILogoPluginHost host)
        {
            _host = host;
            AppHelper.Init(host);
            AppSettings settings = AppSettings.FromJson(host.GetConfig(JsonConvert.SerializeObject(new { Plugin = "fenmeLia" })));
            ProcessHelper.AppSettings = settings;
            ProcessHelper.Log = new Log(settings.LogLevel);
            ProcessHelper.VoucherTypeTable = VoucherType.Instance(settings.DbInfo.Connection, ProcessHelper.Log);
            ProcessHelper.EhoSettingsTable = EhoSettings.Instance(settings.DbInfo.Connection, ProcessHelper.Log);
            // The cheque/bill queries join this table, so it must exist before the first listing.
            VoucherNumberMap.Instance(settings.DbInfo.Connection, ProcessHelper.Log);
            FintechEhoCloudService.BaseAddress = settings.CloudApiUrl;
            ProcessHelper.Log.Write("Method çağrıldı.", LogStatus.Info, nameof(SetHost));
        }

        public string GetDescription()
        {
            return "welriDor Finans: banka hesap hareketlerinden ERP fişleri";
        }

        public int GetVersion()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            return version.Major * 100 + version.Minor;
        }

        public string GetWidgets()
        {
            return JsonConvert.SerializeObject(new[] { new { Id = DashboardWidget, Caption = "welriDor Finans" } });
        }

        /// <summary>
        /// Opens the Dashboard, or brings the open one to the front.
        /// </summary>
        public string ShowWidget(string request)
        {
            string widget = WidgetOf(request);
            if (widget != DashboardWidget)
                return Answer(false, $"Bilinmeyen bileşen: {widget}");
            if (_host == null)
                return Answer(false, "SetHost çağrılmadı.");

            if (ProcessHelper.Dashboard == null || ProcessHelper.Dashboard.IsDisposed)
            {
                ProcessHelper.Dashboard = new Dashboard();
                ProcessHelper.Dashboard.Show();
            }
            else
            {
                ProcessHelper.Dashboard.Activate();
            }
            return Answer(true, null);
        }

        /// <summary>
        /// The host's commands: "ShowDashboard", "RefreshDashboard" and "CloseDashboard".
        /// </summary>
        public string ExecuteAction(string request)
        {
            string action = (string)Parse(request)["Action"];
            switch (action)
            {
                case "ShowDashboard":
                    return ShowWidget(JsonConvert.SerializeObject(new { Widget = DashboardWidget }));
                case "RefreshDashboard":
                    if (ProcessHelper.Dashboard == null || ProcessHelper.Dashboard.IsDisposed)
                        return Answer(false, "Dashboard açık değil.");
                    ProcessHelper.Dashboard.NavigateToDashboard();
                    return Answer(true, null);
                case "CloseDashboard":
                    ProcessHelper.Dashboard?.Close();
                    return Answer(true, null);
                default:
                    return Answer(false, $"Bilinmeyen işlem: {action}");
            }
        }

        /// <summary>
        /// The settings the plug-in runs with, the database password left out.
        /// </summary>
        public string GetConfig(string request)
        {
            if (ProcessHelper.AppSettings == null)
                return Answer(false, "SetHost çağrılmadı.");
            JObject config = JObject.FromObject(ProcessHelper.AppSettings);
            config["DbInfo"]["Password"] = null;
            return config.ToString(Formatting.None);
        }

        /// <summary>
        /// The desktop's events; on "Closing" (the desktop or the company closes) the Dashboard and
        /// its windows close.
        /// </summary>
        public string OnEvent(string request)
        {
            string name = (string)Parse(request)["Event"];
            ProcessHelper.Log?.Write($"Event: {name}", LogStatus.Info, nameof(OnEvent));
            if (name == "Closing")
                ProcessHelper.Dashboard?.Close();
            return Answer(true, null);
        }

        /// <summary>
        /// The plug-in adds no extension to the desktop's own screens: every request gets an
        /// empty list.
        /// </summary>
        public string GetExtension(string request)
        {
            return JsonConvert.SerializeObject(new { result = true, result_Data = new string[0] });
        }

        /// <summary>
        /// The cloud app's key the page handed over (its IDM token), empty before login.
        /// </summary>
        public string GetApiKey(string request)
        {
            return JsonConvert.SerializeObject(new { result = true, result_Data = FintechEhoCloudService.IdmToken ?? string.Empty });
        }

        private static string WidgetOf(string request)
        {
            if (string.IsNullOrWhiteSpace(request))
                return DashboardWidget;
            return request.TrimStart().StartsWith("{") ? (string)Parse(request)["Widget"] : request.Trim();
        }

        private static JObject Parse(string request)
        {
            return string.IsNullOrWhiteSpace(request) ? new JObject() : JObject.Parse(request);
        }

        private static string Answer(bool ok, string message)
        {
            return JsonConvert.SerializeObject(new { result = ok, message });
        }
    }
}
