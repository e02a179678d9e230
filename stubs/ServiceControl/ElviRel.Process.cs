// Stand-in for two members of Process that Mono answers otherwise than Windows: Responding, always
// false under Mono (on Windows a process whose main window is not hung responds, and so does one
// without a window), and GetProcessesByName, which misses the processes this process started (Mono
// names them by the path it ran). Compiled into 003 ElviRel only when not building on Windows;
// inside namespace ElviRel.Models this class is found before the Process of the using directive,
// so HealthCheckerJob's calls reach it. A process responds unless it is stopped (SIGSTOP) or has
// ended; names are compared without the folder.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace ElviRel.Models
{
    internal class Process
    {
        readonly System.Diagnostics.Process process;

        Process(System.Diagnostics.Process process)
        {
            this.process = process;
        }

        public static Process[] GetProcessesByName(string processName, string machineName)
        {
            return System.Diagnostics.Process.GetProcesses(machineName).Where(p => Path.GetFileName(NameOf(p)) == processName).Select(p => new Process(p)).ToArray();
        }

        static string NameOf(System.Diagnostics.Process process)
        {
            try
            {
                return process.ProcessName;
            }
            catch (InvalidOperationException)
            {
                return "";  // ended meanwhile
            }
        }

        public static System.Diagnostics.Process Start(ProcessStartInfo startInfo)
        {
            return System.Diagnostics.Process.Start(startInfo);
        }

        public bool Responding => "TtZX".IndexOf(System.ServiceProcess.ServiceController.ProcessState(process.Id)) < 0;

        public void Kill()
        {
            process.Kill();
        }
    }
}
