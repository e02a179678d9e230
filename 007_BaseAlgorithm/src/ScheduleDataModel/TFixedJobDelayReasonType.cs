namespace ScheduleDataModel
{
    /// <summary>
    /// Why a fixed operation starts later than it was fixed to.
    /// </summary>
    public enum TFixedJobDelayReasonType
    {
        frtAlgorithmic,
        frtCanNotProducibleTogether,
        frtMachineSchedulePlan,
        frtMachineShiftPlan,
        frtPreRequirement,
        frtProdResourcesAvailablity,
        frtSchedulingStartDate
    }
}
