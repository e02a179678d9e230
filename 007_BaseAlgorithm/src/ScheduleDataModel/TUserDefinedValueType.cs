/*
 * Two user defined value types: uvtInteger is 0, uvtText is 1.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("927A126B-B3A3-4EF5-AAC3-008F9240BE15")]
    public enum TUserDefinedValueType
    {
        uvtInteger,
        uvtText
    }
}
