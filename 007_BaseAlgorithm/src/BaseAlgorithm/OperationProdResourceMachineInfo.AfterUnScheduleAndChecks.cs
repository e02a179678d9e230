/*
 * Undoes the effects of taking one operation-machine pairing (oprmi) off the schedule, and
 * provides checks the scheduler runs on a candidate pairing. AfterUnSchedule first puts the
 * pairing and its siblings back into the candidate lists of their machines and production
 * resources. It then cancels the pairing's resource reservations, restores the
 * can-produce-together start times it had changed, and moves the machine's available time back.
 * Next it pushes new minimum start times into other pairings that share a freed resource, and
 * finally reruns the prerequisite and candidate-job check. The remaining methods check remaining
 * resource lifetime, cache whether two pairings may run together, classify why a fixed job starts
 * late, and compute a machine-selection priority value.
 */
using System;
using System.Collections.Generic;
using ScheduleDataModel;
using Dorlevel.Schedule;
using System.Linq;

namespace BaseAlgorithm
{
    public partial class OperationProdResourceMachineInfo
    {
        /// <summary>
        /// MachineList is the set of machines whose pairings are scanned for a freed resource. Any
        /// failure in the body is rethrown as BaseAlgorithmException naming the machine, the
        /// production order and the operation.
        /// </summary>
        public void AfterUnSchedule(List<Machine> MachineList)
        {
            try
            {
                DateTime tmpDate;
                // Pairings go back into the candidate lists only when the operation is not flagged
                // as scheduled. Reservation cancelling, machine list removal and time updates
                // below run in either case.
                if (!Operation.IsScheduled)//Eğer operasyon daha önceden planlanmamış ise
                {
                    // The Contains guard keeps the machine's candidate list free of duplicates
                    // when the same pairing is unscheduled more than once.
                    if (!this.AvailableMachine.OperationProdResourceMachineInfos.Contains(this))
                        this.AvailableMachine.OperationProdResourceMachineInfos.Add(this);
                    if (OperationItem.isFixed)
                    {
                        foreach (OperationProdResourceMachineInfo tmpOprmi in OperationItem.siblingOprmiList)
                        {
                            // For a fixed operation, a sibling goes back into its machine's fixed
                            // list only if that machine's code is in FixMachineCodeList and the
                            // sibling is not already listed there.
                            if (OperationItem.FixMachineCodeList.Contains(tmpOprmi.AvailableMachine.code) && !tmpOprmi.AvailableMachine.FixOperationProdResourceMachineInfos.Contains(tmpOprmi))
                            {
                                tmpOprmi.AvailableMachine.FixOperationProdResourceMachineInfos.Add(tmpOprmi);
                            }
                        }

                        // Clearing the delay record keeps a reason from the previous placement
                        // from staying on an operation that is no longer scheduled.
                        RemoveFixedJobDelayedInfo();
                    }
                    //bulunan tüm oprmiler için kaynakların açılan operasyona geri dönmesi
                    foreach (OperationProdResourceMachineInfo tmpOprmi in this.OperationItem.siblingOprmiList)
                    {
                        // Every sibling pairing, not just this one, is returned to each of its
                        // resources, so all machine alternatives of the operation become
                        // candidates again.
                        foreach (ProdResourceClass tmpProdRes in tmpOprmi.ProdResourceItems)
                        {
                            // The resource object is looked up by code in a shared hash, and the
                            // cast expects every code in ProdResourceItems to be registered there.
                            ProdResource tmpProdResource = (ProdResource)Utility.prodResourceOprmiListHash[tmpProdRes.ProdResourceCode];

                            //Kaynak listesinde halen durmuyorsa ekle
                            if (!tmpProdResource.UnScheduledOperationProdResourceMachineInfos.Contains(tmpOprmi))
                            {
                                // Adding to the unscheduled list and to the group list happen
                                // together, so group membership follows the unscheduled list. The
                                // Contains check above keeps a pairing from being grouped twice.
                                tmpProdResource.UnScheduledOperationProdResourceMachineInfos.Add(tmpOprmi);
                                tmpProdResource.AddToProdResourceGroupList(tmpOprmi);
                            }
                            // A sibling that was never in the scheduled list is simply not found
                            // here.
                            tmpProdResource.ScheduledOperationProdResourceMachineInfos.Remove(tmpOprmi);
                        }
                    }
                }
                // Only this pairing's own resources are released. The production-order reservation
                // is cancelled when the resource reserves per order, and the per-operation
                // reservation, keyed by order number, operation number and operation code, is
                // cancelled every time.
                foreach (ProdResourceClass tmpProdRes in this.ProdResourceItems)
                {
                    if (tmpProdRes.ProdResource.ReservationForProdOrder)
                    {
                        tmpProdRes.ProdResource.CancelReservationForProdOrder(this.Job.ProductionOrderNumber);
                    }
                    tmpProdRes.ProdResource.CancelReservationForOperation(this.Job.ProductionOrderNumber,
                                                                          this.Operation.OperationNo,
                                                                          this.Operation.Code);
                }
                this.AvailableMachine.ScheduledOperationProdResourceMachineInfos.Remove(this);
                // Other pairings' can-produce-together start times are written back from
                // UpdatedCanProducibleTogetherOprmiDic. The dictionary is not emptied here.
                RestoreUpdatedminStartTimeForCanProducibleTogether();
                this.AvailableMachine.RemoveBoilerStartEndDatesList(this);

                // The machine's available time becomes the start of the next free slot found from
                // this pairing's scheduled start. That slot start is then reused for boiler
                // machines below.
                tmpDate = this.AvailableMachine.AvailableTimeList.GetNextAvailableTimeAfterTime(this.ScheduledStartTime).StartTime;
                this.AvailableMachine.availableTime = tmpDate;
                // On a boiler, each unscheduled pairing queued on this machine gets its
                // machine-availability minimum start set to that slot start.
                if (this.AvailableMachine.SampleMachine.Type == ScheduleDataModel.TMachineType.mtBoiler)
                {
                    foreach (OperationProdResourceMachineInfo tmpOprmi in this.AvailableMachine.OperationProdResourceMachineInfos)
                    {
                        if (!tmpOprmi.Operation.IsScheduled)
                            tmpOprmi.MinStartTimeForMachineAvailablity.UpdateValue(tmpDate, true);
                    }
                }

                // operasyonda uygun olabilecek kaynak bulunması hangi operasyonlar ile kısıtlanabileceği hesaplanıp o operasyonlarda güncelleme yapılması
                foreach (ProdResourceClass prc in this.ProdResourceItems)
                {
                    // Other pairings are updated only when this resource still has at least the
                    // required count free over the interval the pairing occupied. Otherwise their
                    // resource start times stay untouched.
                    if (prc.ProdResource.HowManyAvailableBetween(this.ScheduledStartTime, this.CompletionTime, "") >= prc.RequiredProdResourceCount)
                    {
                        string prodResCode = prc.ProdResourceCode;
                        // Every machine in MachineList is scanned for pairings that list the same
                        // resource code. ToList takes a snapshot before the inner loop starts.
                        foreach (Machine tmpMachine in MachineList)
                        {
                            var tmpOprmis = tmpMachine.OperationProdResourceMachineInfos
                                                        .Where(x => x.ProdResourceItems.Exists(pr => pr.ProdResourceCode == prodResCode)).ToList();
                            foreach (OperationProdResourceMachineInfo tmpOprmi in tmpOprmis)
                            {
                                // Availability is asked for one unit under the other pairing's own
                                // production order, so reservations made for that order are
                                // counted. The next slot from this pairing's start becomes that
                                // pairing's resource minimum start.
                                IAvailableTime availableTime = prc.ProdResource.AvailableTimesForQuantityWithProdOrderNumber(1, tmpOprmi.Job.ProductionOrder.Number).GetNextAvailableTimeAfterTime(this.ScheduledStartTime);
                                // A null slot leaves that pairing as it is. FirstOrDefault finds
                                // an item because the Where filter above matched the same code.
                                if (availableTime != null)
                                    tmpOprmi.ProdResourceItems.FirstOrDefault(pr => pr.ProdResourceCode == prodResCode).MinStartTime.UpdateValue(availableTime.StartTime, true);
                            }
                        }
                    }
                }
                // The prerequisite and candidate-job check runs last, after all lists,
                // reservations and times above are in their new state.
                CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(true,true);
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException(this.MachineItem.Machine.MachineInfo.Code + " makinesine yerleştirilmiş olan " + Job.ProductionOrder.Number +
                                                    " numaralı işemrinin " + OperationItem.OperationItem.Code +
                                                    " kodlu operasyonun makineden kaldırılması sonucu etkilediği makine, kaynak," +
                                                    " ön ihtiyaçlar ile ilgili güncelleme işlemleri sırasında hata", "AfterUnSchedule", ex);
            }
        }

        /// <summary>
        /// Each key is another pairing, and its value is the minimum start it had before this
        /// pairing changed it.
        /// </summary>
        private void RestoreUpdatedminStartTimeForCanProducibleTogether()
        {
            foreach (OperationProdResourceMachineInfo key in UpdatedCanProducibleTogetherOprmiDic.Keys)
            {
                key.MinStartTimeForCanProducibleTogether.UpdateValue(UpdatedCanProducibleTogetherOprmiDic[key], true);
            }
        }

        internal void AddToUpdatedCanProducibleTogetherOprmiDic(OperationProdResourceMachineInfo tmpOprmi
                                                                , DateTime oldMinStarTimeForCanProducibleTogether)
        {
            // Only the first old value per pairing is kept. After several updates, a restore still
            // returns the value from before the first one.
            if (!UpdatedCanProducibleTogetherOprmiDic.ContainsKey(tmpOprmi))
                UpdatedCanProducibleTogetherOprmiDic.Add(tmpOprmi, oldMinStarTimeForCanProducibleTogether);
        }
        /// <summary>
        /// After clearing, a later restore writes nothing back.
        /// </summary>
        internal void ClearCanProducibleTogetherOprmiDic()
        {
            UpdatedCanProducibleTogetherOprmiDic.Clear();
        }

        /// <summary>
        /// Bu oprmi nin tüm kaynakları kendi tarafından tüketildiğinde yarım kalan hiçbiri kalmıyor ise true
        /// dönülüyor. Ömre bağlı olmayan kaynaklar için de true dönülüyor.
        /// </summary>
        public bool CheckProdResourcesRemainingLifetimeEnoughToSchedule(string specifiedPrcCode = "")
        {
            try
            {
                Utility.ProfilerStart("CheckProdResourcesRemainingLifetimeEnoughToSchedule", false);
                // An empty code checks every resource. A given code checks only that resource, and
                // a code the pairing does not use returns true.
                if (specifiedPrcCode == "")
                {
                    foreach (ProdResourceClass prc in ProdResourceItems)
                    {
                        // Employees and resources without a lifetime never block. The needed
                        // lifetime is per-unit consumption times the operation quantity: 0.5 per
                        // piece for 120 pieces needs 60, so a remaining 59 returns false.
                        if (prc.ProductionResourceInfo.ProdResourceType != TProdResourceType.prtEmployee && prc.ProductionResourceInfo.HasLifetime)
                        {
                            double lifeTimeConsumption = prc.LifetimeConsumption * ProductionOperationQuantity;
                            if (prc.ProdResource.RemainingLifetime() < lifeTimeConsumption)
                                return false;
                        }
                    }
                }
                else
                {
                    var prc = ProdResourceItems.FirstOrDefault(x => x.ProdResourceCode == specifiedPrcCode);
                    if (prc != null)
                    {
                        if (prc.ProductionResourceInfo.ProdResourceType != TProdResourceType.prtEmployee
                            && prc.ProductionResourceInfo.HasLifetime)
                        {
                            double lifeTimeConsumption = prc.LifetimeConsumption*ProductionOperationQuantity;
                            if (prc.ProdResource.RemainingLifetime() < lifeTimeConsumption)
                                return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("İşin kaynağın kalan ömrüyle tamamı planlanabilecek bir işin olup olmadığının kontrolu aşamasında hata" +
                                                 GetExceptionDescription(),
                                                  "CheckProdResourcesRemainingLifetimeEnoughToSchedule", ex);
            }
            finally
            {
                // Stopping in finally ends the profile on early returns and on exceptions alike.
                Utility.ProfilerStop("CheckProdResourcesRemainingLifetimeEnoughToSchedule");
            }
        }

        /// <summary>
        /// İki oprmi işlerinin birlikte yapılıp yapılmayacağının kontrolu
        /// </summary>
        internal bool CanProducedTogether(OperationProdResourceMachineInfo tmpOprmi)
        {
            try
            {
                Utility.ProfilerStart("CanProducedTogether", false);
                bool result;
                // The key holds only the other pairing's operation, machine, product and config
                // codes. This pairing's own machine and operation are not part of it.
                string key = tmpOprmi.Operation.Code + "##" + tmpOprmi.MachineItem.Machine.Code
                             + "##" + tmpOprmi.Job.Product.Code + "##" + tmpOprmi.Job.Product.ConfigCode;
                if (CanProducedTogetherDic.TryGetValue(key, out result))//Daha önceden bu sorgu gerçekleştirilmişse
                {
                    return result;//daha performanslı olsun diye dictionary üzerinden gerçekleştiriliyor
                }
                else
                {
                    // Machine codes must parse as integers. A non-numeric code throws here and is
                    // wrapped by the catch below.
                    int machineCode = int.Parse(this.MachineItem.Machine.Code);
                    int askedMachineCode = int.Parse(tmpOprmi.MachineItem.Machine.Code);
                    result = Operation.CanProducedTogether(machineCode, tmpOprmi.Operation.Code, askedMachineCode, tmpOprmi.Job.Product.Code, tmpOprmi.Job.Product.ConfigCode);
                    // The result is stored only after a lookup miss, so Add does not meet an
                    // existing key within this call. Interning lets equal keys share one string.
                    CanProducedTogetherDic.Add(String.Intern(key), result);
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Operasyon ile " + tmpOprmi.Job.ProductionOrder.Number +
                                                 " numaralı iş emrinin " + tmpOprmi.Operation.Code +
                                                 " kodlu operasyonunun " + tmpOprmi.MachineItem.Machine.MachineInfo.Code +
                                                 " kodlu makinesinde yapılması durumunda birlikte yapılabilir kuralına uygunluğunun kontrolu sırasında hata" +
                                                 GetExceptionDescription(),
                                                  "CanProducedTogether", ex);
            }
            finally
            {
                Utility.ProfilerStop("CanProducedTogether");
            }
        }
        /// <summary>
        /// Fixlenmiş işi planlarken de bu operasyon önden insert edilirken bir sorun olmuş
        /// ise burada da olmaıs uygun
        /// </summary>
        public void CheckAddFixedJobDelayedInfo(bool pIsFixedJobScheduling, Machine firstAvailableMachine)
        {
            // This runs only while scheduling fixed jobs. The fixed and original start
            // dictionaries must both hold the chosen machine's code.
            if (pIsFixedJobScheduling)
            {
                DateTime firstAvailableTime = OperationItem.FixMachineStartTime[firstAvailableMachine.code];
                DateTime orginalStartTime = OperationItem.FixMachineOrginalStartTime[firstAvailableMachine.code];
                // A delay is recorded when the fixed start lies before this pairing's StartTime,
                // or when the original fixed start lies before the schedule start date.
                if (firstAvailableTime < StartTime || orginalStartTime < Utility.ScheduleData.StartDate)
                {
                    TFixedJobDelayReasonType fixedJobDelayReasonType = TFixedJobDelayReasonType.frtAlgorithmic;// varsayılan neden algoritmik durmasıdır.
                    // Reasons are tested in order and the first match wins: schedule start date,
                    // prerequisites, the can-not-produce-together rule (only when such a rule
                    // exists), resource availability, then machine availability. If none match,
                    // the algorithmic default stays.
                    if (firstAvailableTime <= Utility.ScheduleData.StartDate && orginalStartTime < Utility.ScheduleData.StartDate)
                    {
                        fixedJobDelayReasonType = TFixedJobDelayReasonType.frtSchedulingStartDate;
                        // In the start-date case the reported requested time is the original fixed
                        // start rather than the fixed start.
                        firstAvailableTime = OperationItem.FixMachineOrginalStartTime[firstAvailableMachine.code];
                    }
                    else
                        if (firstAvailableTime < MinStartTimeForPreRequirements.value)
                        {
                            fixedJobDelayReasonType = TFixedJobDelayReasonType.frtPreRequirement;
                        }
                        else if (Utility.AnyCanNotProducedTogetherRule && firstAvailableTime < MinStartTimeForCanProducibleTogether.value)
                        {
                            fixedJobDelayReasonType = TFixedJobDelayReasonType.frtCanNotProducibleTogether;
                        }
                        else if (firstAvailableTime < GetMinStartTimeForProdResourcesAvailablity())
                        {
                            fixedJobDelayReasonType = TFixedJobDelayReasonType.frtProdResourcesAvailablity;
                        }
                        else if (firstAvailableTime < AvailableTimeItems.First().StartTime)
                        {
                            // A machine on break at the requested time counts as a shift-plan
                            // delay; otherwise the machine's own schedule is blamed.
                            if (MachineItem.Machine.IsOnBreakAt(firstAvailableTime))
                            {
                                fixedJobDelayReasonType = TFixedJobDelayReasonType.frtMachineShiftPlan;
                            }
                            else
                            {
                                fixedJobDelayReasonType = TFixedJobDelayReasonType.frtMachineSchedulePlan;
                            }
                        }

                    // The record pairs the requested time with the first available slot start,
                    // which needs AvailableTimeItems to be non-empty.
                    this.Operation.AddFixedJobDelayedInfo(firstAvailableTime, AvailableTimeItems.First().StartTime, fixedJobDelayReasonType, "");
                }
            }
        }

        /// <summary>
        /// Returns the latest resource minimum start, or DateTime.MinValue when there are no items.
        /// For minimum starts of 09:00 and 11:30 it returns 11:30.
        /// </summary>
        public DateTime GetMinStartTimeForProdResourcesAvailablity()
        {
            DateTime prodResourcesAvailablityStartTime = DateTime.MinValue;
            foreach (ProdResourceClass prc in ProdResourceItems)
            {
                if (DateTime.Compare(prodResourcesAvailablityStartTime, prc.MinStartTime.value) == -1)
                {
                    prodResourcesAvailablityStartTime = prc.MinStartTime.value;
                }
            }
            return prodResourcesAvailablityStartTime;
        }

        public void RemoveFixedJobDelayedInfo()
        {
            this.Operation.RemoveFixedJobDelayedInfo();
        }

        internal double GetPriorityOrderValue(IGrouping<IOperation, OperationProdResourceMachineInfo> grp)
        {

            // iş emirlerine bakılırken hangisi önce olsun diye tiplerden geliyor.
            IMachine machine = this.MachineItem.Machine;
            // When the group's machines come from work centers with different selection rules,
            // their values would not be comparable, so the plain machine priority number is used.
            if (grp.Select(s => s.MachineItem.Machine.WorkCenter.MachineSelectionPriority).Distinct().Count() > 1)
            {
                return machine.PriorityNumber;
            }
            else
                switch (machine.WorkCenter.MachineSelectionPriority)
                {
                    case TMachineSelectionPriority.mspPriorityDefOnMachine:
                        return machine.PriorityNumber;
                    case TMachineSelectionPriority.mspOldNew:
                        // Age in whole days between the purchase date and today; a machine bought
                        // 400 days ago yields 400.
                        return (DateTime.Today - machine.MachineInfo.PurchasingDate).Days;
                    case TMachineSelectionPriority.mspShortLong:
                        return GetUnitRunTimeAsMilliSeconds();
                    case TMachineSelectionPriority.mspCost:
                        return machine.MachineInfo.UnitCost;
                    default:
                        return machine.PriorityNumber;
                }
        }
        /// <summary>
        /// Run time per unit: 3,600,000 ms for 60 units gives 60,000 ms. A quantity of zero or
        /// less, within epsilon, returns 0 instead of dividing.
        /// </summary>
        private double GetUnitRunTimeAsMilliSeconds()
        {
            if (Utils.CompareValue(ProductionOperationQuantity, 0, Utils.cnsCompareEpsilonValue) == 1)
            {
                return RunTimeAsMilliSecond / ProductionOperationQuantity;
            }
            return 0;
        }

    }
}
