// Stand-in for the ERP desktop that loads fenmeLia's plug-in: the shortest WinForms program that
// creates the plug-in class, hands it the host (Host.cs), asks for its widgets and shows the
// Dashboard. The cloud stand-in runs in the same process.
//   PluginHost.exe [settings.json] [--pick N] [--call "Method|arg|arg"]... [--screenshots DIR] [--exit]
// --pick answers every lookup with row N instead of showing the picker; --call makes the calls a
// user would make on the dashboard page (through the WebView2 stand-in), one after another;
// --screenshots saves a PNG of every open window after each call and of each notice before it is
// answered with its first button; --exit ends the program after the calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FintechCloud;
using LPlugin;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json.Linq;

namespace PluginHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            string settingsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fenmeLia.settings.json");
            var calls = new List<string>();
            string screenshots = null;
            int pick = -1;
            bool exit = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--call": calls.Add(args[++i]); break;
                    case "--screenshots": screenshots = args[++i]; break;
                    case "--pick": pick = int.Parse(args[++i]); break;
                    case "--exit": exit = true; break;
                    default: settingsPath = args[i]; break;
                }
            }
            // The ERP desktop is a Turkish program: its plug-ins run in tr-TR (day-first dates,
            // which fenmeLia's SQL date texts rely on).
            var turkish = System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR");
            System.Threading.Thread.CurrentThread.CurrentCulture = turkish;
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = turkish;
            Application.EnableVisualStyles();
            using (var cloud = new CloudStandIn())
            {
                var host = new Host(File.ReadAllText(settingsPath), cloud.BaseAddress);
                Application.Run(new DesktopForm(host, cloud, calls, screenshots, pick, exit));
            }
            return 0;
        }
    }

    /// <summary>
    /// The desktop window: the plug-in's calls, one button each, and a log of every call between
    /// desktop and plug-in.
    /// </summary>
    public class DesktopForm : Form
    {
        private readonly Host _host;
        private readonly CloudStandIn _cloud;
        private readonly Queue<string> _calls;
        private readonly string _screenshots;
        private readonly bool _exit;
        private readonly TextBox _log = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
        private readonly Timer _next = new Timer { Interval = 1500 };
        private readonly Timer _notices = new Timer { Interval = 700 };
        private ILogoPlugin _plugin;
        private int _shot;
        private readonly HashSet<Form> _seen = new HashSet<Form>();

        public DesktopForm(Host host, CloudStandIn cloud, List<string> calls, string screenshots, int pick, bool exit)
        {
            _host = host;
            _cloud = cloud;
            _calls = new Queue<string>(calls);
            _screenshots = screenshots;
            _exit = exit;
            Text = "ERP masaüstü (PluginHost)";
            Size = new Size(900, 420);
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            AddButton(buttons, "Dashboard", () => Log("ShowWidget -> " + _plugin.ShowWidget("Dashboard")));
            AddButton(buttons, "Yenile", () => Log("ExecuteAction -> " + _plugin.ExecuteAction("{\"Action\":\"RefreshDashboard\"}")));
            AddButton(buttons, "Ayarlar", () => Log("GetConfig -> " + _plugin.GetConfig("{}")));
            AddButton(buttons, "API anahtarı", () => Log("GetApiKey -> " + _plugin.GetApiKey("{}")));
            AddButton(buttons, "Uzantılar", () => Log("GetExtension -> " + _plugin.GetExtension("{}")));
            AddButton(buttons, "Kapanış olayı", () => Log("OnEvent -> " + _plugin.OnEvent("{\"Event\":\"Closing\"}")));
            Controls.Add(_log);
            Controls.Add(buttons);
            _host.Logged += Log;
            _host.Chooser = pick >= 0 ? (Func<string, string[], List<object[]>, int>)((caption, columns, rows) => pick) : LookupForm.Choose;
            Shown += (s, e) => StartPlugin();
            _next.Tick += (s, e) => NextCall();
            _notices.Tick += (s, e) => AnswerNotices();
        }

        private void StartPlugin()
        {
            _plugin = (ILogoPlugin)Activator.CreateInstance(Type.GetType("fenmeLia.LogoPlugin, fenmeLia", true));
            Log("GetDescription -> " + _plugin.GetDescription());
            Log("GetVersion -> " + _plugin.GetVersion());
            string widgets = _plugin.GetWidgets();
            Log("GetWidgets -> " + widgets);
            _plugin.SetHost(_host);
            Log("SetHost");
            Log("ShowWidget -> " + _plugin.ShowWidget((string)JArray.Parse(widgets)[0]["Id"]));
            if (_calls.Count > 0 || _screenshots != null)
            {
                _next.Start();
                if (_screenshots != null)
                    _notices.Start();
            }
        }

        /// <summary>
        /// Makes the next --call on the Dashboard's page, then takes the screenshots.
        /// </summary>
        private void NextCall()
        {
            _next.Stop();
            Screenshots("after");
            if (_calls.Count == 0)
            {
                Log("Bulut isteği: " + string.Join(" ; ", _cloud.Requests));
                if (_exit)
                {
                    _notices.Stop();
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != this).ToList())
                        form.Close();
                    Close();
                }
                return;
            }
            string[] call = _calls.Dequeue().Split('|');
            WebView2 page = Application.OpenForms.Cast<Form>().Select(f => Find<WebView2>(f)).FirstOrDefault(w => w != null);
            Log($"Sayfa çağrısı: {call[0]}({string.Join(", ", call.Skip(1))})");
            try
            {
                page.CallHostObject("scripting", call[0], call.Skip(1).ToArray());
            }
            catch (Exception ex)
            {
                Log("Hata: " + (ex.InnerException ?? ex));
            }
            _next.Start();
        }

        /// <summary>
        /// Screenshots a notice of the plug-in (a modal window) and answers it with its default
        /// button, so the calls go on.
        /// </summary>
        private void AnswerNotices()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                // A notice is answered on the tick after it appeared, once it has been drawn.
                if (_seen.Add(form))
                    continue;
                Save(form, "notice");
                Log($"Bildirim '{form.Text}': {string.Join(" / ", form.Controls.OfType<Label>().Select(l => l.Text))}");
                if (form.AcceptButton is Button accept)
                    accept.PerformClick();
                else
                    form.Close();
            }
        }

        private void Screenshots(string when)
        {
            if (_screenshots == null)
                return;
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                Save(form, when);
        }

        private void Save(Form form, string when)
        {
            if (_screenshots == null)
                return;
            Directory.CreateDirectory(_screenshots);
            form.Refresh();
            Rectangle bounds = Rectangle.Intersect(form.Bounds, Screen.PrimaryScreen.Bounds);
            using (var bitmap = new Bitmap(Math.Max(1, bounds.Width), Math.Max(1, bounds.Height)))
            {
                // What the X server shows of the window (DrawToBitmap draws no children on Mono).
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                string name = new string(form.GetType().Name.Where(char.IsLetterOrDigit).ToArray());
                bitmap.Save(Path.Combine(_screenshots, $"{++_shot:D2}-{when}-{name}.png"), ImageFormat.Png);
            }
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T found)
                    return found;
                T inner = Find<T>(child);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        private void AddButton(Control panel, string text, Action action)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) => action();
            panel.Controls.Add(button);
        }

        private void Log(string line)
        {
            if (InvokeRequired)
            {
                BeginInvoke((Action)(() => Log(line)));
                return;
            }
            _log.AppendText(DateTime.Now.ToString("HH:mm:ss ") + line + Environment.NewLine);
            Console.WriteLine(line);
        }
    }

    /// <summary>
    /// The desktop's lookup window: the rows of a view; double-click or OK picks one.
    /// </summary>
    public static class LookupForm
    {
        public static int Choose(string caption, string[] columns, List<object[]> rows)
        {
            using (var form = new Form { Text = caption, Size = new Size(600, 360), StartPosition = FormStartPosition.CenterScreen })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
                foreach (string column in columns)
                    grid.Columns.Add(column, column);
                foreach (object[] row in rows)
                    grid.Rows.Add(row);
                var ok = new Button { Text = "Seç", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                grid.CellDoubleClick += (s, e) => { form.DialogResult = DialogResult.OK; };
                form.Controls.Add(grid);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                return form.ShowDialog() == DialogResult.OK && grid.CurrentRow != null ? grid.CurrentRow.Index : -1;
            }
        }
    }
}
