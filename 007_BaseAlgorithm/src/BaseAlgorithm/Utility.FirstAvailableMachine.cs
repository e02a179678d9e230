/*
 * Picks the machine that can next take scheduled work, fills the caller's list with the candidate
 * operation-machine records for it, and returns that machine. FindFirstAvailableMachine loops
 * until a pass yields candidates. In each pass, selectPreReqDoneAndNotInPassiveMachines picks the
 * earliest non-passive machines that hold a prerequisite-done, available record. Passive machines,
 * held in a caller-owned dictionary keyed by machine with a later time, rejoin when their time is
 * earlier or equal. Each chosen machine's records are filtered by start time and a delivery-date
 * window and prepared by FindCandidateJobUsageAndAvailableTimesAndPrepareProperties; machines left
 * with nothing are parked as passive. OrderListAndSelectFirstAvailableMachineCode then ranks the
 * gathered records to choose the machine, and both the passive dictionary and each machine's
 * availableTime are changed along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Schedule;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    public static partial class Utility
    {
        #region FindFirstAvailableMachine

        /// <summary>
        /// Returns null when the list of gathered records ends up empty. The caller's passive
        /// dictionary loses the machines that are reactivated and gains the ones that are parked.
        /// When selectMultiMachine is false, the ref list is replaced by only the records of the
        /// chosen machine. When it is true, the list keeps the records of every machine from the
        /// last pass.
        /// </summary>
        public static Machine FindFirstAvailableMachine(List<Machine> MachineList, Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic, ref List<OperationProdResourceMachineInfo> OperationProdResourceMachineInfoList, bool selectMultiMachine = false)
        {
            try
            {
                // Paired with ProfilerStop in the finally block, so the timing is closed on both
                // return and throw.
                ProfilerStart("FindFirstAvailableMachine");
                List<Machine> firstAvailableMachineList = null;
                bool foundForSelection = false;

                foreach (Machine itmMachine in MachineList)
                {
                    // Runs once for every machine before the search, so every pass reads
                    // PreReqDoneAndIsAvailableOprmiList after this reset.
                    itmMachine.ResetPreReqDoneAndIsAvailableOprmiList();
                }

                // Repeats until some machine yields at least one record; the break statements end
                // the loop with whatever the last pass collected.
                do
                {
                    // Each pass rebuilds the output from scratch, so only the final pass's
                    // candidates reach the ranking step.
                    OperationProdResourceMachineInfoList.Clear();

                    // A false result means no machine has any record that is both
                    // prerequisite-done and available, so the search stops with an empty list.
                    if (!selectPreReqDoneAndNotInPassiveMachines(MachineList, PassiveMachineAndNewAvailabledatetimeDic, out firstAvailableMachineList))
                        break;

                    if (firstAvailableMachineList.Count == 0)
                    {
                        if (PassiveMachineAndNewAvailabledatetimeDic.Count > 0)
                        {
                            // Keeps passive machines that still have a usable record and then only
                            // those at the earliest stored time. With passive times 10:00, 10:00
                            // and 12:00, the two 10:00 machines get availableTime 10:00, leave the
                            // dictionary, and compete in the next pass.
                            var pasMacDic = PassiveMachineAndNewAvailabledatetimeDic.Where(x => x.Key.OperationProdResourceMachineInfos.Exists(y => y.isPreRequirementDone && y.IsAvailable())).
                                ToDictionary(x => x.Key, x => x.Value);
                            if (pasMacDic.Values.Count > 0)
                            {
                                var minAvtOfPassiveMachines = pasMacDic.Values.Min(x => x);
                                pasMacDic = pasMacDic.Where(x => x.Value == minAvtOfPassiveMachines).ToDictionary(x => x.Key, x => x.Value);
                            }
                            // No passive machine has a usable record, so nothing can be
                            // reactivated and the search ends.
                            if (pasMacDic.Count <= 0)
                                break;
                            else
                            {
                                foreach (var itmPasMac in pasMacDic)
                                {
                                    itmPasMac.Key.availableTime = itmPasMac.Value;
                                    PassiveMachineAndNewAvailabledatetimeDic.Remove(itmPasMac.Key);
                                }
                                // Restarts the pass so the selection step sees the reactivated
                                // machines as active.
                                continue;
                            }
                        }
                        else
                        {
                            foreach (Machine itmMac in MachineList)
                            {
                                if (itmMac.OperationProdResourceMachineInfos.Exists(x => x.isPreRequirementDone && x.IsAvailable()))
                                    itmMac.availableTime = itmMac.OperationProdResourceMachineInfos.Where
                                                    (x => x.isPreRequirementDone && x.IsAvailable()).Min(x => x.MinStartTime);
                            }
                            if (!selectPreReqDoneAndNotInPassiveMachines(MachineList, PassiveMachineAndNewAvailabledatetimeDic, out firstAvailableMachineList))
                                break;
                            if (firstAvailableMachineList.Count == 0)
                                break;
                        }
                    }
                    else
                    {
                        // Every machine in the list shares the same minimal availableTime, so the
                        // first one gives that time.
                        var firstAvailableMachineAvailableTime = firstAvailableMachineList.First().availableTime;

                        Dictionary<Machine, DateTime> tmpTriggerAvtOfOtherMachines = null;

                        // A passive machine whose stored time is strictly earlier replaces the
                        // chosen set. If the active earliest time is 11:00 and passive A and B
                        // hold 9:00 while C holds 11:00, the list becomes A and B at 9:00, and C
                        // stays passive.
                        if (PassiveMachineAndNewAvailabledatetimeDic.Any(m => m.Key.OperationProdResourceMachineInfos.Exists(x => x.isPreRequirementDone && x.IsAvailable()) && m.Value < firstAvailableMachineAvailableTime))
                        {
                            tmpTriggerAvtOfOtherMachines = PassiveMachineAndNewAvailabledatetimeDic.Where(m => m.Key.OperationProdResourceMachineInfos.Exists(x => x.isPreRequirementDone && x.IsAvailable()) && m.Value <= firstAvailableMachineAvailableTime).
                                ToDictionary(x => x.Key, x => x.Value);
                            firstAvailableMachineList.Clear();
                            DateTime tmpMinDate = tmpTriggerAvtOfOtherMachines.Min(x => x.Value);
                            tmpTriggerAvtOfOtherMachines = tmpTriggerAvtOfOtherMachines.Where(x => x.Value == tmpMinDate).ToDictionary(x => x.Key, x => x.Value);
                            foreach (var itemTmpAvtOfOtherMac in tmpTriggerAvtOfOtherMachines)
                            {
                                itemTmpAvtOfOtherMac.Key.availableTime = itemTmpAvtOfOtherMac.Value;
                                PassiveMachineAndNewAvailabledatetimeDic.Remove(itemTmpAvtOfOtherMac.Key);
                            }
                            firstAvailableMachineList.AddRange(tmpTriggerAvtOfOtherMachines.Keys);
                        }
                        else
                        {
                            // No passive machine is earlier, so passive machines tied at exactly
                            // the same time join the list. For example, active 11:00 with passive
                            // C at 11:00 adds C.
                            tmpTriggerAvtOfOtherMachines = PassiveMachineAndNewAvailabledatetimeDic.Where(m => m.Key.OperationProdResourceMachineInfos.Exists(x => x.isPreRequirementDone && x.IsAvailable()) && m.Value == firstAvailableMachineAvailableTime).ToDictionary(x => x.Key, x => x.Value);

                            if (tmpTriggerAvtOfOtherMachines.Count > 0)
                            {
                                foreach (var itemTmpAvtOfOtherMac in tmpTriggerAvtOfOtherMachines)
                                {
                                    itemTmpAvtOfOtherMac.Key.availableTime = itemTmpAvtOfOtherMac.Value;
                                    PassiveMachineAndNewAvailabledatetimeDic.Remove(itemTmpAvtOfOtherMac.Key);
                                }
                                firstAvailableMachineList.AddRange(tmpTriggerAvtOfOtherMachines.Keys);
                            }
                        }
                    }

                    foreach (Machine firstAvailableMachine in firstAvailableMachineList)
                    {
                        try
                        {
                            // Keeps only records that could start by the moment the machine
                            // becomes available.
                            var filterOPRMIList = firstAvailableMachine.PreReqDoneAndIsAvailableOprmiList
                                                          .Where(x => x.MinStartTime <= firstAvailableMachine.availableTime).ToList();
                            var filterOPRMIListCount = filterOPRMIList.Count;

                            if (filterOPRMIListCount > 0)
                            {
                                // Restricts candidates to a delivery window. With the earliest
                                // delivery date D and RangeDayCount 2, records due up to D plus
                                // two days stay.
                                var minDeliveryDate = filterOPRMIList.Min(x => x.Job.ProductionOrder.Clc_DeliveryDate);

                                filterOPRMIList = filterOPRMIList.Where(x => x.Job.ProductionOrder.Clc_DeliveryDate <= minDeliveryDate.AddDays(RangeDayCount)).ToList();
                                FindCandidateJobUsageAndAvailableTimesAndPrepareProperties(ref filterOPRMIList, firstAvailableMachine);

                                // The start-time filter is repeated after the preparation call, so
                                // records that no longer start by availableTime are dropped.
                                filterOPRMIList = filterOPRMIList.Where(x => x.MinStartTime <= firstAvailableMachine.availableTime).ToList();

                                filterOPRMIListCount = filterOPRMIList.Count;

                                if (filterOPRMIListCount > 0)
                                {
                                    // Setting the flag ends the do-while after this pass, but the
                                    // remaining machines in the list are still processed first.
                                    foundForSelection = true;
                                    OperationProdResourceMachineInfoList.AddRange(filterOPRMIList);
                                }
                            }

                            // A machine with nothing startable now is parked. Its time is the
                            // earliest MinStartTime of its records, moved to the start of the next
                            // availability slot when GetNextAvailableTimeAfterTime returns one.
                            if (filterOPRMIListCount == 0)
                            {
                                // Matching is by code, so a machine that is already parked under
                                // the same code is not added a second time.
                                if (!PassiveMachineAndNewAvailabledatetimeDic.Keys.Any(x => x.code == firstAvailableMachine.code))
                                {
                                    DateTime minAT = firstAvailableMachine.PreReqDoneAndIsAvailableOprmiList.Min(x => x.MinStartTime);
                                    var availTime = firstAvailableMachine.AvailableTimeList.GetNextAvailableTimeAfterTime(minAT);
                                    if (availTime != null)
                                        minAT = availTime.StartTime;
                                    PassiveMachineAndNewAvailabledatetimeDic.Add(firstAvailableMachine, minAT);
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                            // Wraps any per-machine failure with the machine code in the message;
                            // the outer catch wraps it once more.
                            throw new BaseAlgorithmException(firstAvailableMachine.SampleMachine.MachineInfo.Code + " makinesinin üzerindeki işlere en erken ne zaman başlayabileceğinin belirlenmesinde hata", "FindFirstAvailableMachine", ex);
                        }
                    }
                }
                while (!foundForSelection);

                Machine retMac = null;
                if (OperationProdResourceMachineInfoList.Count > 0)
                {
                    // The ranking works over all gathered records, and the winning code is looked
                    // up among the last pass's machines.
                    string firstAvailableMacCode = OrderListAndSelectFirstAvailableMachineCode(OperationProdResourceMachineInfoList);
                    retMac = firstAvailableMachineList.FirstOrDefault(x => x.code == firstAvailableMacCode);
                    if (!selectMultiMachine)
                        OperationProdResourceMachineInfoList = OperationProdResourceMachineInfoList.Where(x => x.MachineItem.Machine.Code == firstAvailableMacCode).ToList();
                }

                return retMac;
            }
            catch (Exception ex)
            {
                // Every failure in the search, including ones already wrapped per machine, is
                // wrapped again here.
                throw new BaseAlgorithmException("Bir iş çizelgelemek için en erken uygun olacak makinenin bulunması işleminde hata", "FindFirstAvailableMachine", ex);
            }
            finally
            {
                ProfilerStop("FindFirstAvailableMachine");
            }
        }

        /// <summary>
        /// Returns false only when no machine has a prerequisite-done, available record. Otherwise
        /// it returns true and the out list holds the non-passive qualifying machines tied at the
        /// minimum availableTime. When every qualifying machine is passive, the list stays empty
        /// and passive machines are only retimed.
        /// </summary>
        private static bool selectPreReqDoneAndNotInPassiveMachines(List<Machine> MachineList, Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic, out List<Machine> firstAvailableMachineList)
        {
            try
            {
                ProfilerStart("SelectPreReqDoneAndNotInPassiveMachines");

                firstAvailableMachineList = new List<Machine>();

                var tmpMachineList = MachineList.Where(x => x.OperationProdResourceMachineInfos.Exists
                        (y => y.isPreRequirementDone && y.IsAvailable())).ToList();

                if (tmpMachineList.Count > 0)
                {
                    // Excludes parked machines by comparing codes rather than references.
                    tmpMachineList = tmpMachineList.Where(x => !PassiveMachineAndNewAvailabledatetimeDic.Keys.Any(y => y.code == x.code)).ToList();
                    if (tmpMachineList.Count > 0)
                    {
                        var firstAvtOfMachines = tmpMachineList.Min(x => x.availableTime);
                        firstAvailableMachineList = tmpMachineList.Where(x => x.availableTime == firstAvtOfMachines).ToList();
                    }
                    else if (PassiveMachineAndNewAvailabledatetimeDic.Values.Count > 0)
                    {
                        // Takes the minimum over all passive times, not only those of qualifying
                        // machines. With passive times 9:00 and 12:00, every passive machine that
                        // has a usable record starting by 9:00 gets availableTime 9:00, and it
                        // stays in the dictionary.
                        var firstAvtOfMachines = PassiveMachineAndNewAvailabledatetimeDic.Values.Min(x => x);

                        foreach (var itmMac in PassiveMachineAndNewAvailabledatetimeDic.Where(x => x.Key.OperationProdResourceMachineInfos.Exists
                        (y => y.isPreRequirementDone && y.IsAvailable() && y.MinStartTime <= firstAvtOfMachines)).Select(x => x.Key).ToList())
                        {
                            itmMac.availableTime = firstAvtOfMachines;
                        }
                    }
                    return true;
                }
                else return false;
            }
            finally
            {
                ProfilerStop("SelectPreReqDoneAndNotInPassiveMachines");
            }
        }

        /// <summary>
        /// Narrows the records in two stages before the final sort. Within each operation it keeps
        /// those with the lowest priority order value. Within the robot and non-robot groups it
        /// keeps records whose RobotProductGroupList count equals the group's largest detail count.
        /// The string "0" is returned when the sort gives no record.
        /// </summary>
        private static string OrderListAndSelectFirstAvailableMachineCode(List<OperationProdResourceMachineInfo> OperationProdResourceMachineInfoList)
        {
            try
            {
                ProfilerStart("OrderListAndSelectFirstAvailableMachineCode");

                var firstOPRMI = SortOperationProdResourceMachineInfoListAndGetFirst(
                                            OperationProdResourceMachineInfoList.GroupBy(c => c.Operation)
                                                .Select(grp => new { OprmiList = grp.ToList(), MinOrderValue = grp.Min(x => x.sortValueNo1 = x.GetPriorityOrderValue(grp)), Grp = grp }).ToList().
                                            SelectMany(x => x.OprmiList.Where(c => c.sortValueNo1.Equals(x.MinOrderValue))).ToList()

                                            .GroupBy(c => GetGroupByForRobotOrNot(c))
                                                .Select(grp => new { OprmiList = grp.ToList(), MaxOprmiCount = GroupMaxOprmiCountOfRobotProductGroup(grp), Grp = grp }).ToList().
                                            SelectMany(x => x.OprmiList.Where(c => x.MaxOprmiCount == -1 || c.RobotProductGroupList.Count.Equals(x.MaxOprmiCount))).ToList()); // -1: no robot product groups, nothing to filter

                if (firstOPRMI != null)
                    {
                    return firstOPRMI.MachineItem.Machine.Code;
                    }
                else
                    return "0";
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Aynı anda uygun olacak makineler arasından verilen kriterlere göre sıralama yapılıp en uygun olanının seçilmesi işleminde hata", "OrderListAndSelectFirstAvailableMachineCode", ex);
            }
            finally
            {
                ProfilerStop("OrderListAndSelectFirstAvailableMachineCode");
            }

        }

        /// <summary>
        /// Gives the group key: 1 for robot machines and 0 for all others.
        /// </summary>
        private static int GetGroupByForRobotOrNot(OperationProdResourceMachineInfo c)
        {
            if (c.MachineItem.Machine.Type == TMachineType.mtRobot)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Takes the largest per-record value in the group, so a group whose records all give -1 is
        /// not filtered.
        /// </summary>
        private static int GroupMaxOprmiCountOfRobotProductGroup(IGrouping<int, OperationProdResourceMachineInfo> grp)
        {
            return grp.DefaultIfEmpty().Max(x => GetMaxOprmiCountOfRobotProductGroup(grp.Key, x.RobotProductGroupList));
        }

        /// <summary>
        /// Returns -1 for the non-robot key or an empty list. Otherwise it returns the largest
        /// detail count, for example 5 when the groups have 3 and 5 details.
        /// </summary>
        private static int GetMaxOprmiCountOfRobotProductGroup(int GroupKey, List<RobotProductGroup> pRobotProductGroupList)
        {
            if (GroupKey == 1 && pRobotProductGroupList.Count > 0)
                return pRobotProductGroupList.Max(y => y.DetailList.Count());
            else
                return -1;
        }

        #endregion

        /// <summary>
        /// Acts only when the sort types include alMINSETUP or alMAXSETUP; otherwise the records
        /// are left untouched. For each record it finds the common machine and resource time for
        /// setup from MinStartTime. It then stores that start in MinStartTimeForMachineAvailablity
        /// and the setup duration in SetupTimeAsMilliSecond.
        /// </summary>
        private static void FindCandidateJobUsageAndAvailableTimesAndPrepareProperties(ref List<OperationProdResourceMachineInfo> OperationProdResourceMachineInfoList, Machine firstAvailableMachine)
        {
            try
            {
                ProfilerStart("FindCandidateJobUsageAndAvailableTimesAndPrepareProperties");

                if (AlgorithmSortTypeList.Contains(TAlgorithmSortType.alMINSETUP) || AlgorithmSortTypeList.Contains(TAlgorithmSortType.alMAXSETUP))
                {
                foreach (OperationProdResourceMachineInfo itmOperationProdResourceMachineInfos in OperationProdResourceMachineInfoList)
                {
                    AvailableTimeClass tmpAvtClass = itmOperationProdResourceMachineInfos.IntersectAvailableTimeOfMachineAndProdResources(
                                itmOperationProdResourceMachineInfos.MinStartTime, TScheduleInfoType.sitSetupTime);

                    if (tmpAvtClass != null)
                    {
                        itmOperationProdResourceMachineInfos.MinStartTimeForMachineAvailablity.UpdateValue(tmpAvtClass.StartTime, false);
                            //setup time = operasyonun attached time'ı + operasyonun detached time'ı
                            double tmpSetupTime = itmOperationProdResourceMachineInfos.CalculateSetupTimeAsMilliSeconds(false, TSetupTimeType.sttAttached, itmOperationProdResourceMachineInfos.MinStartTime);
                            double tmpSetupTimeDetached = itmOperationProdResourceMachineInfos.CalculateSetupTimeAsMilliSeconds(false, TSetupTimeType.sttDetached, itmOperationProdResourceMachineInfos.MinStartTime);
                            // The detached setup time is added only when it is positive, so a zero
                            // or negative value never lowers the attached time.
                            if(tmpSetupTimeDetached>0)
                                tmpSetupTime = tmpSetupTime + tmpSetupTimeDetached;

                            itmOperationProdResourceMachineInfos.SetupTimeAsMilliSecond = tmpSetupTime;
                    }
                    else
                    {
                        // When no common time exists, processing stops at the first such record,
                        // and the outer catch wraps this exception again.
                        throw new BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForSingleMachine");
                    }
                }
            }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Makine üzerinde çizelgelenebilecek olan işlerin makine ve kaynaklarının uygunluk zamanına göre nasıl yerleşeceği ve yerleştikten sonraki tamamlanma zamanı,  gecikme gibi özelliklerinin bulunması işleminde hata", "FindCandidateJobUsageAndAvailableTimesAndPrepareProperties", ex);
            }
            finally
            {
                ProfilerStop("FindCandidateJobUsageAndAvailableTimesAndPrepareProperties");
            }
        }
    }
}
