/*
 * Lists five schedule info kinds, implicitly numbered 0 to 4, under a fixed interop GUID.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("D408C9DF-248A-416E-B0E1-7FBD33B033BD")]
    public enum TScheduleInfoType
    {
        sitSchedule,
        sitSetupTime,
        sitNotWorking,
        sitBreak,
        sitLuanch
    }
}
