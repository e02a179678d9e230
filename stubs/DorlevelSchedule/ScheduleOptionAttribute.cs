// Stand-in for the planning module SDK's (Dorlevel.Schedule) ScheduleOptionAttribute.
using System;

namespace Dorlevel.Schedule
{
    /// <summary>
    /// Marks a field or property as an algorithm option, with the option's name and default value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ScheduleOptionAttribute : Attribute
    {
        public string Name { get; }
        public object DefaultValue { get; }

        public ScheduleOptionAttribute(string name, object defaultValue)
        {
            Name = name;
            DefaultValue = defaultValue;
        }
    }
}
