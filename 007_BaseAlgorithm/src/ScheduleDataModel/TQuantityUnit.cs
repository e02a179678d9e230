namespace ScheduleDataModel
{
    /// <summary>
    /// Which of a product's three quantity units a quantity is in.
    /// </summary>
    public enum TQuantityUnit
    {
        quQuantityUnit1,
        quQuantityUnit2,
        quQuantityUnit3
    }
}
