namespace ScheduleDataModel
{
    /// <summary>
    /// How a work center chooses among its machines.
    /// </summary>
    public enum TMachineSelectionPriority
    {
        mspPriorityDefOnMachine,
        mspOldNew,
        mspShortLong,
        mspCost
    }
}
