namespace welriDor.Common.Models.Enums
{
    /// <summary>
    /// Currency of a document by its number in Constant.DorlevelCurrencyTypes; 0 is the local
    /// currency.
    /// </summary>
    public enum DocumentCurrencyTypes : short
    {
        Tl = 0
    }
}
