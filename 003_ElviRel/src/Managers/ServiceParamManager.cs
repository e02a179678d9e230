/*
 * Keeps the single ServiceParams set that the rest of the service reads. Load deserializes the
 * config file into the existing object and merges in three built-in entries, each added only when
 * no entry has the same ServiceName. It writes the merged set back with Save and then sets
 * DoOnAfterStopedRestService as the after-stop callback of every entry whose name contains the
 * REST service's name. That callback asks the SSO service for its logins and removes those whose
 * Pid matches the stopped process. lockPrms serializes Param, Update and Load.
 */
using System;
using System.IO;
using System.Text;

namespace ElviRel.Managers
{
    using Helper;
    using Models;
    using System.Linq;
    using System.ServiceProcess;

    public class ServiceParamManager
    {
        static ServiceParamManager spm;

        private static object lockMe = new object();
        public static ServiceParamManager Self
        {
            get
            {
                if (spm == null)
                {
                    lock (lockMe)
                    {
                        if (spm == null)
                        {
                            spm = new ServiceParamManager();
                        }
                    }
                }
                return spm;
            }
        }


        public ServiceParamManager()
        {
            // Gives Load an object to deserialize into and to add defaults to, even when no file
            // exists.
            prms = new ServiceParams();
        }

        ServiceParams prms;
        private static object lockPrms = new object();
        public ServiceParams Param
        {
            get
            {
                // Only the reference read is locked; callers use the returned object outside the
                // lock.
                lock (lockPrms)
                {
                    return prms;
                }
            }
        }

        public void Update(ServiceParams _param)
        {
            lock (lockPrms)
            {
                // Replaces the whole set; a later Load deserializes into this new object.
                this.prms = _param;
            }
        }

        public bool Load(string filePath)
        {
            lock (lockPrms)
            {
                // A missing file is not an error: the defaults are added and Save creates the
                // file, provided its folder exists.
                if (File.Exists(filePath))
                {
                    string file = File.ReadAllText(filePath, Encoding.UTF8);
                    try
                    {
                        if (UtiliyExtentions.isAssigned(file))
                        {
                            this.prms.DeSerialize(file);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Returns before the defaults and Save run, so an unreadable file is left
                        // as it is; OnStart then stops the service.
                        LogMe.Add(ex, "");
                        return false;
                    }
                }

                bool lAdded = false;

                // Existing entries keep every value from the file; these arguments apply only to a
                // newly added entry, here a check every 5 minutes.
                CheckAndAddServiceParam(ref lAdded, pActive: true,
                    pServiceName: "Dorlevel NetOpenX Rest Service",
                    pHealthCheckUrl: "http://localhost:7070/api/v2/HealthCheck",
                    pCheckFrequency: 5,
                    pCheckFrequencyType: FrequencyType.ftMinutes,
                    pCheckAndStartOnStopped: true,
                    pCheckAndStartOnHealthService: true);

                CheckAndAddServiceParam(ref lAdded, pActive: true,
                    pServiceName: "Dorlevel Sso Service",
                    pHealthCheckUrl: "",
                    pCheckFrequency: 1,
                    pCheckFrequencyType: FrequencyType.ftHour,
                    pCheckAndStartOnStopped: true,
                    pCheckAndStartOnHealthService: false);

                bool lNotificationAdded = false;
                // Uses its own flag so the process settings below are written only when this entry
                // was just created, never over one read from the file.
                ServiceParamService lNotificationService = CheckAndAddServiceParam(ref lNotificationAdded, pActive: true,
                    pServiceName: "Dorlevel.Notification.WinService",
                    pHealthCheckUrl: "http://localhost:2025/api/Notification/HealthCheck",
                    pCheckFrequency: 1,
                    pCheckFrequencyType: FrequencyType.ftHour,
                    pCheckAndStartOnStopped: true,
                    pCheckAndStartOnHealthService: true);
                if (UtiliyExtentions.isAssigned(lNotificationService))
                {
                    if (lNotificationAdded)
                    {
                        lNotificationService.IsProcess = true;
                        lNotificationService.ProcessFileName = "C:\\Program Files (x86)\\VendorSoft\\Merkezi Yönetim\\SsoService\\Notification\\Dorlevel.Notification.WinService.exe";
                    }
                }

                // Runs on every load that gets this far, rewriting the file with the merged list;
                // a write failure is only logged inside Save, and Load still returns true.
                Save(filePath);
            }

            // Runs after the lock is released and on every Load. It matches by substring, so any
            // entry whose name contains the REST service's name gets the callback.
            if (ServiceParamManager.Self.Param.Services.Where(x => x.ServiceName.Contains("Dorlevel NetOpenX Rest Service")) != null)
            {
                foreach (var ea in ServiceParamManager.Self.Param.Services.Where(x => x.ServiceName.Contains("Dorlevel NetOpenX Rest Service")).ToList())
                {
                    ea.OnAfterStopedServiceOrProcess = this.DoOnAfterStopedRestService;
                }
            }

            return true;
        }

        /// <summary>
        /// Matches on exact ServiceName and returns either the new or the existing entry. pAdded is
        /// only ever set to true, so a flag shared across calls, like lAdded, reports whether any
        /// of them added an entry.
        /// </summary>
        private ServiceParamService CheckAndAddServiceParam(ref bool pAdded, bool pActive, string pServiceName, string pHealthCheckUrl,
            int pCheckFrequency, FrequencyType pCheckFrequencyType, bool pCheckAndStartOnStopped, bool pCheckAndStartOnHealthService)
        {
            ServiceParamService serviceParamService = null;

            if (!this.prms.Services.Any(x => x.ServiceName == pServiceName))
            {
                serviceParamService = new ServiceParamService()
                {
                    Active = pActive,
                    MachineName = "localhost",
                    ServiceName = pServiceName,
                    HealthCheckUrl = pHealthCheckUrl,
                    CheckFrequency = pCheckFrequency,
                    CheckFrequencyType = pCheckFrequencyType,
                    StartDate = DateTime.ParseExact("2020-01-01 00:00:00", UtilityConstant.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture),
                    CheckAndStartOnStopped = pCheckAndStartOnStopped,
                    CheckAndStartOnHealthService = pCheckAndStartOnHealthService
                };
                this.prms.Services.Add(serviceParamService);
                pAdded = true;
            }
            else
            {
                serviceParamService = this.prms.Services.FirstOrDefault(x => x.ServiceName == pServiceName);
            }

            return serviceParamService;
        }

        /// <summary>
        /// Finds the SSO logins whose Pid equals the given process id and removes each one, keyed
        /// by its AppId, user id, Pid and UId.
        /// </summary>
        void DoOnAfterStopedRestService(uint pPid)
        {
            try
            {
                LogMe.Add("SSO kullanıcıları oturumu sonlandırılıyor.", LogType.Info);

                SSO.SSOSettingsClient ssc = new SSO.SSOSettingsClient();
                // Any failure, including one from the SSO calls or their responses, is caught and
                // logged at Info; the finally message is logged even then.
                foreach (Dorlevel.Framework.SsoService.SsoContracts.DTO.LoginDTO login in ssc.getLogins().Logins.Where(x => x.Pid == pPid).ToList())
                {
                    Dorlevel.Framework.SsoService.SsoContracts.Request.RemoveLoginRequest lRemoveLoginRequest = new Dorlevel.Framework.SsoService.SsoContracts.Request.RemoveLoginRequest();
                    lRemoveLoginRequest.AppId = login.AppId;
                    lRemoveLoginRequest.SSOUserId = login.UserId;
                    lRemoveLoginRequest.Pid = login.Pid;
                    lRemoveLoginRequest.UId = login.UId;

                    ssc.removeLogin(lRemoveLoginRequest);

                    LogMe.Add("'" + login.UId.ToString() + "' uId li SSO kullanıcısının oturumu sonlandırıldı.", LogType.Info);
                }
            }
            catch (Exception ex)
            {
                LogMe.Add("SSO kullanıcıları oturum sonlandırma işleminde hata: " + ex.Message, LogType.Info);
            }
            finally
            {
                LogMe.Add("SSO kullanıcıları oturumu sonlandırıldı.", LogType.Info);
            }
        }



        /// <summary>
        /// Not locked by itself; Load calls it while holding lockPrms. Any write error is logged
        /// and reported as false.
        /// </summary>
        public bool Save(string filePath)
        {
            try
            {
                File.WriteAllText(filePath, this.prms.Serialize());
                return true;
            }
            catch (Exception ex)
            {
                LogMe.Add(ex, "");
                return false;
            }
        }
    }
}
