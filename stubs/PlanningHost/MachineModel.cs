// Stand-in for the planning module's machines (ScheduleDataModel.IMachine, IMachineInfo, IMachineList,
// IWorkCenter, ISubcontractorLogistic/List): a machine card with its calendar, and per operation a view of the
// card with the operation's run time on it. Free time is the calendar less the schedule infos saved on the machine.
using System;
using System.Collections.Generic;
using System.Linq;
using ScheduleDataModel;

namespace PlanningHost
{
    public class WorkCenter : IWorkCenter
    {
        public string Code { get; set; }
        public bool FlowShopWorkCenter { get; set; }
        public int FlowShopStartMachineCode { get; set; }
        public TMachineSelectionPriority MachineSelectionPriority { get; set; }
    }

    public class MachineInfo : IMachineInfo
    {
        public string Code { get; set; }
        public TMachineType MachineType { get; set; }
        public bool HasSimultaneousJobSet { get; set; }
        public DateTime PurchasingDate { get; set; }
        public double UnitCost { get; set; }
        public string SourceCode { get; set; }
        public TContinuousOvenSchedulingPolicy ContinuousOvenSchedulingPolicy { get; set; }
        public TSetSelectionPolicy SetSelectionPolicy { get; set; }
    }

    /// <summary>
    /// A machine of the plant: its card, calendar and the schedule on it.
    /// </summary>
    public class MachineCard
    {
        public readonly Plant Plant;
        public readonly MachineData Data;
        public readonly MachineInfo Info;
        public readonly WorkCenter WorkCenter;
        public readonly TMachineType Type;
        public readonly ProdResourceSetList ResourceSets;
        public readonly AvailableTimeList AvailableTimes;
        private List<AvailableTime> calendar;

        public MachineCard(Plant plant, MachineData data)
        {
            Plant = plant;
            Data = data;
            Type = (TMachineType)Enum.Parse(typeof(TMachineType), data.Type);
            WorkCenter = plant.WorkCenters.FirstOrDefault(w => w.Code == data.WorkCenter);
            Info = new MachineInfo { Code = data.Code, MachineType = Type, SourceCode = "" };
            ResourceSets = new ProdResourceSetList(plant, data.ResourceSets);
            AvailableTimes = new AvailableTimeList(() => Free(100), Calendar);
        }

        public List<AvailableTime> Calendar()
        {
            if (calendar == null)
            {
                CalendarData c = null;
                if (Data.Calendar != null)
                    Plant.Scenario.Calendars.TryGetValue(Data.Calendar, out c);
                calendar = PlanningHost.Calendar.Windows(c, Plant.Scenario.Start, Plant.Horizon, 100);
            }
            return calendar;
        }

        /// <summary>
        /// The pieces (work and setup) saved on this machine.
        /// </summary>
        public IEnumerable<JobScheduleInfo> ScheduleInfos
        {
            get { return Plant.SavedScheduleInfos.Where(x => x.MachineCode == Data.Code && (x.ScheduleInfoType == TScheduleInfoType.sitSchedule || x.ScheduleInfoType == TScheduleInfoType.sitSetupTime)); }
        }

        /// <summary>
        /// The calendar less the saved pieces; a machine of infinite capacity stays free. A piece takes the
        /// whole machine, or its share of processors on a machine with several.
        /// </summary>
        public List<AvailableTime> Free(double percentage)
        {
            if (Data.InfinityCapacity)
                return Calendar();
            var busy = ScheduleInfos.Select(x => new Busy
            {
                Start = x.StartDateForAvailability,
                End = x.EndDateForAvailability,
                Amount = Type == TMachineType.mtMultipleProcessor && Data.ProcessorCount > 0 ? 100.0 * x.UsingProcessorCount / Data.ProcessorCount : 100
            }).ToList();
            return PlanningHost.Calendar.Subtract(Calendar(), busy, percentage);
        }

        /// <summary>
        /// The operation with the latest piece on this machine starting before the time.
        /// </summary>
        public IOperation OperationBeforeTime(DateTime time)
        {
            return ScheduleInfos.Where(x => x.StartDate < time).OrderBy(x => x.StartDate).Select(x => x.Operation).LastOrDefault();
        }

        /// <summary>
        /// The operation with the first piece on this machine starting at or after the time.
        /// </summary>
        public IOperation OperationAfterTime(DateTime time)
        {
            return ScheduleInfos.Where(x => x.StartDate >= time).OrderBy(x => x.StartDate).Select(x => x.Operation).FirstOrDefault();
        }
    }

    /// <summary>
    /// A machine as one operation sees it: the card plus the operation's run time and quantity on it.
    /// </summary>
    public class OperationMachine : IMachine
    {
        public readonly MachineCard Card;
        public readonly Operation Operation;

        public OperationMachine(MachineCard card, Operation operation, OperationMachineData data)
        {
            Card = card;
            Operation = operation;
            RunTime = data.RunTime;
            RunTimeUnit = (TTimeUnit)Enum.Parse(typeof(TTimeUnit), data.RunTimeUnit);
            CycleTime = data.RunTime;
            CycleTimeUnit = RunTimeUnit;
            ProductionQuantity = data.ProductionQuantity;
            PriorityNumber = data.Priority;
            ProcessorCount = card.Data.ProcessorCount;
        }

        public string Code { get { return Card.Data.Code; } }
        public string Description { get { return Card.Data.Description; } }
        public IMachineInfo MachineInfo { get { return Card.Info; } }
        public TMachineType Type { get { return Card.Type; } }
        public IWorkCenter WorkCenter { get { return Card.WorkCenter; } }
        public string WorkCenterCode { get { return Card.Data.WorkCenter; } }
        public int PriorityNumber { get; }
        public double RunTime { get; set; }
        public TTimeUnit RunTimeUnit { get; set; }
        public double CycleTime { get; set; }
        public TTimeUnit CycleTimeUnit { get; set; }
        public double ProductionQuantity { get; }
        public TQuantityUnit ProductionQuantityUnit { get { return TQuantityUnit.quQuantityUnit1; } }
        /// <summary>No transfer lot: the whole quantity passes on to the next operation.</summary>
        public double QuantityToNextOperation { get { return 0; } }
        public double QuantityToNextOperationAsUnit1 { get { return 0; } }
        public double ProcessorCount { get; set; }
        public double MinProdResourceCount { get { return 0; } }
        public double MaxProdResourceCount { get { return 0; } }
        public double MinOccupancyRate { get { return 0; } }
        public bool InfinityCapacity { get { return Card.Data.InfinityCapacity; } }
        public bool WorkDifferentProductOnBoiler { get { return false; } }
        public TGroupingOptionOnBoilerType GroupingOptionOnBoilerType { get { return default(TGroupingOptionOnBoilerType); } }
        public IRobotProductSetList RobotProductSetList { get { return new RobotProductSetList(); } }
        public IProdResourceSetList ProdResourceSetList { get { return Card.ResourceSets; } }
        public string S_YEDEK2 { get; set; }
        public IAvailableTimeList AvailableTimes { get { return Card.AvailableTimes; } }

        public IAvailableTimeList AvailableTimesForQuantity(double Percentage)
        {
            return new AvailableTimeList(() => Card.Free(Percentage), Card.Calendar);
        }

        /// <summary>
        /// The machine's resource sets followed by the operation's.
        /// </summary>
        public IProdResourceSetList ProdResourceSetListMergedWithOperation()
        {
            return new ProdResourceSetList(Card.Plant, Card.Data.ResourceSets.Concat(Operation.Data.ResourceSets));
        }

        public IOperation OperationBeforeTime(DateTime Time)
        {
            return Card.OperationBeforeTime(Time);
        }

        public IOperation OperationAfterTime(DateTime Time)
        {
            return Card.OperationAfterTime(Time);
        }

        /// <summary>
        /// True when the time falls outside the machine's shifts.
        /// </summary>
        public bool IsOnBreakAt(DateTime Time)
        {
            return !Card.Calendar().Any(x => x.StartTime <= Time && Time < x.EndTime);
        }

        /// <summary>
        /// Machines stand side by side: moving to the next machine takes no time.
        /// </summary>
        public double GetMoveTimeForNextMachine(string NextMachineCode)
        {
            return 0;
        }

        public TTimeUnit GetMoveTimeUnitForNextMachine(string NextMachineCode)
        {
            return TTimeUnit.tuMinute;
        }

        public ISubcontractorLogisticList GetDepatureSubcontractorLogisticList()
        {
            return new SubcontractorLogisticList();
        }

        public ISubcontractorLogisticList GetArrivalSubcontractorLogisticList()
        {
            return new SubcontractorLogisticList();
        }
    }

    public class MachineList : IMachineList
    {
        public readonly List<OperationMachine> Items = new List<OperationMachine>();

        public int MachineCount { get { return Items.Count; } }

        public IMachine GetMachine(int index)
        {
            return Items[index];
        }

        public IMachine GetMachineByCode(string MachineCode)
        {
            return Items.FirstOrDefault(x => x.Code == MachineCode);
        }
    }

    /// <summary>
    /// A subcontractor's transport timetable; the scenarios' subcontractors have none (infinite capacity).
    /// </summary>
    public class SubcontractorLogisticList : ISubcontractorLogisticList
    {
        public readonly List<ISubcontractorLogistic> Items = new List<ISubcontractorLogistic>();

        public int SubcontractorLogisticCount { get { return Items.Count; } }

        public ISubcontractorLogistic GetSubcontractorLogistic(int index)
        {
            return Items[index];
        }
    }

    /// <summary>
    /// Robot product sets; the scenarios have no robots.
    /// </summary>
    public class RobotProductSetList : IRobotProductSetList
    {
        public IRobotProductSet GetRobotProductSet(int index)
        {
            throw new ArgumentOutOfRangeException(nameof(index));
        }

        public int RobotProductSetCount { get { return 0; } }
    }
}
