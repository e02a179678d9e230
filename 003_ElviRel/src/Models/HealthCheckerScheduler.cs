/*
 * Registers and removes one repeating Quartz job per configured target, each running
 * HealthCheckerJob with that target's ServiceParamService in its job data. Job and trigger share
 * the key "MachineName#ServiceName", for example "SRV1#Spooler", and GoreviSonlandır uses that key
 * to find the job again. Each call obtains the scheduler through Baslat, which starts it if
 * needed.
 */
using ElviRel.Models;
using Quartz;
using Quartz.Impl;

namespace ElviRel.Models
{
    public class HealthCheckerScheduler
    {
        private IScheduler Baslat()
        {
            StdSchedulerFactory factory = new StdSchedulerFactory();

            // The factory returns the scheduler already registered under the same name when one
            // exists, so repeated calls share one scheduler.
            IScheduler scheduler = factory.GetScheduler();

            if (!scheduler.IsStarted)

                scheduler.Start();
            return scheduler;
        }
        public void GoreviTetikle(ServiceParamService pServiceParamService)
        {
            IScheduler scheduler = Baslat();
            IJobDetail job =
            JobBuilder.Create<HealthCheckerJob>()
                      .WithIdentity(pServiceParamService.MachineName + "#" + pServiceParamService.ServiceName)
                      .Build();

            job.JobDataMap["ServiceParamService"] = pServiceParamService;

            // Scheduling a second job under an existing key throws, so GoreviSonlandır must run
            // before the same target is registered again.
            ISimpleTrigger trigger =

            (ISimpleTrigger)TriggerBuilder.Create()
                      .WithIdentity(pServiceParamService.MachineName + "#" + pServiceParamService.ServiceName)
                      .StartAt(pServiceParamService.StartDate)
                      .WithSimpleSchedule(x => this.GetCustomSimpleScheduleBuilderFromServiceParams(x, pServiceParamService).RepeatForever())
                      .Build();

            scheduler.ScheduleJob(job, trigger);
        }
        public void GoreviSonlandır(ServiceParamService pServiceParamService)
        {
            IScheduler scheduler = Baslat();

            // DeleteJob also removes the job's trigger, which stops further checks.
            scheduler.DeleteJob(JobKey.Create(pServiceParamService.MachineName + "#" + pServiceParamService.ServiceName));
        }
        /// <summary>
        /// Days become hours, so CheckFrequency 2 with ftDay gives 48 hours. An unlisted type falls
        /// back to one hour.
        /// </summary>
        private SimpleScheduleBuilder GetCustomSimpleScheduleBuilderFromServiceParams(SimpleScheduleBuilder x, ServiceParamService pServiceParamService)
        {
            int tmpFreq = pServiceParamService.CheckFrequency;

            switch (pServiceParamService.CheckFrequencyType)
            {
                case Models.FrequencyType.ftMinutes:
                    return x.WithIntervalInMinutes(tmpFreq);
                case Models.FrequencyType.ftHour:
                    return x.WithIntervalInHours(tmpFreq);
                case Models.FrequencyType.ftDay:
                    return x.WithIntervalInHours(tmpFreq * 24);
            }
            return x.WithIntervalInHours(1);
        }
    }
}
