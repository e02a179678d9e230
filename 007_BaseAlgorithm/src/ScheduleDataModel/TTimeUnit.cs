/*
 * Three time units with implicit values: tuHour 0, tuMinute 1, tuSecond 2.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("FA8DE269-C30C-4EB1-B527-FEA911E7D6B1")]
    public enum TTimeUnit
    {
        tuHour,
        tuMinute,
        tuSecond
    }
}
