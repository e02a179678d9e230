/*
 * Eight value types numbered 0 to 7 in declaration order, so reordering members changes their
 * numeric values.
 */
namespace ScheduleDataModel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("46E4D4B5-79D5-4560-A2F9-D8A75A68C723")]
    public enum TValueType
    {
        vtString,
        vtInteger,
        vtFloat,
        vtDateTime,
        vtCheckBox,
        vtRadioButton,
        vtComboBox,
        vtTime
    }
}
