/*
 * Root of the JSON config, holding the target list and the three log flags LogMe reads.
 * DeSerialize parses into a fresh instance and copies its properties onto this one with MapTo.
 */
using ElviRel.Helper;
using System.Collections.Generic;

namespace ElviRel.Models
{
    public class ServiceParams : ISerializer
    {
        public List<ServiceParamService> Services { get; set; }
        public bool LogErrors { get; set; }
        public bool LogInfo { get; set; }
        public bool LogTrace { get; set; }
        public ServiceParams()
        {
            this.LogErrors = true;
            this.LogInfo = true;
            this.LogTrace = true;
            this.Services = new List<ServiceParamService>();
        }
        public string Serialize()
        {
            return JSonSerializer<ServiceParams>.Serialize(this);
        }
        public void DeSerialize(string json)
        {
            ServiceParams param = JSonSerializer<ServiceParams>.DeSerialize(json);
            // The guard covers only this loop. "localhost" in any letter case is replaced with
            // this machine's name, which IsSameMachine then treats as local.
            if (param.isAssigned())
            foreach (var tmpService in param.Services)
            {
                if (tmpService.MachineName.ToLower() == "localhost")
                {
                    tmpService.MachineName = System.Environment.MachineName;
                }
            }
            if (param.isAssigned())
                param.MapTo(this);
        }
    }
}
