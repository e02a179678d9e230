/*
 * Two set selection policies, sspProductQuantity as 0 and sspProductAssortment as 1, GUID-tagged.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("88FB77E6-2ED9-4A53-84ED-2904EFC9275D")]
    public enum TSetSelectionPolicy
    {
        sspProductQuantity,
        sspProductAssortment
    }
}
