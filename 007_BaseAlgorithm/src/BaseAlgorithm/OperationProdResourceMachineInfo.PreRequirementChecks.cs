/*
 * Decides whether an operation's prerequirements are met on a given machine and works out the time
 * windows where it can be placed there. The main entry point clears earlier results, then gathers
 * candidate usages for each prerequirement. These come either from the job's prerequirement list
 * or, for a later operation, from the lot values of the preceding operation. It raises
 * MinStartTimeForPreRequirements to the end of the chosen candidates and lets
 * FindMinStartTimeAndAvailableTimes fill AvailableTimeItems. PrepareProperties then derives start,
 * completion, tardiness and the resource-change flag from those windows.
 * PrepareSimmultaneouslyProductJobOperationList finds partner jobs that can share one production
 * resource, equalises their quantities and reruns the same check-then-prepare sequence on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ScheduleDataModel;
using Dorlevel.Schedule;
using System.Windows.Forms;
namespace BaseAlgorithm
{
    public partial class OperationProdResourceMachineInfo
    {
        /// <summary>
        /// Walks forward from BaseTime and collects each common free window of the machine and its
        /// resources until EndTime is reached. The last window is clipped to EndTime, and Quantity
        /// is spread over the collected windows using their total length. Example: BaseTime 08:00
        /// and EndTime 12:00 with windows 08:00-10:00 and 11:00-13:00 gives 08:00-10:00 and
        /// 11:00-12:00, 3 hours in total. A null window stops the walk with an exception. That
        /// exception, like any other failure, is rewrapped with the machine and resource names.
        /// </summary>
        internal List<AvailableTimeClass> IntersectAvailableTimeOfMachineAndProdResourcesForSubContractorWithEndTime(ref DateTime BaseTime, DateTime EndTime, double Quantity, ScheduleDataModel.TScheduleInfoType ScheduleInfoType)
        {
            try
            {
                double totalMilliSeconds = 0;

                List<AvailableTimeClass> resultAvailableTimes = new List<AvailableTimeClass>();
                // BaseTime is passed by ref but only read here; the loop advances this local copy
                // instead.
                DateTime tmpBaseTime = BaseTime;

                while (tmpBaseTime < EndTime)
                {
                    var availableAT = IntersectAvailableTimeOfMachineAndProdResources(tmpBaseTime, ScheduleInfoType);
                    if (availableAT != null)
                    {
                        // A window that starts at or after EndTime is not kept, but its end still
                        // moves tmpBaseTime past EndTime, which ends the loop.
                        if (availableAT.StartTime < EndTime)
                        {
                            // Clipping sets the window end to EndTime, so the assignment below
                            // makes the loop condition false on the next pass.
                            if (availableAT.EndTime > EndTime)
                                availableAT.EndTime = EndTime;
                            resultAvailableTimes.Add(availableAT);
                            // The running total must include only kept, clipped windows, because
                            // it is the span the quantity is spread over.
                            totalMilliSeconds += availableAT.TotalMilliSeconds;
                        }
                        tmpBaseTime = availableAT.EndTime;
                    }
                    else
                        throw new BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "IntersectAvailableTimeOfMachineAndProdResourcesForSubContractorWithEndTime");
                }
                // All windows are passed at once with the total length, so the quantity split is
                // done after the full range is known.
                Utility.setAvailableTimesQuantities(resultAvailableTimes, totalMilliSeconds, Quantity);
                return resultAvailableTimes;
            }
            catch (Exception err)
            {
                // The message starts with the machine code and, when resources are used, lists
                // their names separated by commas.
                string usedResourceList = MachineItem.Machine.MachineInfo.Code + " makinesi";

                if (ProdResourceItems.Count > 0)
                {
                    usedResourceList += " ve ";
                    foreach (ProdResourceClass prItem in ProdResourceItems)
                    {
                        usedResourceList = usedResourceList + prItem.ProductionResourceInfo.Name + ", ";
                    }
                    // Drops the trailing ", " left by the loop, so "R1, R2, " becomes "R1, R2".
                    usedResourceList = usedResourceList.Remove(usedResourceList.Length - 2);
                    usedResourceList += " kaynakları ";
                }

                throw new BaseAlgorithmException(usedResourceList + "  için "
                                                    + BaseTime.ToString() + " zamanından sonraki uygun zamanın bulunması işleminde hata", "IntersectAvailableTimeOfMachineAndProdResourcesForSubContractorWithEndTime", err);
            }
        }
        /// <summary>
        /// Builds a bracketed label of production order number, operation code and machine
        /// description for use in messages, for example "[PO1 - OP10 - Lathe]".
        /// </summary>
        internal string GetExceptionDescription()
        {
            return "[" + Job.ProductionOrder.Number + " - " + Operation.Code + " - " + this.MachineItem.Machine.Description + "]";
        }
        /// <summary>
        /// Main check for one operation on one machine. In check mode (pIsPreReqControl true) it
        /// mostly decides isPreRequirementDone; otherwise it also fills AvailableTimeItems.
        /// pAfterUnschedule is only forwarded to the UpdateValue calls on the minimum start time
        /// holders.
        /// </summary>
        public void CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(bool pIsPreReqControl, bool pAfterUnschedule)
        {
            try
            {
                // The profiler start is paired with the stop in the finally block, so timing ends
                // even when an exception is thrown.
                Utility.ProfilerStart("CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes");
                // Clearing first keeps windows from an earlier call from leaking into this result,
                // including when the operation turns out not to be available.
                PrepareFindCandidateJobUsageAndAvailableTimes(pIsPreReqControl);

                Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidateJobUsageDic = new Dictionary<PreRequirementInfo, List<CandidateUsageClass>>();

                // Three cases: first operation without prerequirements, first operation with
                // prerequirements, and a later operation that depends on its predecessor in the
                // job.
                if (isFirstOprOnJobOperationList)
                {
                    if (Utils.CompareValue(this.Job.PreRequirementList.Count, 0) == 0)
                    {
                        // With no prerequirements, normal mode computes windows directly without
                        // candidates, while check mode only records that nothing is pending.
                        if (!pIsPreReqControl)
                        {
                            if (IsAvailable())
                            {
                                this.AvailableTimeItems = FindCandidateJobUsageAndAvailableTimes(false, preReqCandidateJobUsageDic);
                            }

                            // Runs even when IsAvailable is false; in that case it gets the list
                            // that was just cleared.
                            Utility.ReArrangeAvailableTimes(this.MachineItem.Machine, this.AvailableTimeItems);
                        }
                        else
                        {
                            isPreRequirementDone = true;
                        }
                    }
                    else
                    {
                        // startTime starts at the schedule start and only moves later, ending at
                        // the latest chosen candidate end over all prerequirements. Example: start
                        // 08:00 with candidates ending 09:30 and 11:00 gives 11:00.
                        DateTime startTime = this.ScheduleData.StartDate;

                        // CheckAllPreRequirement fills the dictionary with one EndDate-sorted
                        // candidate list per prerequirement and may change
                        // ProductionOperationQuantity before the quantities below are computed.
                        if (CheckAllPreRequirement(preReqCandidateJobUsageDic, MachineItem.Machine.Code))
                        {
                            // Two ways of choosing the candidate that fixes when each
                            // prerequirement is ready; which one applies depends on
                            // Utility.GecisMikParcalariBirlestir.
                            if (!Utility.GecisMikParcalariBirlestir)
                            {
                                foreach (KeyValuePair<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidateJobUsageItem in preReqCandidateJobUsageDic)
                                {
                                    if (preReqCandidateJobUsageDic.Values.Count > 0)
                                    {
                                        // Because the lists are sorted by EndDate, this picks the
                                        // earliest-ending candidate that is another planned
                                        // operation, a document, or on-hand stock whose quantity
                                        // covers what this operation needs. Smaller on-hand stock
                                        // lots are passed over.
                                        CandidateUsageClass cuView = preReqCandidateJobUsageItem.Value.FirstOrDefault(y =>
                                            y.CandidateType == TCandidateType.ctOnOprmi
                                            || y.CandidateType == TCandidateType.ctDocument
                                                                    || (y.CandidateType == TCandidateType.ctInventoryOnHand && Utils.CompareValue(y.Quantity, Utils.GetPreRequirementQuantityForQuantity(preReqCandidateJobUsageItem.Key.PreReq, this.ProductionOperationQuantity)) > -1));

                                        if (cuView != null)
                                        {
                                            DateTime candidateTime = cuView.EndDate;
                                            startTime = (startTime < candidateTime) ? candidateTime : startTime;
                                            this.MinStartTimeForPreRequirements.UpdateValue(startTime, pAfterUnschedule);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (KeyValuePair<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidateJobUsageItem in preReqCandidateJobUsageDic)
                                {
                                    CandidateUsageClass candidateObject = null;

                                    // Under the automatic lot size policy the same
                                    // single-candidate rule applies;
                                    // FindMinStartTimeAndAvailableTimes later recomputes the start
                                    // time anyway.
                                    if (Utils.canLotSizeControlAuto(Utility.LotValuePolicy))
                                    {
                                        candidateObject = preReqCandidateJobUsageItem.Value.FirstOrDefault(y =>
                                                y.CandidateType == TCandidateType.ctOnOprmi
                                                || y.CandidateType == TCandidateType.ctDocument
                                                                        || (y.CandidateType == TCandidateType.ctInventoryOnHand && Utils.CompareValue(y.Quantity, Utils.GetPreRequirementQuantityForQuantity(preReqCandidateJobUsageItem.Key.PreReq, this.ProductionOperationQuantity)) > -1));
                                    }
                                    else
                                    {
                                        // Otherwise candidate quantities are added in EndDate
                                        // order until they cover the requirement, and the
                                        // candidate that reaches it is chosen. Example: required
                                        // 100 and lots of 40 (09:00), 30 (10:00) and 50 (12:00)
                                        // give totals 40, 70 and 120, so 12:00 is chosen. If the
                                        // lots never reach the requirement, no candidate is chosen
                                        // and startTime is not moved.
                                        double qTotal = 0;
                                        double requiredQty = Utils.GetPreRequirementQuantityForQuantity(preReqCandidateJobUsageItem.Key.PreReq, this.ProductionOperationQuantity);

                                        foreach (CandidateUsageClass candidateUsageItem in preReqCandidateJobUsageItem.Value)
                                        {
                                            qTotal += candidateUsageItem.Quantity;

                                            // The comparison uses Utils.cnsCompareEpsilonValue as
                                            // tolerance, so totals that miss the requirement by a
                                            // rounding difference still count.
                                            if (Utils.CompareValue(qTotal, requiredQty, Utils.cnsCompareEpsilonValue) > -1)
                                            {
                                                if (candidateObject != null)
                                                {
                                                    if (candidateObject.EndDate >= candidateUsageItem.EndDate)
                                                        break;
                                                }

                                                candidateObject = candidateUsageItem;

                                                break;
                                            }
                                        }
                                    }
                                    if (candidateObject != null)
                                    {
                                        DateTime candidateTime = candidateObject.EndDate;
                                        startTime = (startTime < candidateTime) ? candidateTime : startTime;
                                        this.MinStartTimeForPreRequirements.UpdateValue(startTime, pAfterUnschedule);
                                    }
                                }
                            }
                            // isPreRequirementDone is set to true even when availability
                            // restrictions block the computation of windows.
                            if (IsAvailable())
                            {
                                this.FindMinStartTimeAndAvailableTimes(preReqCandidateJobUsageDic, startTime, pIsPreReqControl, pAfterUnschedule);
                            }

                            isPreRequirementDone = true;
                        }
                        else
                        {
                            isPreRequirementDone = false;
                        }
                    }
                }
                else
                {
                    // For a later operation the only prerequirement is the operation just before
                    // it in the job's OperationList.
                    List<CandidateUsageClass> preJobUsageList = new List<CandidateUsageClass>();
                    DateTime minStartTime = this.ScheduleData.StartDate;
                    // Matches by reference identity, so an equal but distinct operation object is
                    // not found. When nothing is found, isPreRequirementDone keeps its earlier
                    // value.
                    Operation parentOperation = this.Job.OperationList.FirstOrDefault(y => object.ReferenceEquals(y.OperationItem, this.Operation));
                    if (parentOperation != null)
                    {
                        int indexOfPOpr = this.Job.OperationList.IndexOf(parentOperation);
                        // Index 0 means this is the first operation in the list, so there is no
                        // predecessor to check.
                        if (indexOfPOpr > 0)
                        {
                            if (indexOfPOpr - 1 < this.Job.OperationList.Count)
                            {
                                ScheduleDataModel.IOperation parentOperationForMit = this.Job.OperationList[indexOfPOpr - 1].OperationItem;
                                // An unscheduled predecessor means the prerequirement cannot be
                                // met yet, and no windows are computed.
                                if (parentOperationForMit.IsScheduled)
                                {
                                    PreRequirementInfo preReqIView = new PreRequirementInfo(parentOperationForMit, this.Job.JobItem);

                                    List<CandidateUsageClass> preJobUsageListForPre = Utility.GetLotValueList(this.ScheduleData, this.Job.JobItem, parentOperationForMit, this.Job.Product, true, this.Job.ProductionOrder.Number, MachineItem.Machine.Code, this.Job.OperationList[indexOfPOpr - 1].LotValueSetInfoForContinuousOvenList);

                                    // The predecessor's lot values must add up to at least this
                                    // operation's quantity; a shortfall is treated as inconsistent
                                    // data and throws.
                                    if (ValidationOfavailableQuantityOfCandidateJob(this.ProductionOperationQuantity, preJobUsageListForPre))
                                    {
                                        preJobUsageList.AddRange(preJobUsageListForPre);
                                        // Sorting by EndDate makes the first item the earliest
                                        // lot. FindMinStartTimeAndAvailableTimes also relies on
                                        // this order when it takes the last item as the latest
                                        // lot.
                                        preJobUsageList = preJobUsageList.OrderBy(x => x.EndDate).ToList<CandidateUsageClass>();
                                        preReqCandidateJobUsageDic.Add(preReqIView, preJobUsageList);
                                        // The earliest lot end becomes the minimum start. Example:
                                        // schedule start 08:00 with lots ending 10:00 and 14:00
                                        // gives 10:00.
                                        CandidateUsageClass tmpViewItem = preJobUsageList.FirstOrDefault();
                                        if (tmpViewItem != null)
                                        {
                                            DateTime candidateTime = tmpViewItem.EndDate;
                                            minStartTime = (minStartTime < candidateTime) ? candidateTime : minStartTime;
                                            this.MinStartTimeForPreRequirements.UpdateValue(minStartTime, pAfterUnschedule);
                                            if (IsAvailable())
                                            {
                                                this.FindMinStartTimeAndAvailableTimes(preReqCandidateJobUsageDic, minStartTime, pIsPreReqControl, pAfterUnschedule);
                                            }
                                            // Reached only when the lot list is not empty; an
                                            // empty list leaves isPreRequirementDone unchanged.
                                            isPreRequirementDone = true;
                                        }
                                    }
                                    else
                                    {
                                        throw new BaseAlgorithmException("Ön ihtiyacı karşılayacak " + parentOperationForMit.Code + " kodlu operasyonun hesaplanan kullanılabilir miktarı ile kullanılabilir iş parcacıklarının miktarlarının toplamında uyumsuzluk tespit edilmiştir", "CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes");
                                    }
                                }
                                else
                                    isPreRequirementDone = false;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any failure in check mode marks the prerequirement as not done and is raised as
                // a BaseAlgorithmWarnings. In normal mode it is raised as a
                // BaseAlgorithmException. Both wrap the original error.
                if (pIsPreReqControl)
                {
                    isPreRequirementDone = false;
                    throw new BaseAlgorithmWarnings(Job.JobItem.ProductionOrder.Number, this.Operation.Code, Job.JobItem.ProductionOrder.Number + " nolu işemrinin " + this.Operation.Code + " kodlu operasyonuna ait ön ihtiyacının karşılanıp karşılanmadığının kontrolu işleminde hata", "CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes", err);
                }
                else
                    throw new BaseAlgorithmException(Job.JobItem.ProductionOrder.Number + " nolu işemrinin " + this.Operation.Code + " kodlu operasyonuna ait ön ihtiyacının karşılanıp karşılanmadığının kontrolu ve karşılanıyorsa " + MachineItem.Machine.MachineInfo.Code + " makinesine planlanması işleminde hata", "CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes", err);
            }
            finally
            {
                Utility.ProfilerStop("CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes");
            }
        }
        /// <summary>
        /// An operation counts as available only when every restriction in
        /// AvailablityRestrictionList reports available.
        /// </summary>
        internal bool IsAvailable()
        {
            return this.AvailablityRestrictionList.IsAllAvailable();
        }
        /// <summary>
        /// Fixes the final start time and the windows once the prerequirements are met. The
        /// automatic lot policy replaces the start time with one computed from compressed windows.
        /// For boilers, the windows are computed first and the start is then set to the earlier of
        /// the first window start and the latest prerequirement end. Otherwise windows are computed
        /// here only outside check mode.
        /// </summary>
        private void FindMinStartTimeAndAvailableTimes(Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidateJobUsageDic, DateTime startTime, bool pIsPreReqControl, bool pAfterUnschedule)
        {
            try
            {
                if (Utils.canLotSizeControlAuto(Utility.LotValuePolicy))
                {
                    // The startTime passed in is discarded on this path.
                    // GetAutoStartTimeForLotValues also fills AvailableTimeItems as a side effect,
                    // even in check mode.
                    startTime = GetAutoStartTimeForLotValues(preReqCandidateJobUsageDic);
                    this.MinStartTimeForAutoStart.UpdateValue(startTime, pAfterUnschedule);
                }

                bool isFindCandidateJobUsageAndAvailableTimes = false;

                //If the machine is boiler find candidate job usage and available times before check prerequirement
                if (MachineItem.Machine.Type == TMachineType.mtBoiler)
                {
                    this.AvailableTimeItems = FindCandidateJobUsageAndAvailableTimes(true, preReqCandidateJobUsageDic);

                    if (this.AvailableTimeItems.Count > 0)
                    {
                        // Example for the steps below: first window at 10:00, recorded minimum
                        // 08:00 and latest lot ending 09:00 give a minimum of 09:00, which is
                        // earlier than 10:00, so 09:00 is recorded.
                        startTime = this.AvailableTimeItems.First().StartTime;

                        DateTime minStartTime = ScheduleData.StartDate;
                        if (MinStartTimeForPreRequirements.value > minStartTime)
                            minStartTime = MinStartTimeForPreRequirements.value;

                        //Check control method control for boilers
                        foreach (KeyValuePair<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidateJobUsageItem in preReqCandidateJobUsageDic)
                        {
                            // The lists are sorted by EndDate, so the last item is the
                            // latest-ending candidate of each prerequirement.
                            CandidateUsageClass cuc = preReqCandidateJobUsageItem.Value.LastOrDefault();
                            if (minStartTime < cuc.EndDate)
                                minStartTime = cuc.EndDate;
                        }

                        startTime = startTime > minStartTime ? minStartTime : startTime;
                        this.MinStartTimeForPreRequirements.UpdateValue(startTime, pAfterUnschedule);
                        // Setting this flag keeps the step below from computing the windows a
                        // second time.
                        isFindCandidateJobUsageAndAvailableTimes = true;
                    }
                }

                if (!pIsPreReqControl && !isFindCandidateJobUsageAndAvailableTimes)
                {
                    // In check mode no windows are computed for non-boiler machines, apart from
                    // those already set on the automatic lot path.
                    this.AvailableTimeItems = FindCandidateJobUsageAndAvailableTimes(true, preReqCandidateJobUsageDic);
                }
            }
            catch (Exception err)
            {
                throw new BaseAlgorithmException(Job.JobItem.ProductionOrder.Number + " nolu işemrinin " + this.Operation.Code + " kodlu operasyonunun " + MachineItem.Machine.MachineInfo.Code + " makinesine planlanacağı yerin bulunması işleminde hata", "FindMinStartTimeAndAvailableTimes", err);
            }
        }
        /// <summary>
        /// Runs every prerequirement of the job and records one candidate list per prerequirement
        /// in the dictionary. It returns false when any of them is not met. A met prerequirement
        /// without candidates throws.
        /// </summary>
        private bool CheckAllPreRequirement(Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidateJobUsageDic, string pNextmachineCode)
        {
            try
            {
                Utility.ProfilerStart("CheckAllPreRequirement");

                List<PreRequirement> preReqList = Job.PreRequirementList;

                DateTime startTime = this.ScheduleData.StartDate;

                bool checkAllPreRequirement = true;

                for (int i = 0; i < preReqList.Count; i++)
                {
                    PreRequirement preRequirementItem = Job.PreRequirementList[i];

                    PreRequirementInfo preReqIView = new PreRequirementInfo(preRequirementItem.PreRequirementItem);

                    List<CandidateUsageClass> preJobUsageList = new List<CandidateUsageClass>();

                    // The list is added before it is filled, so CheckPreRequirementDone fills the
                    // same object the dictionary holds.
                    preReqCandidateJobUsageDic.Add(preReqIView, preJobUsageList);

                    // The quantity goes in by ref, so the prerequirement check can change it. The
                    // changed value then becomes this operation's quantity and caps later
                    // operations.
                    double opQuantity = this.ProductionOperationQuantity;

                    preRequirementItem.CheckPreRequirementDone(this.ScheduleData, preJobUsageList, ref opQuantity, pNextmachineCode);

                    // An unmet prerequirement does not stop the loop, so every prerequirement is
                    // still checked and entered in the dictionary.
                    if (!preRequirementItem.IsPreRequirementDone)
                    {
                        checkAllPreRequirement = false;
                        continue;
                    }


                    for (int oprListIndex = Job.OperationList.IndexOf(this.OperationItem) + 1; oprListIndex < Job.OperationList.Count; oprListIndex++)
                    {
                        //bu alanda opr üzerinde eşzamanlı üretimlerden dolayı miktar değiştiyse aynı ayrıcalıkları paylaşan diğer iş emirleri de değiştiriliyor.
                        Operation followOperation = Job.OperationList[oprListIndex];
                        foreach (var ssfOpr in followOperation.siblingOprmiList)
                        {
                            // Lowers only: if either the following operation's QuantityToSchedule
                            // or a sibling's quantity is above opQuantity, both are set to it.
                            // Example: 120 against 100 sets both to 100, while 80 against 100
                            // leaves both unchanged.
                            if (Utils.CompareValue(followOperation.QuantityToSchedule, opQuantity) == 1 || Utils.CompareValue(ssfOpr.ProductionOperationQuantity, opQuantity) == 1)
                            {
                                followOperation.QuantityToSchedule = opQuantity;
                                ssfOpr.ProductionOperationQuantity = opQuantity;
                            }
                        }
                    }
                    // Stored before the next prerequirement is checked, so a later prerequirement
                    // starts from the quantity an earlier one produced.
                    this.ProductionOperationQuantity = opQuantity;

                    if (preJobUsageList.Count > 0)
                    {
                        // EndDate order is what the earliest-first and latest-last selections in
                        // this file depend on.
                        preReqCandidateJobUsageDic[preReqIView] = preJobUsageList.OrderBy(x => x.EndDate).ToList<CandidateUsageClass>();
                    }
                    else
                    {
                        // Reached when a prerequirement is met but left no candidates; this aborts
                        // the whole check through the caller's catch.
                        throw new BaseAlgorithmException(preReqIView.PreReq.Product.Code + " kodlu ön ihtiyacı karşılayacak aday iş parçacıkları listesi boş", "CheckAllPreRequirement");
                    }
                }

                return checkAllPreRequirement;
            }
            finally
            {
                Utility.ProfilerStop("CheckAllPreRequirement");
            }
        }
        /// <summary>
        /// Returns true when the lot quantities add up to at least requiredQuantity. An empty list
        /// sums to 0, so it passes only when the requirement is not above 0.
        /// </summary>
        private bool ValidationOfavailableQuantityOfCandidateJob(double requiredQuantity, List<CandidateUsageClass> tmpLotValueList)
        {
            double lotQuantityTotal = 0;
            if (tmpLotValueList.Count > 0)
            {
                lotQuantityTotal = tmpLotValueList.Sum(x => x.Quantity);
            }

            return Utils.CompareValue(lotQuantityTotal, requiredQuantity) >= 0 ? true : false;
        }
        /// <summary>
        /// Derives the timing properties from the first and last window. The scheduled windows are
        /// used only when requested and present; otherwise the working windows are used. Nothing is
        /// set when the chosen list is empty.
        /// </summary>
        public void PrepareProperties(bool useScheduledAvailableTimes = false)
        {
            try
            {
                List<AvailableTimeClass> availableTimes;
                if (useScheduledAvailableTimes && ScheduledAvailableTimeItems.Count > 0)
                    availableTimes = ScheduledAvailableTimeItems;
                else
                    availableTimes = AvailableTimeItems;

                if (availableTimes.Count > 0)
                {
                    // ScheduledStartTime comes from the scheduled windows whatever
                    // useScheduledAvailableTimes is, whenever any scheduled windows exist.
                    if (ScheduledAvailableTimeItems.Count > 0)
                        ScheduledStartTime = ScheduledAvailableTimeItems.First().StartTime;
                    StartTime = availableTimes.First().StartTime;
                    // First with a predicate throws when no window is of type sitSchedule; the
                    // catch below rewraps that.
                    StartTimeWithOutSetupTime = availableTimes.First(x => x.ScheduleInfoType == TScheduleInfoType.sitSchedule).StartTime;
                    CompletionTime = availableTimes.Last().EndTime;
                    // Both values are clamped at 0, so at most one of them is positive. Example:
                    // completion 18:00 and due 15:00 give tardiness 3 and remaining 0.
                    TardinessAsHour = Math.Max((CompletionTime - this.OperationItem.OperationalDueDate).TotalHours, 0);
                    RemainingHours = Math.Max((this.OperationItem.OperationalDueDate - CompletionTime).TotalHours, 0);

                    CheckProdResourceChangeAt(StartTime);
                }
            }
            catch (Exception err)
            {
                throw new BaseAlgorithmException("İşin makine üzerine hangi zamanlara yerleşeceğinin bulunmasından sonra başlangıç zamanı, tamamlanma zamanı, gecikme zamanı, kaynak değişim gibi özelliklerinin bulunması sırasında hata", "PrepareProperties", err);
            }
        }
        /// <summary>
        /// Sets prodResourceChange to true when this operation uses resources. It is reset to false
        /// if the operation the machine runs before BaseDateTime used any resource with the same
        /// code. With no resources the flag is left as it was.
        /// </summary>
        public void CheckProdResourceChangeAt(DateTime BaseDateTime)
        {
            try
            {
                Utility.ProfilerStart("CheckProdResourceChangeAt");
                if (ProdResourceItems.Count > 0)
                {
                    prodResourceChange = true;

                    IOperation beforeOperationItem = MachineItem.Machine.OperationBeforeTime(BaseDateTime);//BaseTime dan önce üretim yaptığı operasyonlar
                    if (beforeOperationItem != null)
                    {
                        // Only the first schedule entry of that earlier operation on this machine
                        // is inspected for resource usage.
                        IProdResourceUsageList scheduleInfoProdResourceUsageList = Utils.GetFirstScheduleInfoOnMachine(beforeOperationItem.ScheduleInfoList, MachineItem.Machine.Code).ProdResourceUsageList;

                        if (scheduleInfoProdResourceUsageList.ProdResourceUsageCount > 0)
                        {
                            for (int prodResourceUsageIndex = 0; prodResourceUsageIndex < scheduleInfoProdResourceUsageList.ProdResourceUsageCount; prodResourceUsageIndex++)
                            {
                                IProdResourceUsage prodResourceUsage = scheduleInfoProdResourceUsageList.GetProdResourceUsage(prodResourceUsageIndex);

                                // One matching resource code is enough to count as no change, so
                                // the scan stops at the first match.
                                if (ProdResourceItems.Any(x => x.ProdResourceCode == prodResourceUsage.ProdResource.Code))
                                {
                                    prodResourceChange = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                throw new BaseAlgorithmException("Kaynak değişimi olup olmadığı kontrolu sırasında hata", "CheckProdResourceChangeAt", err);
            }
            finally
            {
                Utility.ProfilerStop("CheckProdResourceChangeAt");
            }
        }
        /// <summary>
        /// Resets per-call state before candidates are searched again. The manual assembly
        /// processor count is unfixed only in check mode.
        /// </summary>
        internal void PrepareFindCandidateJobUsageAndAvailableTimes(bool pIsPreReqControl)
        {
            this.MyBoilerStartEndDateList.Clear();
            this.AvailableTimeItems.Clear();
            if (pIsPreReqControl)
                this.ManuelAssemblyProcessorCountFixed = false;
        }
        public List<OperationProdResourceMachineInfo> PrepareSimmultaneouslyProductJobOperationList(List<OperationProdResourceMachineInfo> OperationProdResourceMachineInfoList)
        {
            try
            {
                Utility.ProfilerStart("PrepareSimmultaneouslyProductJobOperationList");
                List<OperationProdResourceMachineInfo> tmpOprmiList = new List<OperationProdResourceMachineInfo>();
                // The result always starts with this operation, so a list with one item means no
                // partner was found.
                tmpOprmiList.Add(this);

                // Only the first resource that defines product sets is considered for shared
                // production.
                ProdResourceClass prodResourceItem = GetUsedProdResourceForSimultaneouslyProduct();

                if (prodResourceItem != null)
                {
                    IProdResource prodResource = prodResourceItem.ProdResource;
                    bool isScheduled = false;
                    List<IProdResourceProductPair> prProductPairViewList = new List<IProdResourceProductPair>();
                    for (int i = 0; i < prodResource.ProductionResourceInfo.ProdResourceProductSetList.ProdResourceProductSetCount; i++)
                    {
                        IProdResourceProductSet prProductSetItem = prodResource.ProductionResourceInfo.ProdResourceProductSetList.GetProdResourceProductSet(i);

                        // The pairs are rebuilt for each product set. Pairs are collected until
                        // this job's product is found, and that pair is removed, so only the other
                        // products remain as possible partners.
                        prProductPairViewList.Clear();

                        bool isContainProductCodeToScheduling = false;
                        for (int j = 0; j < prProductSetItem.ProdResourceProductPairList.ProdResourceProductPairCount; j++)
                        {
                            IProdResourceProductPair productPairView = prProductSetItem.ProdResourceProductPairList.GetProdResourceProductPair(j);
                            prProductPairViewList.Add(productPairView);

                            if (!isContainProductCodeToScheduling)
                            {
                                IProductList prProductCodeList = productPairView.ProductList;
                                for (int k = 0; k < prProductCodeList.ProductCount; k++)
                                {
                                    IProduct prProductCodeItem = prProductCodeList.GetProduct(k);
                                    if (prProductCodeItem.Code == Job.JobItem.ProductionOrder.ItemCode && prProductCodeItem.ConfigCode == Job.JobItem.ProductionOrder.ConfigCode)
                                    {
                                        isContainProductCodeToScheduling = true;
                                        prProductPairViewList.Remove(productPairView);
                                        break;
                                    }
                                }
                            }
                        }

                        if (isContainProductCodeToScheduling)
                        {
                            //isContainProductCodeToScheduling ise yapacak
                            //ikinci  aşama prresource içinde o an yapacak kaynk varmı diye bakıyoruz .dönüyor
                            for (int prCounter = 0; prCounter < prProductPairViewList.Count; prCounter++)
                            {
                                IProductList prProductCodeList = prProductPairViewList.ElementAt(prCounter).ProductList;

                                bool isScheduledProdResource = false;

                                for (int k = 0; k < prProductCodeList.ProductCount; k++)
                                {
                                    IProduct prProduct = prProductCodeList.GetProduct(k);

                                    // A partner must be not fixed and already checked, and able to
                                    // start by this operation's start. It must also be a different
                                    // production order with the pair's product and config, the
                                    // same delivery date and the same operation code. Its quantity
                                    // may be at most this operation's quantity when it is a first
                                    // operation, and must be exactly equal otherwise.
                                    OperationProdResourceMachineInfo oprmims = OperationProdResourceMachineInfoList.Where(x => (!x.OperationItem.isFixed && x.isPreRequirementDone && x.MinStartTime <= this.StartTime
                                                                                                                && x.Job.ProductionOrder.Number != this.Job.ProductionOrder.Number && x.Job.JobItem.ProductionOrder.ItemCode == prProduct.Code && x.Job.JobItem.ProductionOrder.ConfigCode == prProduct.ConfigCode
                                                                                                                && x.Job.ProductionOrder.Clc_DeliveryDate == this.Job.ProductionOrder.Clc_DeliveryDate
                                                                                                                && ((x.isFirstOprOnJobOperationList && x.ProductionOperationQuantity <= this.ProductionOperationQuantity) || (!x.isFirstOprOnJobOperationList && x.ProductionOperationQuantity == this.ProductionOperationQuantity)) && x.Operation.Code == this.Operation.Code
                                                                                                                )).FirstOrDefault();
                                    if (oprmims != null)
                                    {
                                        tmpOprmiList.Add(oprmims);
                                        isScheduledProdResource = true;
                                        isScheduled = true;
                                        // Quantities are raised to the larger of the two. When
                                        // this operation is the one raised, its check and
                                        // properties are recomputed before the partner is
                                        // processed.
                                        if (oprmims.ProductionOperationQuantity < this.ProductionOperationQuantity)
                                        {
                                            oprmims.OperationItem.QuantityToSchedule = this.ProductionOperationQuantity;
                                            oprmims.ProductionOperationQuantity = this.ProductionOperationQuantity;
                                        }
                                        else if (oprmims.ProductionOperationQuantity > this.ProductionOperationQuantity)
                                        {
                                            this.OperationItem.QuantityToSchedule = oprmims.ProductionOperationQuantity;
                                            this.ProductionOperationQuantity = oprmims.ProductionOperationQuantity;
                                            CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, false);
                                            PrepareProperties(false);
                                        }


                                        // The partner is recomputed with the shared quantity, and
                                        // its windows are then marked as simultaneous so that they
                                        // do not count toward availability.
                                        oprmims.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, false);
                                        oprmims.PrepareProperties(false);

                                        oprmims.SetUseForAvailablility(false);
                                    }
                                    // At most one partner is taken per remaining pair; later pairs
                                    // of the same set can still add more.
                                    if (isScheduledProdResource)
                                    {
                                        break;
                                    }
                                }
                            }

                        }
                        // The first product set that yields any partner ends the search, so
                        // partners always come from a single set.
                        if (isScheduled)
                        {
                            break;
                        }
                    }
                }
                return tmpOprmiList;
            }
            catch (Exception err)
            {
                throw new BaseAlgorithmException("Çizelgeleme için seçilen " + Job.ProductionOrder.Number + " işemri numaralı " + this.OperationItem.OperationItem.Code + " operasyonun kaynakları ile eşzamanlı üretilebilecek başka bir ürünlerin bulunması sırasında hata", "PrepareSimmultaneouslyProductJobOperationList", err);
            }
            finally
            {
                Utility.ProfilerStop("PrepareSimmultaneouslyProductJobOperationList");
            }
        }
        /// <summary>
        /// Sets both flags on every working window; they are always opposite to each other.
        /// </summary>
        public void SetUseForAvailablility(bool pUseForAvailability)
        {
            foreach (var aTV in AvailableTimeItems)
            {
                aTV.IsSimultaneously = !pUseForAvailability;
                aTV.UseForAvailability = pUseForAvailability;
            }
        }
        /// <summary>
        /// Returns null when the operation has no resources or none of them defines product sets.
        /// </summary>
        private ProdResourceClass GetUsedProdResourceForSimultaneouslyProduct()
        {
            if (this.ProdResourceItems.Count > 0)
            {
                return this.ProdResourceItems.FirstOrDefault(x => x.ProductionResourceInfo.ProdResourceProductSetList.ProdResourceProductSetCount > 0);
            }
            else
                return null;
        }
        /// <summary>
        /// For each resource, looks up the windows that fit its required count for this production
        /// order and moves the resource's MinStartTime to the next window after the operation's
        /// MinStartTime. Resources without such a window are left unchanged.
        /// </summary>
        public void findFirstMinStartTimeOverProdResourceItems()
        {
            try
            {
                Utility.ProfilerStart("findFirstMinStartTimeOverProdResourceItems");
                foreach (ProdResourceClass prodResourceView in ProdResourceItems)
                {
                    IAvailableTimeList prAvailableTimeList = prodResourceView.ProdResource.AvailableTimesForQuantityWithProdOrderNumber(prodResourceView.RequiredProdResourceCount, Job.ProductionOrder.Number);

                    if (prAvailableTimeList != null)
                    {
                        IAvailableTime prAvailableTimeAfterBaseTime = prAvailableTimeList.GetNextAvailableTimeAfterTime(MinStartTime);
                        if (prAvailableTimeAfterBaseTime != null)
                            prodResourceView.MinStartTime.UpdateValue(prAvailableTimeAfterBaseTime.StartTime, false);
                    }
                }
            }
            catch (Exception err)
            {
                throw new BaseAlgorithmException("Bir işin kullanılacak kaynağından dolayı başlayabileceği en erken zamanı hesaplama işleminde hata", "DoPreProcessOfOprmis", err);
            }
            finally
            {
                Utility.ProfilerStop("findFirstMinStartTimeOverProdResourceItems");
            }
        }
        /// <summary>
        /// Computes the windows with the candidates and stores them in AvailableTimeItems, then
        /// returns the start time that CompressAvailableTimeAndFindNewStartTime finds in those
        /// windows.
        /// </summary>
        private DateTime GetAutoStartTimeForLotValues(Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidateJobUsageDic)
        {
            try
            {
                this.AvailableTimeItems = FindCandidateJobUsageAndAvailableTimes(true, preReqCandidateJobUsageDic);
                return CompressAvailableTimeAndFindNewStartTime(this.AvailableTimeItems);
            }
            catch (Exception err)
            {
                throw new BaseAlgorithmException("Geçiş miktarlarının otomatik hesaplanması sırasında hata", "GetAutoStartTimeForLotValues", err);
            }
        }
    }
}
