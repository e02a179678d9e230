/*
 * Carries a lot's start and end dates, set quantity, run and cycle times, and continuous-oven
 * scheduling policy as settable properties, with no logic of its own.
 */
using System;
using ScheduleDataModel;
namespace BaseAlgorithm
{
    public class LotValueSetInfoForContinuousOven
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public double SetQuantity { get; set; }
        public double RunTime { get; set; }
        public double CycleTime { get; set; }
        public TContinuousOvenSchedulingPolicy ContinuousOvenSchedulingPolicy { get; set; }
    }
}
