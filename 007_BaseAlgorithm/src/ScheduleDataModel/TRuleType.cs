/*
 * Declares three rule kinds, implicitly numbered 0 to 2, with a fixed GUID for COM interop.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("93B0913D-D37C-4A25-90C5-6FA980EAC88B")]
    public enum TRuleType
    {
        rtCanNotProducedTogether,
        rtCanProducedTogether,
        rtCanNotProducedConsecutive
    }
}
