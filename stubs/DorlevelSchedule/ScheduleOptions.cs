// Stand-in for the planning module's option list (ScheduleDataModel.IScheduleOptionList and its options and
// values) that the SDK hands to an algorithm: kept in memory, looked up by name.
using System;
using System.Collections.Generic;
using System.Linq;
using ScheduleDataModel;

namespace Dorlevel.Schedule
{
    public class ScheduleOptionValue : IScheduleOptionValue
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// The values of one option. The first value is the one in force: for a check box or a text it holds the
    /// option's value, for a combo box or a radio group it is the chosen entry.
    /// </summary>
    public class ScheduleOptionValueList : IScheduleOptionValueList
    {
        internal readonly List<ScheduleOptionValue> Values = new List<ScheduleOptionValue>();
        internal string DefaultName;

        /// <summary>
        /// A name already in the list is not added again. The entry named as the option's default goes first.
        /// </summary>
        public IScheduleOptionValue AddScheduleOptionValue(string Name, string Tittle, string Value)
        {
            var existing = Values.FirstOrDefault(x => x.Name == Name);
            if (existing != null)
                return existing;
            var value = new ScheduleOptionValue { Name = Name, Title = Tittle, Value = Value };
            if (!string.IsNullOrEmpty(DefaultName) && Name == DefaultName)
                Values.Insert(0, value);
            else
                Values.Add(value);
            return value;
        }

        public IScheduleOptionValue GetScheduleOptionValue(int index)
        {
            return Values[index];
        }

        public int ScheduleOptionValueCount
        {
            get { return Values.Count; }
        }
    }

    public class ScheduleOption : IScheduleOption
    {
        private readonly ScheduleOptionValueList values = new ScheduleOptionValueList();

        public string Name { get; }
        public string Title { get; }
        public string DefaultValue { get; }
        public TValueType ValueType { get; set; }

        public ScheduleOption(string name, string title, string defaultValue, TValueType valueType)
        {
            Name = name;
            Title = title;
            DefaultValue = defaultValue;
            ValueType = valueType;
            if (IsChoice)
                values.DefaultName = defaultValue;
            else
                values.AddScheduleOptionValue(name, title, defaultValue);
        }

        private bool IsChoice
        {
            get { return ValueType == TValueType.vtComboBox || ValueType == TValueType.vtRadioButton; }
        }

        public IScheduleOptionValueList ScheduleOptionValueList
        {
            get { return values; }
        }

        /// <summary>
        /// Sets the option's value as a planner would: for a combo box or radio group the entry named
        /// <paramref name="value"/> becomes the chosen (first) one; for other types the value itself is stored.
        /// </summary>
        public void SetValue(string value)
        {
            if (IsChoice)
            {
                var entry = values.Values.FirstOrDefault(x => x.Name == value);
                if (entry == null)
                    throw new ArgumentException("'" + value + "' is not a value of option '" + Name + "'");
                values.Values.Remove(entry);
                values.Values.Insert(0, entry);
            }
            else
                values.Values[0].Value = value;
        }
    }

    /// <summary>
    /// The options of an algorithm, by name. NetVersiyonNoBuyukIkili compares the host's version given here.
    /// </summary>
    public class ScheduleOptionList : IScheduleOptionList
    {
        private readonly List<ScheduleOption> options = new List<ScheduleOption>();
        private readonly Version hostVersion;

        public ScheduleOptionList(Version hostVersion)
        {
            this.hostVersion = hostVersion;
        }

        public IScheduleOption AddScheduleOption(string Name, string Tittle, string DefaultValue, TValueType ValueType)
        {
            if (options.Any(x => x.Name == Name))
                throw new ArgumentException("Option '" + Name + "' is already in the list");
            var option = new ScheduleOption(Name, Tittle, DefaultValue, ValueType);
            options.Add(option);
            return option;
        }

        public IScheduleOption GetScheduleOption(int index)
        {
            return options[index];
        }

        public int ScheduleOptionCount
        {
            get { return options.Count; }
        }

        /// <summary>
        /// Null when no option has that name.
        /// </summary>
        public IScheduleOption GetScheduleOptionByName(string Name)
        {
            return options.FirstOrDefault(x => x.Name == Name);
        }

        /// <summary>
        /// True when the host's version is greater than the given one.
        /// </summary>
        public bool NetVersiyonNoBuyukIkili(int verXMajor, int verXMinor, int verXRelease)
        {
            return hostVersion > new Version(verXMajor, verXMinor, verXRelease);
        }

        /// <summary>
        /// Sets an option's value by name (see <see cref="ScheduleOption.SetValue"/>).
        /// </summary>
        public void SetOptionValue(string name, string value)
        {
            var option = options.FirstOrDefault(x => x.Name == name);
            if (option == null)
                throw new ArgumentException("No option '" + name + "'");
            option.SetValue(value);
        }
    }
}
