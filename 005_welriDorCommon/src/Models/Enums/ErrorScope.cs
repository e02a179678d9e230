/*
 * Error categories numbered 0 to 5, with None as the zero default.
 */
namespace welriDor.Common.Models.Enums
{
    public enum ErrorScope
    {
        None = 0,
        Idm = 1,
        Validation = 2,
        License = 3,
        Tenant = 4,
        Other = 5,
    }

}
