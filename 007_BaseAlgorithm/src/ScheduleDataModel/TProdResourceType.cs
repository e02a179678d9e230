namespace ScheduleDataModel
{
    /// <summary>
    /// Kind of production resource; only the employee kind is told apart by the algorithm.
    /// </summary>
    public enum TProdResourceType
    {
        prtEmployee
    }
}
