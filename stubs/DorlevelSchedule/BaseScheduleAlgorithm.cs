// Stand-in for the planning module SDK's (Dorlevel.Schedule) BaseScheduleAlgorithm, the base class of a
// scheduling algorithm that the module loads: it hands the algorithm its option list, its schedule data,
// a profiler and an error list, and runs its phases.
using System.Collections.Generic;
using ScheduleDataModel;

namespace Dorlevel.Schedule
{
    public abstract class BaseScheduleAlgorithm
    {
        /// <summary>
        /// The options the algorithm registers (GetScheduleOptions) and later reads their values from.
        /// </summary>
        public IScheduleOptionList ScheduleOptionList { get; set; }

        /// <summary>
        /// A sample product; option titles are taken from its user-defined field names.
        /// </summary>
        public IProduct SampleItem { get; set; }

        public IScheduleData ScheduleData { get; set; }

        public NetProfiler Profiler { get; set; } = new NetProfiler();

        /// <summary>
        /// The warnings of the last run, handed back by the algorithm.
        /// </summary>
        public List<BaseAlgorithmWarnings> ErrorList { get; set; } = new List<BaseAlgorithmWarnings>();

        /// <summary>
        /// Adds the algorithm's options to ScheduleOptionList.
        /// </summary>
        protected abstract void GetScheduleOptions();

        protected abstract void DoBeforeExecuteAlgorithm();

        protected abstract void DoExecuteAlgorithm();

        protected abstract void DoAfterExecuteAlgorithm();

        /// <summary>
        /// Called by the host to fill its option list with the algorithm's options, before the planner
        /// chooses their values.
        /// </summary>
        public void PrepareScheduleOptions(IScheduleOptionList optionList, IProduct sampleItem)
        {
            ScheduleOptionList = optionList;
            SampleItem = sampleItem;
            Profiler.Start("GetScheduleOptions");
            try
            {
                GetScheduleOptions();
            }
            finally
            {
                Profiler.Stop("GetScheduleOptions");
            }
        }

        /// <summary>
        /// Called by the host to schedule its data with the chosen options: runs the phases before, the
        /// algorithm itself and after, and returns the warnings of the run. An exception of a phase passes to
        /// the host.
        /// </summary>
        public List<BaseAlgorithmWarnings> ExecuteAlgorithm(IScheduleData scheduleData, IScheduleOptionList optionList)
        {
            ScheduleData = scheduleData;
            ScheduleOptionList = optionList;
            ErrorList = new List<BaseAlgorithmWarnings>();
            Profiler.Start("ExecuteAlgorithm");
            try
            {
                DoBeforeExecuteAlgorithm();
                DoExecuteAlgorithm();
                DoAfterExecuteAlgorithm();
                return ErrorList;
            }
            finally
            {
                Profiler.Stop("ExecuteAlgorithm");
            }
        }
    }
}
