namespace welriDor.Common.Models.Enums
{
    /// <summary>
    /// Values equal ProductType.Tiger and ProductType.Dorlevel. Zero matches no member.
    /// </summary>
    public enum Product
    {
        Tiger = 2,
        Dorlevel = 3,
    }
}
