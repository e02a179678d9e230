// Stand-in for the planning module's run of a scheduling algorithm: it asks the algorithm for its options, sets
// the planner's choices, hands it the schedule data and collects what it placed, left out and warned about.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using BaseAlgorithm;
using Dorlevel.Schedule;
using ScheduleDataModel;

namespace PlanningHost
{
    /// <summary>
    /// Run builds a Plant from the scenario and has the algorithm fill an option list for the
    /// scenario's host version, passing the first product if there is one. It then sets the
    /// scenario's option values by name, so the list it records and hands to ExecuteAlgorithm holds
    /// the planner's choices; each recorded option shows its first value, or its default when it
    /// has none. After the run it gathers the warnings, with any order and operation prefixed and
    /// inner messages chained after " -&gt; ", and each operation's fixed-job delays. It also
    /// collects the saved schedule pieces sorted by machine and start, the products whose free
    /// stock moved by more than 1e-9, and the operations still unscheduled. Format prints these
    /// sections with invariant culture.
    /// </summary>
    public class OptionLine
    {
        public string Name;
        public string Title;
        public string Value;
        public string ValueTitle;
    }

    public class Placement
    {
        public string Machine;
        public string Order;
        public string Operation;
        public DateTime Start;
        public DateTime End;
        public double Quantity;
        public TScheduleInfoType Type;
        public List<string> Resources;
    }

    public class RunResult
    {
        public List<OptionLine> Options = new List<OptionLine>();
        public List<Placement> Placements = new List<Placement>();
        public List<string> Unscheduled = new List<string>();
        public List<string> Warnings = new List<string>();
        /// <summary>Products whose stock the run used: code, stock before, stock after.</summary>
        public List<Tuple<string, double, double>> Stock = new List<Tuple<string, double, double>>();
    }

    public static class Host
    {
        /// <summary>
        /// Runs the algorithm over the scenario: options first, then the phases.
        /// </summary>
        public static RunResult Run(Scenario scenario)
        {
            var plant = new Plant(scenario);
            var algorithm = new AlgorithmImplementation();
            var options = new ScheduleOptionList(new Version(scenario.HostVersion));
            algorithm.PrepareScheduleOptions(options, plant.Products.Values.FirstOrDefault());
            foreach (var o in scenario.Options)
                options.SetOptionValue(o.Key, o.Value);

            var result = new RunResult();
            for (int i = 0; i < options.ScheduleOptionCount; i++)
            {
                var option = (Dorlevel.Schedule.ScheduleOption)options.GetScheduleOption(i);
                var value = option.ScheduleOptionValueList.ScheduleOptionValueCount > 0 ? option.ScheduleOptionValueList.GetScheduleOptionValue(0) : null;
                result.Options.Add(new OptionLine
                {
                    Name = option.Name,
                    Title = option.Title,
                    Value = value == null ? option.DefaultValue : value.Value,
                    ValueTitle = value == null ? "" : ((Dorlevel.Schedule.ScheduleOptionValue)value).Title
                });
            }

            var warnings = algorithm.ExecuteAlgorithm(plant.ScheduleData, options);
            foreach (var w in warnings)
                result.Warnings.Add(Describe(w));
            foreach (var op in plant.Operations)
                result.Warnings.AddRange(op.FixedJobDelays);

            result.Placements = plant.SavedScheduleInfos
                .Select(x => new Placement { Machine = x.MachineCode, Order = x.Operation.Job.Data.Number, Operation = x.Operation.Code, Start = x.StartDate, End = x.EndDate, Quantity = x.OperationQuantity, Type = x.ScheduleInfoType, Resources = ((ProdResourceUsageList)x.ProdResourceUsageList).Items.Select(u => u.ProdResource.Code).ToList() })
                .OrderBy(x => x.Machine).ThenBy(x => x.Start).ToList();
            foreach (var p in scenario.Products)
            {
                var left = ((InventoryOnhandInfo)plant.Products[p.Code].InventoryOnhandInfo).Free;
                if (Math.Abs(left - p.Stock) > 1e-9)
                    result.Stock.Add(Tuple.Create(p.Code, p.Stock, left));
            }
            result.Unscheduled = plant.Operations.Where(o => !o.IsScheduled).Select(o => o.Job.Data.Number + " " + o.Code).ToList();
            return result;
        }

        private static string Describe(Exception e)
        {
            var w = e as BaseAlgorithmWarnings;
            var text = new StringBuilder();
            if (w != null && !string.IsNullOrEmpty(w.ProdOrdeNumber))
                text.Append("[" + w.ProdOrdeNumber + (string.IsNullOrEmpty(w.OperationCode) ? "" : " " + w.OperationCode) + "] ");
            text.Append(e.Message);
            for (var inner = e.InnerException; inner != null; inner = inner.InnerException)
                text.Append(" -> " + inner.Message);
            return text.ToString();
        }

        public static string Format(RunResult result)
        {
            var text = new StringBuilder();
            text.AppendLine("Planner options:");
            foreach (var o in result.Options)
                text.AppendLine("  " + o.Name + " (" + o.Title + ") = " + o.Value + (string.IsNullOrEmpty(o.ValueTitle) || o.ValueTitle == o.Title ? "" : " [" + o.ValueTitle + "]"));
            text.AppendLine("Schedule:");
            foreach (var machine in result.Placements.GroupBy(x => x.Machine))
            {
                text.AppendLine("  " + machine.Key);
                foreach (var p in machine)
                    text.AppendLine(string.Format(CultureInfo.InvariantCulture, "    {0,-8} {1,-6} {2:yyyy-MM-dd HH:mm} - {3:yyyy-MM-dd HH:mm}  {4,8:0.##}{5}{6}",
                        p.Order, p.Operation, p.Start, p.End, p.Quantity, p.Type == TScheduleInfoType.sitSetupTime ? "  setup" : "",
                        p.Resources.Count > 0 ? "  [" + string.Join(", ", p.Resources) + "]" : ""));
            }
            if (result.Stock.Count > 0)
                text.AppendLine("Stock used:");
            foreach (var s in result.Stock)
                text.AppendLine(string.Format(CultureInfo.InvariantCulture, "  {0}: {1:0.##} -> {2:0.##}", s.Item1, s.Item2, s.Item3));
            text.AppendLine("Unscheduled operations:" + (result.Unscheduled.Count == 0 ? " none" : ""));
            foreach (var u in result.Unscheduled)
                text.AppendLine("  " + u);
            text.AppendLine("Warnings:" + (result.Warnings.Count == 0 ? " none" : ""));
            foreach (var w in result.Warnings)
                text.AppendLine("  " + w);
            return text.ToString();
        }
    }
}
