using System;
using System.Drawing;
using System.Windows.Forms;
using fenmeLia.Process;
using Microsoft.Web.WebView2.WinForms;
using welriDor.Common.Models;

namespace fenmeLia
{
    /// <summary>
    /// The plug-in's widget: the cloud app's dashboard page in a WebView2, whose script reaches
    /// the plug-in through the host object "scripting" (Process.Scripting).
    /// </summary>
    public class Dashboard : Form
    {
        /// <summary>Set by the page once it has shown its notifications.</summary>
        public bool hasOpened;
        /// <summary>The company's cloud settings, fetched when the page hands over its token.</summary>
        public FirmSettings _firmSettings;

        private readonly WebView2 webView;
        private readonly Logic _logic = new Logic();

        public Dashboard()
        {
            Text = "welriDor Finans";
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(1000, 700);
            webView = new WebView2 { Dock = DockStyle.Fill };
            Controls.Add(webView);
            Load += Dashboard_Load;
            FormClosed += (s, e) => { if (ProcessHelper.Dashboard == this) ProcessHelper.Dashboard = null; };
        }

        public Logic Logic => _logic;

        private async void Dashboard_Load(object sender, EventArgs e)
        {
            await webView.EnsureCoreWebView2Async();
            webView.CoreWebView2.AddHostObjectToScript("scripting", new Scripting(_logic, webView, this));
            NavigateToDashboard();
        }

        /// <summary>
        /// Loads the dashboard page again from the settings' address (the page's own refresh, and
        /// the way back after the account summary finds the token refused).
        /// </summary>
        public void NavigateToDashboard()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)NavigateToDashboard);
                return;
            }
            hasOpened = false;
            webView.Source = new Uri(ProcessHelper.AppSettings.DashboardUrl);
        }
    }
}
