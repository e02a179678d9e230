/*
 * Two setup time types: sttAttached is 0 and sttDetached is 1.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("D378F2AB-377B-4873-8381-A5EF0A964AA2")]
    public enum TSetupTimeType
    {
        sttAttached,
        sttDetached
    }
}
