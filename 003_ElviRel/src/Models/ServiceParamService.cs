/*
 * One monitored target as stored in the JSON config: where and what to check, how often, and when
 * to restart it.
 */
using Newtonsoft.Json;
using System;

namespace ElviRel.Models
{
    public delegate void OnAfterStopedServiceOrProcessEvent(uint pPid);

    public class ServiceParamService
    {
        /// <summary>
        /// JsonIgnore keeps the delegate out of the config in both directions.
        /// </summary>
        [JsonIgnore]
        public OnAfterStopedServiceOrProcessEvent OnAfterStopedServiceOrProcess;

        public bool Active { get; set; }
        public string MachineName { get; set; }
        public string ServiceName { get; set; }
        public string HealthCheckUrl { get; set; }
        public int CheckFrequency { get; set; }
        public FrequencyType CheckFrequencyType { get; set; }
        public DateTime StartDate { get; set; }
        public bool CheckAndStartOnStopped { get; set; }
        public bool CheckAndStartOnHealthService { get; set; }
        public ServiceParamService()
        {
            IsProcess = false;
        }
        /// <summary>
        /// When true, ServiceName is matched as a process name and ProcessFileName is the
        /// executable to check and start.
        /// </summary>
        public bool IsProcess { get; set; }
        public string ProcessFileName { get; set; }
    }
}
