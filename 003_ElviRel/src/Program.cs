/*
 * Starts the process by configuring logging and then handing ElviRel to the service control
 * manager. ProjectInstaller registers the service under LocalSystem with automatic start and
 * starts it as soon as installation finishes.
 */
using ElviRel.Helper;
using System.ComponentModel;
using System.ServiceProcess;

namespace ElviRel
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // Comes first because ElviRel's OnStart writes to the log.
            LogMe.InitializeLogConfigurations();



            // Blocks until the hosted service stops.
            ServiceBase.Run(new ServiceBase[]
            {
                new ElviRel()
            });
        }
    }

    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer

    {
        private System.ComponentModel.IContainer components = null;
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
        private System.ServiceProcess.ServiceInstaller serviceInstaller1;

        public ProjectInstaller()
        {
            InitializeComponent();
            // Runs once the whole install has completed and the service is registered.
            AfterInstall += new System.Configuration.Install.InstallEventHandler(ServiceInstaller_AfterInstall);
        }

        private void ServiceInstaller_AfterInstall(object sender, System.Configuration.Install.InstallEventArgs e)
        {
            // Uses the installer's ServiceName, so the service starts without waiting for a
            // reboot.
            System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController(serviceInstaller1.ServiceName);
            sc.Start();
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
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstaller1
            // 
            this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            // 
            // serviceInstaller1
            // 
            this.serviceInstaller1.Description = "Dorlevel Services HealthChecker";
            this.serviceInstaller1.DisplayName = "Dorlevel Services HealthChecker";
            this.serviceInstaller1.ServiceName = "Dorlevel Services HealthChecker";
            this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceInstaller1,
            this.serviceProcessInstaller1});

        }
    }
}
