namespace ScheduleDataModel
{
    /// <summary>
    /// Order in which a job list can be sorted.
    /// </summary>
    public enum TJobSortCriteria
    {
        jscDeliveryDate,
        jscRuntime,
        jscWeightedRunTime
    }
}
