/*
 * Each check fires HealthCheckerJob once through Quartz and watches what it did to real processes:
 * pid files, the process table and HTTP answers. The services file maps a service name to a
 * command, its arguments and a pid file. A test rewrites that file to change what "starting the
 * service" launches. Seeded resets the settings singleton and reloads it from a temporary file.
 * Dispose kills every process named by a pid file, and WaitFor polls because starts and kills
 * finish after the call returns.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Transactions;
using ElviRel.Helper;
using ElviRel.Managers;
using ElviRel.Models;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using NLog;
using NLog.Targets;
using Quartz;
using Quartz.Impl;
using Quartz.Spi;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// ElviRel's checks (HealthCheckerJob) on processes of this machine, through the service-control, WMI and
    /// SSO stand-ins. The service list is a temporary file named by SERVICECONTROL_FILE.
    /// </summary>
    public class ElviRelJobsTests : IDisposable
    {
        /// <summary>
        /// This name matches the first default entry, so the job looks it up in the services file.
        /// </summary>
        const string Rest = "Dorlevel NetOpenX Rest Service";
        /// <summary>
        /// The trailing slash is cut so that paths joined with "/" below do not get a double slash.
        /// </summary>
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        readonly string _dir = Path.Combine(Path.GetTempPath(), "elvirel-jobs-" + Guid.NewGuid().ToString("N"));

        public ElviRelJobsTests()
        {
            Directory.CreateDirectory(_dir);
            // The variable is process-wide and points the service-control code at this instance's
            // list.
            Environment.SetEnvironmentVariable("SERVICECONTROL_FILE", Path.Combine(_dir, "services.json"));
            // An empty list means that no service exists until a test calls Services.
            File.WriteAllText(Path.Combine(_dir, "services.json"), "[]");
        }

        public void Dispose()
        {
            // Every pid file left in the directory is killed before the directory is removed, so a
            // failed test leaves no sleeping process behind.
            foreach (var pidFile in Directory.GetFiles(_dir, "*.pid"))
                Signal("KILL", int.Parse(File.ReadAllText(pidFile)));
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void MonoServiceRunsElviRel_AndSigtermEndsTheProcess()
        {
            Directory.CreateDirectory(Path.Combine(Bin, "DATA"));
            // The settings file is deleted first so that its presence afterwards proves the
            // service seeded it at start.
            File.Delete(Path.Combine(Bin, "DATA", "sp.nshc"));
            // The service writes one log per day, named from the date as yyyy-MM-dd, under its
            // working directory _dir.
            string log = Path.Combine(_dir, "Log", "Log_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            var service = Process.Start(new ProcessStartInfo("mono-service",
                "--no-daemon -d:" + _dir + " -l:" + _dir + "/elvirel.lock " + Bin + "/ElviRel.exe") { UseShellExecute = false });

            Assert.True(WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("ElviRel Service succesfully started.")));
            Assert.True(File.Exists(Path.Combine(Bin, "DATA", "sp.nshc")));
            Thread.Sleep(500);
            Signal("TERM", service.Id);
            // After 20 seconds the process is killed anyway, so a hung stop does not outlive the
            // test; the assert then still fails.
            bool ended = service.WaitForExit(20000);
            if (!ended)
                service.Kill();
            Assert.True(ended);
            // The stop message in the log shows that SIGTERM went through the service's normal
            // stop path.
            Assert.Contains("ElviRel Servisi durduruldu.", File.ReadAllText(log));
        }

        [Fact]
        public void ServiceEntry_StoppedIsStarted_UnhealthyOrSilentIsKilledThroughWmiAndRestarted_HealthyIsLeft()
        {
            int port = FreePort();
            // The REST program is given the prefix it listens on; the health URL below uses the
            // same port.
            string standIn = Bin + "/NetOpenXRest.exe http://127.0.0.1:" + port + "/";
            // Started first with its SQL Server out of reach.
            Services(Rest, "mono", standIn + " 127.0.0.1," + FreePort());
            // The SSO entry has no line in the services file, so the check must leave it alone.
            var sso = Seeded(1);
            Check(sso);
            Assert.False(new HealthCheckerJob().serviceExists(sso));

            var rest = Seeded(0);
            rest.HealthCheckUrl = "http://127.0.0.1:" + port + "/api/v2/HealthCheck";
            // The first check finds the service stopped and starts it.
            Check(rest);
            int first = ServicePid();
            Assert.True(WaitFor(() => Answer(rest.HealthCheckUrl) != null));
            // The REST program answers, but its health body reports failure because its SQL Server
            // cannot be reached.
            Assert.Contains("\"IsSuccessful\":false", Answer(rest.HealthCheckUrl));
            // The list is rewritten without the unreachable SQL address, so the next start comes
            // up healthy.
            Services(Rest, "mono", standIn);
            // This check sees the failed health answer, kills the first process and starts a
            // second.
            Check(rest);
            Assert.True(WaitFor(() => Process.GetProcesses().All(p => p.Id != first)));
            int second = ServicePid();
            Assert.NotEqual(first, second);
            Assert.True(WaitFor(() => Answer(rest.HealthCheckUrl)?.Contains("true") == true));
            // A healthy answer leaves the process running with the same pid.
            Check(rest);
            Assert.Equal(second, ServicePid());

            // Pointed at an unused port, the health check gets no answer at all, and silence is
            // treated like failure: kill and restart.
            rest.HealthCheckUrl = "http://127.0.0.1:" + FreePort() + "/api/v2/HealthCheck";
            Check(rest);
            Assert.True(WaitFor(() => Process.GetProcesses().All(p => p.Id != second)));
            Assert.NotEqual(second, ServicePid());
            Assert.Contains(Process.GetProcesses(), p => p.Id == ServicePid());
        }

        [Fact]
        public void AServiceThatEndsWhileStarting_EndsTheStart()
        {
            // "true" ends at once without writing the pid file its arguments name, as a service whose start fails.
            Services(Rest, "true", Path.Combine(_dir, "service.pid"));
            var rest = Seeded(0);
            // Task.Run with a 10-second Wait makes a hanging StartService fail the test instead of
            // blocking it.
            Assert.True(System.Threading.Tasks.Task.Run(() => new HealthCheckerJob().StartService(rest)).Wait(TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public void ProcessEntry_StartedWhenMissing_KeptWhileResponding_RestartedWhenHung()
        {
            string name = "elvirel" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // A copy of sleep with a unique name lets pgrep -x match only this test's processes.
            File.Copy("/bin/sleep", Path.Combine(_dir, name));
            // exec replaces the shell, so the running process carries the copied name.
            File.WriteAllText(Path.Combine(_dir, name + ".sh"), "#!/bin/sh\nexec " + Path.Combine(_dir, name) + " 600\n");
            Process.Start("chmod", "+x " + _dir + "/" + name + " " + _dir + "/" + name + ".sh").WaitForExit();
            var entry = Seeded(2);
            entry.ServiceName = name;
            entry.ProcessFileName = Path.Combine(_dir, name + ".sh");
            // An empty URL means the entry is judged by whether its process responds, not by HTTP.
            entry.HealthCheckUrl = "";
            try
            {
                Check(entry);
                Assert.True(WaitFor(() => Pids(name).Length == 1));
                int first = Pids(name)[0];
                Check(entry);
                // A second check on a live process must not start another one.
                Assert.Equal(new[] { first }, Pids(name));

                // SIGSTOP freezes the process, so it stops responding and the next check replaces
                // it.
                Signal("STOP", first);
                Check(entry);
                Assert.True(WaitFor(() => Pids(name).Length == 1 && Pids(name)[0] != first));
            }
            finally
            {
                // Every copy found by name is killed even on failure, since this process writes no
                // pid file.
                foreach (int pid in Pids(name))
                    Signal("KILL", pid);
            }
        }

        [Fact]
        public void AfterAKill_TheSsoLoginsOfTheKilledPidAreRemoved()
        {
            Services(Rest, "sleep", "600");
            var rest = Seeded(0);
            new HealthCheckerJob().StartService(rest);
            int pid = ServicePid();
            string logins = Path.Combine(_dir, "logins.json");
            // Two logins carry the service's pid and one carries pid 1 with an empty GUID; after
            // the kill only that last one may remain.
            File.WriteAllText(logins, "[{'UId':'" + Guid.NewGuid() + "','AppId':1,'UserId':5,'Pid':" + pid + "},"
                + "{'UId':'" + Guid.NewGuid() + "','AppId':1,'UserId':7,'Pid':" + pid + "},{'UId':'" + Guid.Empty + "','AppId':1,'UserId':5,'Pid':1}]");
            string address = "127.0.0.1:" + FreePort() + "/SsoService";
            // Mono keeps its registry under this path, so the key written below stays inside the
            // temporary directory.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(_dir, "registry"));
            // The job finds the SSO service's address through this registry value.
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Dorlevel\10.0"))
                key.SetValue("Sso", address);
            // The SSO service runs as its own program, as on a server.
            var host = Process.Start(new ProcessStartInfo("mono", $"\"{Bin}/SsoHost.exe\" {address} \"{logins}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // The test blocks until the host prints its first line before it calls the kill.
                host.StandardOutput.ReadLine();
                new HealthCheckerJob().KillServiceProcesses(rest);
                Assert.DoesNotContain(Process.GetProcesses(), p => p.Id == pid);
                Assert.Equal(new[] { Guid.Empty.ToString() }, JArray.Parse(File.ReadAllText(logins)).Select(l => (string)l["UId"]));
            }
            finally
            {
                host.Kill();
                // Mono's WCF client leaves an ambient transaction on the calling thread after a call;
                // the database tests that run on this thread next would join it.
                Transaction.Current = null;
                // The key tree is removed so later tests do not find a stale SSO address.
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\Dorlevel");
            }
        }

        [Fact]
        public void EachLevelIsWrittenToTheDaysLogOnlyWhenItsFlagIsSet()
        {
            LogMe.InitializeLogConfigurations();
            // The file target's name is rendered for now, which gives today's log path.
            string log = LogManager.Configuration.FindTargetByName<FileTarget>("FileTarget").FileName.Render(new LogEventInfo { TimeStamp = DateTime.Now });
            Assert.EndsWith("Log_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt", log);
            string tag = Guid.NewGuid().ToString("N");
            // Only LogInfo is turned off; trace and error keep the defaults of a new
            // ServiceParams.
            ServiceParamManager.Self.Update(new ServiceParams { LogInfo = false });
            try
            {
                LogMe.Add("info " + tag, LogType.Info);
                LogMe.Add("trace " + tag, LogType.Trace);
                LogMe.Add(new InvalidOperationException("error " + tag), "check");
            }
            finally
            {
                // The defaults are restored even if logging throws, since the singleton is shared
                // with other tests.
                ServiceParamManager.Self.Update(new ServiceParams());
            }
            // The daily log is shared, so only lines carrying this run's tag are counted: trace
            // first, then error, and no info.
            var lines = File.ReadAllLines(log).Where(l => l.Contains(tag)).ToList();
            Assert.Equal(2, lines.Count);
            Assert.StartsWith("Trace|", lines[0]);
            Assert.StartsWith("Error|", lines[1]);
        }

        /// <summary>The first Load seeds the settings file; the second reads it back as the service does at its next start.</summary>
        ServiceParamService Seeded(int index)
        {
            // The singleton is reset first so that Load starts from defaults, not from an earlier
            // test's params.
            ServiceParamManager.Self.Update(new ServiceParams());
            ServiceParamManager.Self.Load(Path.Combine(_dir, "sp.nshc"));
            ServiceParamManager.Self.Load(Path.Combine(_dir, "sp.nshc"));
            // Index 0 is the REST entry, 1 the SSO entry and 2 the notification process, in the
            // seeded order.
            return ServiceParamManager.Self.Param.Services[index];
        }

        void Services(string name, string command, string arguments)
        {
            // The list is replaced by one entry, and every entry writes its pid to the same
            // service.pid that ServicePid reads.
            File.WriteAllText(Path.Combine(_dir, "services.json"), new JArray(new JObject
            {
                ["ServiceName"] = name, ["Command"] = command, ["Arguments"] = arguments, ["PidFile"] = Path.Combine(_dir, "service.pid")
            }).ToString());
        }

        int ServicePid() => int.Parse(File.ReadAllText(Path.Combine(_dir, "service.pid")));

        /// <summary>One run of the job as the scheduler fires it for the entry.</summary>
        static void Check(ServiceParamService entry)
        {
            // The entry reaches the job through the JobDataMap key it reads. The context has no
            // scheduler, and Execute runs synchronously on the calling thread.
            IJobDetail job = JobBuilder.Create<HealthCheckerJob>().Build();
            job.JobDataMap["ServiceParamService"] = entry;
            var trigger = (IOperableTrigger)TriggerBuilder.Create().StartNow().Build();
            var fired = new TriggerFiredBundle(job, trigger, null, false, DateTimeOffset.UtcNow, null, null, null);
            new HealthCheckerJob().Execute(new JobExecutionContextImpl(null, fired, new HealthCheckerJob()));
        }

        static string Answer(string url)
        {
            try
            {
                // WebClient throws WebException on refused connections and on non-success status
                // codes, so a non-null answer is a successful response.
                return new WebClient().DownloadString(url);
            }
            catch (WebException)
            {
                return null;
            }
        }

        /// <summary>The processes of that name (pgrep, as Mono names the processes this one started by their path).</summary>
        static int[] Pids(string name)
        {
            // -x matches the whole process name exactly; no match gives empty output and an empty
            // array.
            var pgrep = Process.Start(new ProcessStartInfo("pgrep", "-x " + name) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = pgrep.StandardOutput.ReadToEnd();
            pgrep.WaitForExit();
            return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
        }

        static void Signal(string signal, int pid) => Process.Start("kill", "-" + signal + " " + pid).WaitForExit();

        static int FreePort()
        {
            // Port 0 lets the OS pick a free loopback port, and it is released again when the
            // listener stops.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static bool WaitFor(Func<bool> condition)
        {
            // Checks every 200 ms for up to 30 seconds, returning true as soon as the condition
            // holds.
            for (var waited = Stopwatch.StartNew(); waited.Elapsed < TimeSpan.FromSeconds(30); Thread.Sleep(200))
                if (condition())
                    return true;
            return false;
        }
    }
}
