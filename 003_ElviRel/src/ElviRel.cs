/*
 * Runs as a Windows service. On start it logs the config path, loads service parameters from that
 * file through ServiceParamManager, then starts health checking through ServiceManager. Loading
 * must come first because ServiceManager.Start iterates the parameter list that Load fills. A
 * failed load, a failed start or any exception ends in Stop, which leads to OnStop and
 * ServiceManager.Stop. That call does nothing while IsStarted is still false.
 */
using ElviRel.Helper;
using ElviRel.Managers;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.ServiceProcess;


namespace ElviRel
{
    public class ElviRel : ServiceBase
    {
        /// <summary>
        /// Static, so it is shared by all instances; each constructor call recomputes it before
        /// OnStart reads it.
        /// </summary>
        static string ConfigFilePath;

        private System.ComponentModel.IContainer components;

        public ElviRel()
        {
            InitializeComponent();

            // Resolves to the DATA subfolder beside the running assembly; for example, a service
            // installed in C:\Svc reads C:\Svc\DATA\sp.nshc.
            ConfigFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "DATA", "sp.nshc");
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                
                LogMe.Add(ConfigFilePath, LogType.Info);
                LogMe.Add("ElviRel Service on start =>", LogType.Trace);

                if (LoadService(ConfigFilePath))
                {
                    LogMe.Add("ElviRel Service config parameters have succesfully read from file " + ConfigFilePath + ".", LogType.Trace);

                    if (StartService())
                    {
                        LogMe.Add("ElviRel Service succesfully started.", LogType.Trace);
                    }
                    else
                    {
                        LogMe.Add("ElviRel Service could not start. Check if config file's parameters are valid.", LogType.Trace);
                        this.Stop();
                    }
                }
                else
                {
                    LogMe.Add("ElviRel Service couldn't load. Check if the given file path is valid.", LogType.Trace);
                    this.Stop();
                }
            }
            catch (Exception ex)
            {
                LogMe.Add(ex, "ElviRel Service could not start");
                this.Stop();
            }
        }

        bool LoadService(string configFilePath)
        {
            return ServiceParamManager.Self.Load(configFilePath);
        }
        bool StartService()
        {
            return ServiceManager.Self.Start();
        }

        protected override void OnStop()
        {
            ServiceManager.Self.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "Service1";
        }
    }
}
