using System;

namespace ScheduleDataModel
{
    // Machines, their free times and transport as the algorithm sees them.
    // Declared from the algorithm's own calls, with only the members it uses. Their IIDs and
    // DispIds are not known here, so unlike the COM imports beside them they carry no Guid,
    // ComImport or DispId attributes; the planning host implements them as plain interfaces.

    /// <summary>
    /// A machine of an operation's machine list, with its times, capacity and the schedule on it.
    /// </summary>
    public interface IMachine
    {
        string Code
        {
            get;
        }

        string Description
        {
            get;
        }

        IMachineInfo MachineInfo
        {
            get;
        }

        TMachineType Type
        {
            get;
        }

        IWorkCenter WorkCenter
        {
            get;
        }

        string WorkCenterCode
        {
            get;
        }

        int PriorityNumber
        {
            get;
        }

        double RunTime
        {
            get;
            set;
        }

        TTimeUnit RunTimeUnit
        {
            get;
            set;
        }

        double CycleTime
        {
            get;
            set;
        }

        TTimeUnit CycleTimeUnit
        {
            get;
            set;
        }

        double ProductionQuantity
        {
            get;
        }

        TQuantityUnit ProductionQuantityUnit
        {
            get;
        }

        double QuantityToNextOperation
        {
            get;
        }

        double QuantityToNextOperationAsUnit1
        {
            get;
        }

        double ProcessorCount
        {
            get;
            set;
        }

        double MinProdResourceCount
        {
            get;
        }

        double MaxProdResourceCount
        {
            get;
        }

        double MinOccupancyRate
        {
            get;
        }

        bool InfinityCapacity
        {
            get;
        }

        bool WorkDifferentProductOnBoiler
        {
            get;
        }

        TGroupingOptionOnBoilerType GroupingOptionOnBoilerType
        {
            get;
        }

        IRobotProductSetList RobotProductSetList
        {
            get;
        }

        IProdResourceSetList ProdResourceSetList
        {
            get;
        }

        string S_YEDEK2
        {
            get;
            set;
        }

        IAvailableTimeList AvailableTimes
        {
            get;
        }

        IAvailableTimeList AvailableTimesForQuantity(double Percentage);

        IProdResourceSetList ProdResourceSetListMergedWithOperation();

        IOperation OperationBeforeTime(DateTime Time);

        IOperation OperationAfterTime(DateTime Time);

        bool IsOnBreakAt(DateTime Time);

        double GetMoveTimeForNextMachine(string NextMachineCode);

        TTimeUnit GetMoveTimeUnitForNextMachine(string NextMachineCode);

        ISubcontractorLogisticList GetDepatureSubcontractorLogisticList();

        ISubcontractorLogisticList GetArrivalSubcontractorLogisticList();
    }

    /// <summary>
    /// The machine's card.
    /// </summary>
    public interface IMachineInfo
    {
        string Code
        {
            get;
        }

        TMachineType MachineType
        {
            get;
        }

        bool HasSimultaneousJobSet
        {
            get;
        }

        DateTime PurchasingDate
        {
            get;
        }

        double UnitCost
        {
            get;
        }

        string SourceCode
        {
            get;
        }

        TContinuousOvenSchedulingPolicy ContinuousOvenSchedulingPolicy
        {
            get;
        }

        TSetSelectionPolicy SetSelectionPolicy
        {
            get;
        }
    }

    public interface IMachineList
    {
        int MachineCount
        {
            get;
        }

        IMachine GetMachine(int index);

        IMachine GetMachineByCode(string MachineCode);
    }

    /// <summary>
    /// The work center (station) a machine belongs to. A flow-shop center starts at FlowShopStartMachineCode (0: none).
    /// </summary>
    public interface IWorkCenter
    {
        string Code
        {
            get;
        }

        bool FlowShopWorkCenter
        {
            get;
        }

        int FlowShopStartMachineCode
        {
            get;
        }

        TMachineSelectionPriority MachineSelectionPriority
        {
            get;
        }
    }

    /// <summary>
    /// One free interval of a machine or resource; Count is how much of it is free.
    /// </summary>
    public interface IAvailableTime
    {
        DateTime StartTime
        {
            get;
        }

        DateTime EndTime
        {
            get;
        }

        double Count
        {
            get;
        }
    }

    /// <summary>
    /// The free intervals of a machine or resource, walked from a time forwards or backwards.
    /// </summary>
    public interface IAvailableTimeList
    {
        IAvailableTime GetNextAvailableTime();

        IAvailableTime GetNextAvailableTimeAfterTime(DateTime Time);

        IAvailableTime GetNextAvailableTimeAfterTimeOnClean(DateTime Time);

        IAvailableTime GetPrevAvailableTimeBeforeTime(DateTime Time);
    }

    public interface IAvailablityRestriction
    {
        bool IsAvailable();
    }

    /// <summary>
    /// A departure or arrival of a subcontractor's transport: weekday, time of day and week; the reverse list holds the matching arrivals (or departures).
    /// </summary>
    public interface ISubcontractorLogistic
    {
        int DayOfWeek
        {
            get;
        }

        int WeekIndex
        {
            get;
        }

        DateTime Time
        {
            get;
        }

        ISubcontractorLogisticList ReverseSubcontractorLogisticList
        {
            get;
        }
    }

    public interface ISubcontractorLogisticList
    {
        int SubcontractorLogisticCount
        {
            get;
        }

        ISubcontractorLogistic GetSubcontractorLogistic(int index);
    }
}
