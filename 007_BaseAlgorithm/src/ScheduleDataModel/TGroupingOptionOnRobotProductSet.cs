namespace ScheduleDataModel
{
    /// <summary>
    /// Product property by which a robot product set matches products.
    /// </summary>
    public enum TGroupingOptionOnRobotProductSet
    {
        grpsProduct,
        grpsGroupCode,
        grpsProductGroup,
        grpsCode1,
        grpsCode2,
        grpsCode3,
        grpsCode4,
        grpsCode5
    }
}
