/*
 * Schedules operations on a continuous oven by grouping them into robot product sets and
 * scheduling them one pass at a time. The entry method picks a set group for the first available
 * machine, or falls back to the ordinary inner scheduler when no group qualifies. It then loops
 * until every chosen operation is scheduled. In each pass it sets per-operation quantities for a
 * number of cycles and replaces the machines' run and cycle times with combined values. It then
 * records lot and availability data, calls the inner scheduler and restores the machines' times.
 * The static _continuousOvenMachineTimes dictionary and the IsContinuousOvenSetScheduling flags
 * are shared state, and the method sets both up and clears them within each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ScheduleDataModel;

namespace BaseAlgorithm
{
      public static partial class Utility
     {
        /// <summary>
        /// Returns the inner scheduler's result: true when the fallback or every pass succeeded,
        /// and false from the first pass that failed. Three policies shape the loop. The
        /// different-set policy round-robins one operation per set, one cycle per pass. The new-lot
        /// policy may switch to another group once part of the current one is done. Any other
        /// policy stays with the chosen group. The item parameter is reassigned as the loop moves
        /// between operations.
        /// </summary>
        private static bool prepareOrderSelectAndScheduleOperationProdResourceMachineInfoForContinuousOven
                                                           (OperationProdResourceMachineInfo OperationProdResourceMachineInfoItem,
                                                           Dictionary<string, Job> JobList,
                                                           List<Machine> MachineList,
                                                           Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic,
                                                           Machine firstAvailableMachine,
                                                           List<OperationProdResourceMachineInfo> OperationProdResourceMachineInfoList,
                                                           bool isFixedJobScheduling,
                                                           Dictionary<string, List<Machine>> InlineMachineDic)
        {
            // Both policies come from the sample machine of the first available machine, so every
            // operation scheduled here follows that machine's settings.
            var tmpCurrentSchedulingPolicy = firstAvailableMachine.SampleMachine.MachineInfo.ContinuousOvenSchedulingPolicy;
            var tmpCurrentSetSelectionPolicy = firstAvailableMachine.SampleMachine.MachineInfo.SetSelectionPolicy;
            // The reverse is the other of the two known selection policies; for any other policy
            // it is sspProductAssortment.
            var tmpCurrentSetSelectionPolicyReverse = tmpCurrentSetSelectionPolicy == TSetSelectionPolicy.sspProductAssortment ? TSetSelectionPolicy.sspProductQuantity : TSetSelectionPolicy.sspProductAssortment;
            // A group qualifies only if it has a row on this machine, none of its rows has
            // schedule usage yet, and at least one row still has quantity to schedule. Qualifying
            // groups rank by row count, then set score, then total quantity. Example: two groups
            // of 3 rows scoring 300 and 200 pick the 300 one.
            var tmpBestGroup = OperationProdResourceMachineInfoItem.RobotProductGroupList.Where(p => p.DetailList.Count(q => q.Oprmi.MachineItem.Machine.Code == firstAvailableMachine.code) > 0 && p.DetailList.Count(q => q.Oprmi.ScheduleUsageDescList.Count > 0) == 0 && p.DetailList.Count(q => q.Oprmi.OperationItem.QuantityToSchedule - q.Oprmi.ScheduledQuantity > 0) > 0)
                                                                      .OrderByDescending(p => p.DetailList.Count)
                                                                      .ThenByDescending(p => OrderFuncOfContinousOvenSets(tmpCurrentSetSelectionPolicy, p))
                                                                      .ThenByDescending(p => p.DetailList.Sum(o => o.Oprmi.OperationItem.QuantityToSchedule))
                                                                      .FirstOrDefault();
            // With no usable set, the item is scheduled alone and both set-related arguments are
            // passed as null.
            if (tmpBestGroup == null)
            {
                return InnerPrepareOrderSelectAndScheduleOperationProdResourceMachineInfo(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, OperationProdResourceMachineInfoList, isFixedJobScheduling, InlineMachineDic, OperationProdResourceMachineInfoItem, null, null);
            }

            // Total cycles still to run across the round-robin; only the different-set policy
            // fills and updates it.
            int tmpSetCountToProduce = 0;

            List<OperationProdResourceMachineInfo> tmpOprmiListChosen = new List<OperationProdResourceMachineInfo>();
            // Under the different-set policy, one representative is chosen per set number, keyed
            // by the set of each operation's first group. The one with the most schedule usage
            // rows wins, then the one with the higher set score.
            if (tmpCurrentSchedulingPolicy == TContinuousOvenSchedulingPolicy.cospChooseDiffirentSetInEachCycle)
            {
                tmpOprmiListChosen = OperationProdResourceMachineInfoList.GroupBy(x => x.RobotProductGroupList[0].RobotProductSet.SetNo)
                                                                         .Select(g => // artık aynı set olan iki operasyon aynı makinada scheduling yapamıyor. Bir sonraki döngüde scheduled appendedolmuş makinaların usedate lerini güncelliyorum zaten
                                                                         {
                                                                             return g.OrderByDescending(x => x.ScheduleUsageDescList.Count)
                                                                                     .ThenByDescending(x => OrderFuncOfContinousOvenSets(tmpCurrentSetSelectionPolicy != tmpCurrentSetSelectionPolicyReverse ? tmpCurrentSetSelectionPolicy : TSetSelectionPolicy.sspProductAssortment, x.RobotProductGroupList[0]))
                                                                                     .First();
                                                                         })
                                                                         .ToList();

                // An already scheduled representative is swapped for the current item, so the
                // round-robin starts with the item instead of a finished operation.
                var tmpOprmiSelectedCurrentJob = tmpOprmiListChosen.Where(o => o.OperationItem.OperationItem.IsScheduled) // yalnızca bir sonraki set kurulumunu veya temizleme zamanını hesaplamak için
                                                                   .FirstOrDefault();
                if (tmpOprmiSelectedCurrentJob != null && tmpOprmiSelectedCurrentJob != OperationProdResourceMachineInfoItem)
                {
                    int tmpSetChosen = tmpOprmiListChosen.IndexOf(tmpOprmiSelectedCurrentJob);
                    if (tmpSetChosen > -1)
                    {
                        tmpOprmiListChosen[tmpSetChosen] = OperationProdResourceMachineInfoItem; // en iyi set seçimini kendi prmi ile ilk başlıyorum,capacitychartextenders patlıyordu
                    }
                }
                // The largest per-operation cycle count is remaining quantity over per-cycle
                // quantity, rounded up. Example: 250 left at 100 per cycle gives 3, and 80 left at
                // 50 per cycle gives 2, so the total is 3.
                tmpSetCountToProduce = tmpOprmiListChosen.Max(g => Convert.ToInt32(Math.Ceiling((g.OperationItem.QuantityToSchedule - g.ScheduledQuantity) / Utils.ConvertQuUnitToQuUnit1(g.Job.Product, g.RobotProductGroupList[0].DetailList[0].RobotProductSetDetail.ProductionQuantity, g.RobotProductGroupList[0].DetailList[0].RobotProductSetDetail.ProductionQuantityUnit))));
            }
            else
            {
                // Other policies work on every row of the best group.
                tmpOprmiListChosen = tmpBestGroup.DetailList.Select(x => x.Oprmi).ToList();
            }

            // Setup is computed once for the starting list. The new-lot branch recomputes it when
            // it switches groups.
            CalculateSetSetupTime(tmpOprmiListChosen, tmpCurrentSchedulingPolicy, OperationProdResourceMachineInfoItem);

            // Every group used is kept here so that the flags on its rows can be cleared after the
            // loop.
            var tmpOldRobotProductGroupList = new List<RobotProductGroup>();
            tmpOldRobotProductGroupList.Add(tmpBestGroup);
            List<OperationProdResourceMachineInfo> tmpOperationProdResourceMachineInfoList = new List<OperationProdResourceMachineInfo>();

            // The first pass skips the round-robin advance, so the current item itself runs first.
            bool isFirstRunInWhileLoop = true;
            bool returnVal = true;
            // The loop ends when every operation in the current chosen list is scheduled, or
            // earlier through the break on a failed pass.
            while (tmpOprmiListChosen.Any(x => x.OperationItem.OperationItem.IsScheduled == false) == true)
            {
                if (tmpCurrentSchedulingPolicy != TContinuousOvenSchedulingPolicy.cospChooseDiffirentSetInEachCycle)
                {
                    // When the current item is finished, scheduling moves to an unscheduled row of
                    // the chosen list. The pick is the one with the most usage rows, then the most
                    // scheduled time, then the largest quantity. The loop condition ensures that
                    // such a row exists.
                    if (OperationProdResourceMachineInfoItem.OperationItem.OperationItem.IsScheduled == true)
                    {
                        OperationProdResourceMachineInfoItem = tmpOprmiListChosen.Where(x => x.OperationItem.OperationItem.IsScheduled == false)
                                                               .OrderByDescending(x => x.ScheduleUsageDescList.Count)
                                                               .ThenByDescending(x => x.ScheduledProductionQuantityAsMilliSecond)
                                                               .ThenByDescending(x => x.ProductionOperationQuantity)
                                                               .FirstOrDefault();
                    }
                    // Once any row of the chosen list is done, the new-lot policy looks among the
                    // current item's groups. It takes the best-ranked group whose rows all belong
                    // to the chosen list, which may be the same group again.
                    if (tmpCurrentSchedulingPolicy == TContinuousOvenSchedulingPolicy.cospChooseNewLotBeforeChooseNextSet) // önce fırını bitirip sonra diger seti secsin
                    {
                        if (tmpOprmiListChosen.Any(x => x.OperationItem.OperationItem.IsScheduled == true))
                        {
                            var tmpRobotProductGroupOfSetOfCurrentJob = OperationProdResourceMachineInfoItem.RobotProductGroupList.Where(x => x.DetailList.Count(y => tmpOprmiListChosen.Contains(y.Oprmi) == false) == 0)
                                                                                                                                  .OrderByDescending(p => p.DetailList.Count)
                                                                                                                                  .ThenByDescending(p => OrderFuncOfContinousOvenSets(tmpCurrentSetSelectionPolicy, p))
                                                                                                                                  .ThenByDescending(p => p.DetailList.Sum(o => o.Oprmi.OperationItem.QuantityToSchedule))
                                                                                                                                  .FirstOrDefault();
                            if (tmpRobotProductGroupOfSetOfCurrentJob != null)
                            {
                                OperationProdResourceMachineInfo tmpOprmiSetupCalculated = null;
                                // Only rows that already have defined schedule usage feed the new
                                // setup time.
                                var tmpCurrentJobOprmiListOfSet = tmpRobotProductGroupOfSetOfCurrentJob.DetailList.Where(x => x.RowHasDefinedScheduleUsageDescList == true)
                                                                                                                  .Select(x => x.Oprmi)
                                                                                                                  .ToList();
                                if (tmpCurrentJobOprmiListOfSet.Count > 0)
                                {
                                    // The setup computed from these rows is copied to every
                                    // operation of the new list below, keeping the set's setup
                                    // values in step.
                                    CalculateSetSetupTime(tmpCurrentJobOprmiListOfSet, tmpCurrentSchedulingPolicy, OperationProdResourceMachineInfoItem); // kalan job yoksa başka seti seçtiginde belirlenen setin usablelerini tekrar okuyorum patlıyordu çünkü senkronizasyonu bozulur
                                    tmpOprmiSetupCalculated = tmpCurrentJobOprmiListOfSet.First();
                                }
                                tmpBestGroup = tmpRobotProductGroupOfSetOfCurrentJob;
                                tmpOldRobotProductGroupList.Add(tmpBestGroup);

                                foreach (var item in tmpBestGroup.DetailList)
                                {
                                    // The flag is set on every row of the new group before it
                                    // becomes the chosen list.
                                    item.Oprmi.IsContinuousOvenSetScheduling = true;
                                }

                                tmpOprmiListChosen = tmpBestGroup.DetailList.Select(x => x.Oprmi)
                                                                            .ToList();
                                if (tmpOprmiSetupCalculated != null)
                                {
                                    tmpOprmiListChosen.ForEach(x =>
                                    {
                                        x.SetSetupTimeAsMilliSecond = tmpOprmiSetupCalculated.SetSetupTimeAsMilliSecond;
                                    });
                                }
                            }
                        }
                    }
                }
                else if (isFirstRunInWhileLoop == false && tmpOprmiListChosen.Count > 1)
                {
                    // Round-robin for the different-set policy. Once the current item is finished,
                    // its remaining cycles are taken off tmpSetCountToProduce. Its slot then goes
                    // to the largest unscheduled operation not yet in the list, if there is one.
                    // The search for the next unscheduled entry starts after that slot and wraps
                    // to 0.
                    int tmpCurrentIndexInLoop = tmpOprmiListChosen.IndexOf(OperationProdResourceMachineInfoItem);
                    // The finished item's cycles are taken off the total using the same
                    // rounding-up formula used to build the total.
                    if (OperationProdResourceMachineInfoItem.OperationItem.OperationItem.IsScheduled == true)
                    {
                        tmpSetCountToProduce = tmpSetCountToProduce - Convert.ToInt32(Math.Ceiling((OperationProdResourceMachineInfoItem.OperationItem.QuantityToSchedule - OperationProdResourceMachineInfoItem.ScheduledQuantity) / Utils.ConvertQuUnitToQuUnit1(OperationProdResourceMachineInfoItem.Job.Product, OperationProdResourceMachineInfoItem.RobotProductGroupList[0].DetailList[0].RobotProductSetDetail.ProductionQuantity, OperationProdResourceMachineInfoItem.RobotProductGroupList[0].DetailList[0].RobotProductSetDetail.ProductionQuantityUnit)));
                        // The replacement is the unscheduled operation with the largest production
                        // quantity, then the largest quantity to schedule. Operations already in
                        // the list are excluded, so a set is not represented twice.
                        OperationProdResourceMachineInfo tmpOprmiAcc = OperationProdResourceMachineInfoList.Where(x => tmpOprmiListChosen.Contains(x) == false && x.OperationItem.OperationItem.IsScheduled == false)
                                                                                                           .OrderByDescending(x => x.ProductionOperationQuantity)
                                                                                                           .ThenByDescending(x => x.OperationItem.QuantityToSchedule)
                                                                                                           .FirstOrDefault();
                        if (tmpOprmiAcc != null && tmpCurrentIndexInLoop > -1)
                        {
                            tmpOprmiListChosen[tmpCurrentIndexInLoop] = tmpOprmiAcc;
                            tmpCurrentIndexInLoop = tmpOprmiListChosen.IndexOf(tmpOprmiAcc);
                        }
                    }
                    // The index advances by one with a wrap to 0 before each check. For example,
                    // in a list of 3 starting at index 2, the checks go to indexes 0, 1 and 2. At
                    // most Count + 1 entries are checked.
                    int tmpLoopCount = 0;
                    do
                    {

                        if (tmpCurrentIndexInLoop == tmpOprmiListChosen.Count - 1)
                        {
                            tmpCurrentIndexInLoop = 0;
                        }
                        else
                        {
                            tmpCurrentIndexInLoop += 1;
                        }
                        if (tmpOprmiListChosen[tmpCurrentIndexInLoop].OperationItem.OperationItem.IsScheduled == false)
                        {
                            OperationProdResourceMachineInfoItem = tmpOprmiListChosen[tmpCurrentIndexInLoop];
                            OperationProdResourceMachineInfoItem.IsContinuousOvenSetScheduling = true;
                            break;
                        }
                        tmpLoopCount += 1;
                    } while (tmpLoopCount <= tmpOprmiListChosen.Count);

                    // Reaching this point means no unscheduled entry was found in the whole list.
                    if (tmpLoopCount > tmpOprmiListChosen.Count)
                    {
                        throw new Exception("Sürekli fırın çizelgeleme hatası. Kod:1");
                    }

                    // Under the different-set policy, the pass works on the selected operation's
                    // first group.
                    tmpBestGroup = OperationProdResourceMachineInfoItem.RobotProductGroupList[0];
                    tmpOldRobotProductGroupList.Add(tmpBestGroup);
                }

                // This list collects the operations whose quantities were cut for this pass, so
                // they can be restored after the pass.
                tmpOperationProdResourceMachineInfoList.Clear();

                // Every unscheduled row of the group runs the same number of cycles, the smallest
                // of their remaining counts. Example: 250 left at 100 per cycle is 3 cycles and 80
                // left at 50 per cycle is 2, so the pass runs 2 cycles.
                int tmpMinCycleCount = int.MaxValue;
                if (tmpCurrentSchedulingPolicy != TContinuousOvenSchedulingPolicy.cospChooseDiffirentSetInEachCycle)
                {
                    foreach (var item in tmpBestGroup.DetailList) // en aza göre uretim miktarı secilecek
                    {
                        var tmpOprmi = item.Oprmi;
                        if (tmpOprmi.OperationItem.OperationItem.IsScheduled == false)
                        {
                            int tmpPlannedCycleForOprmi = Convert.ToInt32(Math.Ceiling((tmpOprmi.OperationItem.QuantityToSchedule - tmpOprmi.ScheduledQuantity) / Utils.ConvertQuUnitToQuUnit1(tmpOprmi.Job.Product, item.RobotProductSetDetail.ProductionQuantity, item.RobotProductSetDetail.ProductionQuantityUnit)));
                            if (tmpMinCycleCount > tmpPlannedCycleForOprmi)
                            {
                                tmpMinCycleCount = tmpPlannedCycleForOprmi;
                            }
                        }
                    }
                }
                else
                {
                    // The different-set policy runs one cycle per pass.
                    tmpMinCycleCount = 1; // sadece 1 cycle yapabilir. degerini hesapla ve secilen job 'u ver
                }

                var tmpOprmiListOfCurrentCycle = new List<OperationProdResourceMachineInfo>();
                // Each row's set detail is copied onto its operation. The current item gets its
                // quantity here. Under the different-set policy, every unscheduled row goes
                // through the item's branch. Under other policies, the other unscheduled rows
                // become companions of the cycle.
                foreach (var item in tmpBestGroup.DetailList)
                {
                    var tmpOprmi = item.Oprmi;
                    tmpOprmi.RobotProductSetDetail = item.RobotProductSetDetail;
                    if (tmpOprmi.OperationItem.OperationItem.IsScheduled == false)
                    {
                        if (tmpOprmi == OperationProdResourceMachineInfoItem || tmpCurrentSchedulingPolicy == TContinuousOvenSchedulingPolicy.cospChooseDiffirentSetInEachCycle)
                        {
                            var tmpRobotProductGroupDetailToUse = item;
                            if (tmpCurrentSchedulingPolicy == TContinuousOvenSchedulingPolicy.cospChooseDiffirentSetInEachCycle)
                            {
                                // The item's own first set detail supplies the per-cycle quantity,
                                // not the row being looped over.
                                tmpRobotProductGroupDetailToUse = OperationProdResourceMachineInfoItem.RobotProductGroupList[0].DetailList[0]; // zaten 1 kez dolaşıyor bir sonraki döngüye geçerse tekrar secilebilir
                            }
                            FindProductionQuantityForContinousOvenSet(tmpOperationProdResourceMachineInfoList, OperationProdResourceMachineInfoItem, tmpMinCycleCount, tmpRobotProductGroupDetailToUse);
                        }
                        else
                        {
                            // Companion quantities are set for the same cycle count and listed so
                            // that their times can be combined and checked with the item.
                            FindProductionQuantityForContinousOvenSet(tmpOperationProdResourceMachineInfoList, tmpOprmi, tmpMinCycleCount, item);
                            tmpOprmiListOfCurrentCycle.Add(tmpOprmi);
                        }
                    }
                }
                // The order matters: quantities first, then times, then availability and lot
                // records, then scheduling, then the machines' own times are put back and
                // S_YEDEK2 is cleared.
                FindRunAndCycleTimeOfContinuousOvenSet(tmpBestGroup, OperationProdResourceMachineInfoItem, tmpOprmiListOfCurrentCycle);

                // This runs after the times are combined, so the lot records capture the combined
                // run and cycle times.
                CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimesOfContinuousOven(OperationProdResourceMachineInfoItem, tmpOprmiListOfCurrentCycle, tmpCurrentSchedulingPolicy);

                // The item is scheduled together with this pass's companions.
                returnVal = InnerPrepareOrderSelectAndScheduleOperationProdResourceMachineInfo(JobList,MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, OperationProdResourceMachineInfoList, isFixedJobScheduling, InlineMachineDic, OperationProdResourceMachineInfoItem, null, tmpOprmiListOfCurrentCycle);

                ResetRuntimesOfContinuousOven(OperationProdResourceMachineInfoItem, tmpOprmiListOfCurrentCycle);

                isFirstRunInWhileLoop = false;
                // After each pass, the quantity to schedule returns to the full operation
                // quantity. The next pass then derives its cut from operation quantity minus
                // scheduled quantity again.
                foreach (var oprmi in tmpOperationProdResourceMachineInfoList)
                {
                    oprmi.IsContinuousOvenSetScheduling = true;
                    oprmi.OperationItem.QuantityToSchedule = oprmi.OperationItem.OperationItem.OperationQuantity;
                    oprmi.ProductionOperationQuantity = oprmi.OperationItem.QuantityToSchedule;
                }

                if (returnVal == false)
                {
                    // The flags are still cleared below and false is returned to the caller.
                    break; // scheduling yapılırken patladıysa hatayı ilet en baştaki makinaya
                }
            }

            // Clears the flag on the rows of every group used.
            foreach (var tmpOldGroup in tmpOldRobotProductGroupList)
            {
                // This also clears the flags of rows whose group was switched away from during the
                // loop.
                foreach (var item in tmpOldGroup.DetailList)
                {
                    item.Oprmi.IsContinuousOvenSetScheduling = false;
                }
            }

            return returnVal;
        }

        /// <summary>
        /// Takes the largest attached-plus-detached setup time over the list. Example: 10+5 and
        /// 8+12 give 20 for the set. Under the different-set policy only the current item receives
        /// it; under other policies every operation in the list does.
        /// </summary>
        private static void CalculateSetSetupTime(List<OperationProdResourceMachineInfo> pOprmiListChosen, TContinuousOvenSchedulingPolicy pCurrentSchedulingPolicy, OperationProdResourceMachineInfo pOprmi)
        {
            var tmpMaxSetupTimeAsMilliSeconds = 0.0;
            foreach (var item in pOprmiListChosen)
            {
                // Each operation's setup is evaluated at its own minimum start time.
                tmpMaxSetupTimeAsMilliSeconds = Math.Max(tmpMaxSetupTimeAsMilliSeconds, item.CalculateSetupTimeAsMilliSeconds(false, TSetupTimeType.sttAttached, item.MinStartTime) + item.CalculateSetupTimeAsMilliSeconds(false, TSetupTimeType.sttDetached, item.MinStartTime));
            }
            foreach (var item in pOprmiListChosen)
            {
                if (pCurrentSchedulingPolicy != TContinuousOvenSchedulingPolicy.cospChooseDiffirentSetInEachCycle || (pCurrentSchedulingPolicy == TContinuousOvenSchedulingPolicy.cospChooseDiffirentSetInEachCycle && item == pOprmi))
                {
                    item.SetSetupTimeAsMilliSecond = tmpMaxSetupTimeAsMilliSeconds;
                }
            }
        }

        /// <summary>
        /// Machine run and cycle times are converted to seconds and combined. A simultaneous set
        /// takes the maximum; any other set adds them up. Example: item 60 s and companions 40 s
        /// and 90 s give 90 s simultaneous or 190 s summed. The result overwrites the values and
        /// units on the machine of the item and of every companion until
        /// ResetRuntimesOfContinuousOven puts the machines' own values back.
        /// </summary>
        private static void FindRunAndCycleTimeOfContinuousOvenSet(RobotProductGroup tmpBestGroup, OperationProdResourceMachineInfo pOprmi, List<OperationProdResourceMachineInfo> pSimultaneouslyProductJobOperationList)
        {
            // Combining starts from the item's own machine times, so the item always counts toward
            // the result.
            var tmpMaxRunTime = Utils.ConvertTimeTo(pOprmi.MachineItem.Machine.RunTime, pOprmi.MachineItem.Machine.RunTimeUnit, TTimeUnit.tuSecond);
            var tmpMaxCycleTimeOfProduct = Utils.ConvertTimeTo(pOprmi.MachineItem.Machine.CycleTime, pOprmi.MachineItem.Machine.CycleTimeUnit, TTimeUnit.tuSecond);
            foreach (var oprmiItem in pSimultaneouslyProductJobOperationList)
            {
                var tmpRunTimeOfProduct = Utils.ConvertTimeTo(oprmiItem.MachineItem.Machine.RunTime, oprmiItem.MachineItem.Machine.RunTimeUnit, TTimeUnit.tuSecond);
                var tmpCycleTimeOfProduct = Utils.ConvertTimeTo(oprmiItem.MachineItem.Machine.CycleTime, oprmiItem.MachineItem.Machine.CycleTimeUnit, TTimeUnit.tuSecond);
                if (tmpBestGroup.RobotProductSet.ScheduleMatchedProductsSimultaneously) // max lar 
                {
                    tmpMaxRunTime = Math.Max(tmpMaxRunTime, tmpRunTimeOfProduct);
                    tmpMaxCycleTimeOfProduct = Math.Max(tmpMaxCycleTimeOfProduct, tmpCycleTimeOfProduct);
                }
                else // toplanıyor 
                {
                    tmpMaxRunTime += tmpRunTimeOfProduct;
                    tmpMaxCycleTimeOfProduct += tmpCycleTimeOfProduct;
                }
            }

            // Each machine's original times are saved only once per pass. A machine shared by two
            // operations keeps its first saved value, which has not yet been overwritten.
            foreach (var oprmiItem in pSimultaneouslyProductJobOperationList.Concat(new[] { pOprmi }))
            {
                IMachine machine = oprmiItem.MachineItem.Machine;
                if (!_continuousOvenMachineTimes.ContainsKey(machine))
                    _continuousOvenMachineTimes.Add(machine, Tuple.Create(machine.RunTime, machine.RunTimeUnit, machine.CycleTime, machine.CycleTimeUnit));
            }

            // The item and every companion get the same combined values, in seconds.
            pOprmi.MachineItem.Machine.RunTime = tmpMaxRunTime;
            pOprmi.MachineItem.Machine.RunTimeUnit = TTimeUnit.tuSecond;
            pOprmi.MachineItem.Machine.CycleTime = tmpMaxCycleTimeOfProduct;
            pOprmi.MachineItem.Machine.CycleTimeUnit = TTimeUnit.tuSecond;

            foreach (var oprmiItem in pSimultaneouslyProductJobOperationList)
            {
                oprmiItem.MachineItem.Machine.RunTime = tmpMaxRunTime;
                oprmiItem.MachineItem.Machine.RunTimeUnit = TTimeUnit.tuSecond;
                oprmiItem.MachineItem.Machine.CycleTime = tmpMaxCycleTimeOfProduct;
                oprmiItem.MachineItem.Machine.CycleTimeUnit = TTimeUnit.tuSecond;


            }
        }

        /// <summary>
        /// The machines' run and cycle times as they were before
        /// FindRunAndCycleTimeOfContinuousOvenSet combined them for a pass.
        /// </summary>
        private static readonly Dictionary<IMachine, Tuple<double, TTimeUnit, double, TTimeUnit>> _continuousOvenMachineTimes = new Dictionary<IMachine, Tuple<double, TTimeUnit, double, TTimeUnit>>();

        /// <summary>
        /// Puts back the run and cycle times that FindRunAndCycleTimeOfContinuousOvenSet
        /// overwrote, so the next pass combines the machines' own times, and clears S_YEDEK2.
        /// </summary>
        private static void ResetRuntimesOfContinuousOven(OperationProdResourceMachineInfo pOprmi, List<OperationProdResourceMachineInfo> pSimultaneouslyProductJobOperationList)
        {
            // Every machine saved in this pass is restored, whether or not it appears in the
            // arguments.
            foreach (var item in _continuousOvenMachineTimes)
            {
                item.Key.RunTime = item.Value.Item1;
                item.Key.RunTimeUnit = item.Value.Item2;
                item.Key.CycleTime = item.Value.Item3;
                item.Key.CycleTimeUnit = item.Value.Item4;
            }
            // Emptying the dictionary lets the next pass save fresh originals.
            _continuousOvenMachineTimes.Clear();
            // S_YEDEK2 is emptied only on the machines of the item and the listed companions.
            pOprmi.MachineItem.Machine.S_YEDEK2 = "";
            foreach (var oprmiItem in pSimultaneouslyProductJobOperationList)
            {
                oprmiItem.MachineItem.Machine.S_YEDEK2 = "";
            }
        }

        /// <summary>
        /// Prepares the item and its companions for the inner scheduler and adds one lot record per
        /// operation for this pass. Each record spans from the first available time item's start to
        /// the last one's end. First and Last throw when the available time list is empty.
        /// </summary>
        private static void CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimesOfContinuousOven(OperationProdResourceMachineInfo pOprmi, List<OperationProdResourceMachineInfo> pSimultaneouslyProductJobOperationList, TContinuousOvenSchedulingPolicy pContinuousOvenSchedulingPolicy)
        {
            pOprmi.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, false);
            pOprmi.PrepareProperties(false);
            // Only the item is marked as checked here; the companions are instead set not to be
            // used for availability.
            pOprmi.IsCheckedPreRequrimentsFoundCandidateJobUsageAndAvailableTimes = true;
            pOprmi.OperationItem.LotValueSetInfoForContinuousOvenList.Add(new LotValueSetInfoForContinuousOven()
            {
                StartDate = pOprmi.AvailableTimeItems.First().StartTime,
                EndDate = pOprmi.AvailableTimeItems.Last().EndTime,
                SetQuantity = pOprmi.GetSetProductionQuantityOfContinuousOven(),
                RunTime = pOprmi.MachineItem.Machine.RunTime,
                CycleTime = pOprmi.MachineItem.Machine.CycleTime,
                ContinuousOvenSchedulingPolicy = pContinuousOvenSchedulingPolicy
            });
            foreach (var oprmi in pSimultaneouslyProductJobOperationList)
            {
                oprmi.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, false);
                oprmi.PrepareProperties(false);
                oprmi.SetUseForAvailablility(false);
                oprmi.OperationItem.LotValueSetInfoForContinuousOvenList.Add(new LotValueSetInfoForContinuousOven()
                {
                    StartDate = oprmi.AvailableTimeItems.First().StartTime,
                    EndDate = oprmi.AvailableTimeItems.Last().EndTime,
                    SetQuantity = oprmi.GetSetProductionQuantityOfContinuousOven(),
                    RunTime = oprmi.MachineItem.Machine.RunTime,
                    CycleTime = oprmi.MachineItem.Machine.CycleTime,
                    ContinuousOvenSchedulingPolicy = pContinuousOvenSchedulingPolicy
                });
            }
        }

        private static void FindProductionQuantityForContinousOvenSet(List<OperationProdResourceMachineInfo> pOprmiList, OperationProdResourceMachineInfo pOprmi, int pMinCycleCount, RobotProductGroupDetail pGroupDetail)
        {
            // Planned quantity is the cycle count times the per-cycle quantity after unit
            // conversion, capped at what the operation has left. Example: 3 cycles at 100 is 300,
            // and an operation of 500 with 350 already scheduled gets 150.
            var tmpPlannedQtyForCurrentOprmi = pMinCycleCount * Utils.ConvertQuUnitToQuUnit1(pOprmi.Job.Product, pGroupDetail.RobotProductSetDetail.ProductionQuantity, pGroupDetail.RobotProductSetDetail.ProductionQuantityUnit);
            pOprmi.OperationItem.QuantityToSchedule = Math.Min(pOprmi.OperationItem.OperationItem.OperationQuantity - pOprmi.OperationItem.ScheduledQuantity, tmpPlannedQtyForCurrentOprmi);
            pOprmi.ProductionOperationQuantity = pOprmi.OperationItem.QuantityToSchedule;
            pOprmiList.Add(pOprmi);
        }

        /// <summary>
        /// This is the sort score of a set. Under the quantity policy it is the sum of the
        /// per-cycle quantities of its details, each converted with the product of its matching
        /// row; a detail with no matching row adds its quantity as is. Under the assortment
        /// policy, and any other policy, it is the number of details.
        /// </summary>
        private static double OrderFuncOfContinousOvenSets(TSetSelectionPolicy pSetSelectionPolicy, RobotProductGroup p)
        {
            switch (pSetSelectionPolicy)
            {
                case TSetSelectionPolicy.sspProductQuantity:
                    var tmpQuantityOfSet = 0.0;
                    // The loop walks the set's own detail definitions by index, not the group's
                    // rows, so definitions without a matching row still count.
                    for (int i = 0; i < p.RobotProductSet.RobotProductSetDetailList.RobotProductSetCount; i++)
                    {
                        var tmpRobotProductSetDetail = p.RobotProductSet.RobotProductSetDetailList.GetRobotProductSetDetail(i);
                        var tmpMatchedOprmi = p.DetailList.Where(x => x.RobotProductSetDetail == tmpRobotProductSetDetail)
                                        .Select(x => x.Oprmi)
                                        .FirstOrDefault();
                        if (tmpMatchedOprmi != null)
                        {
                            tmpQuantityOfSet += Utils.ConvertQuUnitToQuUnit1(tmpMatchedOprmi.Job.Product, tmpRobotProductSetDetail.ProductionQuantity, tmpRobotProductSetDetail.ProductionQuantityUnit);
                        }
                        else
                        {
                            // Without a matched row there is no product to convert with, so the
                            // quantity is added in its own unit.
                            tmpQuantityOfSet += tmpRobotProductSetDetail.ProductionQuantity;
                        }
                    }
                    return tmpQuantityOfSet;
                case TSetSelectionPolicy.sspProductAssortment:
                    return p.RobotProductSet.RobotProductSetDetailList.RobotProductSetCount;
                default:
                    return p.RobotProductSet.RobotProductSetDetailList.RobotProductSetCount;
            }
        }
    }
}
