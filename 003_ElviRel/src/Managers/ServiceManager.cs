/*
 * Holds the shared run state of health checking. Start reads the services loaded by
 * ServiceParamManager and passes each active one to a new HealthCheckerScheduler via
 * GoreviTetikle. Stop passes every loaded service to GoreviSonlandır and then shuts down the
 * default Quartz scheduler. IsStarted guards both, so a repeated Start or Stop returns without
 * doing anything. ServiceParamManager.Load must have run before Start.
 */
using System;

namespace ElviRel.Managers
{
    using Helper;
    using Models;

    public class ServiceManager
    {
        static ServiceManager sm;

        #region Properties

        public bool IsStarted { get; set; }

        DateTime StartedTime { get; set; }

        #endregion

        #region Singleton

        private static object lockMe = new object();
        /// <summary>
        /// Double-checked lock: the outer null test skips locking once the instance exists, and the
        /// inner one stops two racing threads from each creating one.
        /// </summary>
        public static ServiceManager Self
        {
            get
            {
                if (sm == null)
                {
                    lock (lockMe)
                    {
                        if (sm == null)
                        {
                            sm = new ServiceManager();

                        }
                    }
                }
                return sm;
            }
        }

        #endregion

        #region Constructors

        public ServiceManager()
        {
            this.IsStarted = false;
            this.StartedTime = DateTime.MinValue;
        }

        #endregion

        #region Methods

        HealthCheckerScheduler _HealthCheckerScheduler;

        public bool Start()
        {
            try
            {
                // While already started, nothing is rescheduled and the call simply returns true.
                if (!this.IsStarted)
                {
                    LogMe.Add("ElviRel Servisi Başlatılıyor.", LogType.Trace);

                    _HealthCheckerScheduler = new HealthCheckerScheduler();


                    foreach (ServiceParamService v in ServiceParamManager.Self.Param.Services)
                    {
                        if (v.Active)
                        {
                            _HealthCheckerScheduler.GoreviTetikle(v);
                        }
                    }


                    this.IsStarted = true;
                    LogMe.Add("ElviRel Servisi Başlatıldı.", LogType.Trace);

                }
            }
            catch (Exception ex)
            {
                LogMe.Add(ex, "ElviRel Servisi Başlatılamadı.");
                // Returning false here makes ElviRel.OnStart stop the service.
                this.IsStarted = false;
            }

            return this.IsStarted;
        }

        public void Stop()
        {
            try
            {
                if (this.IsStarted)
                {
                    LogMe.Add("ElviRel Servisi durduruluyor.", LogType.Trace);

                    // Inactive services, which Start never handed to GoreviTetikle, are passed
                    // here as well.
                    foreach (ServiceParamService v in ServiceParamManager.Self.Param.Services)
                    {
                        _HealthCheckerScheduler.GoreviSonlandır(v);
                    }
                    // The scheduler's threads keep the process alive until it is shut down.
                    Quartz.Impl.StdSchedulerFactory.GetDefaultScheduler().Shutdown();


                    this.IsStarted = false;
                    LogMe.Add("ElviRel Servisi durduruldu.", LogType.Trace);
                }
            }
            catch (Exception ex)
            {
                LogMe.Add(ex, "ElviRel Servisi durdurulamadı.");
                // Left true after a failed stop so a later Stop tries again, while Start keeps
                // skipping its body.
                this.IsStarted = true;
            }
        }

        #endregion


    }
}
