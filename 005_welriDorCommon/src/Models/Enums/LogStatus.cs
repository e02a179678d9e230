/*
 * Log severity levels 0 to 4. Description holds the English display name, and Info is the zero
 * default.
 */
using System.ComponentModel;

namespace welriDor.Common.Models.Enums
{
    public enum LogStatus
    {
        [Description("Information")]
        Info = 0,
        [Description("Success")]
        Success = 1,
        [Description("Warning")]
        Warning = 2,
        [Description("Error")]
        Error = 3,
        [Description("Debug")]
        Debug = 4
    }
}
