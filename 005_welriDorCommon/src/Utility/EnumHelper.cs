using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace welriDor.Common.Utility
{
    public static class EnumHelper
    {
        /// <summary>
        /// The member's Description text, or its name when it has none; a value that names no
        /// member comes back as its number. The member is looked up by value, not by
        /// ToString(), so of two members with one value the first declared wins on every runtime.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            Type type = value.GetType();
            FieldInfo field = type.GetFields(BindingFlags.Public | BindingFlags.Static)
                                  .FirstOrDefault(f => Equals(f.GetValue(null), value));
            if (field == null)
                return value.ToString();
            var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute?.Description ?? field.Name;
        }
    }
}
