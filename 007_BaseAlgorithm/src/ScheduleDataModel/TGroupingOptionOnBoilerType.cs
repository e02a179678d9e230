namespace ScheduleDataModel
{
    /// <summary>
    /// Product property by which a boiler groups the jobs it runs together.
    /// </summary>
    public enum TGroupingOptionOnBoilerType
    {
        goProductionTime,
        goGroupCode,
        goProductGroup,
        goCode1,
        goCode2,
        goCode3,
        goCode4,
        goCode5
    }
}
