// Stand-in for the planning module's schedule data (ScheduleDataModel.IScheduleData with its special parameters,
// fixed operations and sort script): the plant built from a scenario, with everything the algorithm reads and
// the schedule infos it saves.
using System;
using System.Collections.Generic;
using System.Linq;
using ScheduleDataModel;

namespace PlanningHost
{
    /// <summary>
    /// Everything a scenario holds, as the algorithm's objects.
    /// </summary>
    public class Plant
    {
        public readonly Scenario Scenario;
        /// <summary>How far calendars reach: the scenario's end and a month beyond it, for late work.</summary>
        public readonly DateTime Horizon;
        public readonly List<WorkCenter> WorkCenters;
        public readonly Dictionary<string, MachineCard> Machines = new Dictionary<string, MachineCard>();
        public readonly Dictionary<string, ProdResource> Resources = new Dictionary<string, ProdResource>();
        public readonly Dictionary<string, Product> Products = new Dictionary<string, Product>();
        public readonly List<Document> Documents;
        public readonly List<Job> Jobs = new List<Job>();
        public readonly ScheduleData ScheduleData;

        public Plant(Scenario scenario)
        {
            Scenario = scenario;
            Horizon = scenario.End.AddDays(31);
            WorkCenters = scenario.WorkCenters.Select(w => new WorkCenter { Code = w.Code, FlowShopWorkCenter = w.FlowShop, FlowShopStartMachineCode = w.FlowShopStartMachineCode }).ToList();
            foreach (var r in scenario.Resources)
                Resources[r.Code] = new ProdResource(this, r);
            foreach (var m in scenario.Machines)
                Machines[m.Code] = new MachineCard(this, m);
            foreach (var p in scenario.Products)
                Products[p.Code] = new Product(p);
            Documents = scenario.Documents.Select(d => new Document(d)).ToList();
            foreach (var o in scenario.Orders)
                Jobs.Add(new Job(this, o));
            foreach (var job in Jobs)
            {
                var list = new PreRequirementList(job);
                list.Items.AddRange(job.Data.PreRequirements.Select(p => new PreRequirement(this, list, p)));
                job.PreRequirementList = list;
            }
            ScheduleData = new ScheduleData(this);
        }

        public IEnumerable<Operation> Operations
        {
            get { return Jobs.SelectMany(j => j.Operations); }
        }

        /// <summary>
        /// The saved pieces of all operations.
        /// </summary>
        public IEnumerable<JobScheduleInfo> SavedScheduleInfos
        {
            get { return Operations.SelectMany(o => ((JobScheduleInfoList)o.ScheduleInfoList).Items).Where(x => x.Saved); }
        }
    }

    public class SpecialParameter : ISpecialParameter
    {
        public string Value { get; set; }
    }

    public class SpecialParameterList : ISpecialParameterList
    {
        private readonly List<SpecialParameterData> items;

        public SpecialParameterList(List<SpecialParameterData> items)
        {
            this.items = items;
        }

        /// <summary>
        /// Null when the scenario does not set the parameter.
        /// </summary>
        public ISpecialParameter GetSpecialParameterByGroupAndKeyCode(string GroupCode, string KeyCode)
        {
            var p = items.FirstOrDefault(x => x.Group == GroupCode && x.Key == KeyCode);
            return p == null ? null : new SpecialParameter { Value = p.Value };
        }
    }

    public class EditedOperation : IEditedOperation
    {
        public string MachineCode { get; set; }
        public DateTime NewStartTime { get; set; }
        public IProdResourceUsageList ProdResourceUsageList { get; set; } = new ProdResourceUsageList();
        public IJob Job { get; set; }
        public IOperation Operation { get; set; }
    }

    public class EditedOperationList : IEditedOperationList
    {
        public readonly List<EditedOperation> Items = new List<EditedOperation>();

        public int EditedOperationCount { get { return Items.Count; } }

        public IEditedOperation GetEditedOperation(int index)
        {
            return Items[index];
        }
    }

    public class SortScriptObject : ISortScriptObject
    {
        public int OrginalListIndex { get; set; }
    }

    public class SortScriptObjectList : ISortScriptObjectList
    {
        public readonly List<SortScriptObject> Items = new List<SortScriptObject>();

        public int SortScriptCount { get { return Items.Count; } }

        public ISortScriptObject GetSortScriptObject(int index)
        {
            return Items[index];
        }

        public void ClearList()
        {
            Items.Clear();
        }
    }

    public class ScheduleData : IScheduleData
    {
        private readonly Plant plant;
        private readonly EditedOperationList edited = new EditedOperationList();
        private readonly SortScriptObjectList sortScriptObjects = new SortScriptObjectList();

        public ScheduleData(Plant plant)
        {
            this.plant = plant;
            JobList = new JobList(plant.Jobs.ToList());
            StartDate = plant.Scenario.Start;
            EndDate = plant.Scenario.End;
            SpecialParameterList = new SpecialParameterList(plant.Scenario.SpecialParameters);
            foreach (var e in plant.Scenario.Edited)
            {
                var job = plant.Jobs.First(j => j.Data.Number == e.Order);
                edited.Items.Add(new EditedOperation { Job = job, Operation = job.Operations.First(o => o.Code == e.Operation), MachineCode = e.Machine, NewStartTime = e.Start });
            }
            IsEdited = edited.Items.Count > 0;
        }

        public IJobList JobList { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public IEditedOperationList EditedJobOperationList { get { return edited; } }
        public bool IsEdited { get; set; }
        public ISpecialParameterList SpecialParameterList { get; set; }
        public TProdOrderSourceType ProdOrderSourceType { get { return TProdOrderSourceType.prstMRP; } }

        /// <summary>
        /// The scenarios define no production rules.
        /// </summary>
        public bool AnyRule(TRuleType pRuleType)
        {
            return false;
        }

        /// <summary>
        /// Setup time (seconds) of the operation on the machine at the time: the machine's setup time when the
        /// product on the machine before that time is another one (or there is none), else nothing. The
        /// scenarios' setups are attached to the job: a detached setup takes no time.
        /// </summary>
        public double CalculateSetUpTime(ISetupTimeParams SetupTimeParams)
        {
            var p = (SetupTimeParams)SetupTimeParams;
            var card = plant.Machines[p.MachineCode];
            if (p.SetupTimeType == TSetupTimeType.sttDetached)
                return 0;
            var before = card.OperationBeforeTime(p.Time) as Operation;
            if (before != null && (before == p.Operation || SameProduct(before, p.Operation)))
                return 0;
            return card.Data.SetupMinutes * 60;
        }

        /// <summary>
        /// Setup time (seconds) the operation after the time on the machine needs when this operation runs
        /// before it.
        /// </summary>
        public double CalculateSetUpTimeForNextOperation(ISetupTimeParams SetupTimeParams)
        {
            var p = (SetupTimeParams)SetupTimeParams;
            var card = plant.Machines[p.MachineCode];
            if (p.SetupTimeType == TSetupTimeType.sttDetached)
                return 0;
            var after = card.OperationAfterTime(p.Time) as Operation;
            if (after == null || after == p.Operation || SameProduct(after, p.Operation))
                return 0;
            return card.Data.SetupMinutes * 60;
        }

        private static bool SameProduct(Operation a, Operation b)
        {
            return a.Job.Product.Code == b.Job.Product.Code && a.Job.Product.ConfigCode == b.Job.Product.ConfigCode;
        }

        /// <summary>
        /// The sort script is the identity: the objects keep the order they were added in.
        /// </summary>
        public void RunAlgorithmSortScript(ISortScriptObjectList pSortScriptObjectList)
        {
        }

        public ISortScriptObjectList SortScriptObjectList { get { return sortScriptObjects; } }

        public string SortScript { get { return ""; } }

        public void AddSortScriptObject(string pProductionOrderNumber, string pOperationCode, string pOperationNo, string pMachineCode, int pOrginalListIndex, double pSetupTime, double pRemainingTime, double pTardiness, int pJobPriority, double pRunTime, int pRemainingUnScheduledOperationCount)
        {
            sortScriptObjects.Items.Add(new SortScriptObject { OrginalListIndex = pOrginalListIndex });
        }
    }
}
