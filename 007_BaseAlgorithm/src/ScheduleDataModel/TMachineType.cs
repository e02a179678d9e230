namespace ScheduleDataModel
{
    /// <summary>
    /// Kind of machine; mtNormal (0) is the plain machine.
    /// </summary>
    public enum TMachineType
    {
        mtNormal,
        mtSingleProcessor,
        mtMultipleProcessor,
        mtOven,
        mtBoiler,
        mtContinuousOven,
        mtRobot,
        mtManuelAssembly,
        mtAssemblyLine,
        mtSubcontractor
    }
}
