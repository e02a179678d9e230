/*
 * Tests load JSON scenarios found by walking up from the test output folder, run them through
 * Host.Run and compare the placements with expected pieces. Run also fails on any unscheduled
 * order or warning, and checks each schedule against the calendars: pieces lie inside a shift
 * window, pieces on a finite machine do not overlap, each operation's work adds up to the order
 * quantity and to its run time, and each operation starts after the previous one ends. Piece
 * renders a placement as text, so expected schedules read as lists of strings. Some tests change a
 * loaded scenario first or call SimpleSchedule directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PlanningHost;
using ScheduleDataModel;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 007 BaseAlgorithm run by the planning-host stand-in on its shipped scenarios. Every schedule is checked
    /// against the calendars (pieces inside shifts, work time = run time of the quantity, no overlaps on a
    /// machine, operations of an order in route order) and against the times the scenario leads to.
    /// </summary>
    public class PlanningHostTests
    {
        private static Scenario Load(string name)
        {
            // Searches the base directory and then each parent in turn, so the scenarios are found
            // from whatever folder the tests run in; throws FileNotFoundException after the root.
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var path = Path.Combine(dir.FullName, "stubs", "PlanningHost", "scenarios", name + ".json");
                if (File.Exists(path))
                    return Scenario.Load(path);
            }
            throw new FileNotFoundException(name);
        }

        private static RunResult Run(Scenario scenario)
        {
            var result = Host.Run(scenario);
            Assert.Empty(result.Unscheduled);
            Assert.Empty(result.Warnings);
            CheckAgainstCalendar(scenario, result);
            return result;
        }

        private static void CheckAgainstCalendar(Scenario scenario, RunResult result)
        {
            foreach (var machine in scenario.Machines)
            {
                // Sorted by start, so that neighbouring pieces can be compared for overlap.
                var pieces = result.Placements.Where(p => p.Machine == machine.Code).OrderBy(p => p.Start).ToList();
                if (machine.Calendar != null)
                {
                    var shifts = Calendar.Windows(scenario.Calendars[machine.Calendar], scenario.Start, scenario.End, 1);
                    foreach (var p in pieces)
                        Assert.Contains(shifts, s => s.StartTime <= p.Start && p.End <= s.EndTime);
                }
                // Infinite-capacity machines may run pieces at the same time, as the subcontractor
                // test shows.
                if (!machine.InfinityCapacity)
                    for (int i = 1; i < pieces.Count; i++)
                        Assert.True(pieces[i - 1].End <= pieces[i].Start, machine.Code + " pieces overlap at " + pieces[i].Start);
            }
            foreach (var order in scenario.Orders)
            {
                // MinValue lets the first operation start at any time.
                var previousEnd = DateTime.MinValue;
                foreach (var op in order.Operations)
                {
                    // Only work pieces count; setup pieces are left out of the quantity and time
                    // checks.
                    var work = result.Placements.Where(p => p.Order == order.Number && p.Operation == op.Code && p.Type == TScheduleInfoType.sitSchedule).ToList();
                    Assert.Equal(order.Quantity, work.Sum(p => p.Quantity), 6);
                    foreach (var onMachine in work.GroupBy(p => p.Machine))
                    {
                        var m = op.Machines.Single(x => x.Machine == onMachine.Key);
                        // Run time is converted to minutes when it is given per hour.
                        var minutes = m.RunTimeUnit == "tuHour" ? m.RunTime * 60 : m.RunTime;
                        // A subcontractor takes its run time whatever the quantity; otherwise time
                        // is proportional, for example 30 minutes per 10 pieces with 40 pieces on
                        // this machine gives 120 minutes.
                        var expected = scenario.Machines.Single(x => x.Code == m.Machine).Type == "mtSubcontractor"
                            ? minutes : minutes * onMachine.Sum(p => p.Quantity) / m.ProductionQuantity;
                        // Sums the pieces' lengths, so work split around a break still adds up to
                        // the run time; compared to 3 decimal places.
                        Assert.Equal(expected, onMachine.Sum(p => (p.End - p.Start).TotalMinutes), 3);
                    }
                    Assert.True(work.Min(p => p.Start) >= previousEnd, order.Number + " " + op.Code + " starts before the operation before it ends");
                    // The latest end of this operation, on any machine, bounds the next
                    // operation's start.
                    previousEnd = work.Max(p => p.End);
                }
            }
        }

        private static string Piece(Placement p)
        {
            // For example "M1 PO2 OP10 04 08:00-04 08:30 setup": day of month and time for the
            // start and the end, with " setup" added to setup pieces.
            return p.Machine + " " + p.Order + " " + p.Operation + " " + p.Start.ToString("dd HH:mm") + "-" + p.End.ToString("dd HH:mm") + (p.Type == TScheduleInfoType.sitSetupTime ? " setup" : "");
        }

        [Fact]
        public void PlannerOptions_AreTheSeventeenOfTheAlgorithm_WithTheScenarioChoices()
        {
            // Calls Host.Run directly, skipping the schedule checks, because only the options are
            // read.
            var result = Host.Run(Load("normal"));
            Assert.Equal(17, result.Options.Count);
            Assert.Equal("SiralamaKriteri", result.Options[0].Name);
            Assert.Equal("Teslim tarihi (Küçükten büyüğe)", result.Options[0].ValueTitle);
            Assert.Equal("stpOnlyProductChange", result.Options.Single(o => o.Name == "HazirlikSuresi").Value);
            Assert.Equal("0", result.Options.Single(o => o.Name == "EnErkenTeslimTarihi").Value);
            Assert.Equal("H", result.Options.Single(o => o.Name == "DontCheckPreReqQuantiy").Value);
        }

        [Fact]
        public void NormalMachines_EarliestDueDateFirst_SetupOnProductChange_NextOperationAfterThePrevious()
        {
            var result = Run(Load("normal"));
            // The runs stop at 12:00 and 17:00 and resume at 13:00 and 08:00; M2's OP20 for PO2
            // starts at 15:30, when OP10 ends on M1.
            Assert.Equal(new[]
            {
                "M1 PO2 OP10 04 08:00-04 08:30 setup", "M1 PO2 OP10 04 08:30-04 12:00", "M1 PO2 OP10 04 13:00-04 15:30",
                "M1 PO1 OP10 04 15:30-04 16:00 setup", "M1 PO1 OP10 04 16:00-04 17:00", "M1 PO1 OP10 05 08:00-05 09:00",
                "M2 PO2 OP20 04 15:30-04 17:00", "M2 PO2 OP20 05 08:00-05 09:30", "M2 PO1 OP20 05 09:30-05 10:30"
            }, result.Placements.Select(Piece));
        }

        [Fact]
        public void AlternativeMachines_ALateOrderIsSplit_TheFasterPressFillsUpToTheDueDay()
        {
            var result = Run(Load("splitting"));
            // 480 on PR1 plus 240 on PR2 gives the 720 pieces split across the two presses.
            Assert.Equal(480, result.Placements.Where(p => p.Machine == "PR1").Sum(p => p.Quantity), 6);
            Assert.Equal(240, result.Placements.Where(p => p.Machine == "PR2").Sum(p => p.Quantity), 6);
            Assert.Equal(new DateTime(2027, 1, 4, 17, 0, 0), result.Placements.Max(p => p.End));
        }

        [Fact]
        public void PreRequirements_FromStockStartAtOnce_PerUnitOfTheProduct_FromAnotherOrderAfterItEnds_FromAPurchaseOnDelivery()
        {
            var result = Run(Load("prerequisites"));
            Assert.Equal(new[]
            {
                "M1 PO10 OP10 04 08:00-04 09:40", "M1 PO40 OP10 05 10:00-05 10:30",
                "M2 PO30 OP20 04 08:00-04 10:00", "M2 PO20 OP20 04 10:00-04 11:40"
            }, result.Placements.Select(Piece));
            // PO20 needs 100 of RM1, PO30 (two pieces from one of RM1) 30.
            Assert.Equal(Tuple.Create("RM1", 300.0, 170.0), result.Stock.Single());
        }

        [Fact]
        public void SharedResource_TheSecondMachineWaitsForTheMould()
        {
            var result = Run(Load("resource"));
            Assert.Equal(new[] { "PR1 PO1 OP10 04 08:00-04 10:00", "PR2 PO2 OP10 04 10:00-04 12:00" }, result.Placements.Select(Piece));
            // Every placement holds KALIP1, which is why PR2 waits until PR1 ends at 10:00.
            Assert.All(result.Placements, p => Assert.Equal(new[] { "KALIP1" }, p.Resources));
        }

        [Fact]
        public void FixedOperation_StaysOnItsMachineAndTime_OthersGoAround()
        {
            var result = Run(Load("fixed"));
            Assert.Equal(new[]
            {
                "M1 PO2 OP10 04 08:00-04 12:00", "M1 PO2 OP10 04 13:00-04 14:00",
                "M1 PO1 OP10 05 10:00-05 12:00", "M1 PO1 OP10 05 13:00-05 14:00"
            }, result.Placements.Select(Piece));
        }

        [Fact]
        public void InfiniteSubcontractor_TakesItsRunTimeWhateverTheQuantity_OrdersOverlap()
        {
            var result = Run(Load("subcontractor"));
            // Each BOYA piece lasts 24 hours, and the two overlap because the subcontractor has
            // infinite capacity.
            Assert.Equal(new[]
            {
                "BOYA PO1 OP20 04 10:00-05 10:00", "BOYA PO2 OP20 04 11:00-05 11:00",
                "M1 PO1 OP10 04 08:00-04 10:00", "M1 PO2 OP10 04 10:00-04 11:00"
            }, result.Placements.Select(Piece));
        }

        [Fact]
        public void SimpleSchedule_SetupAndRunPiecesKeepOnlyThePartOfTheShiftTheyUse()
        {
            // Builds the plant from the scenario so that SimpleSchedule can be called without the
            // host.
            var plant = new Plant(Load("normal"));
            var op = plant.Jobs.Single(j => j.Data.Number == "PO2").Operations[0];
            // Starts at midnight of day 4; the last argument is 30 minutes in milliseconds (30 ×
            // 60000), matching the 30-minute setup piece expected.
            BaseAlgorithm.Utils.SimpleSchedule(op, op.MachineList.GetMachine(0), new DateTime(2027, 1, 4), 30 * 60000.0);
            // Pieces begin at the first shift's 08:00, not at the given midnight.
            Assert.Equal(new[] { "04 08:00-04 08:30 setup", "04 08:30-04 12:00", "04 13:00-04 15:30" },
                ((JobScheduleInfoList)op.ScheduleInfoList).Items.Select(x => x.StartDate.ToString("dd HH:mm") + "-" + x.EndDate.ToString("dd HH:mm") + (x.ScheduleInfoType == TScheduleInfoType.sitSetupTime ? " setup" : "")));
        }

        [Fact]
        public void ResourcePairs_ALaterPairTakesTheSecondMould_WhenTheFirstIsAlreadyUsed()
        {
            var scenario = Load("resource");
            // Only the first order stays, so the added pair is the only choice left to check.
            scenario.Orders.RemoveAt(1);
            scenario.Resources.Add(new ResourceData { Code = "KALIP2", Name = "Mould 2" });
            // Adds a pair that needs both moulds; the single placement is expected to hold both.
            scenario.Orders[0].Operations[0].ResourceSets[0].Pairs.Add(new ResourcePairData { Resources = { "KALIP1", "KALIP2" } });
            var result = Run(scenario);
            Assert.Equal(new[] { "KALIP1", "KALIP2" }, result.Placements.Single().Resources);
        }

        [Fact]
        public void EarliestPlanningDay_WithTheSupplyPlan_NoOrderStartsEarlierThanTheDaysBeforeItsDueDate()
        {
            var scenario = Load("normal");
            scenario.Options["EnErkenTeslimTarihi"] = "2";
            scenario.SpecialParameters.Add(new SpecialParameterData { Group = "MRP", Key = "TEDARIK_PLANI_DIKKATE_ALINSIN", Value = "E" });
            var result = Run(scenario);
            foreach (var order in scenario.Orders)
                Assert.True(result.Placements.Where(p => p.Order == order.Number).Min(p => p.Start) >= order.DueDate.AddDays(-2), order.Number + " starts too early");
        }

        [Fact]
        public async Task MoreWorkThanTheCalendarHolds_TheRunEndsWithAnError()
        {
            var scenario = Load("normal");
            // 20000 pieces are more work than the scenario's calendar holds.
            scenario.Orders[0].Quantity = 20000;
            // Runs on a pool thread so that a run that never ends is caught by the 60-second limit
            // instead of blocking the test.
            var run = Task.Run(() => Host.Run(scenario));
            Assert.Same(run, await Task.WhenAny(run, Task.Delay(TimeSpan.FromSeconds(60))));
            // Awaiting the finished task rethrows the exception it ended with.
            await Assert.ThrowsAnyAsync<Exception>(() => run);
        }
    }
}
