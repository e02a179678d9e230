/*
 * Opens FendeVex's ManagerForm and checks what it shows and writes. Its settings file is written
 * from the sample with the port placeholder filled in, and the listed service runs as a sleep
 * process whose pid goes in a pid file. The constructor prepares both files and resets the shared
 * settings singleton. Dispose disposes the form, kills the service if a pid file exists and
 * deletes the files. Tests reach controls by name through Get, after Open has shown the form and
 * pumped its messages.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ElviRel.Managers;
using ElviRel.Models;
using FendeVex;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 004 FendeVex's ManagerForm on ElviRel's settings file (DATA/sp.nshc beside the program, which xunit
    /// shadow-copies, from the start script's sample) and on the service "Dorlevel Services HealthChecker" of the service-control
    /// stand-in, here a sleep process listed in a temporary services file (SERVICECONTROL_FILE).
    /// </summary>
    public class FendeVexTests : IDisposable
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        /// <summary>
        /// The path is taken from ManagerForm's assembly, not the base directory, so it lands where
        /// the shadow-copied form looks.
        /// </summary>
        static readonly string ConfigFile = Path.Combine(Path.GetDirectoryName(typeof(ManagerForm).Assembly.Location), "DATA", "sp.nshc");
        readonly string _dir = Path.Combine(Path.GetTempPath(), "fendevex-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A live pid in this file is what makes the service count as running; StartService writes
        /// it directly.
        /// </summary>
        string PidFile => Path.Combine(_dir, "service.pid");
        ManagerForm _form;

        public FendeVexTests()
        {
            Directory.CreateDirectory(_dir);
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
            Environment.SetEnvironmentVariable("SERVICECONTROL_FILE", Path.Combine(_dir, "services.json"));
            File.WriteAllText(Path.Combine(_dir, "services.json"), new JArray(new JObject
            {
                ["ServiceName"] = "Dorlevel Services HealthChecker", ["Command"] = "sleep", ["Arguments"] = "600", ["PidFile"] = PidFile
            }).ToString());
            // The sample sits four directories above the binaries; its @REST_PORT@ placeholder is
            // replaced with 7070.
            File.WriteAllText(ConfigFile, File.ReadAllText(Path.Combine(Bin, "../../../../stubs/ServiceControl/sp.nshc.sample")).Replace("@REST_PORT@", "7070"));
            // The settings singleton is shared, so it is reset before the form loads to keep other
            // tests' values out.
            ServiceParamManager.Self.Update(new ServiceParams());
        }

        public void Dispose()
        {
            _form?.Dispose();
            if (File.Exists(PidFile))
                Process.Start("kill", "-KILL " + File.ReadAllText(PidFile)).WaitForExit();
            Directory.Delete(_dir, true);
            File.Delete(ConfigFile);
            // The reset is repeated so the next test class does not inherit this form's edits.
            ServiceParamManager.Self.Update(new ServiceParams());
        }

        [Fact]
        public void Open_ShowsTheServiceStatus_TheFilesEntries_TheSelectedEntrysDetails_AndTheLogFlags()
        {
            StartService();
            Open();
            // Running, because StartService left a pid file naming a live process.
            Assert.Equal("Running", Get<Label>("lblServiceStatus").Text);
            Assert.Equal("Durdur", Get<Button>("btnRunStop").Text);
            var grid = Get<DataGridView>("grdServices");
            // The three rows are the sample file's three service entries.
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal(2m, Get<NumericUpDown>("nmFrequency").Value);

            // Moving the current cell to another row fills the detail controls from that entry.
            grid.CurrentCell = grid.Rows[2].Cells[1];
            Assert.Equal("Dorlevel.Notification.WinService", Get<Label>("lblServiceName").Text);
            Assert.Equal("http://localhost:2025/api/Notification/HealthCheck", Get<TextBox>("txtHealthServiceAddress").Text);
            Assert.True(Get<CheckBox>("chkIsProcess").Checked);
            Assert.True(Get<CheckBox>("chkLogTrace").Checked);
        }

        [Fact]
        public void Kaydet_StopsTheRunningService_SavesTheEdits_AndStartsItAgain()
        {
            int before = StartService();
            Open();
            var grid = Get<DataGridView>("grdServices");
            grid.CurrentCell = grid.Rows[1].Cells[1];
            Get<CheckBox>("chkActive").Checked = false;
            Get<TextBox>("txtMachineName").Text = "srv1";
            Get<NumericUpDown>("nmFrequency").Value = 3;
            Get<ComboBox>("cbFrequencyType").SelectedValue = FrequencyType.ftDay;
            Get<DateTimePicker>("dtpStartTime").Value = new DateTime(2020, 1, 1, 8, 30, 0);
            Get<CheckBox>("chkCheckStopped").Checked = false;
            Get<CheckBox>("chkHealthService").Checked = true;
            Get<TextBox>("txtHealthServiceAddress").Text = "http://127.0.0.1:7102/health";
            Get<CheckBox>("chkIsProcess").Checked = true;
            Get<TextBox>("txtProcessFileName").Text = "/usr/bin/sso";
            Get<CheckBox>("chkLogTrace").Checked = false;
            // Saving stops the running service, writes the file and starts the service again.
            Get<Button>("btnKaydet").PerformClick();

            var file = JObject.Parse(File.ReadAllText(ConfigFile));
            // CheckFrequencyType 2 is how ftDay is written to the file.
            var expected = JObject.Parse("{'Active':false,'MachineName':'srv1','ServiceName':'Dorlevel Sso Service','HealthCheckUrl':'http://127.0.0.1:7102/health',"
                + "'CheckFrequency':3,'CheckFrequencyType':2,'StartDate':'2020-01-01 08:30:00','CheckAndStartOnStopped':false,"
                + "'CheckAndStartOnHealthService':true,'IsProcess':true,'ProcessFileName':'/usr/bin/sso'}");
            // Comparing the ToString output also checks that the properties come in this order.
            Assert.Equal(expected.ToString(), file["Services"][1].ToString());
            Assert.False((bool)file["LogTrace"]);
            // The pid from before must be gone, and the pid now in the file must be alive.
            Assert.DoesNotContain(Process.GetProcesses(), p => p.Id == before);
            Assert.Contains(Process.GetProcesses(), p => p.Id == int.Parse(File.ReadAllText(PidFile)));
            Assert.Equal("Running", Get<Label>("lblServiceStatus").Text);
        }

        [Fact]
        public void RunStop_StartsAndStopsTheService_AndRefreshShowsAStopFromOutside()
        {
            Open();
            Assert.Equal("Stopped", Get<Label>("lblServiceStatus").Text);
            var runStop = Get<Button>("btnRunStop");
            runStop.PerformClick();
            Assert.Equal("Running", Get<Label>("lblServiceStatus").Text);
            Assert.Equal("Durdur", runStop.Text);
            int pid = int.Parse(File.ReadAllText(PidFile));
            runStop.PerformClick();
            Assert.Equal("Stopped", Get<Label>("lblServiceStatus").Text);
            Assert.Equal("Çalıştır", runStop.Text);
            // The stop only sends the signal, so the test waits until the process has been reaped.
            WaitGone(pid);
            Assert.DoesNotContain(Process.GetProcesses(), p => p.Id == pid);

            runStop.PerformClick();
            // The service is killed from outside the form, which does not notice until Refresh.
            Process.Start("kill", "-TERM " + File.ReadAllText(PidFile)).WaitForExit();
            WaitGone(int.Parse(File.ReadAllText(PidFile)));
            Get<Button>("btnRefresh").PerformClick();
            Assert.Equal("Stopped", Get<Label>("lblServiceStatus").Text);
            Assert.Equal("Çalıştır", runStop.Text);
        }

        /// <summary>A killed process is listed until its parent has reaped it.</summary>
        static void WaitGone(int pid)
        {
            // Waits at most 100 × 50 ms, about 5 seconds, and returns without error even if the
            // process is still listed.
            for (int i = 0; i < 100 && Process.GetProcesses().Any(p => p.Id == pid); i++)
                Thread.Sleep(50);
        }

        int StartService()
        {
            var service = Process.Start(new ProcessStartInfo("sleep", "600") { UseShellExecute = false });
            File.WriteAllText(PidFile, service.Id.ToString());
            return service.Id;
        }

        void Open()
        {
            // A new form per Open; the field keeps it so Dispose can dispose it.
            _form = new ManagerForm();
            _form.Show();
            // Pumps messages so the form's load handlers have filled the controls.
            Application.DoEvents();
        }

        /// <summary>
        /// The search is recursive; [0] throws if no control has that name, and the cast throws if
        /// it has another type.
        /// </summary>
        T Get<T>(string name) where T : Control => (T)_form.Controls.Find(name, true)[0];
    }
}
