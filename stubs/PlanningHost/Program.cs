// Stand-in for the ERP's planning module that loads 007 BaseAlgorithm: `PlanningHost <scenario.json>` schedules
// the scenario with the algorithm and prints the planner options and the schedule.
using System;

namespace PlanningHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: PlanningHost <scenario.json>");
                return 2;
            }
            try
            {
                var scenario = Scenario.Load(args[0]);
                Console.WriteLine("Scenario: " + (scenario.Name ?? args[0]));
                Console.Write(Host.Format(Host.Run(scenario)));
                return 0;
            }
            catch (Exception e)
            {
                // The algorithm wraps each failure in the one of its caller: print the whole chain.
                for (var x = e; x != null; x = x.InnerException)
                    Console.Error.WriteLine((x == e ? "" : "  <- ") + x.GetType().Name + ": " + x.Message + (x.InnerException == null ? Environment.NewLine + x.StackTrace : ""));
                return 1;
            }
        }
    }
}
