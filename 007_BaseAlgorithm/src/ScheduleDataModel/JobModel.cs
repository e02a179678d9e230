using System;

namespace ScheduleDataModel
{
    // Jobs, their scheduled pieces, fixed operations and parameters as the algorithm sees them.
    // Declared from the algorithm's own calls, with only the members it uses. Their IIDs and
    // DispIds are not known here, so unlike the COM imports beside them they carry no Guid,
    // ComImport or DispId attributes; the planning host implements them as plain interfaces.

    /// <summary>
    /// A production order's job: its order, product, operations, prerequisites and what it uses and is consumed by.
    /// </summary>
    public interface IJob
    {
        IProductionOrder ProductionOrder
        {
            get;
        }

        IProduct Product
        {
            get;
        }

        IOperationList OperationList
        {
            get;
        }

        IPreRequirementList PreRequirementList
        {
            get;
        }

        IParentsPreRequirementList ParentsPreRequirementList
        {
            get;
        }

        bool IsScheduled
        {
            get;
        }

        IUsedCandidateJobList UsedCandidateJobList
        {
            get;
        }

        IConsumingJobList ConsumingJobList
        {
            get;
        }

        IUsedCandidateDocumentList UsedCandidateDocumentList
        {
            get;
        }

        IUsedInventoryOnhandList UsedInventoryOnhandList
        {
            get;
        }
    }

    public interface IJobList
    {
        int JobCount
        {
            get;
        }

        IJob GetJob(int index);

        void Sort(TJobSortCriteria SortCriteria);
    }

    /// <summary>
    /// One scheduled piece of an operation on a machine (work, setup, ...). NewJobScheduleInfo gives an empty one; Save records it after its fields and resource usages are set.
    /// </summary>
    public interface IJobScheduleInfo
    {
        string MachineCode
        {
            get;
            set;
        }

        DateTime StartDate
        {
            get;
            set;
        }

        DateTime EndDate
        {
            get;
            set;
        }

        double OperationQuantity
        {
            get;
            set;
        }

        TScheduleInfoType ScheduleInfoType
        {
            get;
            set;
        }

        DateTime StartDateForAvailability
        {
            get;
            set;
        }

        DateTime EndDateForAvailability
        {
            get;
            set;
        }

        bool UseForAvailability
        {
            get;
            set;
        }

        double UsingProcessorCount
        {
            get;
            set;
        }

        bool ContinuedJobScheduleInfo
        {
            get;
            set;
        }

        bool IsSimultaneously
        {
            get;
            set;
        }

        bool IsUAKRecord
        {
            get;
        }

        bool UakContinues
        {
            get;
        }

        IProdResourceUsageList ProdResourceUsageList
        {
            get;
        }

        void AddProductionResourceUsage(string ProdResourceCode, double ProdResourceCount, int SetNo, double LifetimeConsumption);

        void Save();
    }

    public interface IJobScheduleInfoList
    {
        int JobScheduleInfoCount
        {
            get;
        }

        IJobScheduleInfo GetScheduleInfo(int index);

        IJobScheduleInfo NewJobScheduleInfo();

        void RemoveScheduleInfoAt(int index);
    }

    /// <summary>
    /// An operation the planner fixed by hand: machine, new start time and resources.
    /// </summary>
    public interface IEditedOperation
    {
        string MachineCode
        {
            get;
        }

        DateTime NewStartTime
        {
            get;
        }

        IProdResourceUsageList ProdResourceUsageList
        {
            get;
        }

        IJob Job
        {
            get;
        }

        IOperation Operation
        {
            get;
        }
    }

    public interface IEditedOperationList
    {
        int EditedOperationCount
        {
            get;
        }

        IEditedOperation GetEditedOperation(int index);
    }

    public interface ISpecialParameter
    {
        string Value
        {
            get;
        }
    }

    public interface ISpecialParameterList
    {
        ISpecialParameter GetSpecialParameterByGroupAndKeyCode(string GroupCode, string KeyCode);
    }

    /// <summary>
    /// The objects given to the algorithm sort script (IScheduleData.AddSortScriptObject), in the script's order after it runs.
    /// </summary>
    public interface ISortScriptObjectList
    {
        int SortScriptCount
        {
            get;
        }

        ISortScriptObject GetSortScriptObject(int index);

        void ClearList();
    }

    public interface IUserDefinedField
    {
        string Name
        {
            get;
        }

        string Value
        {
            get;
        }

        TUserDefinedValueType ValueType
        {
            get;
        }
    }

    public interface IUserDefinedFieldList
    {
        IUserDefinedField GetUserDefinedField(int index);
    }

    /// <summary>
    /// A product's stock on hand: free and reserved (for an order) quantities that the algorithm draws from and gives back.
    /// </summary>
    public interface IInventoryOnhandInfo
    {
        double GetRemainingFreeInventoryOnhandInfoQuantity();

        double GetReservedInventoryOnhandQuantity(string OrderNo, int OrderControl);

        void DecreaseRemainingQuantitiy(double Quantity, bool ReservedInventoryUsage, string OrderNo, int OrderControl);

        void IncreaseRemainingQuantitiy(double Quantity, bool ReservedInventoryUsage, string OrderNo, int OrderControl);
    }
}
