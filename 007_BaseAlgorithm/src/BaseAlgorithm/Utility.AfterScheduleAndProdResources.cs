/*
 * Runs after one or more operations are placed on a machine and brings every related structure up
 * to date. AfterSchedule is the entry point: for each placed entry it reserves production
 * resources, drops sibling candidates from other machines, and checks resource lifetime, remaining
 * quantity and expiration. It then rechecks prerequisites of parent, next and item-dependent
 * operations and wakes passive machines. The methods share static state: prodResourceOprmiListHash
 * (resource code to ProdResource), itemProdOrderHash, ErrorList, and the passive-machine
 * dictionary, which the caller passes in and these methods change in place. Each method brackets
 * its work with ProfilerStart/ProfilerStop, and most wrap any failure in a BaseAlgorithmException
 * that names the method.
 */
using Dorlevel.Schedule;
using ScheduleDataModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using BaseAlgorithm;

namespace BaseAlgorithm
{
    public static partial class Utility
    {
        /// <summary>
        /// Reconsiders every machine that can run nextOperation, matching machines by code rather
        /// than by reference. A machine that is in the passive dictionary is recalculated from its
        /// stored new available time and then removed from the dictionary, so it is active again.
        /// Any other machine is recalculated from its current availableTime. A null nextOperation,
        /// a null machine slot, or a code not found in MachineList leaves everything unchanged.
        /// </summary>
        public static void CheckPassivemachineToActive(
        OperationProdResourceMachineInfo prevOprmi,
        ScheduleDataModel.IOperation nextOperation,
        Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic,
        List<Machine> MachineList)
        {
            try
            {
                ProfilerStart("CheckPassivemachineToActive");

                if (nextOperation != null)
                {
                    IMachineList nextOpetationMachineList = nextOperation.MachineList;
                    for (int i = 0; i < nextOpetationMachineList.MachineCount; i++)
                    {
                        IMachine nextMachine = nextOpetationMachineList.GetMachine(i);
                        if (nextMachine != null)
                        {
                            // When several passive keys share the same code, only the first one
                            // yielded by the dictionary is updated and removed on this pass.
                            if (PassiveMachineAndNewAvailabledatetimeDic.Keys.Any(x => x.code == nextMachine.Code))
                            {
                                Dictionary<Machine, DateTime> tmpMachines = PassiveMachineAndNewAvailabledatetimeDic.Where(x => x.Key.code == nextMachine.Code).ToDictionary(x => x.Key, x => x.Value);
                                if (tmpMachines.Count > 0)
                                {
                                    KeyValuePair<Machine, DateTime> tmpM = tmpMachines.First();
                                    Machine tmpPassiveMachine = tmpM.Key;
                                    DateTime tmpAvailableTime = tmpM.Value;

                                    // The time is updated before the entry is removed. If the
                                    // update throws, the machine stays in the passive dictionary
                                    // and the error is wrapped below.
                                    UpdateMachineAvailableTime(tmpPassiveMachine, tmpAvailableTime, prevOprmi);
                                    PassiveMachineAndNewAvailabledatetimeDic.Remove(tmpPassiveMachine);
                                }
                            }
                            else
                            {
                                Machine machine = (from m in MachineList
                                                   where m.code == nextMachine.Code
                                                   select m).FirstOrDefault();
                                if (machine != null)
                                {
                                    UpdateMachineAvailableTime(machine, machine.availableTime, prevOprmi);
                                }

                            }
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                throw new BaseAlgorithmException("Uygun zamanı olmasına rağmen üzerinde yapılabilecek işlerin ön ihtiyaçları henüz karşılanmadığı için beklemede olan makinelerin tekrar kontrol edilmesi sırasında hata", "CheckPassivemachineToActive", exc);
            }
            finally
            {
                ProfilerStop("CheckPassivemachineToActive");
            }
        }

        /// <summary>
        /// Can move a machine's availableTime back to an earlier slot. It looks up the lot
        /// candidates of the previous operation's job on this machine code and takes the first
        /// candidate's EndDate as the earliest end. It acts only when the given available time is
        /// strictly later than that end. Example: available 10:30 and first candidate ending 10:15
        /// gives Compare == 1, so the search starts from the first free slot after 10:15. With no
        /// candidates, or an available time at or before the end, the machine is left as it is.
        /// </summary>
        private static void UpdateMachineAvailableTime(Machine tmpM, DateTime tmpAvailableTime, OperationProdResourceMachineInfo prevOprmi)
        {
            List<CandidateUsageClass> candidateList = GetLotValueList(prevOprmi.ScheduleData, prevOprmi.Job.JobItem, prevOprmi.Operation, prevOprmi.Job.Product,
                        false, prevOprmi.Job.ProductionOrder.Number, tmpM.code, prevOprmi.OperationItem.LotValueSetInfoForContinuousOvenList);

            if (candidateList != null && candidateList.Count > 0)
            {
                DateTime earliestEndTime = candidateList.First().EndDate;

                //En erken biteceğinden daha ileri tarihli uygun zamansa, kaldığı yerden devam edebilsin diye lotu kaldraıp, uygun zamanı bitiş zamanına çekildi.
                if (DateTime.Compare(tmpAvailableTime, earliestEndTime) == 1)
                {
                    IAvailableTime afterOovenAvailableTime = null;
                    try
                    {
                        // A failure in the slot lookup is rethrown with the machine code and the
                        // search time, so the caller can tell which machine failed.
                        afterOovenAvailableTime = tmpM.AvailableTimeList.GetNextAvailableTimeAfterTime(earliestEndTime);
                    }
                    catch (Exception exp)
                    {
                        throw new BaseAlgorithmException(tmpM.SampleMachine.MachineInfo.Code + " makinesi için " + earliestEndTime.ToString() + " zamanından sonraki uygun zamanın bulunması işleminde hata", "AfterSchedule", exp);
                    }
                    if (afterOovenAvailableTime != null)
                    {
                        //Fırını makine ömrü nedeniyle erken bitti. Kesim ve kalıpçı operasyonları aynı ürün tipi ve grubunda. Kesimi lotu var kalıpçı operasyonlarını ise 
                        ////stoktan çıkardı. A kalıpçı operasyonunu stoktan çıkararak çizelgelediğinde fırını lotu beklemeye düştü ve fırının uygun zamanı 5dk sonrasına aldı. B kalıpçı stoktan düşmeyip beklemedğindne ise bu kontrol olmuşmuş ve beklemedeki b kalıpçının makine uygun zamanı güncellenmemiş, halbuki
                        //15 dakika önce bitmiş durumda. A kalıpçı çizelgelestği için beklemişti ve kendi uygun zamanını bitiş zamanına göre güncellemişti. B-kalıpçı çizelgeleme yapmadığı için makine uygun zamanı şimdiki durumda gibi baştan girildiği gibi kalmıştı. Geriye dönük güncellenir hale getirdik.

                        //Operasyonun okunmaya başladığı zamana en yakın üstteki operasyonu bul:
                        //?Başlangıçtan önce tamamlanmış operasyonu bul
                        ScheduleDataModel.IOperation tmpOperationBefore = tmpM.SampleMachine.OperationAfterTime(afterOovenAvailableTime.StartTime);

                        // Walks forward through the slots: from the operation found after the
                        // current slot's start, it jumps to the first free slot after that
                        // operation's last schedule info on this machine, and repeats. Example:
                        // slot at 10:15, operation whose last info ends 10:40, giving the next
                        // slot after 10:40, and so on. The walk stops when no operation follows,
                        // when there is no further slot, or when the operation has no schedule
                        // info on this machine.
                        while (tmpOperationBefore != null && afterOovenAvailableTime != null)
                        {
                            //operasyonu iş grubunda patlatıp patlatmadığını bul.Patlatmadığı operasyon, son iş operasyonu. Son iş var mı diye bak?
                            ScheduleDataModel.IJobScheduleInfo lastJobScheduleInfo = Utils.GetLastScheduleInfoOnMachine(tmpOperationBefore.ScheduleInfoList, tmpM.code, false);
                            // A break here keeps the current slot, so availableTime becomes that
                            // slot's start.
                            if (lastJobScheduleInfo == null)//son iş operasyonu olduğu için burada bitti. Patlattığı bir operasyon yok. Yani başlangıç tarihi uygun değil. Makine uygun zamanını bu durumda kaldırdığı yere getirdik.
                                break;

                            afterOovenAvailableTime = tmpM.AvailableTimeList.GetNextAvailableTimeAfterTime(lastJobScheduleInfo.EndDate);
                            // A break here leaves the slot null, and the guard below then keeps
                            // availableTime unchanged.
                            if (afterOovenAvailableTime == null)
                                break;
                            tmpOperationBefore = tmpM.SampleMachine.OperationAfterTime(afterOovenAvailableTime.StartTime);
                        }
                        //?son işe göre uygun zamanı değiştir
                        if (afterOovenAvailableTime != null)
                            tmpM.availableTime = afterOovenAvailableTime.StartTime;
                    }
                }
            }
        }


        /// <summary>
        /// Handles everything that changes once the entries in
        /// SimultaneouslyProductJobOperationList have been placed on firstAvailableMachine. The
        /// per-entry steps run in a fixed order: robot groups are deleted before resources are
        /// reserved, siblings are removed before passive machines are pruned, and resource
        /// bookkeeping runs before prerequisites are rechecked. With forScheduledandNotFinished
        /// true, or for an entry whose operation is not scheduled, only the
        /// can-not-be-produced-together update runs for that entry.
        /// </summary>
        public static void AfterSchedule(Dictionary<string, Job> JobList,
                                List<Machine> MachineList,
                                Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic,
                                Machine firstAvailableMachine,
                                List<OperationProdResourceMachineInfo> SimultaneouslyProductJobOperationList,
                                bool forScheduledandNotFinished,
                                bool pIsFixedJobScheduling)
        {
            try
            {
                ProfilerStart("AfterSchedule");

                // Every entry is added to the machine's boiler start/end list before the machine's
                // available time is recalculated, so the recalculation sees all of them together.
                foreach (var item in SimultaneouslyProductJobOperationList)
                {
                    firstAvailableMachine.AddBoilerStartEndDatesList(item);
                }

                // The machine's own current availableTime is passed back in as the reference point
                // for its post-schedule update.
                firstAvailableMachine.UpdateMachineAvailableTimeAfterSchedule(firstAvailableMachine.availableTime);

                foreach (OperationProdResourceMachineInfo oprmi in SimultaneouslyProductJobOperationList)
                {
                    if (oprmi.Operation.IsScheduled && !forScheduledandNotFinished)
                    {
                        // Records fixed-job delay information for this entry on the chosen
                        // machine, depending on pIsFixedJobScheduling.
                        oprmi.CheckAddFixedJobDelayedInfo(pIsFixedJobScheduling, firstAvailableMachine);

                        // Runs only for robot machines: robot product groups that hold any sibling
                        // entry are removed before resources are reserved.
                        DeleteRobotProductGroupOfScheduled(oprmi);

                        DoProdResourceReservation(oprmi);

                        //Aynı makine makine havuzuna sahipse diğerlerini çıkar
                        foreach (OperationProdResourceMachineInfo siblingOprmi in oprmi.OperationItem.siblingOprmiList)
                        {
                            siblingOprmi.AvailableMachine.OperationProdResourceMachineInfos.Remove(siblingOprmi);
                            siblingOprmi.AvailableMachine.FixOperationProdResourceMachineInfos.Remove(siblingOprmi);

                            UpdateProdResourceScheduledLists(siblingOprmi);
                        }

                        // Removing the siblings can leave a passive machine with no candidate
                        // work, so such machines leave the dictionary. ToList snapshots the keys,
                        // because removing while enumerating Keys would throw
                        // InvalidOperationException.
                        foreach (var passiveMac in PassiveMachineAndNewAvailabledatetimeDic.Keys.Where(x => x.OperationProdResourceMachineInfos.Count == 0).ToList())
                        {
                            PassiveMachineAndNewAvailabledatetimeDic.Remove(passiveMac);
                        }

                        AfterScheduleForProdResources(oprmi, MachineList);

                        // After the last operation of the job, the parents' prerequisites are
                        // checked. Otherwise the next operation of the same job becomes a possible
                        // start: its machines are reconsidered and its sibling candidates get a
                        // prerequisite check.
                        if (oprmi.isLastOprOnJobOperationList)
                        {
                            FindParentsAndCheckPreRequriments(JobList, oprmi, PassiveMachineAndNewAvailabledatetimeDic, MachineList);
                        }
                        else
                        {
                            // The position of this operation is found by matching OperationItem
                            // against the scheduled operation. If it is not found, or it is at the
                            // end of the list, the next-operation step is skipped.
                            var tmpOperation = (from y in oprmi.Job.OperationList where y.OperationItem == oprmi.Operation select y).FirstOrDefault();
                            if (tmpOperation != null)
                            {
                                int index = oprmi.Job.OperationList.IndexOf(tmpOperation);
                                if (index > -1 && (index + 1) < oprmi.Job.OperationList.Count)
                                {
                                    Operation nextOp = oprmi.Job.OperationList[index + 1];
                                    CheckPassivemachineToActive(oprmi, nextOp.OperationItem, PassiveMachineAndNewAvailabledatetimeDic, MachineList);

                                    isPreRequirementDoneControl(nextOp.siblingOprmiList, false);
                                }
                            }
                        }

                        // Also rechecks parents that share children with this operation, whichever
                        // branch ran above.
                        FindParentsOfSameChildsAndCheckPreRequriments(JobList, oprmi);


                        // For each item code the operation used, every machine's candidates are
                        // rechecked when their production order number is listed under that code
                        // in itemProdOrderHash, a Hashtable of Hashtables keyed by item code and
                        // then order number. This costs item codes times machines times
                        // candidates.
                        foreach (string ScheduledItemCode in oprmi.OperationItem.UsedItemCodeAndRefCount.Keys)
                        {
                            foreach (Machine machine in MachineList)
                            {
                                isPreRequirementDoneControl(machine.OperationProdResourceMachineInfos.Where(x => itemProdOrderHash.ContainsKey(ScheduledItemCode)
                                        && ((Hashtable)itemProdOrderHash[ScheduledItemCode]).ContainsKey(x.Job.ProductionOrder.Number)).ToList(), true);
                            }
                        }


                        // Resource availability is refreshed again, after the lifetime, quantity
                        // and expiration steps above may have changed resource state. Only then
                        // are the passive machines tested.
                        foreach (ProdResourceClass ProdRes in oprmi.ProdResourceItems)
                        {
                            UpdateProdResourceAvailablity(ProdRes);
                        }
                        UpdatePassiveMachines(PassiveMachineAndNewAvailabledatetimeDic);
                    }

                    // Runs for every entry, even ones skipped by the scheduled check above.
                    UpdateCanNotProducedTogetherStartTime(MachineList, oprmi, firstAvailableMachine);
                }
            }
            catch (System.Exception exc)
            {
                // The message names the first entry in the list, which may not be the entry whose
                // step failed.
                if (SimultaneouslyProductJobOperationList.Count > 0)
                {
                    OperationProdResourceMachineInfo oprmiTmp = SimultaneouslyProductJobOperationList.First();

                    throw new BaseAlgorithmException(firstAvailableMachine.SampleMachine.MachineInfo.Code + " makinesine çizelgelenen " + oprmiTmp.Job.ProductionOrder.Number + " numaralı işemrinin " + oprmiTmp.OperationItem.OperationItem.Code + " kodlu operasyonun çizelgeleme sonucu etkilediği makine, kaynak, ön ihtiyaçlar ile ilgili güncelleme işlemleri sırasında hata", "AfterSchedule", exc);
                }
                else
                {
                    throw new BaseAlgorithmException("İşin çizelgelenmesi sonucu etkilediği makine, kaynak, ön ihtiyaçlar ile ilgili güncelleme işlemleri sırasında hata", "AfterSchedule", exc);
                }
            }
            finally
            {
                ProfilerStop("AfterSchedule");
            }
        }


        /// <summary>
        /// Each resource of the entry must have its code in prodResourceOprmiListHash. A missing
        /// code gives a null from the Hashtable and a NullReferenceException on the next line.
        /// There is no catch here, so errors reach the caller unwrapped.
        /// </summary>
        public static void UpdateProdResourceScheduledLists(OperationProdResourceMachineInfo oprmiTmp)
        {
            ProfilerStart("UpdateProdResourceScheduledLists");
            try
            {
                foreach (ProdResourceClass ProdRes in oprmiTmp.ProdResourceItems)
                {
                    ProdResource prodResource = (ProdResource)prodResourceOprmiListHash[ProdRes.ProdResourceCode];

                    // The entry moves from the unscheduled list to the scheduled list and leaves
                    // its resource group, so later group availability checks no longer count it.
                    prodResource.ScheduledOperationProdResourceMachineInfos.Add(oprmiTmp);
                    prodResource.UnScheduledOperationProdResourceMachineInfos.Remove(oprmiTmp);

                    prodResource.RemoveFromProdResourceGroupList(oprmiTmp);
                }
            }
            finally
            {
                ProfilerStop("UpdateProdResourceScheduledLists");
            }
        }

        /// <summary>
        /// A passive machine is activated, that is removed from the dictionary, when any of its
        /// candidates may start before the machine's stored new available time. Example: stored
        /// 12:00 and one candidate with MinStartTime 11:30, so the machine is removed. ToList
        /// snapshots the pairs so the dictionary can be changed inside the loop.
        /// </summary>
        private static void UpdatePassiveMachines(Dictionary<Machine, DateTime> passiveMachineAndNewAvailabledatetimeDic)
        {
            //Başlama zamanı makine uygun zamanından önce olan operasyon varsa makineyi pasif durumdan aktif duruma al.
            foreach (KeyValuePair<Machine, DateTime> dict in passiveMachineAndNewAvailabledatetimeDic.Where
                         (x => x.Key.OperationProdResourceMachineInfos.Any(y => y.MinStartTime < x.Value)).ToList())
            {
                passiveMachineAndNewAvailabledatetimeDic.Remove(dict.Key);
            }
        }

        /// <summary>
        /// The gaps inside the operation's own timeline are reserved first. Then, for resources
        /// flagged ReservationForProdOrder, the hold for the production order is cancelled after
        /// the job's last operation. For any earlier operation, RequiredProdResourceCount of the
        /// resource is reserved for the order until this operation's CompletionTime.
        /// </summary>
        private static void DoProdResourceReservation(OperationProdResourceMachineInfo oprmi)
        {
            ProfilerStart("DoProdResourceReservation");

            try
            {
                DoProdResourceReservationForOperation(oprmi);

                if (oprmi.Operation.IsLastOperation())
                {
                    foreach (ProdResourceClass ProdRes in oprmi.ProdResourceItems)
                    {
                        if (ProdRes.ProdResource.ReservationForProdOrder)
                            ProdRes.ProdResource.CancelReservationForProdOrder(oprmi.Job.ProductionOrder.Number);
                    }
                }
                else
                {
                    foreach (ProdResourceClass ProdRes in oprmi.ProdResourceItems)
                    {
                        if (ProdRes.ProdResource.ReservationForProdOrder)
                            ProdRes.ProdResource.ReserveForProdOrder(oprmi.Job.ProductionOrder.Number, oprmi.CompletionTime, ProdRes.RequiredProdResourceCount);
                    }
                }
            }
            finally
            {
                ProfilerStop("DoProdResourceReservation");
            }
        }

        /// <summary>
        /// Looks at each pair of neighbouring AvailableTimeItems. When the left item ends strictly
        /// before the right one starts, the pause between them is reserved for the operation's
        /// resources. Example: items 08:00-10:00 and 11:00-12:00 give the gap 10:00-11:00. With no
        /// resources, or fewer than two items, nothing is reserved.
        /// </summary>
        private static void DoProdResourceReservationForOperation(OperationProdResourceMachineInfo oprmi)
        {
            ProfilerStart("DoProdResourceReservationForOperation");
            try
            {
                if (oprmi.ProdResourceItems.Count > 0)
                {
                    for (int i = 1; i < oprmi.AvailableTimeItems.Count; i++)
                    {
                        AvailableTimeClass availableTimeLeft = oprmi.AvailableTimeItems[i - 1];
                        AvailableTimeClass availableTimeRight = oprmi.AvailableTimeItems[i];

                        if (DateTime.Compare(availableTimeLeft.EndTime, availableTimeRight.StartTime) == -1)
                        {
                            // The gap counts as setup time only when both neighbouring items are
                            // setup time. Resources that are used only for setup are reserved for
                            // that kind of gap alone.
                            CheckAndReserveProdResourcesForOperation(oprmi, availableTimeLeft.EndTime, availableTimeRight.StartTime,
                            availableTimeLeft.ScheduleInfoType == TScheduleInfoType.sitSetupTime && availableTimeRight.ScheduleInfoType == TScheduleInfoType.sitSetupTime);
                        }
                    }
                }
            }
            finally
            {
                ProfilerStop("DoProdResourceReservationForOperation");
            }
        }

        /// <summary>
        /// Reserves each resource over the free slots of its own calendar that fall inside
        /// pStarTime..pEndTime, one reservation per slot.
        /// </summary>
        private static void CheckAndReserveProdResourcesForOperation(OperationProdResourceMachineInfo oprmi, DateTime pStarTime, DateTime pEndTime, bool pForSetupTime)
        {
            foreach (ProdResourceClass ProdRes in oprmi.ProdResourceItems)
            {
                if (!ProdRes.JustForSetupTime || pForSetupTime)
                {
                    IAvailableTime tmpIAv = ProdRes.AvailableTimeList.GetNextAvailableTimeAfterTime(pStarTime);
                    // The walk also stops when the resource's list has no later slot.
                    while (tmpIAv != null && tmpIAv.StartTime < pEndTime)
                    {
                        // The reservation end is clipped to the gap end, but the start is the
                        // slot's own StartTime. Example: gap 10:00-11:00 and slot 10:40-12:00
                        // gives a reservation of 10:40-11:00.
                        DateTime
                        startTime = tmpIAv.StartTime,
                        endtime = tmpIAv.EndTime <= pEndTime ? tmpIAv.EndTime : pEndTime;

                        ProdRes.ProdResource.ReserveForOperation(oprmi.Job.ProductionOrderNumber,
                            oprmi.Operation.OperationNo, oprmi.Operation.Code, startTime, endtime, ProdRes.RequiredProdResourceCount);

                        // The next search starts from the clipped end, so slots that have already
                        // been reserved are not visited again.
                        tmpIAv = ProdRes.AvailableTimeList.GetNextAvailableTimeAfterTime(endtime);
                    }
                }
            }
        }

        /// <summary>
        /// Applies only to resources that are reserved per production order. For each group of that
        /// resource, the first entry is the representative: its availability is recalculated once,
        /// and that result is copied to every entry in the group that uses the same resource code.
        /// The group's OprmiList must not be empty, because First() throws on an empty list.
        /// </summary>
        private static void UpdateProdResourceAvailablity(ProdResourceClass prodRes)
        {
            ProfilerStart("UpdateProdResourceAvailablity");

            try
            {
                if (prodRes.ProdResource.ReservationForProdOrder)
                {
                    foreach (ProdResourceGroup prg in ((ProdResource)prodResourceOprmiListHash[prodRes.ProdResourceCode]).ProdResourceGroupList)
                    {
                        // The representative is also in OprmiList, so in the loop below it
                        // receives its own result again.
                        ProdResourceClass prodResHepsiAyniOprmıGrupTmp = prg.OprmiList.First().ProdResourceItems.FirstOrDefault(x => prodRes.ProdResourceCode == x.ProdResourceCode);
                        if (prodResHepsiAyniOprmıGrupTmp != null)
                        {
                            prodResHepsiAyniOprmıGrupTmp.ProdResourceReservationAvailablity.UpdateIsAvailable();

                            foreach (OperationProdResourceMachineInfo oprmiTmp in prg.OprmiList)
                            {
                                ProdResourceClass prodResTmp = oprmiTmp.ProdResourceItems.FirstOrDefault(x => prodRes.ProdResourceCode == x.ProdResourceCode);

                                if (prodResTmp != null)
                                {
                                    prodResTmp.ProdResourceReservationAvailablity.UpdateIsAvailable(prodResHepsiAyniOprmıGrupTmp.ProdResourceReservationAvailablity.IsAvailable());
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                ProfilerStop("UpdateProdResourceAvailablity");
            }
        }

        private static void DeleteRobotProductGroupOfScheduled(OperationProdResourceMachineInfo oprmi)
        {
            ProfilerStart("DeleteRobotProductGroupOfScheduled");

            try
            {
                // The check uses the scheduled entry's machine type only. For other machine types
                // the siblings' robot groups are left alone.
                if (oprmi.MachineItem.Machine.Type == TMachineType.mtRobot)
                {
                    foreach (OperationProdResourceMachineInfo siblingOprmi in oprmi.OperationItem.siblingOprmiList)
                    {
                        // A group is removed as a whole if any of its details points to the
                        // sibling, even when it also holds other entries. This happens on both the
                        // machine's list and the sibling's own list.
                        siblingOprmi.AvailableMachine.RobotProductGroupList.RemoveAll(x => x.DetailList.Any(y => y.Oprmi == siblingOprmi));
                        siblingOprmi.RobotProductGroupList.RemoveAll(x => x.DetailList.Any(y => y.Oprmi == siblingOprmi));
                    }
                }
            }
            finally
            {
                ProfilerStop("DeleteRobotProductGroupOfScheduled");
            }
        }

        /// <summary>
        /// For each resource of the placed entry, availability is refreshed first. Non-employee
        /// resources with a lifetime are then checked: when the remaining lifetime is zero or no
        /// operation can still use the resource, a maintenance plan is added or all waiting work on
        /// it is dropped. After that, remaining quantity and minimum start times are updated, and
        /// expired work is removed.
        /// </summary>
        private static void AfterScheduleForProdResources(OperationProdResourceMachineInfo oprmi, List<Machine> MachineList)
        {
            try
            {
                ProfilerStart("AfterScheduleForProdResources");

                foreach (ProdResourceClass ProdRes in oprmi.ProdResourceItems)
                {
                    UpdateProdResourceAvailablity(ProdRes);

                    if (ProdRes.ProductionResourceInfo.ProdResourceType != TProdResourceType.prtEmployee && ProdRes.ProductionResourceInfo.HasLifetime)
                    {
                        if (ProdRes.ProdResource.RemainingLifetime() == 0 || !IsThereAnyOperationThatProdResourceCanSchedule(ProdRes))
                        {
                            // Maintenance is planned only when it is enabled globally and the
                            // resource is maintainable. The count must also allow it:
                            // MaxMaintenanceCount 0 means no limit, otherwise plans so far must be
                            // fewer than the maximum. Example: maximum 3 with 3 plans already
                            // fails the test, so the waiting work is removed instead.
                            if (PlanMaintenanceOfOutOfLifetimeOfProdResource && ProdRes.ProductionResourceInfo.Maintainable &&
                                (ProdRes.ProductionResourceInfo.MaxMaintenanceCount == 0 || ProdRes.ProductionResourceInfo.MaxMaintenanceCount > ProdRes.ProdResource.MaintenancePlanCount))
                            {
                                // The maintenance starts at this operation's completion time. The
                                // returned date becomes the earliest start for all unscheduled
                                // work on this resource.
                                DateTime returnDate = ProdRes.ProdResource.AddMaintenancePlan(oprmi.CompletionTime);

                                UpdateOprmiMinStartTimeForProdResourcesLifetime(ProdRes, returnDate);
                            }
                            else
                            {
                                RemoveOutOfLifetimeOprmis(ProdRes.ProdResourceCode, MachineList);
                            }
                        }
                    }

                    FindProdResourceRemainingQuantityAndUpdateMinStartTime(ProdRes, oprmi.StartTime, oprmi.CompletionTime, oprmi.Job.ProductionOrder.Number);

                    if (ProdRes.ProductionResourceInfo.ProdResourceType != TProdResourceType.prtEmployee && ProdRes.ProductionResourceInfo.HasLifetime)
                    {
                        CheckProductionResourceExpirationDate(ProdRes.ProdResourceCode, MachineList);
                    }
                }
            }
            catch (System.Exception exc)
            {
                throw new BaseAlgorithmException("Kullanılan kaynaklarla ilgili kontrol ve güncellemelerin yapılması işleminde hata", "AfterScheduleForProdResources", exc);
            }
            finally
            {
                ProfilerStop("AfterScheduleForProdResources");
            }
        }

        /// <summary>
        /// Drops all waiting work that needs the given resource. It is removed from the resource's
        /// unscheduled list and groups, then from every machine's normal and fixed lists, where
        /// only candidates whose operation is not yet scheduled are taken. A warning is added to
        /// ErrorList for each order and operation pair that has none yet.
        /// </summary>
        public static void RemoveOutOfLifetimeOprmis(string pProdResourceCode, List<Machine> MachineList)
        {
            try
            {
                ProfilerStart("RemoveOutOfLifetimeOprmis");
                ProdResource pr = ((ProdResource)prodResourceOprmiListHash[pProdResourceCode]);
                string pName = pr.ProductionResourceInfo.Name;

                // ToList snapshots each list so it can be changed while it is enumerated.
                foreach (OperationProdResourceMachineInfo oprmiTmp in pr.UnScheduledOperationProdResourceMachineInfos.ToList())
                {
                    pr.UnScheduledOperationProdResourceMachineInfos.Remove(oprmiTmp);
                    pr.RemoveFromProdResourceGroupList(oprmiTmp);
                }

                foreach (Machine m in MachineList)
                {
                    foreach (OperationProdResourceMachineInfo oprmiTmp in m.OperationProdResourceMachineInfos.Where(x => x.ProdResourceItems.Exists(prx => prx.ProdResourceCode == pProdResourceCode) && !x.Operation.IsScheduled).ToList())
                    {
                        m.OperationProdResourceMachineInfos.Remove(oprmiTmp);
                        m.FixOperationProdResourceMachineInfos.Remove(oprmiTmp);

                        if (!ErrorList.Exists(x => x.ProdOrdeNumber == oprmiTmp.Job.ProductionOrder.Number && x.OperationCode == oprmiTmp.Operation.Code))
                        {
                            ErrorList.Add(
                            new BaseAlgorithmWarnings(oprmiTmp.Job.ProductionOrder.Number, oprmiTmp.Operation.Code, pName + " kaynağının ömrü yetersiz",
                                "DoExecuteAlgorithm",
                                new BaseAlgorithmException(pName + " kaynağının ömrü yetersiz", "DoExecuteAlgorithm")));
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                throw new BaseAlgorithmException("Ömrü tükenen kaynaklara ait işlerin iş listesinden çıkarılması işleminde hata", "RemoveOutOfLifetimeOprmis", exc);
            }
            finally
            {
                ProfilerStop("RemoveOutOfLifetimeOprmis");
            }
        }

        /// <summary>
        /// Removes one given entry. The entry is taken from every machine's lists whether or not
        /// that machine holds it, and its scheduled state is not checked. The ErrorList test runs
        /// inside the machine loop but adds at most one warning; with an empty MachineList no
        /// warning is added.
        /// </summary>
        public static void RemoveOutOfLifetimeOprmi(string pProdResourceCode, List<Machine> MachineList, OperationProdResourceMachineInfo pOprmi)
        {
            try
            {
                ProfilerStart("RemoveOutOfLifetimeOprmi");
                ProdResource pr = ((ProdResource)prodResourceOprmiListHash[pProdResourceCode]);
                string pName = pr.ProductionResourceInfo.Name;

                pr.UnScheduledOperationProdResourceMachineInfos.Remove(pOprmi);
                pr.RemoveFromProdResourceGroupList(pOprmi);

                foreach (Machine m in MachineList)
                {
                    m.OperationProdResourceMachineInfos.Remove(pOprmi);
                    m.FixOperationProdResourceMachineInfos.Remove(pOprmi);

                    if (!ErrorList.Exists(x => x.ProdOrdeNumber == pOprmi.Job.ProductionOrder.Number && x.OperationCode == pOprmi.Operation.Code))
                    {
                        ErrorList.Add(
                        new BaseAlgorithmWarnings(pOprmi.Job.ProductionOrder.Number, pOprmi.Operation.Code, pName + " kaynağının ömrü yetersiz",
                            "DoExecuteAlgorithm",
                            new BaseAlgorithmException(pName + " kaynağının ömrü yetersiz", "DoExecuteAlgorithm")));
                    }
                }
            }
            catch (System.Exception exc)
            {
                throw new BaseAlgorithmException("Ömrü tükenen kaynaklara ait işlerin iş listesinden çıkarılması işleminde hata", "RemoveOutOfLifetimeOprmi", exc);
            }
            finally
            {
                ProfilerStop("RemoveOutOfLifetimeOprmi");
            }
        }

        /// <summary>
        /// Removes work whose non-employee, lifetime-tracked resource expires before the order's
        /// expected start. Example: an expiration date one day before ExpectedStartDate makes
        /// Compare return -1, so the entry is removed; an equal date keeps it. The resource's own
        /// unscheduled list is cleaned without warnings. Machine candidates are removed and warned
        /// about whatever their scheduled state.
        /// </summary>
        public static void CheckProductionResourceExpirationDate(string pProdResourceCode, List<Machine> MachineList)
        {
            try
            {
                ProfilerStart("CheckProductionResourceExpirationDate");

                ProdResource pr = ((ProdResource)prodResourceOprmiListHash[pProdResourceCode]);

                foreach (OperationProdResourceMachineInfo oprmiTmp in pr.UnScheduledOperationProdResourceMachineInfos.Where(x => x.ProdResourceItems.Exists
                    (prx => prx.ProdResourceCode == pProdResourceCode && prx.ProductionResourceInfo.HasLifetime && prx.ProductionResourceInfo.ProdResourceType != TProdResourceType.prtEmployee &&
                        DateTime.Compare(prx.ProductionResourceInfo.UseExpirationDate, x.Job.ProductionOrder.ExpectedStartDate) == -1)).ToList())
                {
                    pr.UnScheduledOperationProdResourceMachineInfos.Remove(oprmiTmp);
                    pr.RemoveFromProdResourceGroupList(oprmiTmp);
                }

                foreach (Machine m in MachineList)
                {
                    foreach (OperationProdResourceMachineInfo oprmiTmp in m.OperationProdResourceMachineInfos.Where
                        (x => x.ProdResourceItems.Exists(prx => prx.ProdResourceCode == pProdResourceCode &&
                            prx.ProductionResourceInfo.HasLifetime && prx.ProductionResourceInfo.ProdResourceType != TProdResourceType.prtEmployee &&
                            DateTime.Compare(prx.ProductionResourceInfo.UseExpirationDate, x.Job.ProductionOrder.ExpectedStartDate) == -1)).ToList())
                    {
                        // This lookup uses fewer conditions than the filter above, so the filter
                        // guarantees it finds a match and the name is never read from null.
                        string productionResourceName = oprmiTmp.ProdResourceItems.FirstOrDefault(prx => prx.ProdResourceCode == pProdResourceCode &&
                            prx.ProductionResourceInfo.HasLifetime && prx.ProductionResourceInfo.ProdResourceType != TProdResourceType.prtEmployee).ProductionResourceInfo.Name;

                        m.OperationProdResourceMachineInfos.Remove(oprmiTmp);
                        m.FixOperationProdResourceMachineInfos.Remove(oprmiTmp);

                        if (!ErrorList.Exists(x => x.ProdOrdeNumber == oprmiTmp.Job.ProductionOrder.Number && x.OperationCode == oprmiTmp.Operation.Code))
                        {
                            ErrorList.Add(
                            new BaseAlgorithmWarnings(oprmiTmp.Job.ProductionOrder.Number, oprmiTmp.Operation.Code, productionResourceName + " kaynağının son kullanma tarihi aşıldı",
                                "DoExecuteAlgorithm",
                                new BaseAlgorithmException(productionResourceName + " kaynağının son kullanma tarihi aşıldı", "DoExecuteAlgorithm")));
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                throw new BaseAlgorithmException("Kaynağın son kullanma tarihinin geçip geçmediğinn kontrolu işleminde hata", "CheckProductionResourceExpirationDate", exc);
            }
            finally
            {
                ProfilerStop("CheckProductionResourceExpirationDate");
            }
        }

        /// <summary>
        /// Sets returnDate as the earliest start, through the resource's MinStartTime, for every
        /// unscheduled entry of the resource. Each such entry must carry an item with this resource
        /// code, otherwise FirstOrDefault returns null and the resulting exception is wrapped
        /// below. The list is not changed here, so it is enumerated directly without a snapshot.
        /// </summary>
        public static void UpdateOprmiMinStartTimeForProdResourcesLifetime(ProdResourceClass prodRes, DateTime returnDate)
        {
            try
            {
                ProfilerStart("UpdateOprmiMinStartTimeForProdResourcesLifetime");
                foreach (OperationProdResourceMachineInfo oprmiTmp in ((ProdResource)prodResourceOprmiListHash[prodRes.ProdResourceCode]).UnScheduledOperationProdResourceMachineInfos)
                {
                    oprmiTmp.ProdResourceItems.FirstOrDefault(x => x.ProdResourceCode == prodRes.ProdResourceCode).MinStartTime.UpdateValue(returnDate, false);
                }
            }
            catch (System.Exception exc)
            {
                throw new BaseAlgorithmException("İşlerin kaynaktan dolayı başlayabileceği en erken zamanın atanması işleminde hata", "UpdateOprmiMinStartTimeForProdResourcesLifetime", exc);
            }
            finally
            {
                ProfilerStop("UpdateOprmiMinStartTimeForProdResourcesLifetime");
            }
        }
    }
}
