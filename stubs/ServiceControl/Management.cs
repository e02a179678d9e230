// Stand-in for WMI (System.Management), which Mono does not have; compiled into 003 ElviRel only
// when not building on Windows, in place of the System.Management reference. It answers the two
// queries ElviRel runs on this machine: Win32_Service's ProcessId by service name (from the
// service-control stand-in's list, ServiceController.cs) and Win32_Process by ProcessID, whose
// Terminate method ends the process at once as TerminateProcess does (SIGKILL).
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text.RegularExpressions;

namespace System.Management
{
    public enum AuthenticationLevel { Default = 0, None = 1, Connect = 2, Call = 3, Packet = 4, PacketIntegrity = 5, PacketPrivacy = 6, Unchanged = -1 }

    public enum ImpersonationLevel { Default = 0, Anonymous = 1, Identify = 2, Impersonate = 3, Delegate = 4 }

    public class ConnectionOptions
    {
        public string Username { get; set; }
        public AuthenticationLevel Authentication { get; set; }
        public ImpersonationLevel Impersonation { get; set; }
    }

    public class ManagementScope
    {
        readonly string path;

        public ManagementScope(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// The options are ignored here, so no user name, authentication or impersonation level
        /// takes effect, unlike System.Management, which connects with them.
        /// </summary>
        public ManagementScope(string path, ConnectionOptions options) : this(path)
        {
        }

        /// <summary>Only this machine's namespace can be reached (\\machine\root\cimv2).</summary>
        public void Connect()
        {
            if (!ServiceController.IsThisMachine(path.TrimStart('\\').Split('\\')[0]))
                throw new COMException("The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)", unchecked((int)0x800706BA));
        }
    }

    public class SelectQuery
    {
        public SelectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        readonly SelectQuery query;

        /// <summary>
        /// The scope is not used, so Get always reads this machine's services and processes.
        /// </summary>
        public ManagementObjectSearcher(ManagementScope scope, SelectQuery query)
        {
            this.query = query;
        }

        /// <summary>Runs "SELECT ... FROM class WHERE property = 'value'" on Win32_Service or Win32_Process.</summary>
        public ManagementObject[] Get()
        {
            // Only a single property = 'value' test is read; other WQL forms such as AND or LIKE
            // throw NotSupportedException here, while real WMI runs them.
            Match m = Regex.Match(query.QueryString, @"FROM\s+(\w+)\s+WHERE\s+(\w+)\s*=\s*'((?:\\.|[^'\\])*)'", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new NotSupportedException("Query not served by the WMI stand-in: " + query.QueryString);
            string value = Regex.Replace(m.Groups[3].Value, @"\\(.)", "$1");
            string wmiClass = m.Groups[1].Value.ToLowerInvariant(), property = m.Groups[2].Value.ToLowerInvariant();
            if (wmiClass == "win32_service" && property == "name")
                return ServiceController.GetServices(".").Where(s => s.ServiceName == value)
                    .Select(s => new ManagementObject("Win32_Service", "Name", s.ServiceName, "ProcessId", s.ProcessId)).ToArray();
            if (wmiClass == "win32_process" && property == "processid")
                return "ZX".IndexOf(ServiceController.ProcessState(int.Parse(value))) < 0
                    ? new[] { new ManagementObject("Win32_Process", "ProcessId", uint.Parse(value)) } : new ManagementObject[0];
            throw new NotSupportedException("Query not served by the WMI stand-in: " + query.QueryString);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        readonly string wmiClass;
        readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(string wmiClass, params object[] namesAndValues)
        {
            this.wmiClass = wmiClass;
            for (int i = 0; i < namesAndValues.Length; i += 2)
                properties[(string)namesAndValues[i]] = namesAndValues[i + 1];
        }

        /// <summary>
        /// An unknown property name throws KeyNotFoundException here, unlike System.Management,
        /// which throws ManagementException.
        /// </summary>
        public object this[string propertyName] => properties[propertyName];

        public object InvokeMethod(string methodName, object[] args)
        {
            if (wmiClass != "Win32_Process" || methodName != "Terminate")
                throw new NotSupportedException(wmiClass + "." + methodName + " is not served by the WMI stand-in.");
            Process.GetProcessById((int)(uint)properties["ProcessId"]).Kill();
            return 0u;
        }
    }
}
