/*
 * Shared static state and helpers for the scheduling algorithm. The state is option fields, caches
 * created on first access, a warning list and a profiler hook. Candidate usage lists are built and
 * cached per operation in oprLotValueHash, and move times to the next machine are applied to them
 * on every call. Available-time slots are merged by machine type, and simultaneous job groups for
 * robots and continuous ovens are built from combinations of matching operation-machine records;
 * machines that cannot be grouped are removed along with their jobs, and warnings go to ErrorList.
 * A final dispatcher picks a record and hands it to the scheduling routine for the machine's kind,
 * with major steps wrapped in ProfilerStart/ProfilerStop pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Schedule;
namespace BaseAlgorithm
{
    public static partial class Utility
    {
        /// <summary>
        /// Held statically, so one instance is shared by every caller in the process.
        /// </summary>
        public static ScheduleDataModel.IScheduleData ScheduleData;

        /// <summary>
        /// Each option below carries a key and a default in its attribute that match the field's
        /// initializer, so the field holds that default until something assigns it.
        /// </summary>
        [ScheduleOptionAttribute("IS_EMRINDEN_ONCELIK_OKUNSUN", false)]
        public static bool IsemrindenOncelikOkunsun = false;

        [ScheduleOptionAttribute("SIPARISTEN_ONCELIK_OKUNSUN", false)]
        public static bool SiparistenOncelikOkunsun = false;

        [ScheduleOptionAttribute("PLAN_KAYITLARINDAN_ONCELIK_OKUNSUN", false)]
        public static bool PlanKayitlarindanOncelikOkunsun = false;
 
        [ScheduleOptionAttribute("CHECK_METARIAL_REQUIREMENT_PLAN", false)]
        public static bool CheckMetarialRequirementPlan = false;

        [ScheduleOptionAttribute("EARLIEST_PLANING_DAY_COUNT", 365)]
        public static int EarliestPlaningDayCount = 365;

        [ScheduleOptionAttribute("PLAN_MAINTENANCE_OF_OUT_OF_LIFETIME_OF_PROD_RESOURCE", false)]
        public static bool PlanMaintenanceOfOutOfLifetimeOfProdResource = false;

        [ScheduleOptionAttribute("PROD_RESOURCE_CONTROL", true)]
        public static bool ProdResourceControl = true;


        /// <summary>
        /// Passed to Utils.GetLotValueList by GetLotValueList, so a change only affects lot values
        /// that are not yet cached in oprLotValueHash.
        /// </summary>
        [ScheduleOptionAttribute("OPERATION_LOT_VALUE_POLICY", ELotValuePolicy.Lot)]
        public static ELotValuePolicy LotValuePolicy = ELotValuePolicy.Lot;

        [ScheduleOptionAttribute("OPERATION_SETUP_POLICY", ESetupTimePolicy.MachineSetupTimeIfExist)]
        public static ESetupTimePolicy SetupTimePolicy = ESetupTimePolicy.MachineSetupTimeIfExist;

        [ScheduleOptionAttribute("OPERATION_PROD_RESOURCE_POLICY", EProdResourcePolicy.OneByOne)]
        public static EProdResourcePolicy ProdResourcePolicy = EProdResourcePolicy.OneByOne;

        [ScheduleOptionAttribute("JOB_SPLITTING_POLICY", EJobSplittingPolicy.CrossSettingPolicyWithMachine)]
        public static EJobSplittingPolicy JobSplittingPolicy = EJobSplittingPolicy.CrossSettingPolicyWithMachine;

        [ScheduleOptionAttribute("INVENTORY_ONHAND_CONTROL", false)]
        public static bool InventoryOnhandControl = false;

        [ScheduleOptionAttribute("CHECK_PRE_REQ_QUANTITY", false)]
        public static bool CheckPreReqQuantiy = false;

        [ScheduleOptionAttribute("TIME_TOLERANCE_AS_MILISECONDS", defaultValue: 1.0)]
        public static double TimeToleranceAsMilliSeconds = 1.0;

        #region pErrorList

        /// <summary>
        /// Collects warnings instead of throwing them; PrepareRobotProductGroup adds one for each
        /// operation-machine record it drops.
        /// </summary>
        private static List<BaseAlgorithmWarnings> fErrorList;
        public static List<BaseAlgorithmWarnings> ErrorList
        {
            // Created on first read, so callers can add to it without a null check; every later
            // read returns the same list.
            get
            {
                if (fErrorList != null) return fErrorList;

                fErrorList = new List<BaseAlgorithmWarnings>();
                return fErrorList;
            }
        }

        #endregion

        #region OPERASYON BAZINDAKİ LOT DEĞERLERİ
        /// <summary>
        /// Cache of candidate usage lists keyed by GetOprLotValueHashKey; GetLotValueList fills it
        /// on a miss and reuses the entry on a hit.
        /// </summary>
        private static Hashtable _oprLotValueHash;
        public static Hashtable oprLotValueHash
        {
            get
            {
                // Static, so entries stay across scheduling calls within the process once created.
                if (_oprLotValueHash == null)
                {
                    _oprLotValueHash = new Hashtable();
                }
                return _oprLotValueHash;
            }
        }
        #endregion

        #region pAlgorithmSortTypeList
        /// <summary>
        /// Holds sort types in the order AddToAlgorithmSortTypeList appended them; duplicates are
        /// kept.
        /// </summary>
        private static List<TAlgorithmSortType> _AlgorithmSortTypeList;
        public static List<TAlgorithmSortType> AlgorithmSortTypeList
        {
            get
            {
                if (_AlgorithmSortTypeList == null)
                {
                    _AlgorithmSortTypeList = new List<TAlgorithmSortType>();
                }
                return _AlgorithmSortTypeList;
            }
        }
        #endregion

        #region pProdResourceOprmiListHash
        private static Hashtable _prodResourceOprmiListHash;
        public static Hashtable prodResourceOprmiListHash
        {
            get
            {
                if (_prodResourceOprmiListHash == null)
                {
                    _prodResourceOprmiListHash = new Hashtable();
                }
                return _prodResourceOprmiListHash;
            }
        }
        #endregion

        #region pPreqProdOrderHash
        private static Hashtable _preqProdOrderHash;
        public static Hashtable preqProdOrderHash
        {
            get
            {
                if (_preqProdOrderHash == null)
                {
                    _preqProdOrderHash = new Hashtable();
                }
                return _preqProdOrderHash;
            }
        }
        #endregion

        #region pItemProdOrderHash
        private static Hashtable _itemProdOrderHash;
        public static Hashtable itemProdOrderHash
        {
            get
            {
                if (_itemProdOrderHash == null)
                {
                    _itemProdOrderHash = new Hashtable();
                }
                return _itemProdOrderHash;
            }
        }
        #endregion

        #region Utility Functions

        /// <summary>
        /// Records a product-based usage; of the three overloads, only this one sets the
        /// reserved-inventory flag.
        /// </summary>
        public static void AddCandidateJobUsageToList(ScheduleDataModel.IProduct prod, DateTime startTimeOfPreq, DateTime endTimeOfPreq, double RequirementQuantity, List<CandidateUsageClass> candidateJobUsageList, bool pReservedInventoryUsage)
        {
            var tmpCandidateUsage = new CandidateUsageClass(prod) { StartDate = startTimeOfPreq, EndDate = endTimeOfPreq, Quantity = RequirementQuantity, ReservedInventoryUsage= pReservedInventoryUsage };
            candidateJobUsageList.Add(tmpCandidateUsage);
        }

        /// <summary>
        /// Records a job-operation usage on a machine; only this overload also sets the original
        /// start and end values separately from the given ones.
        /// </summary>
        public static void AddCandidateJobUsageToList(ScheduleDataModel.IJob pCandidateJob, ScheduleDataModel.IOperation JobOperation, string MachineCode, double pUsingProcessorCount,
            DateTime startTimeOfPreq, DateTime endTimeOfPreq, double RequirementQuantity, List<CandidateUsageClass> candidateJobUsageList, DateTime startTimeOfPreqOrg, DateTime endTimeOfPreqOrg)
        {
            var tmpCandidateUsage = new CandidateUsageClass(pCandidateJob, JobOperation, MachineCode, pUsingProcessorCount) 
            { StartDate = startTimeOfPreq, EndDate = endTimeOfPreq, StartDateOrg = startTimeOfPreqOrg, EndDateOrg = endTimeOfPreqOrg, Quantity = RequirementQuantity };
            candidateJobUsageList.Add(tmpCandidateUsage);
        }

        /// <summary>
        /// Records a document-based usage with start, end and quantity only.
        /// </summary>
        public static void AddCandidateJobUsageToList(ScheduleDataModel.ICandidateDocument iCandidateDocument, DateTime startTimeOfPreq, DateTime endTimeOfPreq, double RequirementQuantity, List<CandidateUsageClass> candidateJobUsageList)
        {
            CandidateUsageClass tmpCandidateUsage = new CandidateUsageClass(iCandidateDocument) { StartDate = startTimeOfPreq, EndDate = endTimeOfPreq, Quantity = RequirementQuantity };
            candidateJobUsageList.Add(tmpCandidateUsage);
        }

        /// <summary>
        /// For each usage tied to a machine, reads that machine's move time and unit toward
        /// pNextMachineCode, converts it to milliseconds and stores it on the usage.
        /// </summary>
        private static void AddMoveTimeToCandidateUsages(List<CandidateUsageClass> pCandidateUsageList, string pNextMachineCode)
        {
            foreach (CandidateUsageClass tmpCandidate in pCandidateUsageList)
            {
                // Usages without a machine are skipped and keep whatever moving time they already
                // had.
                if (tmpCandidate.Machine == null) continue;

                double tmpMoveTime = tmpCandidate.Machine.GetMoveTimeForNextMachine(pNextMachineCode);
                ScheduleDataModel.TTimeUnit tmpMoveTimeUnit = tmpCandidate.Machine.GetMoveTimeUnitForNextMachine(pNextMachineCode);

                Double tmpMovingTime = Utils.ConvertTimeToMilliSecond(tmpMoveTime, tmpMoveTimeUnit);

                tmpCandidate.UpdateMovingTime(tmpMovingTime);
            }
        }

        /// <summary>
        /// Returns the usages that mark when this operation's output can pass to the next
        /// operation. The list is computed once per production order, job index and operation code
        /// and then reused. The key ignores activeProduct, forPrevOpr, pNextMachineCode and the
        /// oven set list, so later calls that differ only in those get the first call's list.
        /// </summary>
        public static List<CandidateUsageClass> GetLotValueList(ScheduleDataModel.IScheduleData scheduleData, ScheduleDataModel.IJob activeJob, ScheduleDataModel.IOperation activeJobOperation, ScheduleDataModel.IProduct activeProduct, bool forPrevOpr, string productionOrderNumber ,  string pNextMachineCode, List<LotValueSetInfoForContinuousOven> pLotValueSetInfoForContinuousOvenList)
        {
            try
            {
                Utility.ProfilerStart("GetLotValueList");

                List<CandidateUsageClass> lotValueList = null;

                string key = GetOprLotValueHashKey(productionOrderNumber, activeJobOperation);
                if (oprLotValueHash.ContainsKey(key))
                {
                    lotValueList = (List<CandidateUsageClass>)oprLotValueHash[key];
                }
                else
                {
                    lotValueList = BaseAlgorithm.Utils.GetLotValueList(activeJob, activeJobOperation, activeProduct, forPrevOpr, LotValuePolicy, pLotValueSetInfoForContinuousOvenList);
                    oprLotValueHash.Add(key, lotValueList);
                }

                // Also runs on cache hits, so the cached list itself gets moving times for the
                // current next machine each time, and any list returned earlier sees that change.
                AddMoveTimeToCandidateUsages(lotValueList, pNextMachineCode);

                return lotValueList;

            }
            catch (Exception exp)
            {
                // Any failure, including a bad cast of a cached entry, is rethrown wrapped with
                // the order number and operation code; the finally block still stops the profiler.
                throw new BaseAlgorithmException(activeJob.ProductionOrder.Number + " numaralı işemrinin " + activeJobOperation.Code + " kodlu operasyonunun birsonraki operasyona geçiş anlarının bulunması işleminde hata", "GetLotValueList", exp);
            }
            finally
            {
                Utility.ProfilerStop("GetLotValueList");
            }
        }

        /// <summary>
        /// Example: "po-7" with JobIndex 2 and Code "Op10" gives "PO-7#2#OP10"; upper-casing makes
        /// keys that differ only by case collide.
        /// </summary>
        public static string GetOprLotValueHashKey(string productionOrderNumber, ScheduleDataModel.IOperation activeJobOperation)
        {
            return (productionOrderNumber + "#" + activeJobOperation.JobIndex + "#" + activeJobOperation.Code).ToUpper();
        }


        /// <summary>
        /// Merges slots in place, with the rule chosen by machine type. The subcontractor and
        /// default branches compare only neighbours in list order, so slots that touch but are not
        /// adjacent in the list stay separate.
        /// </summary>
        public static void ReArrangeAvailableTimes(ScheduleDataModel.IMachine machine, List<AvailableTimeClass> bestAvailableTimeItems)
        {
            try
            {
                Utility.ProfilerStart("ReArrangeAvailableTimes");

                switch (machine.Type)
                {
                    case ScheduleDataModel.TMachineType.mtSubcontractor:
                        //fasön operasyonlarda ardışık olanları birleştiriyoruz
                        if (!machine.InfinityCapacity)
                        {
                            for (int i = 1; i < bestAvailableTimeItems.Count; i++)
                            {
                                AvailableTimeClass tmpPrev = bestAvailableTimeItems.ElementAt(i - 1);
                                AvailableTimeClass tmpCurr = bestAvailableTimeItems.ElementAt(i);

                                // A merge needs the same ScheduleInfoType and prev ending exactly
                                // where curr starts; the next test also needs both availability
                                // boundaries at the shared edge to equal the slot times.
                                if (tmpPrev.ScheduleInfoType == tmpCurr.ScheduleInfoType && System.DateTime.Compare(tmpPrev.EndTime, tmpCurr.StartTime) == 0)
                                {
                                    if (System.DateTime.Compare(tmpPrev.EndDateForAvailability, tmpPrev.EndTime) == 0 && System.DateTime.Compare(tmpCurr.StartDateForAvailability, tmpCurr.StartTime) == 0)
                                    {
                                        // Four cases. When both are used, the availability end
                                        // follows curr. When only prev is used, the slot end grows
                                        // but the availability end stays at prev's old end. When
                                        // only curr is used, prev takes curr's availability start
                                        // and becomes used. When neither is used, the times stay
                                        // as they are and only quantity and candidates combine.
                                        if (tmpPrev.UseForAvailability)
                                        {
                                            if (tmpCurr.UseForAvailability)
                                            {
                                                //prev bilgisini günceller
                                                tmpPrev.EndTime = tmpCurr.EndTime;
                                                tmpPrev.EndDateForAvailability = tmpCurr.EndDateForAvailability;
                                            }
                                            else
                                            {
                                                //prev bilgisini günceller
                                                DateTime tmpDate = tmpPrev.EndDateForAvailability;
                                                tmpPrev.EndTime = tmpCurr.EndTime;
                                                tmpPrev.EndDateForAvailability = tmpDate;
                                            }

                                        }
                                        else
                                        {
                                            if (tmpCurr.UseForAvailability)
                                            {
                                                //curr daki bilgileri prev e aktarır
                                                tmpPrev.StartDateForAvailability = tmpCurr.StartDateForAvailability;
                                                tmpPrev.UseForAvailability = true;

                                                //prev bilgisini günceller
                                                tmpPrev.EndTime = tmpCurr.EndTime;
                                                tmpPrev.EndDateForAvailability = tmpCurr.EndDateForAvailability;
                                            }
                                        }


                                        // The quantity is added in all four cases.
                                        tmpPrev.Quantity += tmpCurr.Quantity;


                                        //ardışık olan aynı kayıdı siler
                                        bestAvailableTimeItems.RemoveAt(i);

                                        //indexleri bir önceki kaydın konumudaki bilgiden start yapar
                                        i--;

                                        // tmpCurr is still held here after its removal from the
                                        // list, so its candidate list is intact when appended.
                                        tmpPrev.usedCandidates.AddRange(tmpCurr.usedCandidates);
                                    }
                                }
                            }
                        }
                        break;
                    // For ovens, the slot at index i absorbs every other slot with the same start
                    // time and a different end time, whether or not they are neighbours. Example:
                    // A 08:00–10:00 qty 4 and B 08:00–12:00 qty 2 become A 08:00–12:00 qty 6, and
                    // B is removed.
                    case ScheduleDataModel.TMachineType.mtOven:
                        for (int i = 0; i < bestAvailableTimeItems.Count; i++)
                        {
                            AvailableTimeClass avtTmp = bestAvailableTimeItems.ElementAt(i);
                            // ToList takes a snapshot, so removing from bestAvailableTimeItems
                            // inside the loop does not break the enumeration. The filter used
                            // avtTmp's end before any merge, so its final end is that of the last
                            // matched slot in list order, not necessarily the latest end.
                            foreach (var item in bestAvailableTimeItems.Where(a => a.StartTime == avtTmp.StartTime && a.EndTime != avtTmp.EndTime).ToList())
                            {
                                // The removed slots' usedCandidates move onto the kept slot, as in
                                // the boiler branch.
                                avtTmp.Quantity += item.Quantity;
                                avtTmp.EndTime = item.EndTime;
                                avtTmp.usedCandidates.AddRange(item.usedCandidates);
                                bestAvailableTimeItems.Remove(item);
                            }
                        }
                        break;
                    case ScheduleDataModel.TMachineType.mtBoiler:
                        for (int i = 0; i < bestAvailableTimeItems.Count; i++)
                        {
                            AvailableTimeClass avtTmp = bestAvailableTimeItems.ElementAt(i);
                            // Same grouping as the oven, and the removed slots' candidates move
                            // onto the kept slot in the same way.
                            foreach (var item in bestAvailableTimeItems.Where(a => a.StartTime == avtTmp.StartTime && a.EndTime != avtTmp.EndTime).ToList())
                            {
                                avtTmp.Quantity += item.Quantity;
                                avtTmp.EndTime = item.EndTime;
                                avtTmp.usedCandidates.AddRange(item.usedCandidates);
                                bestAvailableTimeItems.Remove(item);
                            }
                        }
                        break;
                    // Other types merge neighbours of the same ScheduleInfoType that touch end to
                    // start, ignoring the availability fields. Example: 08–10 qty 5, 10–12 qty 3
                    // and 12–13 qty 2 collapse into one 08–13 slot with qty 10, because i-- makes
                    // the grown slot meet the next one.
                    default:
                        for (int i = 1; i < bestAvailableTimeItems.Count; i++)
                        {
                            AvailableTimeClass tmpPrev = bestAvailableTimeItems.ElementAt(i - 1);
                            AvailableTimeClass tmpCurr = bestAvailableTimeItems.ElementAt(i);

                            if (tmpPrev.ScheduleInfoType == tmpCurr.ScheduleInfoType && System.DateTime.Compare(tmpPrev.EndTime, tmpCurr.StartTime) == 0)
                            {
                                tmpPrev.Quantity += tmpCurr.Quantity;

                                tmpPrev.EndTime = tmpCurr.EndTime;

                                //ardışık olan aynı kayıdı siler
                                bestAvailableTimeItems.RemoveAt(i);

                                //indexleri bir önceki kaydın konumudaki bilgiden start yapar
                                i--;

                                tmpPrev.usedCandidates.AddRange(tmpCurr.usedCandidates);
                            }
                        }
                        break;
                }

            }
            catch (Exception exp)
            {
                throw new BaseAlgorithmException("Yanyana planlanan iş parçacıklarının birleştirilmesi işleminde hata", "ReArrangeAvailableTimes", exp);
            }
            finally
            {
                Utility.ProfilerStop("ReArrangeAvailableTimes");
            }
        }

        /// <summary>
        /// Builds simultaneous job groups for robots and for continuous ovens with simultaneous job
        /// sets. In each product set, every detail picks some records that match it, and each
        /// cross-combination across the details becomes a group linked to the machine and to each
        /// record in it. A machine whose set list has zero sets is removed with its records and
        /// their jobs, and a warning is logged for each record.
        /// </summary>
        internal static void PrepareRobotProductGroup(List<Machine> machineList, Dictionary<string, Job> jobList)
        {
            try
            {
                Utility.ProfilerStart("PrepareRobotProductGroup");

                // Removals are collected and applied after the loop, since machineList is being
                // enumerated and changing it inside the foreach would throw.
                List<Job> removingJobList = new List<Job>();
                List<Machine> removingMachineList = new List<Machine>();
                List<OperationProdResourceMachineInfo> removingOprmiList = new List<OperationProdResourceMachineInfo>();

                foreach (Machine tmpMachine in machineList)
                {
                    // A machine with a null set list is skipped but not removed; only a set count
                    // of zero leads to removal.
                    if (tmpMachine.SampleMachine.Type != ScheduleDataModel.TMachineType.mtRobot &&
                        !(tmpMachine.SampleMachine.Type == ScheduleDataModel.TMachineType.mtContinuousOven && tmpMachine.SampleMachine.MachineInfo.HasSimultaneousJobSet)) continue;

                    ScheduleDataModel.IRobotProductSetList tmpRobotProductSetList = tmpMachine.SampleMachine.RobotProductSetList;
                    if (tmpRobotProductSetList == null) continue;

                    int setCount = tmpRobotProductSetList.RobotProductSetCount;
                    if (setCount > 0) //true ise eş zamanlı iş seti tanımlı
                    {
                        for (int k = 0; k < setCount; k++)
                        {
                            ScheduleDataModel.IRobotProductSet tmpRs = tmpRobotProductSetList.GetRobotProductSet(k);
                            if (tmpRs == null) continue;

                            ScheduleDataModel.IRobotProductSetDetailList tmpRsdList = tmpRs.RobotProductSetDetailList;
                            if (tmpRsdList == null) continue;

                            int detailCount = tmpRsdList.RobotProductSetCount;

                            #region j1, j2,... j8
                            // Each entry is one partial group: the details chosen so far across
                            // this set's details.
                            List<List<RobotProductGroupDetail>> rootList = new List<List<RobotProductGroupDetail>>();
                            for (int i = 0; i < detailCount; i++)
                            {
                                ScheduleDataModel.IRobotProductSetDetail tmpRsd = tmpRsdList.GetRobotProductSetDetail(i);
                                if (tmpRsd == null) continue;


                                //tmpRsd info'su ile eşleşen oprmiler seçilir
                                List<OperationProdResourceMachineInfo> oprmiList = tmpMachine.OperationProdResourceMachineInfos.Where(a => CheckMacthed(tmpRs, tmpRsd, a.Product)).ToList();

                                //tmpRsd'nin üretim miktarı adedince oprmiList' teki kayıtların kombinasyonları çıkarılır
                                List<List<OperationProdResourceMachineInfo>> combineOprmiList = new List<List<OperationProdResourceMachineInfo>>();
                                // Robots pick ProductionQuantity records per detail
                                // (Convert.ToInt32 rounds to nearest, with halves to even), while
                                // ovens pick one. Example: matches {a,b,c} with quantity 2 give
                                // {a,b}, {a,c} and {b,c}. Fewer matches than the quantity give no
                                // choice, and a quantity of 0 gives one empty choice.
                                foreach (IEnumerable<OperationProdResourceMachineInfo> combinations in Combinations2(oprmiList, tmpMachine.SampleMachine.Type == ScheduleDataModel.TMachineType.mtRobot ? System.Convert.ToInt32(tmpRsd.ProductionQuantity) : 1))
                                {
                                    combineOprmiList.Add(combinations.ToList());
                                }

                                //kombinasyonlar önceki detayların kombinasyonları ile birleştirilir
                                List<List<RobotProductGroupDetail>> scans = new List<List<RobotProductGroupDetail>>();
                                foreach (List<OperationProdResourceMachineInfo> combineOprmi in combineOprmiList)
                                {
                                    List<RobotProductGroupDetail> newCombineOprmi = new List<RobotProductGroupDetail>();
                                    foreach (OperationProdResourceMachineInfo combineOprmiItem in combineOprmi)
                                    {
                                        newCombineOprmi.Add(new RobotProductGroupDetail(tmpRsd, combineOprmiItem));
                                    }

                                    // Cross product: every existing partial group is extended by
                                    // every new choice. Example: three choices from the first
                                    // detail and two ({d}, {e}) from the second give six groups.
                                    if (rootList.Count > 0)
                                    {
                                        foreach (List<RobotProductGroupDetail> rSItem in rootList)
                                        {
                                            List<RobotProductGroupDetail> scanValue = new List<RobotProductGroupDetail>();
                                            scanValue.AddRange(rSItem);
                                            scanValue.AddRange(newCombineOprmi);

                                            scans.Add(scanValue);
                                        }
                                    }
                                    else
                                    {
                                        scans.Add(newCombineOprmi);
                                    }
                                }

                                // For ovens, a detail with no match drops the whole set: rootList
                                // is emptied and the detail loop stops, so this set yields no
                                // group.
                                if (tmpMachine.SampleMachine.Type == ScheduleDataModel.TMachineType.mtContinuousOven && tmpMachine.SampleMachine.MachineInfo.HasSimultaneousJobSet && scans.Count == 0)
                                {
                                    rootList.Clear();
                                    break;
                                }

                                // For robots, a detail with no combinations leaves rootList as it
                                // was, so the groups come from the other details only.
                                if (scans.Count > 0)
                                {
                                    rootList.Clear();
                                    rootList.AddRange(scans);
                                }

                            }

                            #endregion

                            // Each finished list becomes one group; because the link is kept on
                            // each record too, a record can belong to many groups.
                            foreach (List<RobotProductGroupDetail> item in rootList)
                            {
                                RobotProductGroup tmpRPG = new RobotProductGroup(tmpRs);

                                foreach (RobotProductGroupDetail item2 in item)
                                {
                                    tmpRPG.DetailList.Add(item2);
                                    item2.Oprmi.RobotProductGroupList.Add(tmpRPG);
                                }

                                tmpMachine.RobotProductGroupList.Add(tmpRPG);
                            }
                        }
                    }
                    else
                    {
                        removingMachineList.Add(tmpMachine);

                        foreach (OperationProdResourceMachineInfo tmpOprmi in tmpMachine.OperationProdResourceMachineInfos)
                        {
                            removingOprmiList.Add(tmpOprmi);
                        }
                    }
                }
                // Each dropped record's job goes to removal, and its machine code and operation
                // are passed to RemoveOprmiItemsFromMachine.
                foreach (OperationProdResourceMachineInfo tmpOprmi in removingOprmiList)
                {
                    removingJobList.Add(tmpOprmi.Job); //robot setleri olmadığı için schedule edilemez

                    //ilgili makine set edilmez
                    RemoveOprmiItemsFromMachine(machineList, tmpOprmi.MachineItem.Machine.Code, tmpOprmi.OperationItem);

                    ErrorList.Add(new BaseAlgorithmWarnings(tmpOprmi.Job.ProductionOrderNumber, tmpOprmi.Operation.Code, "PrepareRobotProductGroup", new Exception("Robot tipli '" + tmpOprmi.MachineItem.Machine.Description + "' Makinesi için eş zamanlı iş setlerinin tanımlanması gereklidir.")));
                }
                foreach (Machine removingMachine in removingMachineList)
                {
                    machineList.Remove(removingMachine);
                }
                foreach (Job removingjob in removingJobList)
                {
                    // Jobs are removed by GetListKey; a job listed twice does no harm, since
                    // Dictionary.Remove returns false for a key that is already gone.
                    jobList.Remove(removingjob.GetListKey());
                }
            }
            catch (Exception exp)
            {
                throw new BaseAlgorithmException("Robot tipli makinelerin eş zamanlı iş setlerinin bulunması işleminde hata", "PrepareRobotProductGroup", exp);
            }
            finally
            {
                Utility.ProfilerStop("PrepareRobotProductGroup");
            }
        }


        /// <summary>
        /// Compares the detail's ProductValue with the product field picked by the set's grouping
        /// option. The product option also requires equal config codes, and any unlisted option
        /// falls back to the product code. Comparison uses string ==, so it is ordinal and
        /// case-sensitive.
        /// </summary>
        static bool CheckMacthed(ScheduleDataModel.IRobotProductSet tmpRs, ScheduleDataModel.IRobotProductSetDetail tmpRsd, ScheduleDataModel.IProduct product)
        {
            switch (tmpRs.GroupingOption)
            {
                case ScheduleDataModel.TGroupingOptionOnRobotProductSet.grpsProduct: return tmpRsd.ProductValue == product.Code && tmpRsd.ConfigCode == product.ConfigCode;
                case ScheduleDataModel.TGroupingOptionOnRobotProductSet.grpsGroupCode: return tmpRsd.ProductValue == product.GroupCode;
                case ScheduleDataModel.TGroupingOptionOnRobotProductSet.grpsCode1: return tmpRsd.ProductValue == product.Code1;
                case ScheduleDataModel.TGroupingOptionOnRobotProductSet.grpsCode2: return tmpRsd.ProductValue == product.Code2;
                case ScheduleDataModel.TGroupingOptionOnRobotProductSet.grpsCode3: return tmpRsd.ProductValue == product.Code3;
                case ScheduleDataModel.TGroupingOptionOnRobotProductSet.grpsCode4: return tmpRsd.ProductValue == product.Code4;
                case ScheduleDataModel.TGroupingOptionOnRobotProductSet.grpsCode5: return tmpRsd.ProductValue == product.Code5;
                case ScheduleDataModel.TGroupingOptionOnRobotProductSet.grpsProductGroup: return tmpRsd.ProductValue == product.ProductionGroup;
                default: return tmpRsd.ProductValue == product.Code;
            }
        }

        /// <summary>
        /// Advances num, a sorted k-subset of 0..n-1, to its next subset in lexicographic order in
        /// place, and returns false once num is the last one. Position i can rise to at most n-k+i.
        /// Example with n=4 and k=2: [0,1], [0,2], [0,3], [1,2], [1,3], [2,3], then false.
        /// </summary>
        static bool NextCombination(IList<int> num, int n, int k)
        {
            bool finished;
            bool changed;
            int i;

            changed = finished = false;

            if (k <= 0)
            {
                return false;
            }

            // Scans from the right for the first position below its maximum; finished ends the
            // scan after position 0.
            for (i = k - 1; !finished && !changed; i--)
            {
                if (num[i] < (n - 1) - (k - 1) + i)
                {
                    /* Increment this element */
                    num[i]++;

                    // Trace of [0,3] with n=4: position 1 is at its maximum of 3, so position 0
                    // rises to 1 and position 1 resets to 2, giving [1,2].
                    if (i < k - 1)
                    {
                        /* Turn the elements after it into a linear sequence */
                        for (int j = i + 1; j < k; j++)
                        {
                            num[j] = num[j - 1] + 1;
                        }
                    }
                    changed = true;
                }
                finished = (i == 0);
            }

            return changed;
        }

        /// <summary>
        /// Yields every k-element subset of elements as a new List&lt;T&gt;, in lexicographic index
        /// order and keeping the input order inside each subset. Nothing is yielded when k is
        /// negative or larger than the element count; k = 0 yields one empty list, because the
        /// do-while runs once before NextCombination returns false. The return type is non-generic,
        /// so callers cast each item.
        /// </summary>
        private static IEnumerable Combinations2<T>(IEnumerable<T> elements, int k)
        {
            // Copied to a list once, so the source is enumerated a single time and indexed reads
            // are direct.
            List<T> list = elements.ToList();
            int size = list.Count;
            if (k < 0 || k > size) yield break;

            int[] indexes = new int[k];
            for (int i = 0; i < k; i++)
            {
                indexes[i] = i;
            }

            do
            {
                yield return indexes.Select(index => list[index]).ToList();
            } while (NextCombination(indexes, size, k));
        }

        /// <summary>
        /// True for normal machines and for continuous ovens without simultaneous job sets; robots,
        /// ovens with such sets and all other types give false.
        /// </summary>
        public static bool IsAvailbleForJobSplittingPolicy(this ScheduleDataModel.IMachineInfo pMachineInfo)
        {
            if (pMachineInfo.MachineType == ScheduleDataModel.TMachineType.mtNormal ||
                (
                    pMachineInfo.MachineType == ScheduleDataModel.TMachineType.mtContinuousOven && !pMachineInfo.HasSimultaneousJobSet
                )) return true;

            return false;
        }

        /// <summary>
        /// Profiling is off while Profiler is null. The callers here put Stop in a finally block,
        /// so each Start is paired even when an exception is thrown.
        /// </summary>
        public static void ProfilerStart(string pDesc, bool pCalcMemo = false)
        {
            if (Profiler != null) Profiler.Start(pDesc, pCalcMemo);
        }

        public static void ProfilerStop(string pDesc)
        {
            if (Profiler != null) Profiler.Stop(pDesc);
        }

        public static NetProfiler Profiler;
        #endregion Utility Functions

        #region Generic Enum Methods

        /// <summary>
        /// Parsing ignores case; Enum.Parse throws for an unknown name and also accepts numeric
        /// strings.
        /// </summary>
        public static T ParseEnum<T>(string value)
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }
        #endregion

        #region "Algoritma Öncelikleri" ile ilgili
        /// <summary>
        /// Only the exact string "NONE" is skipped; "none" goes on to parsing. Any other value is
        /// parsed and appended, so repeats create duplicate entries, and parse errors are wrapped
        /// in ScheduleOptionAddGetException.
        /// </summary>
        public static void AddToAlgorithmSortTypeList(string psortTypeAsString)
        {
            try
            {
                if (psortTypeAsString != "NONE") Utility.AlgorithmSortTypeList.Add(Utility.ParseEnum<TAlgorithmSortType>(psortTypeAsString));
            }
            catch (Exception e)
            {
                throw new ScheduleOptionAddGetException("AddToAlgorithmSortTypeList", e);
            }                        
        }
        #endregion

        /// <summary>
        /// Picks the record to schedule on firstAvailableMachine: selectedOprmi if one is given,
        /// otherwise the first from SortOperationProdResourceMachineInfoListAndGetFirst. It then
        /// passes the record to the routine for the machine's kind and returns that routine's
        /// result. Robots and continuous ovens with simultaneous job sets each have their own
        /// routine, and everything else goes to the general one.
        /// </summary>
        public static bool prepareOrderSelectAndScheduleOperationProdResourceMachineInfo(Dictionary<string, Job> JobList, List<Machine> MachineList,
           Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic, Machine
           firstAvailableMachine, List<OperationProdResourceMachineInfo> OperationProdResourceMachineInfoList, bool isFixedJobScheduling,
           Dictionary<string, List<Machine>> InlineMachineDic, OperationProdResourceMachineInfo selectedOprmi = null)
        {
            //Planlanacak işler üzerinde sıralama yaparak, birisinin seçilip eş zamanlı iş planlaması yapılıyor
            try
            {
                Utility.ProfilerStart("prepareOrderSelectAndScheduleOperationProdResourceMachineInfo");

                //seçilen iş yoksa sıralanan listedeki ilk iş alınıyor
                OperationProdResourceMachineInfo firstOperationProdResourceMachineInfo = null;
                if (selectedOprmi == null)
                {
                    firstOperationProdResourceMachineInfo = SortOperationProdResourceMachineInfoListAndGetFirst(OperationProdResourceMachineInfoList);
                }
                else
                {
                    firstOperationProdResourceMachineInfo = selectedOprmi;
                }

                // Same machine test as in PrepareRobotProductGroup; the general routine receives
                // null for its last two arguments.
                if (firstAvailableMachine.SampleMachine.Type != ScheduleDataModel.TMachineType.mtRobot &&
                    !(firstAvailableMachine.SampleMachine.Type == ScheduleDataModel.TMachineType.mtContinuousOven && firstAvailableMachine.SampleMachine.MachineInfo.HasSimultaneousJobSet))
                {
                    return InnerPrepareOrderSelectAndScheduleOperationProdResourceMachineInfo(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, OperationProdResourceMachineInfoList, isFixedJobScheduling, InlineMachineDic, firstOperationProdResourceMachineInfo, null, null);
                }
                else if (firstAvailableMachine.SampleMachine.Type == ScheduleDataModel.TMachineType.mtRobot)
                {
                    return prepareOrderSelectAndScheduleOperationProdResourceMachineInfoForRobot(firstOperationProdResourceMachineInfo, JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, OperationProdResourceMachineInfoList, isFixedJobScheduling, InlineMachineDic);
                }
                else if (firstAvailableMachine.SampleMachine.Type == ScheduleDataModel.TMachineType.mtContinuousOven && firstAvailableMachine.SampleMachine.MachineInfo.HasSimultaneousJobSet)
                {
                    return prepareOrderSelectAndScheduleOperationProdResourceMachineInfoForContinuousOven(firstOperationProdResourceMachineInfo, JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, OperationProdResourceMachineInfoList, isFixedJobScheduling, InlineMachineDic);
                }
                else
                {
                    return false;
                }

            }
            catch (Exception exp)
            {
                throw new BaseAlgorithmException("En uygun makine olarak seçilen " + firstAvailableMachine.SampleMachine.MachineInfo.Code + " makinesi üzerinde yapılabilecek işlerin sıralanıp, bir işin seçilip, çizelgelenmesi ve gerekli güncelleme işlemlerinin yapılması sırasında hata", "prepareOrderSelectAndScheduleOperationProdResourceMachineInfo", exp);
            }
            finally
            {
                Utility.ProfilerStop("prepareOrderSelectAndScheduleOperationProdResourceMachineInfo");
            }
        }
    }
}
