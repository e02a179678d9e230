/*
 * Models one machine during scheduling. It keeps the time from which the machine can next take
 * work, builds candidate OperationProdResourceMachineInfo objects for operations that may run on
 * it, and records which of those were scheduled or fixed. Candidates are built by
 * AddOperationProdResourceMachineInfoList, which picks a start time and a resource set list. That
 * flows through AddToOperationProdResourceMachineInfosWithProdResources, PrepareCombinations and
 * DistinctOfCombination into findAllProdResourceCartesians, which crosses the resource pairs.
 * Every assignment to availableTime pushes the new time into each candidate already in
 * OperationProdResourceMachineInfos. Boiler machines also keep start-end blocks that later
 * compatible products can join.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using ScheduleDataModel;
using System.Data;
using Dorlevel.Schedule;
namespace BaseAlgorithm
{
    public class Machine
    {
        /// <summary>
        /// Backing field for availableTime. The constructor writes it directly so that no
        /// notification runs before the candidate lists exist.
        /// </summary>
        private DateTime fAvailableTime;

        /// <summary>
        /// Schedule-wide data; its StartDate seeds the first available time.
        /// </summary>
        public ScheduleDataModel.IScheduleData ScheduleData;
        /// <summary>
        /// Assigning this property stores the time and then calls NotifyBaseMachine, which updates
        /// every candidate in OperationProdResourceMachineInfos. Reading it has no side effects.
        /// </summary>
        public DateTime availableTime
        {
            get { return fAvailableTime; }
            set
            {
                fAvailableTime = value;
                NotifyBaseMachine();
            }
        }
        public string code;
        /// <summary>
        /// Availability windows of the machine; searched for the next window after a given time.
        /// </summary>
        public ScheduleDataModel.IAvailableTimeList AvailableTimeList;

        /// <summary>
        /// Boiler blocks, each holding a start date, an end date and the candidates sharing it.
        /// Entries are appended in the order AddBoilerStartEndDatesList meets them, so list order
        /// is not guaranteed to be chronological.
        /// </summary>
        public List<BoilerStartEndDate> BoilerStartEndDateList;
        public List<RobotProductGroup> RobotProductGroupList { set; get; }
        public List<OperationProdResourceMachineInfo> OperationProdResourceMachineInfos;
        /// <summary>
        /// Subset of OperationProdResourceMachineInfos whose prerequisites are done and which
        /// report themselves available; rebuilt by ResetPreReqDoneAndIsAvailableOprmiList.
        /// </summary>
        public List<OperationProdResourceMachineInfo> PreReqDoneAndIsAvailableOprmiList;
        /// <summary>
        /// Candidates handed to ScheduleOperationProdResourceMachineInfoItem, in the order they
        /// were scheduled; searched by GetScheduledOperationProdResourceMachineInfoAt.
        /// </summary>
        public List<OperationProdResourceMachineInfo> ScheduledOperationProdResourceMachineInfos;
        /// <summary>
        /// Candidates created for operations fixed to this machine; each is also in
        /// OperationProdResourceMachineInfos.
        /// </summary>
        public List<OperationProdResourceMachineInfo> FixOperationProdResourceMachineInfos;
        public ScheduleDataModel.IMachine SampleMachine;
        /// <summary>
        /// Decides in GetJobSplittingPolicy whether the global splitting policy applies to this
        /// machine.
        /// </summary>
        public bool AvailbleForJobSplittingPolicy;
        public Machine(ScheduleDataModel.IScheduleData PScheduleData, ScheduleDataModel.IMachine pMachine)
        {
            ScheduleData = PScheduleData;
            SampleMachine = pMachine;
            AvailbleForJobSplittingPolicy = Utility.IsAvailbleForJobSplittingPolicy(pMachine.MachineInfo);
            AvailableTimeList = pMachine.AvailableTimes;
            BoilerStartEndDateList = new List<BoilerStartEndDate>();
            code = pMachine.Code;
            // A subcontractor with finite capacity starts at its next departure date. Every other
            // machine starts at the start of the first availability window after the schedule
            // start, or at the schedule start itself when no window is found.
            if (pMachine.Type == TMachineType.mtSubcontractor && pMachine.InfinityCapacity == false)
                fAvailableTime = Utility.GetNextDepartureDateOfSubContractor(pMachine, AvailableTimeList, ScheduleData.StartDate);
            else
            {
                IAvailableTime tmp = AvailableTimeList.GetNextAvailableTimeAfterTime(ScheduleData.StartDate);
                if (tmp != null)
                    fAvailableTime = tmp.StartTime;
                else
                    fAvailableTime = ScheduleData.StartDate;
            }
            // These lists are created only after fAvailableTime is set. Assigning through the
            // property before this point would make NotifyBaseMachine enumerate a null list and
            // throw.
            this.OperationProdResourceMachineInfos = new List<OperationProdResourceMachineInfo>();
            this.ScheduledOperationProdResourceMachineInfos = new List<OperationProdResourceMachineInfo>();
            this.FixOperationProdResourceMachineInfos = new List<OperationProdResourceMachineInfo>();
            this.RobotProductGroupList = new List<RobotProductGroup>();
            this.PreReqDoneAndIsAvailableOprmiList = new List<OperationProdResourceMachineInfo>();
        }

        /// <summary>
        /// Propagates the current availableTime to each candidate as its machine-availability lower
        /// bound, in list order.
        /// </summary>
        private void NotifyBaseMachine()
        {
            foreach (OperationProdResourceMachineInfo item in this.OperationProdResourceMachineInfos)
            {
                DateTime tmpAvT = this.availableTime;
                // For a boiler, a candidate whose operation is not yet scheduled may join an
                // existing block. Its bound is therefore taken from FindNextAvailbleTimeForBoiler
                // rather than from the plain available time.
                if (this.SampleMachine.Type == TMachineType.mtBoiler && !item.Operation.IsScheduled)
                    //eğer kazan tipi ise blok oluşturulmamış olabilir
                    tmpAvT = FindNextAvailbleTimeForBoiler(availableTime, item);
                item.MinStartTimeForMachineAvailablity.UpdateValue(tmpAvT, true);
            }
        }

        /// <summary>
        /// Returns the start of the first block in list order that starts at or after
        /// pAvailableTime and is compatible with pOprmi. If no block qualifies, it returns the end
        /// date of the last block in the list. With no blocks at all, it returns pAvailableTime
        /// unchanged.
        /// </summary>
        private DateTime FindNextAvailbleTimeForBoiler(DateTime pAvailableTime, OperationProdResourceMachineInfo pOprmi)
        {
            // Because && binds tighter than ||, a block matches in two ways. The first is when the
            // machine allows different products and the grouping option accepts the pair. The
            // second is when the product Code and ConfigCode both equal those of the block's base
            // candidate, which works even when different products are not allowed.
            BoilerStartEndDate tmpf = this.BoilerStartEndDateList.Where(x => x.StartDate >= pAvailableTime && (this.SampleMachine.WorkDifferentProductOnBoiler && CheckGroupingOptionOnBoiler(x.BaseOprmi, pOprmi)|| x.BaseOprmi.Job.Product.Code == pOprmi.Job.Product.Code && x.BaseOprmi.Job.Product.ConfigCode == pOprmi.Job.Product.ConfigCode)).FirstOrDefault();
            if (tmpf != null)
                return tmpf.StartDate;
            BoilerStartEndDate tml = this.BoilerStartEndDateList.LastOrDefault();
            if (tml != null)
                return tml.EndDate;
            return pAvailableTime;
        }

        /// <summary>
        /// Decides whether two candidates count as the same group on a boiler, using the grouping
        /// option of pOprmi's machine. Any option not listed falls back to comparing run times,
        /// exactly like goProductionTime.
        /// </summary>
        private bool CheckGroupingOptionOnBoiler(OperationProdResourceMachineInfo xOprmi, OperationProdResourceMachineInfo pOprmi)
        {
            switch (pOprmi.MachineItem.Machine.GroupingOptionOnBoilerType)
            {
                case TGroupingOptionOnBoilerType.goProductionTime:
                    // Both run times are converted to milliseconds and compared within the
                    // epsilon. For example, 1 hour and 60 minutes both give 3600000 and match.
                    return Utils.CompareValue(Utils.ConvertTimeToMilliSecond(xOprmi.MachineItem.Machine.RunTime, xOprmi.MachineItem.Machine.RunTimeUnit), Utils.ConvertTimeToMilliSecond(pOprmi.MachineItem.Machine.RunTime, pOprmi.MachineItem.Machine.RunTimeUnit), Utils.cnsCompareEpsilonValue) == 0;
                case TGroupingOptionOnBoilerType.goGroupCode:
                    // An empty code on either side never matches. Two products with GroupCode ""
                    // are therefore not grouped, while "A" and "A" are. The same rule holds for
                    // the code and production group cases below.
                    return xOprmi.Job.Product.GroupCode != "" && pOprmi.Job.Product.GroupCode != "" && xOprmi.Job.Product.GroupCode == pOprmi.Job.Product.GroupCode;
                case TGroupingOptionOnBoilerType.goCode1:
                    return xOprmi.Job.Product.Code1 != "" && pOprmi.Job.Product.Code1 != "" && xOprmi.Job.Product.Code1 == pOprmi.Job.Product.Code1;
                case TGroupingOptionOnBoilerType.goCode2:
                    return xOprmi.Job.Product.Code2 != "" && pOprmi.Job.Product.Code2 != "" && xOprmi.Job.Product.Code2 == pOprmi.Job.Product.Code2;
                case TGroupingOptionOnBoilerType.goCode3:
                    return xOprmi.Job.Product.Code3 != "" && pOprmi.Job.Product.Code3 != "" && xOprmi.Job.Product.Code3 == pOprmi.Job.Product.Code3;
                case TGroupingOptionOnBoilerType.goCode4:
                    return xOprmi.Job.Product.Code4 != "" && pOprmi.Job.Product.Code4 != "" && xOprmi.Job.Product.Code4 == pOprmi.Job.Product.Code4;
                case TGroupingOptionOnBoilerType.goCode5:
                    return xOprmi.Job.Product.Code5 != "" && pOprmi.Job.Product.Code5 != "" && xOprmi.Job.Product.Code5 == pOprmi.Job.Product.Code5;
                case TGroupingOptionOnBoilerType.goProductGroup:
                    return xOprmi.Job.Product.ProductionGroup != "" && pOprmi.Job.Product.ProductionGroup != "" && xOprmi.Job.Product.ProductionGroup == pOprmi.Job.Product.ProductionGroup;
                default:
                    return Utils.CompareValue(Utils.ConvertTimeToMilliSecond(xOprmi.MachineItem.Machine.RunTime, xOprmi.MachineItem.Machine.RunTimeUnit), Utils.ConvertTimeToMilliSecond(pOprmi.MachineItem.Machine.RunTime, pOprmi.MachineItem.Machine.RunTimeUnit), Utils.cnsCompareEpsilonValue) == 0;
            }
        }

        /// <summary>
        /// Same compatibility test as FindNextAvailbleTimeForBoiler, but measured against the
        /// candidate's own StartTime. It returns every matching block in list order rather than
        /// only the first one.
        /// </summary>
        internal List<BoilerStartEndDate> GetMatchingBoilerStartEndDates(OperationProdResourceMachineInfo pOprmi)
        {
            return this.BoilerStartEndDateList.Where(x => x.StartDate >= pOprmi.StartTime && (this.SampleMachine.WorkDifferentProductOnBoiler && CheckGroupingOptionOnBoiler(x.BaseOprmi, pOprmi) || x.BaseOprmi.Job.Product.Code == pOprmi.Job.Product.Code && x.BaseOprmi.Job.Product.ConfigCode == pOprmi.Job.Product.ConfigCode)).ToList<BoilerStartEndDate>();
        }

        /// <summary>
        /// Each candidate is added to the scheduled list before its Schedule(true) call. If one
        /// call throws, the candidates before it stay scheduled and the failing one also stays in
        /// the list. The error is rethrown wrapped in a BaseAlgorithmException.
        /// </summary>
        public void ScheduleOperationProdResourceMachineInfoItem(List<OperationProdResourceMachineInfo> SimultaneouslyProductJobOperationList)
        {
            try
            {
                Utility.ProfilerStart("ScheduleOperationProdResourceMachineInfoItem");
                foreach (OperationProdResourceMachineInfo item in SimultaneouslyProductJobOperationList)
                {
                    AddToSchduedOprmiList(item);  
                    item.Schedule(true);
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Çizelgelenecek iş olarak seçilen işin makiye yerleştirimi sırasında hata", "ScheduleOperationProdResourceMachineInfoItem", ex);
            }
            finally
            {
                Utility.ProfilerStop("ScheduleOperationProdResourceMachineInfoItem");
            }
        }

        private void AddToSchduedOprmiList(OperationProdResourceMachineInfo oprmi)
        {
                this.ScheduledOperationProdResourceMachineInfos.Add(oprmi);
        }

        /// <summary>
        /// Builds candidates for one operation from a resource set list and appends them to the
        /// given list. With no sets it adds a single candidate without resources. Otherwise, each
        /// set is expanded pair by pair into resource combinations, and the pairs are then crossed
        /// into candidates. Errors from one set do not stop the other sets from being tried.
        /// </summary>
        public void AddToOperationProdResourceMachineInfosWithProdResources(ScheduleDataModel.IScheduleData ScheduleData, Job pJobItem, Operation pOperationItem, ScheduleDataModel.IMachine activeJobOperationMachine, List<OperationProdResourceMachineInfo> OperationProdResourceMachineInfos, DateTime StartTime, ScheduleDataModel.IProdResourceSetList eprsl)
        {
            try
            {
                Utility.ProfilerStart("AddToOperationProdResourceMachineInfosWithProdResources");
                if (eprsl.ProdResourceSetCount > 0)
                {
                    // Cleared when any pair has a resource list with zero entries; that case
                    // aborts the whole call after all sets are processed.
                    bool tmpAllPairsHaveResources = true;
                    bool tmpCandidateFound = false;

                    // Shortfall errors from every set are collected here and only surface if no
                    // set yields a candidate.
                    List<BaseAlgorithmException> tmpErrorList = new List<BaseAlgorithmException>();

                    for (int i = 0; i < eprsl.ProdResourceSetCount; i++)
                    {
                        // Set when a pair cannot be satisfied; the set's pairs are then not
                        // crossed into candidates.
                        bool JobCanNotAssignedBecauseOfProductionResources = false;
                        ScheduleDataModel.IProdResourceSet prs = eprsl.GetProdResourceSet(i);
                        if (prs != null)
                        {
                            ScheduleDataModel.IProdResourcePairList prp = prs.ProdResourcePairList;
                            if (prp != null)
                            {
                                // One list of combinations per pair of this set, in pair order;
                                // crossed by findAllProdResourceCartesians.
                                List<List<ProdResourceCombinations>> MyListOfList = new List<List<ProdResourceCombinations>>();
                                for (int j = 0, n = prp.ProdResourcePairCount; j < n; j++)
                                {
                                    ScheduleDataModel.IProdResourcePair pr = prp.GetProdResourcePair(j);
                                    if (pr != null)
                                    {
                                        ScheduleDataModel.IProdResourceList prl = pr.ProdResourceList;
                                        if (prl != null)
                                        {
                                            List<ProdResourceCombination> ListOfProdResources = new List<ProdResourceCombination>();
                                            int rCount = prl.ProdResourceCount;
                                            if (rCount > 0)
                                            {
                                                for (int k = 0; k < rCount; k++)
                                                {
                                                    ScheduleDataModel.IProdResource r = prl.GetProdResource(k);
                                                    double rc = r.ProductionResourceInfo.AvailableProductionResourceCount;
                                                    // Each resource contributes one copy per available
                                                    // unit. Since rc is a double, the loop adds ceil(rc)
                                                    // copies. For example, a count of 2 adds two copies
                                                    // and 2.5 adds three.
                                                    for (int l = 0; l < rc; l++)
                                                    {
                                                        ProdResourceCombination prc = new ProdResourceCombination(r, pr.LifetimeConsumption, prs.SetPriorityNumber, prs.SetNo, pr.JustForSetupTime);
                                                        ListOfProdResources.Add(prc);
                                                    }
                                                }
                                                // Fewer copies than the pair requires makes the set
                                                // unusable. For example, one copy against a
                                                // requirement of 2 records an error, and the break
                                                // leaves this set's pair loop.
                                                if (Utils.CompareValue(ListOfProdResources.Count, pr.RequiredProdResourceCount) == -1)
                                                {
                                                    JobCanNotAssignedBecauseOfProductionResources = true;
                                                    tmpErrorList.Add(new BaseAlgorithmException("Kaynağının miktarı ihtiyaç miktarından azdır. Kaynak miktarı: " + ListOfProdResources.Count + ", İhtiyaç miktarı: " + pr.RequiredProdResourceCount, "AddToOperationProdResourceMachineInfosWithProdResources"));
                                                    break;
                                                }
                                            }
                                            else
                                                tmpAllPairsHaveResources = false;
                                            if (JobCanNotAssignedBecauseOfProductionResources)
                                                break;

                                            List<ProdResourceCombinations> tmpCombinations = new List<ProdResourceCombinations>();
                                            MyListOfList.Add(tmpCombinations);
                                            // Builds the combinations of RequiredProdResourceCount
                                            // copies taken from the list, then removes duplicates
                                            // in place.
                                            PrepareCombinations(ListOfProdResources, tmpCombinations, pr.RequiredProdResourceCount);
                                            DistinctOfCombination(tmpCombinations);
                                        }
                                    }
                                }
                                if (!JobCanNotAssignedBecauseOfProductionResources)
                                {
                                    // Only a set whose pairs were all satisfiable is crossed; each
                                    // resulting candidate is appended and marks that a candidate
                                    // exists.
                                    foreach (OperationProdResourceMachineInfo item in findAllProdResourceCartesians(MyListOfList, pJobItem, pOperationItem, activeJobOperationMachine, ScheduleData, StartTime, tmpErrorList))
                                    {
                                        tmpCandidateFound = true;
                                        OperationProdResourceMachineInfos.Add(item);
                                    }
                                }
                            }//Kaynak Cift listesi tanımlı mı?
                        }
                    }//Kaynak Listesi
                    // Checked after all sets so that a pair with an empty resource list fails the
                    // call even if other sets produced candidates.
                    if (!tmpAllPairsHaveResources)
                    {
                        throw new BaseAlgorithmException("Eşleştirilen kaynak silinmiş veya durumu pasif yapılmış", "AddToOperationProdResourceMachineInfosWithProdResources");
                    }
                    // When some set produced a candidate, the collected errors are discarded.
                    // Otherwise the first one recorded is thrown.
                    if (!tmpCandidateFound && tmpErrorList.Count > 0)
                    {
                        throw tmpErrorList.ElementAt(0);
                    }
                }
                else
                {
                    // Without sets, the candidate carries no resources and starts at StartTime.
                    OperationProdResourceMachineInfo tmpOpr = YeniOprmiOlustur(pJobItem, pOperationItem, new MachineClass(activeJobOperationMachine, this.getMachinePriorty()), ScheduleData, StartTime, this);
                    OperationProdResourceMachineInfos.Add(tmpOpr);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the ones thrown on purpose above, is rewrapped with the
                // production order number, operation code and machine code.
                throw new BaseAlgorithmException(pJobItem.ProductionOrder.Number + " numaralı işemrinin " + pOperationItem.OperationItem.Code + " kodlu operasyonuyla ilgili operasyon-makine-kaynak kartezyenlerinin oluşturulması ve " + activeJobOperationMachine.MachineInfo.Code + " kodlu makinede çizelgelenebilecek işler listesine eklenmesi sırasında hata", "AddToOperationProdResourceMachineInfosWithProdResources", ex);
            }
            finally
            {
                Utility.ProfilerStop("AddToOperationProdResourceMachineInfosWithProdResources");
            }
        }

        /// <summary>
        /// Chooses where the resource sets come from according to the global policy. The
        /// operation's list is used for H, for E and for any other value. The machine's own list is
        /// used for machine pairs. For merged pairs, the machine supplies a list merged with the
        /// operation.
        /// </summary>
        public IProdResourceSetList GetProdResourceSetList(ScheduleDataModel.IMachine activeJobOperationMachine, ScheduleDataModel.IOperation activeJobOperation)
        {
            try
            {
                Utility.ProfilerStart("GetProdResourceSetList", false);
                switch (Utility.ProdResourcePolicy)
                {
                    case EProdResourcePolicy.H:
                        return activeJobOperation.ProdResourceSetList;
                    case EProdResourcePolicy.E:
                        return activeJobOperation.ProdResourceSetList;
                    case EProdResourcePolicy.prpMachineProdResourcePairs:
                        return activeJobOperationMachine.ProdResourceSetList;
                    case EProdResourcePolicy.prpMergedPairs:
                        return activeJobOperationMachine.ProdResourceSetListMergedWithOperation();
                    default:
                        return activeJobOperation.ProdResourceSetList;
                }
            }
            finally
            {
                Utility.ProfilerStop("GetProdResourceSetList");
            }
        }

        /// <summary>
        /// Single construction point for candidates; every candidate this class creates passes
        /// through here.
        /// </summary>
        public OperationProdResourceMachineInfo YeniOprmiOlustur(Job pJobItem, Operation pOperationItem, MachineClass pMachineClass, ScheduleDataModel.IScheduleData ScheduleData, DateTime StartTime, Machine pAvailableMachine)
        {
            return new OperationProdResourceMachineInfo(pJobItem, pOperationItem, pMachineClass, ScheduleData, StartTime, pAvailableMachine);
        }

        /// <summary>
        /// Appends one ProdResourceCombinations per combination yielded for the required count. An
        /// empty copy list adds nothing, and then the pair contributes no combinations to the cross
        /// product.
        /// </summary>
        public void PrepareCombinations(List<ProdResourceCombination> ListOfProdResources, List<ProdResourceCombinations> tmpCombinations, int pRequiredProdResourceCount)
        {
            try
            {
                Utility.ProfilerStart("PrepareCombinations2");

                if (ListOfProdResources.Count > 0)
                {
                    // Copies of the same resource are separate list entries, so the yielded
                    // combinations can repeat. For example, copies R, R and S taken two at a time
                    // include R with S twice. DistinctOfCombination exists to remove such repeats.
                    foreach (var item in Combinations.CombinationsRosettaWoRecursion<ProdResourceCombination>(ListOfProdResources, pRequiredProdResourceCount))
                    {
                        ProdResourceCombinations tmpCombination = new ProdResourceCombinations();
                        tmpCombinations.Add(tmpCombination);
                        foreach (ProdResourceCombination item2 in item)
                        {
                            tmpCombination.Add(item2);
                        }
                    }
                }
            }
            finally
            {
                Utility.ProfilerStop("PrepareCombinations2");
            }
        }

        private void DistinctOfCombination(List<ProdResourceCombinations> CombinationList)
        {
            try
            {
                Utility.ProfilerStart("DistinctOfCombination");
                IEnumerable<ProdResourceCombinations> distinctValues = CombinationList.Distinct(new ProdResourceCombinationComparer());
                // Distinct is evaluated lazily over CombinationList, so the results are collected into a
                // separate list before CombinationList is cleared. Clearing first would leave nothing to
                // enumerate and the list would end up empty.
                List<ProdResourceCombinations> tmpCombinationList = new List<ProdResourceCombinations>();
                foreach (ProdResourceCombinations item in distinctValues)
                    tmpCombinationList.Add(item);
                CombinationList.Clear();
                foreach (ProdResourceCombinations item in tmpCombinationList)
                    CombinationList.Add(item);

            }
            finally
            {
                Utility.ProfilerStop("DistinctOfCombination");
            }
        }

        /// <summary>
        /// Returns the global splitting policy only when the machine's info allows it; otherwise
        /// splitting is disabled.
        /// </summary>
        public EJobSplittingPolicy GetJobSplittingPolicy()
        {
            if (AvailbleForJobSplittingPolicy)
                return Utility.JobSplittingPolicy;
            else return EJobSplittingPolicy.jsDisable;
        }

        /// <summary>
        /// Crosses the per-pair combination lists into candidates. Each pass pairs every surviving
        /// candidate from the earlier pairs with every combination of the next pair. For example,
        /// two combinations for the first pair and three for the second give up to six candidates.
        /// Candidates whose summed resource demand exceeds availability are dropped and reported in
        /// pTmpErrorList.
        /// </summary>
        private List<OperationProdResourceMachineInfo> findAllProdResourceCartesians(List<List<ProdResourceCombinations>> ListOfList, Job pJobItem, Operation pOperationItem, ScheduleDataModel.IMachine Machine, ScheduleDataModel.IScheduleData ScheduleData, DateTime StartTime, List<BaseAlgorithmException> pTmpErrorList)
        {
            Utility.ProfilerStart("findAllProdResourceCartesians");
            try
            {
                List<OperationProdResourceMachineInfo> CartesianList = new List<OperationProdResourceMachineInfo>();
                List<OperationProdResourceMachineInfo> tmpPrevCartesianList = new List<OperationProdResourceMachineInfo>();
                // Maps each candidate to the flat list of combinations used to build it, so that a
                // later pass can rebuild it with one more combination added.
                Dictionary<OperationProdResourceMachineInfo, List<ProdResourceCombination>> tmpChosen = new Dictionary<OperationProdResourceMachineInfo, List<ProdResourceCombination>>();

                try
                {
                    foreach (List<ProdResourceCombinations> item in ListOfList)
                    {
                        // An empty result list marks the first pass, which seeds candidates
                        // directly from this pair's combinations.
                        if (CartesianList.Count == 0)
                        {
                            foreach (ProdResourceCombinations combination in item)
                            {
                                OperationProdResourceMachineInfo newOpr = YeniOprmiOlustur(pJobItem, pOperationItem, new MachineClass(Machine, this.getMachinePriorty()), ScheduleData, StartTime, this);
                                List<ProdResourceCombination> tmpUsed = new List<ProdResourceCombination>();
                                foreach (ProdResourceCombination prc in combination.List)
                                {
                                    tmpUsed.Add(prc);
                                    ProdResourceClass pri = newOpr.ProdResourceItems.FirstOrDefault(x => x.ProdResourceCode == prc.ProdResourceCode);
                                    // A resource already on the candidate has its required count
                                    // raised by one. For example, two copies of R in one
                                    // combination give a single item with count 2.
                                    if (pri != null)
                                        pri.SetRequiredProdResourceCount(pri.RequiredProdResourceCount + 1, true);
                                    else
                                    {
                                        pri = new ProdResourceClass(prc.ProdResourceItem, 1, prc.LifetimeConsumption, prc.SetPriority, prc.SetNo, prc.JustForSetupTime, pJobItem.ProductionOrder.Number);
                                        newOpr.AddToProdResourceItems(pri);
                                    }
                                    // The candidate's machine priority follows the priority of the
                                    // resource item handled last.
                                    newOpr.MachineItem.Priority = pri.Priority;
                                }
                                tmpChosen[newOpr] = tmpUsed;
                                if (CheckAvailableProductionResourceCount(newOpr, pTmpErrorList))
                                    CartesianList.Add(newOpr);
                            }
                        }
                        else
                        {
                            // A snapshot of the previous candidates is taken because CartesianList
                            // is cleared and refilled with their extensions.
                            tmpPrevCartesianList.Clear();
                            foreach (OperationProdResourceMachineInfo opr in CartesianList)
                                tmpPrevCartesianList.Add(opr);

                            CartesianList.Clear();

                            foreach (OperationProdResourceMachineInfo prevOpr in tmpPrevCartesianList)
                            {
                                foreach (ProdResourceCombinations combination in item)
                                {
                                    // Each extension is a fresh candidate, so a previous candidate
                                    // can be extended by several combinations without sharing
                                    // resource items.
                                    OperationProdResourceMachineInfo newOpr = YeniOprmiOlustur(pJobItem, pOperationItem, new MachineClass(Machine, this.getMachinePriorty()), ScheduleData, StartTime, this);
                                    // The combinations chosen for the partial candidate from the
                                    // earlier pairs are applied again, with new resource items,
                                    // before this pair's combination is applied.
                                    List<ProdResourceCombination> tmpUsed = new List<ProdResourceCombination>(tmpChosen[prevOpr]);
                                    foreach (ProdResourceCombination prc in combination.List)
                                        tmpUsed.Add(prc);
                                    foreach (ProdResourceCombination prc in tmpUsed)
                                    {
                                        ProdResourceClass pri = newOpr.ProdResourceItems.FirstOrDefault(x => x.ProdResourceCode == prc.ProdResourceCode);
                                        if (pri != null)
                                        {
                                            pri.SetRequiredProdResourceCount(pri.RequiredProdResourceCount + 1, true);
                                            newOpr.MachineItem.Priority = pri.Priority;
                                        }
                                        else
                                        {
                                            pri = new ProdResourceClass(prc.ProdResourceItem, 1, prc.LifetimeConsumption, prc.SetPriority, prc.SetNo, prc.JustForSetupTime, pJobItem.ProductionOrder.Number);
                                            newOpr.AddToProdResourceItems(pri);
                                        }
                                        newOpr.MachineItem.Priority = pri.Priority;
                                    }
                                    tmpChosen[newOpr] = tmpUsed;
                                    if (CheckAvailableProductionResourceCount(newOpr, pTmpErrorList))
                                        CartesianList.Add(newOpr);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new BaseAlgorithmException(pJobItem.ProductionOrder.Number + " işemrinin " + pOperationItem.OperationItem.Code + " operasyonunun " + Machine.MachineInfo.Code + " makinesine ait kartezyenlerinin oluşturulması işleminde hata", "findAllProdResourceCartesians", ex);
                }
                return CartesianList;
            }
            finally
            {
                Utility.ProfilerStop("findAllProdResourceCartesians");
            }
        }

        /// <summary>
        /// Compares each resource item's required count with the resource's available count. At the
        /// first shortfall it records one error and returns false; a candidate with no resource
        /// items passes.
        /// </summary>
        private bool CheckAvailableProductionResourceCount(OperationProdResourceMachineInfo newOpr, List<BaseAlgorithmException> pTmpErrorList)
        {
            bool tmpTotalAvailable = true;
            foreach (ProdResourceClass item in newOpr.ProdResourceItems)
            {
                ScheduleDataModel.IProdResource prr = item.ProdResource;
                if (prr.ProductionResourceInfo.AvailableProductionResourceCount < item.RequiredProdResourceCount)
                {
                    tmpTotalAvailable = false;
                    pTmpErrorList.Add(new BaseAlgorithmException(prr.ProductionResourceInfo.Name + " kaynağının miktarı ihtiyaç miktarından azdır. Kaynak miktarı: " + prr.ProductionResourceInfo.AvailableProductionResourceCount + ", İhtiyaç miktarı: " + item.RequiredProdResourceCount, "findAllProdResourceCartesians"));
                    break;
                }
            }
            return tmpTotalAvailable;
        }

        /// <summary>
        /// Returns the first scheduled candidate, in list order, whose interval holds the given
        /// time. The interval includes StartTime and excludes CompletionTime: with 08:00 to 10:00,
        /// the time 08:00 matches and 10:00 does not.
        /// </summary>
        public OperationProdResourceMachineInfo GetScheduledOperationProdResourceMachineInfoAt(DateTime dateTime)
        {
            return this.ScheduledOperationProdResourceMachineInfos.Where(x => DateTime.Compare(x.StartTime, dateTime) < 1 && DateTime.Compare(x.CompletionTime, dateTime) == 1).FirstOrDefault();
        }

        /// <summary>
        /// Adds the candidates for one operation on tmpMachine. A null machine adds nothing. A
        /// fixed operation starts at its fixed start time for this machine and is also recorded as
        /// fixed. Otherwise the candidate starts at the machine's current available time. With
        /// resource control on and a machine that is not a subcontractor, resources shape the
        /// candidates; otherwise one candidate without resources is added.
        /// </summary>
        public void AddOperationProdResourceMachineInfoList(Job pJobItem, Operation pOperationItem, ScheduleDataModel.IMachine tmpMachine)
        {
            try
            {
                Utility.ProfilerStart("AddOperationProdResourceMachineInfoList");

                if (tmpMachine != null)
                {
                    DateTime tmpStartTime;
                    // For a fixed operation, FixMachineStartTime must hold this machine's code,
                    // otherwise the dictionary indexer throws KeyNotFoundException.
                    if (pOperationItem.isFixed)
                        tmpStartTime = pOperationItem.FixMachineStartTime[tmpMachine.Code];
                    else
                        tmpStartTime = this.availableTime;
                    // Runs before any candidate is created, so an invalid manual assembly machine
                    // adds nothing.
                    ValidationForManuelAssambly(tmpMachine, pOperationItem);

                    if (Utility.ProdResourceControl && tmpMachine.Type != TMachineType.mtSubcontractor)// Taşeron seçenekliyse Kaynak Dikkate Alınsın seçeneği dikkate alınmaz
                    {
                        IProdResourceSetList eprsl = GetProdResourceSetList(tmpMachine, pOperationItem.OperationItem);
                        if (eprsl != null)
                        {
                            if (eprsl.ProdResourceSetCount > 0)
                            {
                                // A fixed operation gets exactly one candidate, whose resources
                                // are taken from the fixed resource list rather than built from
                                // combinations.
                                if (pOperationItem.isFixed)
                                {
                                    OperationProdResourceMachineInfo tm = YeniOprmiOlustur(pJobItem, pOperationItem, new MachineClass(tmpMachine, this.getMachinePriorty()), this.ScheduleData, pOperationItem.FixMachineStartTime[tmpMachine.Code], this);
                                    OperationProdResourceMachineInfos.Add(tm);
                                    AddFixOperationProdResourceMachineInfoList(tm);
                                    // A fixed resource already on the candidate has its count
                                    // increased. A new one first gets its lifetime consumption and
                                    // set number from the set list, then is added.
                                    if (pOperationItem.FixMachineProdResourceItemList.ContainsKey(tmpMachine.Code))
                                        foreach (ProdResourceClass pr in pOperationItem.FixMachineProdResourceItemList[tmpMachine.Code])
                                        {
                                            ProdResourceClass prc = tm.ProdResourceItems.FirstOrDefault<ProdResourceClass>(x => x.ProdResourceCode == pr.ProdResourceCode);
                                            if (prc != null)
                                                prc.SetRequiredProdResourceCount(prc.RequiredProdResourceCount + pr.RequiredProdResourceCount, true);
                                            else
                                            {
                                                FindLifeTimeConsumptionAndSetNo(pr, eprsl);
                                                tm.AddToProdResourceItems(pr);
                                            }
                                            tm.MachineItem.Priority = pr.Priority;
                                        }
                                }
                                else
                                    AddToOperationProdResourceMachineInfosWithProdResources(ScheduleData, pJobItem, pOperationItem, tmpMachine, OperationProdResourceMachineInfos, tmpStartTime, eprsl);
                            }
                            else
                            {
                                // Resource control is on but the list has no sets, so a single
                                // candidate without resources is added.
                                OperationProdResourceMachineInfo tm = YeniOprmiOlustur(pJobItem, pOperationItem, new MachineClass(tmpMachine, this.getMachinePriorty()), this.ScheduleData, tmpStartTime, this);
                                OperationProdResourceMachineInfos.Add(tm);
                                if (pOperationItem.isFixed)
                                    AddFixOperationProdResourceMachineInfoList(tm);
                            }
                        }
                        else
                            throw new BaseAlgorithmException("GetProdResourceSetList(tmpMachine, pOperationItem.OperationItem)", "AddOperationProdResourceMachineInfoList");
                    }
                    else
                    {
                        OperationProdResourceMachineInfo tmp = YeniOprmiOlustur(pJobItem, pOperationItem, new MachineClass(tmpMachine, this.getMachinePriorty()), this.ScheduleData, tmpStartTime, this);
                        OperationProdResourceMachineInfos.Add(tmp);
                        if (pOperationItem.isFixed)
                            AddFixOperationProdResourceMachineInfoList(tmp);
                    }
                }
            }
            catch (Exception exp)
            {
                throw new BaseAlgorithmException(tmpMachine.MachineInfo.Code + " makinesine ilişkin operasyon-makine-kaynak kartezyenlerinin oluşturulması ve  çizelgelenebilecek işler listesine eklenmesi işleminde hata", "AddOperationProdResourceMachineInfoList", exp);
            }
            finally
            {
                Utility.ProfilerStop("AddOperationProdResourceMachineInfoList");
            }
        }

        /// <summary>
        /// A manual assembly machine is accepted only when three conditions hold. Resource control
        /// must be on, the machine must have at least one resource set, and at least one pair must
        /// be used for the whole job rather than only for setup time. Each violation throws with
        /// its own message; other machine types pass without checks.
        /// </summary>
        private void ValidationForManuelAssambly(IMachine tmpMachine, Operation pOperationItem)
        {
            if (tmpMachine.Type == TMachineType.mtManuelAssembly)
            {
                if (!Utility.ProdResourceControl)
                    throw new BaseAlgorithmException(pOperationItem.OperationItem.Code + " operasyonunun çizelgelenebileceği Manuel Montaj tipi " + tmpMachine.MachineInfo.Code + " makinesinin kullanılabilmesi için Algoritma Opsiyonlarından Kaynaklar Dikkate Alınsın opsiyonu seçilmelidir","AddOperationProdResourceMachineInfoList");
                IProdResourceSetList eprsl = GetProdResourceSetList(tmpMachine, pOperationItem.OperationItem);
                if( eprsl == null || eprsl.ProdResourceSetCount ==0)
                    throw new BaseAlgorithmException(pOperationItem.OperationItem.Code + " operasyonunun çizelgelenebileceği Manuel Montaj tipi " + tmpMachine.MachineInfo.Code + " makinesi en az bir kaynak ile eşleştirilmelidir", "AddOperationProdResourceMachineInfoList");
                bool no_setup = false;
                for (int i = 0; i < eprsl.ProdResourceSetCount; i++)
                {
                    IProdResourceSet prs = eprsl.GetProdResourceSet(i);
                    if (prs != null)
                    {
                        IProdResourcePairList prp = prs.ProdResourcePairList;
                        if (prp != null)
                            for (int j = 0; j < prp.ProdResourcePairCount;j++ )
                            {
                                IProdResourcePair pr = prp.GetProdResourcePair(j);
                                if (pr != null)
                                {
                                    if (!pr.JustForSetupTime)
                                    {
                                        // The first pair not limited to setup time ends both
                                        // loops.
                                        no_setup = true;
                                        break;
                                    }
                                }
                            }
                    }
                    if (no_setup)
                        break;
                }
                if (!no_setup)
                    throw new BaseAlgorithmException(pOperationItem.OperationItem.Code + " operasyonunun çizelgelenebileceği Manuel Montaj tipi " + tmpMachine.MachineInfo.Code + " makinesi işin tamamında kullanılacak en az bir kaynak ile eşleştirilmelidir", "AddOperationProdResourceMachineInfoList");
            }
        }

        /// <summary>
        /// Copies lifetime consumption and set number from the first pair, scanning sets and pairs
        /// in order, whose resource list holds a resource with the same code. If nothing matches,
        /// pr is left unchanged.
        /// </summary>
        private void FindLifeTimeConsumptionAndSetNo(ProdResourceClass pr, IProdResourceSetList eprsl)
        {
            if (eprsl.ProdResourceSetCount > 0)
                for (int i = 0; i < eprsl.ProdResourceSetCount; i++)
                {
                    IProdResourceSet prs = eprsl.GetProdResourceSet(i);
                    if (prs != null)
                    {
                        IProdResourcePairList prp = prs.ProdResourcePairList;
                        if (prp != null)
                            for (int j = 0; j < prp.ProdResourcePairCount; j++)
                            {
                                IProdResourcePair pair = prp.GetProdResourcePair(j);
                                if (pair != null)
                                {
                                    IProdResourceList prl = pair.ProdResourceList;
                                    if (prl != null && prl.ProdResourceCount > 0)
                                        for (int n = 0; n < prl.ProdResourceCount; n++)
                                        {
                                            IProdResource r = prl.GetProdResource(n);
                                            if (r.Code == pr.ProdResourceCode)
                                            {
                                                pr.LifetimeConsumption = pair.LifetimeConsumption;
                                                pr.SetNo = prs.SetNo;
                                                return;
                                            }
                                        }
                                }
                            }
                    }
                }
        }

        /// <summary>
        /// Every MachineClass built here starts with priority 1. Where resources are involved, the
        /// priority is later overwritten from the resource items.
        /// </summary>
        public int getMachinePriorty()
        {
            return 1;
        }

        public void AddFixOperationProdResourceMachineInfoList(OperationProdResourceMachineInfo pOperationProdResourceMachineInfoItem)
        {
            this.FixOperationProdResourceMachineInfos.Add(pOperationProdResourceMachineInfoItem);
        }

        /// <summary>
        /// Moves availableTime to the start of the next availability window after ControlTime. If
        /// no window is found or the list is null, the time stays unchanged. For a boiler, the
        /// search starts from the first schedule info of any operation after ControlTime. A window
        /// overlapping a scheduled job makes the method call itself again from the time returned by
        /// reference.
        /// </summary>
        internal void UpdateMachineAvailableTimeAfterSchedule(DateTime ControlTime)
        {
            try
            {
                Utility.ProfilerStart("UpdateMachineAvailableTimeAfterSchedule", false);
                if (AvailableTimeList != null)
                {
                    IAvailableTime tmpIAt = null;
                    try
                    {
                        // A boiler cannot start inside work already on it, so the control time
                        // jumps to the start of the next operation found there.
                        if (SampleMachine.Type == TMachineType.mtBoiler)
                        {
                            IOperation oper = SampleMachine.OperationAfterTime(ControlTime);
                            if (oper != null)
                            {
                                IJobScheduleInfo info = Utils.GetFirstScheduleInfo(oper.GetMachineBasedScheduleInfoList(SampleMachine.Code), false);
                                ControlTime = info.StartDate;
                            }
                        }

                        tmpIAt = AvailableTimeList.GetNextAvailableTimeAfterTime(ControlTime);
                    }
                    catch (Exception ex)
                    {
                        throw new BaseAlgorithmException(SampleMachine.MachineInfo.Code + " makinesi için " + ControlTime.ToString() + " zamanından sonraki uygun zamanın bulunması işleminde hata", "UpdateMachineAvailableTimeAfterSchedule", ex);
                    }
                    if (tmpIAt != null)
                    {
                        if (SampleMachine.Type == TMachineType.mtBoiler)
                        {
                            DateTime nextoperDate = ControlTime;
                            // Each check may move nextoperDate by reference; the recursive call
                            // then searches again from that later time. Every level wraps its own
                            // exceptions.
                            if (Utility.IsItInScheduledJob(SampleMachine, null, tmpIAt.StartTime, tmpIAt.EndTime, ref nextoperDate, null))
                            {
                                UpdateMachineAvailableTimeAfterSchedule(nextoperDate);
                            }
                            else if (Utility.AnyScheduledJobBeetwenDatetimes(SampleMachine, null, tmpIAt.StartTime, tmpIAt.EndTime, ref nextoperDate, null))
                            {
                                UpdateMachineAvailableTimeAfterSchedule(nextoperDate);
                            }
                            else
                                this.availableTime = tmpIAt.StartTime;
                        }
                        else
                            this.availableTime = tmpIAt.StartTime;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Çizelgeleme sonrası makinenin uygunluk zamanının güncellenmesinde hata", "UpdateMachineAvailableTimeAfterSchedule", ex);
            }
            finally
            {
                Utility.ProfilerStop("UpdateMachineAvailableTimeAfterSchedule");
            }
        }

        /// <summary>
        /// Merges the candidate's boiler blocks into the machine's list, matching blocks by
        /// identical start date. A match adds the candidate once and stretches both end dates to
        /// the later one. For example, existing 08:00-10:00 and new 08:00-11:00 both end at 11:00.
        /// An unmatched block is added as a new entry based on this candidate.
        /// </summary>
        public void AddBoilerStartEndDatesList(OperationProdResourceMachineInfo pOprmi)
        {
            try
            {
                Utility.ProfilerStart("AddBoilerStartEndDatesList");
                if (this.SampleMachine.Type == TMachineType.mtBoiler)
                {
                    foreach (BoilerStartEndDate tmpMc in pOprmi.MyBoilerStartEndDateList)
                    {
                        BoilerStartEndDate tmpb = this.BoilerStartEndDateList.FirstOrDefault<BoilerStartEndDate>(x => x.StartDate == tmpMc.StartDate);
                        if (tmpb != null)
                        {
                            if (!tmpb.OprmiList.Contains(pOprmi))
                                tmpb.OprmiList.Add(pOprmi);
                            if (tmpb.EndDate > tmpMc.EndDate)
                                tmpMc.EndDate = tmpb.EndDate;
                            else if (tmpb.EndDate < tmpMc.EndDate)
                                tmpb.EndDate = tmpMc.EndDate;
                        }
                        else
                            this.BoilerStartEndDateList.Add(new BoilerStartEndDate(tmpMc.StartDate, tmpMc.EndDate, pOprmi, tmpMc.ScheduleInfoType, tmpMc.SetuptimeInfo));
                    }
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Kazan tipili " + this.SampleMachine.Description + " makinesinde planlanan son işin başlangıç - bitiş zamanlarının güncellenmesinde hata", "AddBoilerStartEndDatesList", ex);
            }
            finally
            {
                Utility.ProfilerStop("AddBoilerStartEndDatesList");
            }
        }

        /// <summary>
        /// Removes the candidate from every block that lists it and drops any block whose Counter
        /// is then zero.
        /// </summary>
        public void RemoveBoilerStartEndDatesList(OperationProdResourceMachineInfo pOprmi)
        {
            try
            {
                if (this.SampleMachine.Type == TMachineType.mtBoiler)
                {
                    foreach (BoilerStartEndDate tmpMc in pOprmi.MyBoilerStartEndDateList)
                    {
                        // The matching blocks are copied with ToList because removing from
                        // BoilerStartEndDateList while enumerating it directly would throw
                        // InvalidOperationException.
                        foreach (BoilerStartEndDate tmpb in this.BoilerStartEndDateList.Where<BoilerStartEndDate>(x => x.OprmiList.Contains(pOprmi)).ToList())
                        {
                            tmpb.OprmiList.Remove(pOprmi);
                            if (tmpb.Counter == 0)
                                this.BoilerStartEndDateList.Remove(tmpb);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Kazan tipili " + this.SampleMachine.Description + " makinesinde planlanan son işin başlangıç - bitiş zamanlarının güncellenmesinde hata", "RemoveBoilerStartEndDatesList", ex);
            }
        }

        /// <summary>
        /// Rebuilds the list of candidates whose prerequisites are done and which are currently
        /// available, keeping OperationProdResourceMachineInfos order.
        /// </summary>
        internal void ResetPreReqDoneAndIsAvailableOprmiList()
        {
            // Clear empties the old list object before a new one replaces it, so any caller still
            // holding the old reference sees it empty.
            this.PreReqDoneAndIsAvailableOprmiList.Clear();
            this.PreReqDoneAndIsAvailableOprmiList = this.OperationProdResourceMachineInfos.Where(x => x.isPreRequirementDone && x.IsAvailable()).ToList();
        }
    }
}
