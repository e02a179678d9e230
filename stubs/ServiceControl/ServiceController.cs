// Stand-in for the Windows service control manager as System.ServiceProcess.ServiceController shows
// it (the members 003 ElviRel and 004 FendeVex call); compiled into them only when not building on
// Windows, where this class is used before the imported one. The services are the entries of a
// JSON settings file ($SERVICECONTROL_FILE, default services.json beside the program), each with
// ServiceName, Command, Arguments and PidFile. A service is running while the process its pid file
// names is alive; Start runs the command and writes the pid file (unless the arguments name it:
// mono-service -l:<pid file> writes its own lock file), Stop sends SIGTERM.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;

namespace System.ServiceProcess
{
    public class ServiceController : IDisposable
    {
        class Entry
        {
            public string ServiceName { get; set; }
            public string Command { get; set; }
            public string Arguments { get; set; }
            public string PidFile { get; set; }
        }

        readonly Entry entry;

        ServiceController(Entry entry)
        {
            this.entry = entry;
        }

        public ServiceController(string name)
            : this(Entries().FirstOrDefault(e => e.ServiceName == name) ?? new Entry { ServiceName = name })
        {
        }

        static List<Entry> Entries()
        {
            string file = Environment.GetEnvironmentVariable("SERVICECONTROL_FILE")
                ?? Path.Combine(Path.GetDirectoryName(typeof(ServiceController).Assembly.Location), "services.json");
            return File.Exists(file) ? JsonConvert.DeserializeObject<List<Entry>>(File.ReadAllText(file)) : new List<Entry>();
        }

        internal static bool IsThisMachine(string machineName)
        {
            return machineName == "." || string.Equals(machineName, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(machineName, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The state letter of /proc/pid/stat (R, S, T, Z ...), X when there is no such process.</summary>
        internal static char ProcessState(int pid)
        {
            try
            {
                string stat = File.ReadAllText("/proc/" + pid + "/stat");
                return stat[stat.LastIndexOf(')') + 2];
            }
            catch (IOException)
            {
                return 'X';
            }
        }

        public static ServiceController[] GetServices(string machineName)
        {
            if (!IsThisMachine(machineName))
                throw new InvalidOperationException("Cannot open Service Control Manager on computer '" + machineName + "'.");
            return Entries().Select(e => new ServiceController(e)).ToArray();
        }

        public string ServiceName => entry.ServiceName;

        /// <summary>The pid of the service's process, 0 when it is not running (as WMI's Win32_Service gives it).</summary>
        internal uint ProcessId
        {
            get
            {
                int pid;
                if (File.Exists(entry.PidFile) && int.TryParse(File.ReadAllText(entry.PidFile).Trim(), out pid) && "ZX".IndexOf(ProcessState(pid)) < 0)
                    return (uint)pid;
                return 0;
            }
        }

        public ServiceControllerStatus Status
        {
            get
            {
                if (entry.Command == null)
                    throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '.'.");
                return ProcessId > 0 ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
            }
        }

        /// <summary>No handle to the service manager is held, so nothing is released.</summary>
        public void Dispose()
        {
        }

        /// <summary>Status is read from the pid file each time, so no state is cached to refresh.</summary>
        public void Refresh()
        {
        }

        public bool CanStop => Status == ServiceControllerStatus.Running;

        public void Start()
        {
            if (Status == ServiceControllerStatus.Running)
                throw new InvalidOperationException("An instance of the service " + ServiceName + " is already running.");
            File.Delete(entry.PidFile);
            var process = Process.Start(new ProcessStartInfo(entry.Command, entry.Arguments) { UseShellExecute = false });
            if (!(entry.Arguments ?? "").Contains(entry.PidFile))  // else the command writes it (mono-service -l:)
                File.WriteAllText(entry.PidFile, process.Id.ToString());
        }

        public void Stop()
        {
            uint pid = ProcessId;
            if (pid == 0)
                throw new InvalidOperationException("The service " + ServiceName + " has not been started.");
            Process.Start("kill", "-TERM " + pid).WaitForExit();
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            WaitForStatus(desiredStatus, TimeSpan.MaxValue);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            var waited = Stopwatch.StartNew();
            while (Status != desiredStatus)
            {
                if (waited.Elapsed > timeout)
                    throw new System.ServiceProcess.TimeoutException("Time out has expired and the operation has not been completed.");
                Thread.Sleep(250);
            }
        }
    }
}
