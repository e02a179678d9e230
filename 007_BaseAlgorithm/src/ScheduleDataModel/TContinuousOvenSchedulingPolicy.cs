namespace ScheduleDataModel
{
    /// <summary>
    /// How a continuous oven takes the sets of its simultaneous jobs.
    /// </summary>
    public enum TContinuousOvenSchedulingPolicy
    {
        cospChooseNewLotBeforeChooseNextSet,
        cospChooseDiffirentSetInEachCycle
    }
}
