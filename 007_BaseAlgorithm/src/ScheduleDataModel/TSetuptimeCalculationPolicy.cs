/*
 * Nine setup time calculation policies, implicitly numbered 0 to 8 and tagged with a fixed GUID.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("A48BC104-C909-49F5-A1AE-F16FD8EA02C9")]
    public enum TSetuptimeCalculationPolicy
    {
        /// <summary>
        /// Value 0, so also this enum's default value.
        /// </summary>
        stpNone,
        stpTotal,
        stpMin,
        stpMax,
        stpOnlyOwn,
        stpOnlyProductChange,
        stpOnlyProdResourceChange,
        stpOnlyOperationChange,
        stpOnlyScript
    }
}
