/*
 * Quartz job that checks one configured Windows service or plain process and restarts it when it
 * is down or fails its health check. Execute takes the ServiceParamService placed in the job data
 * by HealthCheckerScheduler, tests that the target exists and reads its status. When the target is
 * running, Execute may call the health URL, and a failed check leads to KillServiceOrProcess
 * followed by StartServiceOrProcess. IsProcess selects the mode: services go through
 * ServiceController and WMI, processes through Process and the executable path. The class has no
 * fields, so runs share nothing beyond the parameter object.
 */
using ElviRel.Helper;
using ElviRel.Models;
using Quartz;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Http;
using System.ServiceProcess;

namespace ElviRel.Models
{
    public class HealthCheckerJob : IJob
    {
        #region Interface
        public void Execute(IJobExecutionContext context)
        {
            // The key must match the one HealthCheckerScheduler.GoreviTetikle writes.
            ServiceParamService tmpServiceParamService = (ServiceParamService)context.JobDetail.JobDataMap["ServiceParamService"];
            LogMe.Add(tmpServiceParamService.ServiceName + " servisi kontrol ediliyor.");

            if (serviceExists(tmpServiceParamService))
            {
                LogMe.Add(tmpServiceParamService.ServiceName + " servisi bulundu.");
                ServiceControllerStatus status = checkServiceStatus(tmpServiceParamService);
                LogMe.Add(tmpServiceParamService.ServiceName + " servisi durumu:" + status.ToString());

                // Both branches only set this flag, so StartServiceOrProcess runs at most once per
                // run.
                var shouldStart = false;

                // Any state other than Running, including StartPending, StopPending or Paused,
                // goes to the stopped branch.
                if (status == ServiceControllerStatus.Running)
                {
                    if (tmpServiceParamService.CheckAndStartOnHealthService)
                    {
                        // RestApiCall counts an empty URL or a 404 as healthy, so those never
                        // trigger a restart.
                        var healthCheckResult = RestApiCall(tmpServiceParamService.HealthCheckUrl);
                        if (!healthCheckResult)
                        {
                            // The target is terminated first so that the start below launches a
                            // fresh instance rather than finding the old one still running.
                            KillServiceOrProcess(tmpServiceParamService);
                            shouldStart = true;
                        }
                    }
                }
                else
                {
                    if (tmpServiceParamService.CheckAndStartOnStopped)
                    {
                        shouldStart = true;
                    }
                }
                if (shouldStart)
                {
                    StartServiceOrProcess(tmpServiceParamService);
                }
            }
            else
            {
                // Reached both for a missing target and for a machine that could not be queried,
                // since serviceExists returns false in either case.
                LogMe.Add(tmpServiceParamService.ServiceName + " servis bulunamadı.");
            }
            LogMe.Add(tmpServiceParamService.ServiceName + " servisi kontrol edildi.");

        }
        #endregion


        /// <summary>
        /// Maps both modes onto ServiceControllerStatus so that Execute can treat processes and
        /// services alike.
        /// </summary>
        private ServiceControllerStatus checkServiceStatus(ServiceParamService pServiceParamService)
        {
            string tmpMachineName = pServiceParamService.MachineName;
            string tmpServiceName = pServiceParamService.ServiceName;

            if (pServiceParamService.IsProcess)
            {
                try
                {
                    // The name is matched as a process name, which excludes the .exe extension.
                    // Several processes can match, and only the first is tested for Responding.
                    var tmpProcesses = Process.GetProcessesByName(tmpServiceName, tmpMachineName);
                    if (tmpProcesses.Length > 0 && tmpProcesses[0].Responding)
                    {
                        return ServiceControllerStatus.Running;
                    }
                    else
                    {
                        return ServiceControllerStatus.Stopped;
                    }
                }
                catch
                {
                    // Any failure to list or query the process is reported as Stopped, which in
                    // Execute can lead to a start attempt.
                    return ServiceControllerStatus.Stopped;
                }
            }
            else
            {
                var serviceController = GetServiceByName(tmpMachineName, tmpServiceName);
                // A service that vanished after serviceExists ran is also reported as Stopped.
                if (serviceController == null)
                    return ServiceControllerStatus.Stopped;
                else
                    return serviceController.Status;
            }
        }
        /// <summary>
        /// Process mode only checks that ProcessFileName exists as seen from this machine;
        /// MachineName plays no part there.
        /// </summary>
        public bool serviceExists(ServiceParamService pServiceParamService)
        {
            string tmpMachineName = pServiceParamService.MachineName;
            var tmpServiceName = pServiceParamService.ServiceName;
            try
            {
                if (pServiceParamService.IsProcess)
                {
                    return File.Exists(pServiceParamService.ProcessFileName);
                }
                else
                {
                    // string.Equals here is ordinal and case-sensitive, so ServiceName must match
                    // the service's key name exactly. Errors such as an unreachable machine land
                    // in the catch and give false.
                    return ServiceController.GetServices(tmpMachineName).Any(serviceController => serviceController.ServiceName.Equals(tmpServiceName));
                }
            }
            catch (Exception ex)
            {
                LogMe.Add(tmpMachineName + " makinasında " + tmpServiceName + " servisine erişilemiyor. Makinanın erişilebilir ve servisin yüklü olduğunu emin olunuz. Hata : " + ex.Message);
                return false;
            }
        }
        public ServiceController GetServiceByName(string pMachineName, string pServiceName)
        {
            // Lists every service on the machine on each call and returns null when no name
            // matches exactly.
            return ServiceController.GetServices(pMachineName).FirstOrDefault(serviceController => serviceController.ServiceName.Equals(pServiceName));
        }
        public void StartServiceOrProcess(ServiceParamService pServiceParamService)
        {
            if (pServiceParamService.IsProcess)
            {
                StartProcess(pServiceParamService);
            }
            else
            {
                StartService(pServiceParamService);
            }
        }
        /// <summary>
        /// Waits while the service reports StartPending and logs whether it reached Running. Only
        /// InvalidOperationException is caught, so other errors leave the job.
        /// </summary>
        public void StartService(ServiceParamService pServiceParamService)
        {
            string pMachineName = pServiceParamService.MachineName;
            string pServiceName = pServiceParamService.ServiceName;
            LogMe.Add(pServiceName + " servisi başlatılacak.");

            var serviceController = GetServiceByName(pMachineName, pServiceName);
            if (serviceController.Status != ServiceControllerStatus.Running)
            {
                try
                {
                    serviceController.Start();
                    // ServiceController caches Status, so Refresh is needed after Start and inside
                    // the loop, or the loop keeps reading a stale value. The loop polls every 250
                    // ms with no upper limit.
                    serviceController.Refresh();
                    while (serviceController.Status == ServiceControllerStatus.StartPending)
                    {
                        System.Threading.Thread.Sleep(250);
                        serviceController.Refresh();
                    }
                    if (serviceController.Status == ServiceControllerStatus.Running)
                        LogMe.Add(pServiceName + " servisi başlatıldı.");
                    else
                        LogMe.Add(pServiceName + " servisi başlatılamadı: " + serviceController.Status.ToString());
                }
                catch (InvalidOperationException ex)
                {
                    LogMe.Add(pServiceName + " servisi başlatılamadı: " + ex.Message);
                }
            }
            else
            {
                LogMe.Add(pServiceName + " servisi zaten çalışıyor.");
            }
        }
        /// <summary>
        /// It waits with no timeout and catches only InvalidOperationException.
        /// </summary>
        public void StopService(string pMachineName, string pServiceName)
        {
            LogMe.Add(pServiceName + " servisi sonlandırılacak.");

            var serviceController = GetServiceByName(pMachineName, pServiceName);
            if (serviceController.Status != ServiceControllerStatus.Stopped)
            {
                try
                {
                    serviceController.Stop();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped);
                    LogMe.Add(pServiceName + " servisi sonlandırıldı.");
                }
                catch (InvalidOperationException ex)
                {
                    LogMe.Add(pServiceName + " servisi sonlandırılamadı: " + ex.Message);
                }
            }
            else
            {
                LogMe.Add(pServiceName + " servisi zaten sonlandırılmış.");
            }
        }
        /// <summary>
        /// Ends only the first process found with the service name and returns true even when there
        /// was none to end. It returns false only when an exception occurs, after logging the
        /// message and up to three nested inner exceptions.
        /// </summary>
        public static bool KillProcessByName(ServiceParamService pServiceParamService)
        {
            try
            {
                var pMachineName = pServiceParamService.MachineName;
                string pServiceName = pServiceParamService.ServiceName;
                LogMe.Add(pServiceName + " servis processes i sonlandırılacak.");
                var tmpProcesses = Process.GetProcessesByName(pServiceName, pMachineName);
                if (tmpProcesses.Length > 0)
                {
                    LogMe.Add(pServiceName + " servis processi sonlandırılıyor.");
                    tmpProcesses[0].Kill();
                    LogMe.Add(pServiceName + " servis processi sonlandırıldı.");
                }
                else
                {
                    LogMe.Add(pServiceName + " servisi zaten sonlandırılmış.");
                }
                return true;
            }
            catch (Exception ex)
            {
                LogMe.Add(pServiceParamService.ServiceName + " servisi sonlandırılamadı: " + ex.Message);
                if (ex.InnerException != null)
                {
                    LogMe.Add(pServiceParamService.ServiceName + " servisi sonlandırılamadı: " + ex.InnerException);
                    if (ex.InnerException.InnerException != null)
                    {
                        LogMe.Add(pServiceParamService.ServiceName + " servisi sonlandırılamadı: " + ex.InnerException.InnerException);
                        if (ex.InnerException.InnerException.InnerException != null)
                        {
                            LogMe.Add(pServiceParamService.ServiceName + " servisi sonlandırılamadı: " + ex.InnerException.InnerException.InnerException);
                        }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Returns false without logging when ProcessFileName does not exist. Otherwise it first
        /// ends any running instance with the same name, whatever KillProcessByName returns, and
        /// then starts the executable.
        /// </summary>
        public static bool StartProcess(ServiceParamService pServiceParamService)
        {
            var pMachineName = pServiceParamService.MachineName;
            string pServiceName = pServiceParamService.ServiceName;
            LogMe.Add(pServiceName + " servisi başlatılacak.");
            if (File.Exists(pServiceParamService.ProcessFileName))
            {
                KillProcessByName(pServiceParamService);
                try
                {
                    ProcessStartInfo processStartInfo = new ProcessStartInfo();
                    processStartInfo.UseShellExecute = false;
                    processStartInfo.CreateNoWindow = false;
                    processStartInfo.FileName = pServiceParamService.ProcessFileName;
                    // Process.Start runs the file on the machine executing this job. With
                    // UseShellExecute false, the file is launched directly rather than through the
                    // shell, so ProcessFileName must name an executable.
                    Process.Start(processStartInfo);
                    LogMe.Add(pServiceName + " servisi başlatıldı.");
                    return true;
                }
                catch
                {
                    LogMe.Add(pServiceName + " servisi başlatılamadı.");
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Exact, case-sensitive comparison. ServiceParams.DeSerialize rewrites "localhost" to
        /// Environment.MachineName, so such entries count as local here.
        /// </summary>
        public bool IsSameMachine(string pMachineName)
        {
            return pMachineName == System.Environment.MachineName;
        }
        public void KillServiceOrProcess(ServiceParamService pServiceParamService)
        {
            if (pServiceParamService.IsProcess)
            {
                KillProcessByName(pServiceParamService);
            }
            else
            {
                KillServiceProcesses(pServiceParamService);
            }
        }
        /// <summary>
        /// Ends a service by terminating its host process through WMI rather than asking the
        /// service to stop. It then waits until the service reports Stopped and raises
        /// OnAfterStopedServiceOrProcess with the ended process id.
        /// </summary>
        public void KillServiceProcesses(ServiceParamService pServiceParamService)
        {
            string pMachineName = pServiceParamService.MachineName;
            string pServiceName = pServiceParamService.ServiceName;
            LogMe.Add(pServiceName + " servis processes i sonlandırılacak.");

            ManagementScope mScope = null;
            // For machine SRV1 the scope path built below is \\SRV1\root\cimv2.
            string machinePath = @"\" + pMachineName;
            if (!IsSameMachine(pMachineName))
            {
                // Remote connections use the current user name with packet-privacy authentication
                // and impersonation; the local connection takes default options.
                ConnectionOptions options = new ConnectionOptions();
                options.Username = Environment.UserName;
                options.Authentication = AuthenticationLevel.PacketPrivacy;
                options.Impersonation = ImpersonationLevel.Impersonate;
                mScope = new ManagementScope(@"\" + machinePath + @"\root\cimv2", options);
            }
            else
            {
                mScope = new ManagementScope(@"\" + machinePath + @"\root\cimv2");
            }
            mScope.Connect();

            // Backslashes and single quotes are escaped for the WQL string literal, so O'Svc
            // becomes O\'Svc. A null name becomes an empty literal.
            string escapedServiceName = (pServiceName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
            SelectQuery sQuery = new SelectQuery("SELECT PROCESSID FROM WIN32_SERVICE WHERE NAME = '" + escapedServiceName + "'");
            using (ManagementObjectSearcher moSearcher = new ManagementObjectSearcher(mScope, sQuery))
            {
                foreach (ManagementObject sObj in moSearcher.Get())
                {
                    UInt32 pid = (UInt32)sObj["PROCESSID"];
                    // A ProcessId of 0 means the service has no running process, so nothing is
                    // terminated.
                    if (pid > 0)
                    {
                        LogMe.Add(pServiceName + " servisi PROCESSID: " + pid.ToString());
                        SelectQuery pQuery = new SelectQuery(string.Format("SELECT * FROM Win32_Process WHERE ProcessID='{0}'", pid));
                        using (ManagementObjectSearcher pSearcher = new ManagementObjectSearcher(mScope, pQuery))
                        {
                            foreach (ManagementObject pObj in pSearcher.Get())
                            {
                                if ((UInt32)pObj["ProcessID"] == pid)
                                {
                                    LogMe.Add(pServiceName + " servis processi sonlandırılıyor.");

                                    // WaitForStatus below has no timeout and blocks this job until
                                    // the service reports Stopped.
                                    var serviceController = GetServiceByName(pMachineName, pServiceName);
                                    pObj.InvokeMethod("Terminate", null);
                                    LogMe.Add(pServiceName + " servisinin durdurulması bekleniyor.");
                                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped);
                                    LogMe.Add(pServiceName + " servis processi sonlandırıldı.");
                                    LogMe.Add(pServiceName + " servisi sonlandırma sonrası işlemler başlatılıyor.");
                                    // Subscribers receive the pid of the terminated process. The
                                    // delegate can only be set in code, since it is excluded from
                                    // JSON.
                                    pServiceParamService.OnAfterStopedServiceOrProcess(pid);
                                    LogMe.Add(pServiceName + " servisi sonlandırma sonrası işlemler tamamlandı.");
                                }
                            }
                        }
                    }
                }
            }

        }
        #region RESTAPI Call
        /// <summary>
        /// Calls the health URL and reduces the outcome to healthy or not. An empty URL gives true,
        /// no response gives false, 2xx gives the IsSuccessful field of the returned JSON, 404
        /// gives true and any other status gives false.
        /// </summary>
        private bool RestApiCall(string path)
        {
            if (path == "")
            {
                LogMe.Add(path + "HealthCheck adresi bulunamadığı için HealthCheck kontrolu yapılamıyor.");
                return true;
            }

            LogMe.Add(path + " adresinden health check yapılıyor");
            HttpClient client = new HttpClient();

            try
            {
                string tmpAddition = "";

                client.BaseAddress = new Uri(path);

                client.DefaultRequestHeaders
                      .Accept
                      .Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));//ACCEPT header

                // An empty relative URI with BaseAddress set requests the base address itself.
                var task = client.GetAsync(tmpAddition);
                if (task != null)
                {
                    HttpResponseMessage response = null;
                    try
                    {
                        // Result blocks until the request finishes. A network failure or timeout
                        // surfaces here as an exception, is logged, and leaves response null,
                        // which ends in false.
                        response = task.Result;
                    }
                    catch
                    {
                        LogMe.Add(path + " adresinden cevap alınamadı/erişilemedi.");
                    }
                    if (response != null)
                    {
                        LogMe.Add(path + " adresinden alınan cevap statusu : " + response.StatusCode.ToString());
                        if (response.IsSuccessStatusCode)
                        {
                            var tmpResult = response.Content.ReadAsStringAsync().Result;
                            // The body must be JSON matching the health-check result type, parsed
                            // with the shared date pattern.
                            DorlevelServicesHealthCheckClasses.HealthCheckResult healthCheckResult = JSonSerializer<DorlevelServicesHealthCheckClasses.HealthCheckResult>.DeSerialize(tmpResult);
                            LogMe.Add(path + " adresinden alınan HealthCheck sonucu : " + tmpResult);

                            return healthCheckResult.IsSuccessful;
                        }
                        else
                        {
                            if (response.StatusCode == HttpStatusCode.NotFound)
                            {
                                LogMe.Add(path + " adresi bulunamadı. Detay : " + response.ReasonPhrase);
                                // A missing endpoint counts as healthy, so a target without a
                                // health page is not restarted.
                                return true;
                            }
                            else
                                LogMe.Add(path + " adresinden alınan başarısız cevap detayı : " + response.ReasonPhrase);
                        }
                    }
                    return false;
                }
                else
                {
                    LogMe.Add(path + " adresinden cevap alınamadı/erişilemedi.");
                }
                return false;
            }
            finally
            {
                // Runs on every path, including returns from inside the try.
                client.Dispose();
            }
        }
        #endregion
    }
}
