namespace ScheduleDataModel
{
    /// <summary>
    /// Where the production orders to schedule come from.
    /// </summary>
    public enum TProdOrderSourceType
    {
        prstMRP
    }
}
