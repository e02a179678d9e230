/*
 * Splits the remaining quantity of one operation across alternative machines and schedules each
 * share. It also builds the dictionary of jobs to be scheduled from the schedule data.
 * SplittingToAllAlternativeScheduling works out how much each machine can produce before the
 * latest of them becomes available, and spreads the rest by their combined production rate. It
 * rounds shares to transfer lots, folds a share into an earlier scheduled one when that continues
 * it, and calls itself for whatever is left. PrepareJobItemList runs its helpers in a fixed order
 * (edited operations, job construction, prerequisite lists, top-product links), each relying on
 * the JobList the earlier steps left. Jobs that fail a step are left out or removed and reported
 * in ErrorList instead of stopping the build.
 */
#region NameSpace

using System;
using System.Collections.Generic;
using Dorlevel.Schedule;
using System.Linq;
using ScheduleDataModel;

#endregion

namespace BaseAlgorithm
{
    #region Class : Utility

    /// <summary>
    /// Utility class
    /// </summary>
    public static partial class Utility
    {

        #region Public Methods


        /// <summary>
        /// Schedules remainingQuantity across the machines in pMachineAndOprmiListDic and returns
        /// the quantity scheduled, including what recursive passes place. The first candidate of
        /// each list stands for its machine when timing and rates are computed. usedOprmiList is
        /// shared with the caller and the recursion: scheduled candidates are appended to it, and
        /// earlier entries may be unscheduled and grown. An empty dictionary returns 0 and
        /// schedules nothing.
        /// </summary>
        public static double SplittingToAllAlternativeScheduling(Dictionary<string, Job> JobList, Dictionary<string, List<OperationProdResourceMachineInfo>> pMachineAndOprmiListDic, List<OperationProdResourceMachineInfo> usedOprmiList, double remainingQuantity, bool isFixedJobScheduling, List<Machine> MachineList, Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic, bool forScheduledandNotFinished)
        {
            try
            {
                // Stays 0 for an empty dictionary, which is also where recursion ends if no
                // machine got a share in a pass.
                double opScheduledQuantity = 0;
                if (pMachineAndOprmiListDic.Count > 0)
                {

                    double totalQuantityPerMilliSecond = 0;
                    double totalScheduledQuantity = 0;
                    double currentRemainingQuantity = remainingQuantity;
                    // Quantity cut from one machine's share when rounding down to a lot. It is
                    // added to the next machine's share and then cleared, so trimmed units move
                    // forward instead of being dropped.
                    double remainderQuantity = 0;
                    List<OperationProdResourceMachineInfo> simmultaneouslyproductedOprmis;
                    // The latest availability among the machines is the cutoff. Before it each
                    // machine runs on its own, and after it all of them run together. First throws
                    // if any candidate list is empty.
                    DateTime maxStartDateofAlternativeMachines = pMachineAndOprmiListDic.Max(x => x.Value.First().AvailableMachine.availableTime);


                    Dictionary<List<OperationProdResourceMachineInfo>, double> pMachineListAndQuatityDic = new Dictionary<List<OperationProdResourceMachineInfo>, double>();
                    // Earliest-available machines are visited first, so the following loop can
                    // stop as soon as their capacity before the cutoff covers the quantity.
                    pMachineAndOprmiListDic = pMachineAndOprmiListDic.OrderBy(x => x.Value.First().AvailableMachine.availableTime).ToDictionary(x => x.Key, x => x.Value);
                    for (int i = 0; i < pMachineAndOprmiListDic.Count; i++)
                    {
                        KeyValuePair<string, List<OperationProdResourceMachineInfo>> oprmis = pMachineAndOprmiListDic.ElementAt(i);
                        OperationProdResourceMachineInfo oprmi = oprmis.Value.First();
                        // Rate in quantity per millisecond. For example, 60 units per 1 hour of
                        // run time gives 60 / 3,600,000 ≈ 0.0000167. A zero or negative run time
                        // ends the whole split with an exception, since no rate can be formed.
                        double runTimeAsMilliSecond = Utils.ConvertTimeToMilliSecond(oprmi.MachineItem.Machine.RunTime, oprmi.MachineItem.Machine.RunTimeUnit);
                        double quantityPerMilliSecond = 0;
                        if (runTimeAsMilliSecond > 0)
                        {
                            quantityPerMilliSecond = Utils.ConvertQuUnitToQuUnit1(oprmi.Job.Product, oprmi.MachineItem.Machine.ProductionQuantity,
                                oprmi.MachineItem.Machine.ProductionQuantityUnit) / runTimeAsMilliSecond;
                        }
                        else
                        {
                            throw new BaseAlgorithmException("İşin işlem süresi 0 olarak hesaplanmıştır", "SplittingToAllAlternativeScheduling");
                        }

                        IAvailableTime avt = null;

                        try
                        {
                            // The search starts at the candidate's MinStartTime. A failure is
                            // rewrapped with the machine code and that time.
                            avt = oprmi.MachineItem.AvailableTimeList.GetNextAvailableTimeAfterTime(oprmi.MinStartTime);
                        }
                        catch (Exception exp)
                        {
                            throw new BaseAlgorithmException(oprmi.MachineItem.Machine.MachineInfo.Code + " makinesi için " + oprmi.MinStartTime.ToString() + " zamanından sonraki uygun zamanın bulunması işleminde hata", "SplittingToAllAlternativeScheduling", exp);
                        }

                        // A machine with no available interval after MinStartTime gets no share
                        // and takes no part in the later steps.
                        if (avt != null)
                        {
                            // Capacity before the cutoff. For example, 3 hours free before it at
                            // 0.01 units per millisecond gives 10,800,000 × 0.01 = 108,000 units.
                            // Only time before the cutoff counts, so the machine that sets the
                            // cutoff can contribute 0.
                            double quantity = GetAvailableTimeUntil(maxStartDateofAlternativeMachines, oprmi.MachineItem.AvailableTimeList, avt) * quantityPerMilliSecond;
                            totalScheduledQuantity += quantity;
                            pMachineListAndQuatityDic.Add(oprmis.Value, quantity);
                            // Stops adding machines once the capacity before the cutoff reaches
                            // the quantity. CompareValue gives -1 only when below, so machines
                            // later in the order are then left out.
                            if (Utils.CompareValue(totalScheduledQuantity, remainingQuantity) > -1)
                                break;
                        }
                    }

                    // Holds the one chosen candidate per machine code. It is the input of the
                    // recursive call when quantity is still left after this pass.
                    Dictionary<string, List<OperationProdResourceMachineInfo>> pMachineItemListDic = new Dictionary<string, List<OperationProdResourceMachineInfo>>();
                    // Combined rate of only the machines that got an entry in the first loop.
                    foreach (KeyValuePair<List<OperationProdResourceMachineInfo>, double> machineListAndQuatity in pMachineListAndQuatityDic)
                    {
                        OperationProdResourceMachineInfo oprmi = machineListAndQuatity.Key.First();
                        totalQuantityPerMilliSecond += Utils.ConvertQuUnitToQuUnit1(oprmi.Job.Product, oprmi.MachineItem.Machine.ProductionQuantity,
                               oprmi.MachineItem.Machine.ProductionQuantityUnit) / Utils.ConvertTimeToMilliSecond(oprmi.MachineItem.Machine.RunTime, oprmi.MachineItem.Machine.RunTimeUnit);
                    }

                    double extraTimeAsMilliSecond = 0;
                    if (totalQuantityPerMilliSecond > 0)
                    {
                        // Time after the cutoff that all selected machines need together to
                        // produce what their earlier capacity leaves. For example, 500 units left
                        // at a combined 0.05 per millisecond gives 10,000 ms. It is negative when
                        // the first loop overshot, and then each share shrinks below its capacity
                        // before the cutoff.
                        extraTimeAsMilliSecond = (remainingQuantity - totalScheduledQuantity) / totalQuantityPerMilliSecond;
                    }

                    // UsedOpmiListHasAny yields 0 for machines that already hold a used candidate
                    // and 1 otherwise, so ascending order puts already-used machines first.
                    pMachineListAndQuatityDic = pMachineListAndQuatityDic.OrderBy(x => UsedOpmiListHasAny(x.Key.First(), usedOprmiList)).ToDictionary(x => x.Key, x => x.Value);
                    for (int j = 0; j < pMachineListAndQuatityDic.Count; j++)
                    {
                        KeyValuePair<List<OperationProdResourceMachineInfo>, double> machineListAndQuatity = pMachineListAndQuatityDic.ElementAt(j);
                        // Picks the candidate whose production resources match the most usage
                        // codes listed for this machine in the operation's UakInfoList. OrderBy is
                        // a stable sort, so ties keep the earlier MinStartTime order.
                        OperationProdResourceMachineInfo oprmi = machineListAndQuatity.Key.OrderBy(x => x.MinStartTime).OrderByDescending(x => ProductionResourceControl(x, x.OperationItem.UakInfoList.Where(z => z.UakMachineCode == x.MachineItem.Machine.Code).Select(z => z.UakProdResourceUsageCodeList).FirstOrDefault())).First();
                        simmultaneouslyproductedOprmis = new List<OperationProdResourceMachineInfo>();
                        simmultaneouslyproductedOprmis.Add(oprmi);

                        pMachineItemListDic.Add(oprmi.MachineItem.Machine.Code, simmultaneouslyproductedOprmis);

                        // Lot rounding applies only under a lot-based policy and when more than
                        // one transfer lot (QuantityToNextOperation) is still left.
                        if (LotValuePolicy != ELotValuePolicy.SchedulingTimeWithOutLot && Utils.CompareValue(currentRemainingQuantity, oprmi.QuantityToNextOperation) == 1)
                        {
                            // The share is the capacity before the cutoff, plus this machine's
                            // output over the common extra time, plus any quantity carried from
                            // the previous machine.
                            oprmi.ProductionOperationQuantity = machineListAndQuatity.Value +
                                            (extraTimeAsMilliSecond * Utils.ConvertQuUnitToQuUnit1(oprmi.Job.Product, oprmi.MachineItem.Machine.ProductionQuantity,
                                            oprmi.MachineItem.Machine.ProductionQuantityUnit) / Utils.ConvertTimeToMilliSecond(oprmi.MachineItem.Machine.RunTime, oprmi.MachineItem.Machine.RunTimeUnit));
                            oprmi.ProductionOperationQuantity += remainderQuantity;
                            remainderQuantity = 0;
                            // A share above what remains, or the share of the last machine,
                            // becomes the whole remainder, so the final entry leaves nothing
                            // unassigned.
                            if (Utils.CompareValue(oprmi.ProductionOperationQuantity, currentRemainingQuantity) == 1 || j == pMachineListAndQuatityDic.Count - 1)
                            {
                                oprmi.ProductionOperationQuantity = currentRemainingQuantity;
                            }
                            else
                            {
                                // Partial lot inside the share. For example, a share of 280 with a
                                // lot of 100 leaves 80.
                                double quantityLeft = oprmi.ProductionOperationQuantity % oprmi.QuantityToNextOperation;
                                if (Utils.CompareValue(quantityLeft, 0) == 1)
                                {
                                    // More than half a lot is rounded up to the next full lot, so
                                    // 280 becomes 300. The addition is capped by the remaining
                                    // quantity, and the result is capped again below.
                                    if (Utils.CompareValue(quantityLeft, oprmi.QuantityToNextOperation / 2) == 1)
                                    {
                                        double lotOptimizedQuantity = Math.Min(currentRemainingQuantity, oprmi.QuantityToNextOperation - quantityLeft);
                                        oprmi.ProductionOperationQuantity += lotOptimizedQuantity;
                                        if (Utils.CompareValue(oprmi.ProductionOperationQuantity, currentRemainingQuantity) == 1 || j == pMachineListAndQuatityDic.Count - 1)
                                        {
                                            oprmi.ProductionOperationQuantity = currentRemainingQuantity;
                                        }
                                    }
                                    else
                                    {
                                        // Half a lot or less is rounded down. For example, 250
                                        // with a lot of 100 gives 200, and the 50 cut off is
                                        // carried to the next machine through remainderQuantity.
                                        double lotOptimizedQuantity = Math.Min(currentRemainingQuantity, oprmi.ProductionOperationQuantity - quantityLeft);
                                        remainderQuantity = oprmi.ProductionOperationQuantity - lotOptimizedQuantity;
                                        oprmi.ProductionOperationQuantity = lotOptimizedQuantity;
                                        // The last machine has no next machine to carry to, so it
                                        // takes the whole remaining quantity.
                                        if (j == pMachineListAndQuatityDic.Count - 1)
                                        {
                                            oprmi.ProductionOperationQuantity = currentRemainingQuantity;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without lot rounding, or with at most one lot left, the first
                            // machine reached takes everything. Once it is scheduled, the
                            // remaining quantity is 0 and the loop ends.
                            oprmi.ProductionOperationQuantity = currentRemainingQuantity;
                        }

                        // A share of zero or less is skipped, but the machine keeps its entry for
                        // the recursive pass.
                        if (Utils.CompareValue(oprmi.ProductionOperationQuantity, 0) == 1)
                        {
                            // True when unfinished scheduled work is being rescheduled and this
                            // machine appears in the operation's UakInfoList.
                            bool isScheduledAndNotFinishedUak = forScheduledandNotFinished && oprmi.OperationItem.UakInfoList.Any(x => x.UakMachineCode == oprmi.MachineItem.Machine.Code);
                            
                            // For a reused candidate, or the case above, setup-time control is
                            // cached before the two calls and restored after them, so they must
                            // stay inside this pair. The single | evaluates both sides.
                            if (usedOprmiList.Contains(oprmi) | isScheduledAndNotFinishedUak)
                                CacheSetuptimeControl();
                            // Both calls run after ProductionOperationQuantity is set, so they
                            // work with the new share.
                            oprmi.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, false);
                            oprmi.PrepareProperties(false);
                            if (usedOprmiList.Contains(oprmi) | isScheduledAndNotFinishedUak)
                                ResetSetuptimeControlFromCache();

                            // On a machine not used before, this looks for the first used
                            // candidate (on any machine) that completes no later than this
                            // candidate's start without setup. If one is found, it is unscheduled
                            // and the two shares are scheduled together on it.
                            if (!(usedOprmiList.Any(x => x.MachineItem == oprmi.MachineItem)))
                            {
                                OperationProdResourceMachineInfo lastOprmi = usedOprmiList.FirstOrDefault(x => x.CompletionTime <= oprmi.StartTimeWithOutSetupTime);
                                if (lastOprmi != null)
                                {
                                    double currentProductionQuantity = lastOprmi.ScheduledQuantity;
                                    lastOprmi.UnSchedule(true);
                                    lastOprmi.AfterUnSchedule(MachineList);
                                    // Adding the unscheduled quantity back keeps the count
                                    // consistent. The merged total (old plus new) is subtracted
                                    // after scheduling, so the net change is only the new share.
                                    currentRemainingQuantity += currentProductionQuantity;
                                    lastOprmi.ProductionOperationQuantity = currentProductionQuantity + oprmi.ProductionOperationQuantity;
                                    // The discarded candidate gets PrepareProperties(true) before
                                    // lastOprmi replaces it for the rest of this iteration.
                                    oprmi.PrepareProperties(true);
                                    oprmi = lastOprmi;
                                    isScheduledAndNotFinishedUak = forScheduledandNotFinished && oprmi.OperationItem.UakInfoList.Any(x => x.UakMachineCode == oprmi.MachineItem.Machine.Code);
                                    if (isScheduledAndNotFinishedUak)
                                        CacheSetuptimeControl();
                                    oprmi.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, false);
                                    oprmi.PrepareProperties(false);
                                    if (isScheduledAndNotFinishedUak)
                                        ResetSetuptimeControlFromCache();
                                }
                            }
                            else
                            {
                                // On a machine already in use, the earlier candidate on it is
                                // merged with this share only when the machine's next free
                                // interval after that candidate's last scheduled item starts
                                // before this candidate's start.
                                OperationProdResourceMachineInfo lastOprmi = usedOprmiList.FirstOrDefault(x => x.MachineItem == oprmi.MachineItem);
                                if (lastOprmi != null)
                                {
                                    DateTime baslangic = lastOprmi.MachineItem.AvailableTimeList.GetNextAvailableTimeAfterTime(lastOprmi.ScheduledAvailableTimeItems.Last().EndTime).StartTime;
                                    if (baslangic.CompareTo(oprmi.StartTime) < 0)
                                    {
                                        double currentProductionQuantity = lastOprmi.ScheduledQuantity;
                                        lastOprmi.UnSchedule(true);
                                        lastOprmi.AfterUnSchedule(MachineList);
                                        currentRemainingQuantity += currentProductionQuantity;
                                        lastOprmi.ProductionOperationQuantity = currentProductionQuantity + oprmi.ProductionOperationQuantity;
                                        oprmi.PrepareProperties(true);
                                        oprmi = lastOprmi;
                                        isScheduledAndNotFinishedUak = forScheduledandNotFinished && oprmi.OperationItem.UakInfoList.Any(x => x.UakMachineCode == oprmi.MachineItem.Machine.Code);
                                        if (isScheduledAndNotFinishedUak)
                                            CacheSetuptimeControl();
                                        oprmi.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, false);
                                        oprmi.PrepareProperties(false);
                                        if (isScheduledAndNotFinishedUak)
                                            ResetSetuptimeControlFromCache();
                                    }
                                }
                            }

                            // Fixed-job scheduling places the chosen candidate alone. Otherwise
                            // the machine's candidates are searched for work produced at the same
                            // time.
                            if (isFixedJobScheduling)
                            {
                                simmultaneouslyproductedOprmis = new List<OperationProdResourceMachineInfo>();
                                simmultaneouslyproductedOprmis.Add(oprmi);
                            }
                            else
                            {
                                simmultaneouslyproductedOprmis = oprmi.PrepareSimmultaneouslyProductJobOperationList(oprmi.AvailableMachine.OperationProdResourceMachineInfos);
                            }

                            // AfterSchedule receives the same list that was just scheduled. For
                            // fixed jobs, the candidate is then removed from the machine's fixed
                            // list.
                            oprmi.AvailableMachine.ScheduleOperationProdResourceMachineInfoItem(simmultaneouslyproductedOprmis);
                            AfterSchedule(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, oprmi.AvailableMachine, simmultaneouslyproductedOprmis, forScheduledandNotFinished, false);
                            if (isFixedJobScheduling)
                                oprmi.AvailableMachine.FixOperationProdResourceMachineInfos.Remove(oprmi);
                            // After a merge, this subtracts the combined quantity.
                            currentRemainingQuantity -= oprmi.ProductionOperationQuantity;
                            // Kept unique so the sort key and merge lookups see each candidate
                            // once.
                            if (!(usedOprmiList.Contains(oprmi)))
                                usedOprmiList.Add(oprmi);
                            if (Utils.CompareValue(currentRemainingQuantity, 0) == 0)
                                break;
                        }
                    }
                    // Amount scheduled by this pass. Merges cancel out as described above.
                    opScheduledQuantity = remainingQuantity - currentRemainingQuantity;

                    // Any rest goes to another pass over the chosen candidates only, with the
                    // cutoff, capacities and shares computed again.
                    if (Utils.CompareValue(currentRemainingQuantity, 0) == 1)
                    {
                        opScheduledQuantity += SplittingToAllAlternativeScheduling(JobList, pMachineItemListDic, usedOprmiList, currentRemainingQuantity, isFixedJobScheduling, MachineList, PassiveMachineAndNewAvailabledatetimeDic, forScheduledandNotFinished);
                    }
                }
                return opScheduledQuantity;
            }
            catch (Exception exp)
            {
                // Errors are rewrapped with the production order number and operation code of the
                // first candidate when there is one, and with a general message otherwise.
                if (pMachineAndOprmiListDic.Count > 0)
                {
                    if (pMachineAndOprmiListDic.First().Value.Count > 0)
                    {
                        OperationProdResourceMachineInfo oprmi = pMachineAndOprmiListDic.Values.First().First();
                        throw new BaseAlgorithmException("Çizelgelenecek olarak seçilen " + oprmi.Job.ProductionOrder.Number + " işemri numaralı işin " + oprmi.Operation.Code + " kodlu operasyonunun tamamına dağıt opsiyonu ile yapılabileceği alternatif makinelerine çizelgelenmesi sırasında hata",
                                                            "SplittingToAllAlternativeScheduling", exp);
                    }
                }
                throw new BaseAlgorithmException("Çizelgelenecek olarak seçilen işin tamamına dağıt opsiyonu ile yapılabileceği alternatif makinelerine çizelgelenmesi sırasında hata",
                "SplittingToAllAlternativeScheduling", exp);
            }
        }


        /// <summary>
        /// Returns 0 when a used candidate already runs on the same machine item and 1 otherwise.
        /// It serves only as a sort key.
        /// </summary>
        private static int UsedOpmiListHasAny(OperationProdResourceMachineInfo OperationProdResourceMachineInfo, List<OperationProdResourceMachineInfo> usedOprmiList)
        {
            if (!(usedOprmiList.Any(x => x.MachineItem == OperationProdResourceMachineInfo.MachineItem)))
            {
                return 1;

            }
            return 0;
        }


        /// <summary>
        /// Sums the milliseconds of available intervals from pAvt up to
        /// pMaxStartDateofAlternativeMachines, moving forward through the list by recursion. For
        /// example, intervals 08:00–10:00 and 11:00–13:00 with a cutoff of 12:00 give 2 h + 1 h =
        /// 10,800,000 ms. The walk stops when no next interval is found.
        /// </summary>
        private static double GetAvailableTimeUntil(DateTime pMaxStartDateofAlternativeMachines, IAvailableTimeList pAvailableTimeList, IAvailableTime pAvt)
        {
            double totalAvailableTime = 0;
            // The interval that reaches the cutoff ends the walk, and only its part before the
            // cutoff counts. An interval starting at or after the cutoff adds nothing.
            if (pAvt.EndTime >= pMaxStartDateofAlternativeMachines)
            {
                if (pAvt.StartTime < pMaxStartDateofAlternativeMachines)
                {
                    totalAvailableTime += (pMaxStartDateofAlternativeMachines - pAvt.StartTime).TotalMilliseconds;

                }
                return totalAvailableTime;
            }
            else
            {
                // A whole interval that ends before the cutoff counts in full, then the next
                // interval after its end is fetched.
                totalAvailableTime += (pAvt.EndTime - pAvt.StartTime).TotalMilliseconds;
                try
                {
                    pAvt = pAvailableTimeList.GetNextAvailableTimeAfterTime(pAvt.EndTime);
                }
                catch (Exception exp)
                {
                    throw new BaseAlgorithmException("Makine için " + pAvt.EndTime.ToString() + " zamanından sonraki uygun zamanın bulunması işleminde hata", "recursiveFunc", exp);
                }
                if (pAvt != null)
                {
                    totalAvailableTime += GetAvailableTimeUntil(pMaxStartDateofAlternativeMachines, pAvailableTimeList, pAvt);
                }
            }
            return totalAvailableTime;
        }

        /// <summary>
        /// Counts how many codes in iProdResourceUsageCodeList appear among the candidate's
        /// ProdResourceItems. A null list counts 0, and a code listed twice counts twice.
        /// </summary>
        static int ProductionResourceControl(OperationProdResourceMachineInfo oprmi, List<string> iProdResourceUsageCodeList)
        {
            int matchingPruCount = 0;
            if (iProdResourceUsageCodeList != null)
            {
                foreach (string pruCode in iProdResourceUsageCodeList)
                {
                    if (oprmi.ProdResourceItems.Exists(x => x.ProdResourceCode == pruCode))
                    {
                        matchingPruCount++;
                    }
                }
            }
            return matchingPruCount;
        }

        /// <summary>
        /// Prepares the job item list.
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, Job> PrepareJobItemList(this IScheduleData ScheduleData)
        {

            // The dictionary is returned even when single jobs fail. Only a failure of a whole
            // step escapes, wrapped in BaseAlgorithmException.
            Dictionary<string, Job> JobList = new Dictionary<string, Job>();

            try
            {
                // Profiling is stopped in the finally block, so it ends on both success and error.
                ProfilerStart("PrepareJobItemList", true);

                Dictionary<IJob, List<KeyValuePair<IOperation, IEditedOperation>>> editedJobDic = new Dictionary<IJob, List<KeyValuePair<IOperation, IEditedOperation>>>();
                // Edited operations are gathered first because each new Job uses them in
                // FixEditedJobOperations.
                PrepareEditedJobDic(ScheduleData, editedJobDic);

                PrepareJobList(ScheduleData, JobList, editedJobDic);
                // Prerequisites need the complete list, so they are linked only after all jobs
                // exist. A job dropped here is also absent for the top-product lookup that
                // follows.
                PrepareJobsPreRequirementList(JobList);
                PrepareJobsTopProductJob(JobList);
                
                return JobList;
            }
            catch (Exception exp)
            {
                throw new BaseAlgorithmException("Çizelgelenecek iş ve operasyonlar ile işlerin ön ihtiyaç listelerinin hazırlanması işleminde hata", "PrepareJobItemList", exp);
            }
            finally
            {
                ProfilerStop("PrepareJobItemList");
            }
        }

        /// <summary>
        /// Links each job to the job whose key equals its production order's RefProdOrdNo. A null
        /// or empty reference, or no job under that key, leaves TopProductJob unchanged. Jobs whose
        /// lookup throws are removed and reported.
        /// </summary>
        static void PrepareJobsTopProductJob(Dictionary<string, Job> JobList)
        {
            List<Job> wrongJobList = new List<Job>();
            foreach (Job job in JobList.Values)
            {
                try
                {
                    string refProdOrdNo = job.ProductionOrder.RefProdOrdNo;
                    if ((refProdOrdNo != null) && (refProdOrdNo != ""))
                    {
                        Job topProdJob = null;
                        if (JobList.TryGetValue(refProdOrdNo, out topProdJob))
                        {
                            job.TopProductJob = topProdJob;
                        }
                    }
                }
                catch (Exception exp)
                {
                    wrongJobList.Add(job);
                    ErrorList.Add(new BaseAlgorithmWarnings(job.ProductionOrder.Number, job.ProductionOrder.Number + " işemri numralı işin tepemamulune ait işemrini bulma işleminde hata alındığından çizelgelenecek işler listesinden çıkarıldı",
                                                                                                                                                                                                                              "PrepareJobsTopProductJob", exp));
                }
            }

            // Removal waits until enumeration ends because a Dictionary cannot be changed while
            // its Values are being enumerated.
            foreach (Job wrongJob in wrongJobList)
            {
                JobList.Remove(wrongJob.GetListKey());
            }
        }

        /// <summary>
        /// Builds each job's prerequisite list against the whole JobList and then arranges its
        /// prerequisite hash tables. A job that fails either call is removed and reported in
        /// ErrorList.
        /// </summary>
        static void PrepareJobsPreRequirementList(Dictionary<string, Job> JobList)
        {
            List<Job> wrongJobList = new List<Job>();
            foreach (Job job in JobList.Values)
            {
                try
                {
                    job.PreparePreRequirementList(JobList);
                    job.ArrangePreReqHashTables();
                }
                catch (Exception exp)
                {
                    wrongJobList.Add(job);
                    ErrorList.Add(new BaseAlgorithmWarnings(job.ProductionOrder.Number, job.ProductionOrder.Number + " işemri numralı iş ile ilgili ön ihtiyaç nesnelerinin oluşturulması işleminde hata alındığından çizelgelenecek işler listesinden çıkarıldı", "PrepareJobsPreRequirementList", exp));
                }
            }

            foreach (Job wrongJob in wrongJobList)
            {
                JobList.Remove(wrongJob.GetListKey());
            }
        }

        /// <summary>
        /// Wraps each IJob from ScheduleData.JobList in a Job keyed by GetListKey and applies its
        /// edited operations relative to ScheduleData.StartDate. Each index is handled on its own,
        /// so one failing job only produces a warning.
        /// </summary>
        static void PrepareJobList(IScheduleData ScheduleData, Dictionary<string, Job> JobList, Dictionary<IJob, List<KeyValuePair<IOperation, IEditedOperation>>> editedJobDic)
        {
            try
            {
                IJobList ijobList = ScheduleData.JobList;
                if (ijobList != null)
                {
                    Job job = null;
                    int jobCount = ijobList.JobCount;
                    for (int i = 0; i < jobCount; i++)
                    {
                        try
                        {
                            // Reset on each pass so the catch block never takes the previous job
                            // for the one that failed.
                            job = null;
                            IJob ijob = ijobList.GetJob(i);
                            if (ijob != null)
                            {
                                job = new Job(ijob);
                                JobList.Add(job.GetListKey(), job);
                                job.FixEditedJobOperations(editedJobDic, ScheduleData.StartDate);
                            }
                            else
                            {
                                // A null job is thrown inside the per-job try, so it becomes a
                                // warning naming the index instead of ending the loop.
                                throw new BaseAlgorithmException("JobListInterface.GetJob(" + i.ToString() + ") nesnesine erişilemiyor", "PrepareJobList", new NullReferenceException("IJob"));
                            }
                        }
                        catch (Exception exp)
                        {
                            // A job that was added but failed afterwards, such as in
                            // FixEditedJobOperations, is removed again. A failure before the job
                            // existed is reported by its index.
                            if ((job != null) && JobList.ContainsKey(job.GetListKey()))
                            {
                                JobList.Remove(job.GetListKey());
                                ErrorList.Add(new BaseAlgorithmWarnings(job.ProductionOrder.Number,job.ProductionOrder.Number + " işemri numralı işe ait Job nesnesi oluşturma işleminde hata alındığından çizelgelenecek işler listesinden çıkarıldı",
                                                                        "PrepareJobList", exp));
                            }
                            else
                            {
                                ErrorList.Add(new BaseAlgorithmWarnings(
                                                                        "Job nesnesi oluşturma işleminde hata ( JobListInterface.GetJob(" + i.ToString() + "))",
                                                                        "PrepareJobList", exp));
                            }
                        }
                    }
                }
                else
                {
                    // A missing job list is a hard failure. It is caught by the outer handler and
                    // wrapped once more.
                    throw new BaseAlgorithmException("ScheduleData.JobList nesnesine erişilemiyor", "PrepareJobList", new NullReferenceException("ScheduleData.JobList"));
                }
            }
            catch (Exception exp)
            {
                throw new BaseAlgorithmException("Çizelgelenecek iş ve operasyonların hazırlanması işleminde hata", "PrepareJobList", exp);
            }

        }
        #endregion

    }
    #endregion
}
