// Stand-in for the planning module's production orders as the algorithm sees them (ScheduleDataModel.IJob,
// IProductionOrder, IProduct, IOperation, IJobScheduleInfo and their lists, the setup-time parameters and the
// candidate/consuming records): plain objects built from the scenario; saved schedule infos are what the
// machines' free times and the printed schedule are made of.
using System;
using System.Collections.Generic;
using System.Linq;
using ScheduleDataModel;

namespace PlanningHost
{
    /// <summary>
    /// Turns scenario data into the objects the algorithm works on. Each Job makes its production
    /// order from its OrderData, with release and expected start set to the scenario start, and one
    /// Operation per operation entry, numbered from 1; that number finds the previous and next
    /// operation. A JobScheduleInfo joins its operation's list only when Save is called, and
    /// removing it from a per-machine copy also removes it from the operation's list. Stock is one
    /// free quantity: draws and returns flagged as reserved leave it unchanged, and the reserved
    /// quantity is always 0. The usage lists remove the first entry whose fields all match and
    /// whose quantity is within 1e-9.
    /// </summary>
    public class UserDefinedFieldList : IUserDefinedFieldList
    {
        public IUserDefinedField GetUserDefinedField(int index)
        {
            return new UserDefinedField { Name = "Alan" + (index + 1), Value = "", ValueType = TUserDefinedValueType.uvtText };
        }
    }

    public class UserDefinedField : IUserDefinedField
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public TUserDefinedValueType ValueType { get; set; }
    }

    /// <summary>
    /// Stock of a product: free quantity the algorithm draws from and gives back; nothing is reserved for orders.
    /// </summary>
    public class InventoryOnhandInfo : IInventoryOnhandInfo
    {
        public double Free;

        public double GetRemainingFreeInventoryOnhandInfoQuantity()
        {
            return Free;
        }

        public double GetReservedInventoryOnhandQuantity(string OrderNo, int OrderControl)
        {
            return 0;
        }

        public void DecreaseRemainingQuantitiy(double Quantity, bool ReservedInventoryUsage, string OrderNo, int OrderControl)
        {
            if (!ReservedInventoryUsage)
                Free -= Quantity;
        }

        public void IncreaseRemainingQuantitiy(double Quantity, bool ReservedInventoryUsage, string OrderNo, int OrderControl)
        {
            if (!ReservedInventoryUsage)
                Free += Quantity;
        }
    }

    public class Product : IProduct
    {
        public string Code { get; set; }
        public string GroupCode { get; set; }
        public string Code1 { get; set; } = "";
        public string Code2 { get; set; } = "";
        public string Code3 { get; set; } = "";
        public string Code4 { get; set; } = "";
        public string Code5 { get; set; } = "";
        public string ProductionGroup { get; set; } = "";
        public double Numerator_1 { get; set; } = 1;
        public double Denominator_1 { get; set; } = 1;
        public double Numerator_2 { get; set; } = 1;
        public double Denominator_2 { get; set; } = 1;
        public IUserDefinedFieldList UserDefinedFields { get; set; } = new UserDefinedFieldList();
        public IInventoryOnhandInfo InventoryOnhandInfo { get; set; }
        public string ConfigCode { get; set; }

        public Product(ProductData data)
        {
            Code = data.Code;
            ConfigCode = data.ConfigCode;
            GroupCode = data.GroupCode;
            InventoryOnhandInfo = new InventoryOnhandInfo { Free = data.Stock };
        }
    }

    public class ProductionOrder : IProductionOrder
    {
        public DateTime DeliveryDate { get; set; }
        public string ItemCode { get; set; }
        public string Number { get; set; }
        public int Priority { get; set; }
        public double Quantity { get; set; }
        public DateTime Clc_DeliveryDate { get; set; }
        public string RefProdOrdNo { get; set; }
        public DateTime ReleaseDate { get; set; }
        public string OrderNo { get; set; } = "";
        public int OrderControl { get; set; }
        public string ConfigCode { get; set; } = "";
        public DateTime ExpectedStartDate { get; set; }
    }

    public class Job : IJob
    {
        public readonly OrderData Data;
        public IProductionOrder ProductionOrder { get; }
        public IProduct Product { get; }
        public readonly List<Operation> Operations = new List<Operation>();
        public IOperationList OperationList { get; }
        public IPreRequirementList PreRequirementList { get; set; }
        public IParentsPreRequirementList ParentsPreRequirementList { get; set; } = new ParentsPreRequirementList();
        public IUsedCandidateJobList UsedCandidateJobList { get; } = new UsageList();
        public IConsumingJobList ConsumingJobList { get; } = new UsageList();
        public IUsedCandidateDocumentList UsedCandidateDocumentList { get; } = new DocumentUsageList();
        public IUsedInventoryOnhandList UsedInventoryOnhandList { get; } = new InventoryUsageList();

        public Job(Plant plant, OrderData data)
        {
            Data = data;
            Product = plant.Products[data.Product];
            ProductionOrder = new ProductionOrder
            {
                Number = data.Number,
                ItemCode = data.Product,
                Quantity = data.Quantity,
                DeliveryDate = data.DueDate,
                Clc_DeliveryDate = data.DueDate,
                Priority = data.Priority,
                RefProdOrdNo = data.RefOrder,
                ReleaseDate = plant.Scenario.Start,
                ExpectedStartDate = plant.Scenario.Start
            };
            for (int i = 0; i < data.Operations.Count; i++)
                Operations.Add(new Operation(plant, this, data.Operations[i], i + 1));
            OperationList = new OperationList(Operations);
        }

        /// <summary>
        /// A job is scheduled when all its operations are.
        /// </summary>
        public bool IsScheduled
        {
            get { return Operations.All(x => x.IsScheduled); }
        }
    }

    public class JobList : IJobList
    {
        public readonly List<Job> Items;

        public JobList(List<Job> items)
        {
            Items = items;
        }

        public int JobCount { get { return Items.Count; } }

        public IJob GetJob(int index)
        {
            return Items[index];
        }

        public void Sort(TJobSortCriteria SortCriteria)
        {
            switch (SortCriteria)
            {
                case TJobSortCriteria.jscDeliveryDate:
                    Items.Sort((a, b) => a.ProductionOrder.DeliveryDate.CompareTo(b.ProductionOrder.DeliveryDate));
                    break;
                default:
                    Items.Sort((a, b) => a.Operations.Sum(x => x.RunTimeAsSecond).CompareTo(b.Operations.Sum(x => x.RunTimeAsSecond)));
                    break;
            }
        }
    }

    public class OperationList : IOperationList
    {
        private readonly List<Operation> items;

        public OperationList(List<Operation> items)
        {
            this.items = items;
        }

        public int OperationCount { get { return items.Count; } }

        public IOperation GetOperation(int index)
        {
            return items[index];
        }
    }

    public class Operation : IOperation
    {
        public readonly Plant Plant;
        public readonly Job Job;
        public readonly OperationData Data;
        private readonly MachineList machines = new MachineList();
        private readonly JobScheduleInfoList scheduleInfos;
        private readonly ProdResourceSetList resourceSets;
        /// <summary>Delays of a fixed operation the algorithm reported (fixed date, planned date, reason).</summary>
        public readonly List<string> FixedJobDelays = new List<string>();

        public Operation(Plant plant, Job job, OperationData data, int jobIndex)
        {
            Plant = plant;
            Job = job;
            Data = data;
            Code = data.Code;
            OperationNo = data.No ?? jobIndex.ToString();
            JobIndex = jobIndex;
            OperationQuantity = job.Data.Quantity;
            DueDate = job.Data.DueDate;
            scheduleInfos = new JobScheduleInfoList(this);
            resourceSets = new ProdResourceSetList(plant, data.ResourceSets);
            foreach (var m in data.Machines)
                machines.Items.Add(new OperationMachine(plant.Machines[m.Machine], this, m));
        }

        public string Code { get; set; }
        public double OperationQuantity { get; set; }
        public int JobIndex { get; set; }
        public IJobScheduleInfoList ScheduleInfoList { get { return scheduleInfos; } }
        public IMachineList MachineList { get { return machines; } }
        public double SetupTimeAsSecond { get; set; }
        public bool IsScheduled { get; set; }
        public DateTime DueDate { get; set; }
        public string OperationNo { get; set; }
        public IProdResourceSetList ProdResourceSetList { get { return resourceSets; } }
        public IUsedCandidateOperationList UsedCandidateOperationList { get; } = new UsageList();
        public IConsumingOperationList ConsumingOperationList { get; } = new UsageList();
        /// <summary>Nothing was started on the shop floor before this run.</summary>
        public double UakUsableQuantityAsCandidate { get { return 0; } }

        public double RunTimeAsSecond
        {
            get { return machines.Items.Count == 0 ? 0 : machines.Items.Min(m => Seconds(m.RunTime, m.RunTimeUnit) * OperationQuantity / m.ProductionQuantity); }
        }

        private static double Seconds(double time, TTimeUnit unit)
        {
            return unit == TTimeUnit.tuHour ? time * 3600 : unit == TTimeUnit.tuMinute ? time * 60 : time;
        }

        /// <summary>
        /// The end of the operation's last work piece (MinValue before it is scheduled).
        /// </summary>
        public DateTime CompletionTime
        {
            get
            {
                var work = scheduleInfos.Items.Where(x => x.ScheduleInfoType == TScheduleInfoType.sitSchedule).ToList();
                return work.Count == 0 ? DateTime.MinValue : work.Max(x => x.EndDate);
            }
        }

        public IJob GetJob()
        {
            return Job;
        }

        public ISetupTimeParams NewSetupTimeParams(string MachineCode, DateTime Time)
        {
            return new SetupTimeParams(this, MachineCode, Time);
        }

        public ISetupTimeParams NewSetupTimeParamsWithProdResource(string MachineCode, DateTime Time, string ProdResourceCode)
        {
            var p = new SetupTimeParams(this, MachineCode, Time);
            p.AddProdResource(ProdResourceCode);
            return p;
        }

        public IOperation GetPrevOperation()
        {
            return JobIndex > 1 ? Job.Operations[JobIndex - 2] : null;
        }

        public IOperation GetNextOperation()
        {
            return JobIndex < Job.Operations.Count ? Job.Operations[JobIndex] : null;
        }

        public bool IsLastOperation()
        {
            return JobIndex == Job.Operations.Count;
        }

        /// <summary>
        /// The job's operations from this one on that are not scheduled yet.
        /// </summary>
        public int RemainingUnScheduledOperationCount
        {
            get { return Job.Operations.Skip(JobIndex - 1).Count(x => !x.IsScheduled); }
        }

        public IScheduledMachineCodeList GetScheduledMachineCodeList()
        {
            return new ScheduledMachineCodeList(scheduleInfos.Items.Select(x => x.MachineCode).Distinct().ToList());
        }

        public IJobScheduleInfoList GetMachineBasedScheduleInfoList(string MachineCode)
        {
            return new JobScheduleInfoList(this, scheduleInfos.Items.Where(x => x.MachineCode == MachineCode));
        }

        /// <summary>
        /// The scenarios have no rules that forbid producing two operations together.
        /// </summary>
        public bool CanProducedTogether(int pOperationMachineCode, string pAskedOperationCode, int pAskedMachineCode, string pAskedItemCode, string pAskedConfigCode)
        {
            return !Plant.ScheduleData.AnyRule(TRuleType.rtCanNotProducedTogether);
        }

        public void AddFixedJobDelayedInfo(DateTime pFixedDate, DateTime pPlannedDate, TFixedJobDelayReasonType pReasonType, string pReasonDescription)
        {
            FixedJobDelays.Add(Job.Data.Number + " " + Code + ": fixed at " + pFixedDate.ToString("yyyy-MM-dd HH:mm") + ", planned " + pPlannedDate.ToString("yyyy-MM-dd HH:mm") + " (" + pReasonType + ") " + pReasonDescription);
        }

        public void RemoveFixedJobDelayedInfo()
        {
            FixedJobDelays.Clear();
        }
    }

    public class ScheduledMachineCodeList : IScheduledMachineCodeList
    {
        private readonly List<string> codes;

        public ScheduledMachineCodeList(List<string> codes)
        {
            this.codes = codes;
        }

        public int ScheduledMachineCodeCount { get { return codes.Count; } }

        public string GetScheduledMachineCode(int index)
        {
            return codes[index];
        }
    }

    /// <summary>
    /// One piece of an operation on a machine. It counts (takes the machine's and resources' time) once saved.
    /// </summary>
    public class JobScheduleInfo : IJobScheduleInfo
    {
        public readonly Operation Operation;
        private DateTime? startForAvailability, endForAvailability;
        private readonly ProdResourceUsageList usages = new ProdResourceUsageList();

        public JobScheduleInfo(Operation operation)
        {
            Operation = operation;
            UseForAvailability = true;
        }

        public string MachineCode { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public double OperationQuantity { get; set; }
        public TScheduleInfoType ScheduleInfoType { get; set; }

        /// <summary>The time the piece keeps the machine busy from; its start unless set.</summary>
        public DateTime StartDateForAvailability
        {
            get { return startForAvailability ?? StartDate; }
            set { startForAvailability = value == DateTime.MinValue ? (DateTime?)null : value; }
        }

        public DateTime EndDateForAvailability
        {
            get { return endForAvailability ?? EndDate; }
            set { endForAvailability = value == DateTime.MinValue ? (DateTime?)null : value; }
        }

        public bool UseForAvailability { get; set; }
        public double UsingProcessorCount { get; set; }
        public bool ContinuedJobScheduleInfo { get; set; }
        public bool IsSimultaneously { get; set; }
        /// <summary>Pieces reported from the shop floor (started work); the scenarios start from none.</summary>
        public bool IsUAKRecord { get { return false; } }
        public bool UakContinues { get { return false; } }
        public IProdResourceUsageList ProdResourceUsageList { get { return usages; } }
        public bool Saved { get; private set; }

        public void AddProductionResourceUsage(string ProdResourceCode, double ProdResourceCount, int SetNo, double LifetimeConsumption)
        {
            usages.Items.Add(new ProdResourceUsage(Operation.Plant.Resources[ProdResourceCode], ProdResourceCount, SetNo) { LifetimeConsumption = LifetimeConsumption });
        }

        public void Save()
        {
            var list = (JobScheduleInfoList)Operation.ScheduleInfoList;
            if (!list.Items.Contains(this))
                list.Items.Add(this);
            Saved = true;
        }
    }

    public class JobScheduleInfoList : IJobScheduleInfoList
    {
        private readonly Operation operation;
        public readonly List<JobScheduleInfo> Items;

        public JobScheduleInfoList(Operation operation, IEnumerable<JobScheduleInfo> items = null)
        {
            this.operation = operation;
            Items = items == null ? new List<JobScheduleInfo>() : items.ToList();
        }

        public int JobScheduleInfoCount { get { return Items.Count; } }

        public IJobScheduleInfo GetScheduleInfo(int index)
        {
            return Items[index];
        }

        /// <summary>
        /// An empty piece of the operation; it joins the operation's list when saved.
        /// </summary>
        public IJobScheduleInfo NewJobScheduleInfo()
        {
            return new JobScheduleInfo(operation);
        }

        public void RemoveScheduleInfoAt(int index)
        {
            var item = Items[index];
            Items.RemoveAt(index);
            // Removing from a machine-based view removes the piece from the operation too.
            var full = (JobScheduleInfoList)operation.ScheduleInfoList;
            if (full != this)
                full.Items.Remove(item);
        }
    }

    public class SetupTimeParams : ISetupTimeParams
    {
        public readonly Operation Operation;
        public readonly string MachineCode;
        public readonly DateTime Time;
        public readonly List<string> ProdResources = new List<string>();

        public SetupTimeParams(Operation operation, string machineCode, DateTime time)
        {
            Operation = operation;
            MachineCode = machineCode;
            Time = time;
        }

        public void AddProdResource(string ProdResourceCode)
        {
            ProdResources.Add(ProdResourceCode);
        }

        public TSetupTimeType SetupTimeType { get; set; }
        public TSetuptimeCalculationPolicy CalculationPolicy { get; set; }
        public string ProdOrderNumber { get; set; }
    }

    /// <summary>
    /// Records of what a job or operation used from candidates and what used it (the host keeps them for
    /// its screens; the printed schedule lists their counts).
    /// </summary>
    public class UsageList : IUsedCandidateJobList, IConsumingJobList, IUsedCandidateOperationList, IConsumingOperationList
    {
        public readonly List<Usage> Items = new List<Usage>();

        private void Add(string order, DateTime start, DateTime end, double quantity, string candidateMachine, string machine, string candidateOperation, string operation)
        {
            Items.Add(new Usage { ProdOrderNumber = order, StartDate = start, EndDate = end, Quantitiy = quantity, CandidateMachineCode = candidateMachine, MachineCode = machine, CandidateOperationCode = candidateOperation, OperationCode = operation });
        }

        private void Remove(string order, DateTime start, DateTime end, double quantity, string candidateMachine, string machine, string candidateOperation, string operation)
        {
            var item = Items.FirstOrDefault(x => x.ProdOrderNumber == order && x.StartDate == start && x.EndDate == end && Math.Abs(x.Quantitiy - quantity) < 1e-9
                && x.CandidateMachineCode == candidateMachine && x.MachineCode == machine && x.CandidateOperationCode == candidateOperation && x.OperationCode == operation);
            if (item != null)
                Items.Remove(item);
        }

        public int UsedCadidateJobCount { get { return Items.Count; } }
        public int ConsumingJobCount { get { return Items.Count; } }
        public int UsedCandidateOperationCount { get { return Items.Count; } }
        public int ConsumingOperationCount { get { return Items.Count; } }

        public IUsedCandidateJob GetUsedCandidateJob(int index) { return Items[index]; }
        public IConsumingJob GetConsumingJob(int index) { return Items[index]; }
        public IUsedCandidateOperation GetUsedCandidateOperation(int index) { return Items[index]; }
        public IConsumingOperation GetConsumingOperation(int index) { return Items[index]; }

        public void AddUsedCandidateJob(string CandidateProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode)
        {
            Add(CandidateProdOrderNumber, StartDate, EndDate, Quantity, CandidateMachineCode, MachineCode, CandidateOperationCode, OperationCode);
        }

        public void RemoveUsedCandidateJob(string CandidateProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode)
        {
            Remove(CandidateProdOrderNumber, StartDate, EndDate, Quantity, CandidateMachineCode, MachineCode, CandidateOperationCode, OperationCode);
        }

        public void AddConsumingJob(string ProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode)
        {
            Add(ProdOrderNumber, StartDate, EndDate, Quantity, CandidateMachineCode, MachineCode, CandidateOperationCode, OperationCode);
        }

        public void RemoveConsumingJob(string ProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode)
        {
            Remove(ProdOrderNumber, StartDate, EndDate, Quantity, CandidateMachineCode, MachineCode, CandidateOperationCode, OperationCode);
        }

        public void AddUsedCandidateOperation(string CandidateProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode)
        {
            Add(CandidateProdOrderNumber, StartDate, EndDate, Quantity, CandidateMachineCode, MachineCode, CandidateOperationCode, OperationCode);
        }

        public void RemoveUsedCandidateOperation(string CandidateProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode)
        {
            Remove(CandidateProdOrderNumber, StartDate, EndDate, Quantity, CandidateMachineCode, MachineCode, CandidateOperationCode, OperationCode);
        }

        public void AddConsumingOperation(string ProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode)
        {
            Add(ProdOrderNumber, StartDate, EndDate, Quantity, CandidateMachineCode, MachineCode, CandidateOperationCode, OperationCode);
        }

        public void RemoveConsumingOperation(string ProdOrderNumber, DateTime StartDate, DateTime EndDate, double Quantity, string CandidateMachineCode, string MachineCode, string CandidateOperationCode, string OperationCode)
        {
            Remove(ProdOrderNumber, StartDate, EndDate, Quantity, CandidateMachineCode, MachineCode, CandidateOperationCode, OperationCode);
        }
    }

    public class Usage : IUsedCandidateJob, IConsumingJob, IUsedCandidateOperation, IConsumingOperation
    {
        public string ProdOrderNumber;
        public DateTime StartDate { get; set; }
        public DateTime EndDate;
        public double Quantitiy { get; set; }
        public string CandidateMachineCode;
        public string MachineCode { get; set; }
        public string CandidateOperationCode;
        public string OperationCode;
    }

    public class DocumentUsageList : IUsedCandidateDocumentList
    {
        public readonly List<KeyValuePair<string, double>> Items = new List<KeyValuePair<string, double>>();

        public int UsedCandidateDocumentCount { get { return Items.Count; } }

        public IUsedCandidateDocument GetUsedCandidateDocument(int index)
        {
            return new UsedCandidateDocument();
        }

        public void AddUsedCandidateDocument(int DocumentType, string DocNumber, int DocCont, double Quantity, string MachineCode, string OperationCode)
        {
            Items.Add(new KeyValuePair<string, double>(DocNumber, Quantity));
        }

        public void RemoveUsedCandidateDocument(int DocumentType, string DocNumber, int DocCont, double Quantity, string MachineCode, string OperationCode)
        {
            var i = Items.FindIndex(x => x.Key == DocNumber && Math.Abs(x.Value - Quantity) < 1e-9);
            if (i >= 0)
                Items.RemoveAt(i);
        }
    }

    public class UsedCandidateDocument : IUsedCandidateDocument
    {
    }

    public class InventoryUsageList : IUsedInventoryOnhandList
    {
        public readonly List<KeyValuePair<string, double>> Items = new List<KeyValuePair<string, double>>();

        public void AddUsedInventoryOnhand(string ItemCode, string ConfigCode, double Quantity, string MachineCode, string OperationCode)
        {
            Items.Add(new KeyValuePair<string, double>(ItemCode, Quantity));
        }

        public void RemoveUsedInventoryOnhand(string ItemCode, string ConfigCode, double Quantity, string MachineCode, string OperationCode)
        {
            var i = Items.FindIndex(x => x.Key == ItemCode && Math.Abs(x.Value - Quantity) < 1e-9);
            if (i >= 0)
                Items.RemoveAt(i);
        }
    }
}
