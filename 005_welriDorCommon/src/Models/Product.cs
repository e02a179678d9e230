namespace welriDor.Common.Models
{
    /// <summary>
    /// Explicit values 1 to 5. Tiger and Dorlevel equal Enums.Product, so keep both in step.
    /// </summary>
    public enum ProductType
    {
        NoneLogo = 1,
        Tiger = 2,
        Dorlevel = 3,
        JPlatform = 4,
        SaasERP = 5
    }

    /// <summary>
    /// No explicit values: ERP is 0 and MB is 1, and inserting a member shifts them.
    /// </summary>
    public enum UserCurrencyResourceType
    {
        ERP,
        MB
    }
}
