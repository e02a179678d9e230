/*
 * Places one operation's production quantity on an oven, a continuous oven or a subcontractor
 * machine, and returns the ordered time slices it will occupy. When candidateUsage is set, it also
 * records which candidate prerequisites each batch draws from: jobs, on-hand inventory or
 * documents. The oven variants split the quantity into batches sized by the producible quantity,
 * find machine and resource time for each batch, and attach the candidate usage to the first slice
 * of that batch. They repeat the whole search while the setup this operation would impose on the
 * next operation already on the machine is longer than that operation's current setup. The
 * subcontractor variants either pad a single-machine result out to logistics send and arrival
 * dates, or step through an infinite-capacity machine's availability batch by batch. Every variant
 * clears candidate Used flags and UsedQuantity before returning, and the oven variants write the
 * next-operation setup fields only after their last pass.
 */
using Dorlevel;
using Dorlevel.Schedule;
using ScheduleDataModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BaseAlgorithm
{
    public partial class OperationProdResourceMachineInfo
    {
        #region Functions

        /// <summary>
        /// Searches oven placement for ProductionOperationQuantity starting at MinStartTime. Each
        /// batch is at most what the current candidates allow, or the whole quantity when
        /// candidateUsage is false. Any exception raised inside is wrapped in a
        /// BaseAlgorithmException whose message depends on candidateUsage.
        /// </summary>
        private List<AvailableTimeClass> FindCandidateJobUsageAndAvailableTimesForOvenMachine(bool candidateUsage, Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic_)
        {
            try
            {
                // These hold the result of the latest setup check. They are copied to the instance
                // fields only after the do-while ends, so the fields always reflect the final
                // pass.
                double tmpnextSetupTimeAsMilliSecond, tmpoldSetupTimeForNextOperationAsMilliSecond;
                IOperation operation_ = Operation;
                IMachine machine = MachineItem.Machine;
                // Moving cursor into the machine calendar, advanced by ref through the helper
                // calls. It is not reset when the outer loop repeats, so a rerun continues from
                // the point the previous pass reached.
                DateTime machineStartTime = MinStartTime;
                List<AvailableTimeClass> ret = new List<AvailableTimeClass>();

                //Kullanılan adaylar listesi
                List<CandidateUsageClass> usedCandidates = new List<CandidateUsageClass>();
                // The candidate currently in use for each prerequisite. This method only removes
                // entries from it and changes their quantities; entries come from the calls it is
                // passed to.
                Dictionary<PreRequirementInfo, CandidateUsageClass> usedCandidateDic = new Dictionary<PreRequirementInfo, CandidateUsageClass>();

                // Set by ref inside the helpers; true means the current batch could not be fitted
                // and the pass must restart from the full quantity.
                bool availabilityNotFound = false;
                bool firstTimeAvailableTimeItem = true;
                
                //***********************************
                //Adaylar için ön ihtiyaç miktarlarının fırın için tekrar üretilebilir miktar bakılarak azaltılma işleminde
                //dışarıdan devamlı olarak bitişik süreyi bozduğu için değerler alınıyor.
                //***********************************
                bool calculateSetupAndSuitableTimes;
                // Outer pass loop. It repeats only when calculateSetupAndSuitableTimes ends a pass
                // as true, either from the helper at the top of each batch or from the
                // next-operation setup check after the batch loop.
                do
                {
                    calculateSetupAndSuitableTimes = false;
                    firstTimeAvailableTimeItem = true;
                    // Quantity still to place in this pass. Every pass starts again from the full
                    // production quantity.
                    double productionQuantity_ = ProductionOperationQuantity;
                    Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic =
                        new Dictionary<PreRequirementInfo, List<CandidateUsageClass>>();
                    // Each pass works on a fresh dictionary filled from the caller's argument, so
                    // the candidate removals made when a candidate runs out apply to this pass's
                    // dictionary.
                    ClonePreReqCadideJobUsageDic(preReqCandidaJobUsageDic, preReqCandidaJobUsageDic_);

                    List<AvailableTimeClass> nonIntersectAvailableTimeItems = new List<AvailableTimeClass>();
                    // Batch loop: each iteration places one batch and subtracts it, until
                    // Utils.CompareValue reports the remaining quantity as equal to zero.
                    while (Utils.CompareValue(productionQuantity_, 0) != 0)
                    {
                        // Passing -1 as the last argument is the same value the continuous oven
                        // variant uses when it has no set setup time. A false return ends the
                        // batch loop, and the helper may also raise the rerun flag through its ref
                        // argument.
                        if (!CalculateSetupTimeAndFindAvailableTimes(ret, machine, ref machineStartTime, ref firstTimeAvailableTimeItem, ref availabilityNotFound, ref calculateSetupAndSuitableTimes,-1))
                            break;

                        //Kalan miktarı günceellenmiş ön ihtiyaçları kullanan adaylar siliniyor.
                        for (int i = 0; i < usedCandidateDic.Count; i++)
                        {
                            // The dictionary is walked by position because entries are removed
                            // during the walk. Stepping i back after a removal keeps the entry
                            // that moved into slot i from being skipped.
                            var item = usedCandidateDic.ElementAt(i);
                            if (Utils.CompareValue(item.Value.RemainingQuantity, 0) == 0)
                            {
                                usedCandidateDic.Remove(item.Key);
                                i--;
                            }
                        }

                        // With candidateUsage, the batch size comes from the lot values of the
                        // candidates, and the call can move machineStartTime and fill
                        // usedCandidateDic. Without it, the full quantity is tried at once.
                        double producibleQuantity = 0;
                        if (candidateUsage)
                        {
                            producibleQuantity = GetProducibleQuantityOfLotValues(operation_, preReqCandidaJobUsageDic,
                                ref machineStartTime, usedCandidateDic);

                        }
                        else
                        {
                            //Fırının üretilebilir miktarı kontrol edildi. Aday olarak kullanılmayacak.
                            producibleQuantity = ProductionOperationQuantity;
                        }

                        // Caps the batch at what is still left. For example, 30 remaining and 50
                        // producible gives a batch of 30.
                        producibleQuantity = Math.Min(productionQuantity_, producibleQuantity);

                        // If the run time computed with argument 1 compares as zero within the
                        // millisecond epsilon, a positive batch still gets epsilon plus one
                        // millisecond so the time search has a non-zero span. A zero batch instead
                        // throws, naming the outstanding quantity.
                        var operationRunTimeAsMilliSecond_ = CalculateRunTimeAsMilliSecond(1);
                        if (Utils.CompareValue(operationRunTimeAsMilliSecond_, 0, Utils.cnsCompareMillisecondsEpsilonValue) == 0)
                            if (Utils.CompareValue(producibleQuantity, 0) == 1)
                                operationRunTimeAsMilliSecond_ = Utils.cnsCompareMillisecondsEpsilonValue + 1;
                            else
                                throw new BaseAlgorithmException("İş için planlanması gereken " + productionQuantity_.ToString() + " adet miktar olduğu halde " + producibleQuantity +
                                                                 " adetlik iş parçacığının işlem süresi 0 olarak hesaplanmıştır",
                                    "FindCandidateJobUsageAndAvailableTimesForOvenMachine");
                        // Cleared before the search because the search reports failure only by
                        // setting it to true.
                        availabilityNotFound = false;
                        // Returns the slices covering this batch's run time from machineStartTime.
                        // The final false argument is the value the continuous variant passes from
                        // its first-run flag.
                        nonIntersectAvailableTimeItems = FindIntersectAvailableTimesOfRuntime(operationRunTimeAsMilliSecond_,
                                                          producibleQuantity,
                                                          ref machineStartTime, firstTimeAvailableTimeItem, ref availabilityNotFound,
                                                          TScheduleInfoType.sitSchedule, false);

                        // Success path: the slices are kept, the quantity is reduced and candidate
                        // consumption is booked. The failure path at the else restarts the pass.
                        if (!availabilityNotFound)
                        {
                            // After the first placed batch, later batches are searched as
                            // continuations rather than as the opening slice.
                            if (firstTimeAvailableTimeItem)
                                firstTimeAvailableTimeItem = false;

                            //Planlanması gereken miktar eksildi.
                            productionQuantity_ -= producibleQuantity;

                            // Slices of every batch are appended in placement order, so ret.Last()
                            // is the latest slice.
                            ret.AddRange(nonIntersectAvailableTimeItems);

                            //Uygun zamanlar bulundu.
                            //Müsait makine ile kaynakların uygun zamanları bulunduktan sonra müsait zamanların başlangıcı değiştirilmeli
                            AvailableTimeClass nextAvailTimeItem = this.IntersectAvailableTimeOfMachineAndProdResources(machineStartTime, TScheduleInfoType.sitSchedule);
                            // The next batch starts at the next common free time of machine and
                            // resources after the cursor. With no such time the method throws, and
                            // the outer catch wraps it.
                            if (nextAvailTimeItem != null)
                            {
                                //Makine müsait zamanı alındı. Makine start time'ı güncellendi.
                                machineStartTime = nextAvailTimeItem.StartTime;

                                //Ürün daha önce eklenmiş bir adaysa adayların kullanılan miktarı artırılmalı
                                foreach (var item in usedCandidateDic)
                                {
                                    //Hesaplanan başlangıç ve bitişe göre, aday mı stoktan kullanıcak yoksa yarı mamul olarak yazılmış operasyonlardan mı kullanıcaz ona karar verilmelidir.
                                    //Kalan stokdan aday kullanımı
                                    //Süre fırına koyma işlemi bittikleri anda başlamadığı için 0 kontrolü eklendi.
                                    double usageQuantity = 0;
                                    // Each candidate is charged in proportion to the batch. For
                                    // example, remaining 40, HowManyCanProduced 20 and a batch of
                                    // 10 give usage 40*10/20 = 20. When HowManyCanProduced is not
                                    // positive, the usage stays 0.
                                    var howManyCanProduced = HowManyCanProduced(operation_, item.Key, item.Value.RemainingQuantity);
                                    if (Utils.CompareValue(howManyCanProduced, 0) == 1)
                                        usageQuantity = (item.Value.RemainingQuantity * producibleQuantity) / howManyCanProduced;

                                    // The usage is added before the remaining check below, so that
                                    // check runs with the raised UsedQuantity.
                                    item.Value.UsedQuantity += usageQuantity;

                                    //Adayın yarı mamul/stok kullanım miktarı bitmişse ön ihtiyacı kullanan adaylar değişkeninden düşüldü.
                                    if (Utils.CompareValue(item.Value.RemainingQuantity, 0) == 0)
                                    {
                                        // An exhausted candidate is dropped from this pass's
                                        // prerequisite list so later batches cannot pick it. It is
                                        // marked Used and remembered so the flags can be cleared
                                        // at the end.
                                        if (preReqCandidaJobUsageDic.Keys.Contains(item.Key))
                                            preReqCandidaJobUsageDic[item.Key].Remove(item.Value);
                                        item.Value.Used = true;
                                        usedCandidates.Add(item.Value);
                                    }

                                    CandidateUsageClass candidateUsagement_ = item.Value;
                                    // Only the first slice of the batch receives the usage record.
                                    // Every slice of the batch points to that first slice through
                                    // mainAvtItem, so the batch can be traced back to one record.
                                    for (int i = 0; i < nonIntersectAvailableTimeItems.Count; i++)
                                    {
                                        var availableTime = nonIntersectAvailableTimeItems.ElementAt(i);
                                        if (i == 0)
                                        {
                                            // The record is built per candidate kind; a
                                            // CandidateType other than these three cases adds no
                                            // record but still sets mainAvtItem.
                                            switch (candidateUsagement_.CandidateType)
                                            {
                                                case TCandidateType.ctJob:
                                                    // A job candidate is recorded with its operation,
                                                    // machine, processor count, both date pairs and the
                                                    // usage computed above.
                                                    Utility.AddCandidateJobUsageToList(candidateUsagement_.CandidateJob,
                                                                                       candidateUsagement_.CandidateJobOperation,
                                                                                       candidateUsagement_.MachineCode,
                                                                                       candidateUsagement_.UsingProcessorCount,
                                                                                       candidateUsagement_.StartDate,
                                                                                       candidateUsagement_.EndDate,
                                                                                       usageQuantity,
                                                                                       availableTime.usedCandidates,
                                                                                       candidateUsagement_.StartDateOrg,
                                                                                       candidateUsagement_.EndDateOrg);

                                                    break;
                                                case TCandidateType.ctInventoryOnHand:
                                                    // On-hand inventory is recorded with the product and
                                                    // its reserved-inventory usage.
                                                    Utility.AddCandidateJobUsageToList(candidateUsagement_.UsedProduct,
                                                                                       candidateUsagement_.StartDate,
                                                                                       candidateUsagement_.EndDate,
                                                                                       usageQuantity,
                                                                                       availableTime.usedCandidates, candidateUsagement_.ReservedInventoryUsage);

                                                    break;
                                                case TCandidateType.ctDocument:
                                                    //Ön ihtiyaç: Belge kullanılıyor
                                                    Utility.AddCandidateJobUsageToList(candidateUsagement_.CandidateDocument,
                                                                                       candidateUsagement_.StartDate,
                                                                                       candidateUsagement_.EndDate,
                                                                                       usageQuantity,
                                                                                       availableTime.usedCandidates);
                                                    break;
                                            }
                                            // The first slice of a batch points to itself, marking
                                            // it as the main item.
                                            availableTime.mainAvtItem = availableTime;
                                        }
                                        else
                                            availableTime.mainAvtItem = nonIntersectAvailableTimeItems.ElementAt(0);
                                    }
                                }
                            }
                            else
                                throw new BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı",
                                                            "FindCandidateJobUsageAndAvailableTimesForOvenMachine");
                        }
                        else
                        {
                            // The batch did not fit. The whole quantity is set to be placed again,
                            // and the helper clears the slices gathered so far, undoes candidate
                            // usage and rebuilds the working dictionaries from the caller's.
                            productionQuantity_ = ProductionOperationQuantity;
                            ResetCandidateJobUsageAndClearAvailableTimeItems(ret, usedCandidates, usedCandidateDic,
                                                                        ref firstTimeAvailableTimeItem,
                                                                        preReqCandidaJobUsageDic,
                                                                        preReqCandidaJobUsageDic_);
                        }
                    }

                    // Reset on every pass, so a pass without a following operation leaves both
                    // values at 0.
                    tmpnextSetupTimeAsMilliSecond = 0;
                    tmpoldSetupTimeForNextOperationAsMilliSecond = 0;
                    // The check is skipped when the pass already asked for a rerun or placed
                    // nothing.
                    if (!calculateSetupAndSuitableTimes && ret.Count > 0)
                    {
                        // Finds the operation already on the machine after this placement ends.
                        // The setup it would need after this operation is compared with the setup
                        // it has now.
                        var nextoperation_ = machine.OperationAfterTime(ret.Last().EndTime);

                        if (nextoperation_ != null)
                        {
                            // Example: the next operation's stored setup is 600 s, so 600000 ms.
                            // If the attached setup computed from this operation's end is 900000
                            // ms, it is longer, so the pass is reset and repeated.
                            tmpoldSetupTimeForNextOperationAsMilliSecond = Utils.ConvertTimeToMilliSecond(nextoperation_.SetupTimeAsSecond, TTimeUnit.tuSecond);
                            tmpnextSetupTimeAsMilliSecond = CalculateSetupTimeAsMilliSeconds(true, TSetupTimeType.sttAttached, ret.Last().EndTime);
                            if (tmpnextSetupTimeAsMilliSecond > tmpoldSetupTimeForNextOperationAsMilliSecond)
                            {
                                calculateSetupAndSuitableTimes = true;
                                ResetCandidateJobUsageAndClearAvailableTimeItems(ret, usedCandidates, usedCandidateDic,
                                                                        ref firstTimeAvailableTimeItem,
                                                                        preReqCandidaJobUsageDic,
                                                                        preReqCandidaJobUsageDic_);
                            }
                        }

                        // Stored even when null, so a later pass with no following operation
                        // clears a previous value.
                        this.nextOperationOnMachine = nextoperation_;
                    }
                }
                while (calculateSetupAndSuitableTimes);

                // Fields receive the values of the final pass only.
                this.setupTimeForNextOperationAsMilliSecond = tmpnextSetupTimeAsMilliSecond;
                this.oldSetupTimeForNextOperationAsMilliSecond = tmpoldSetupTimeForNextOperationAsMilliSecond;
                    
                // Every candidate exhausted during the search gets its Used flag and UsedQuantity
                // cleared. The search only sizes batches and records usage in the slices; it does
                // not leave the consumption on the candidates.
                foreach (CandidateUsageClass candidateUsageItem in usedCandidates)
                {
                    candidateUsageItem.Used = false;
                    candidateUsageItem.UsedQuantity = 0;
                }

                // Candidates still in the dictionary that are not marked Used but carry a positive
                // UsedQuantity get that quantity set back to 0.
                foreach (var item in usedCandidateDic)
                {
                    CandidateUsageClass candidateUsageItem = item.Value;
                    if (!candidateUsageItem.Used)
                        if (Utils.CompareValue(candidateUsageItem.UsedQuantity, 0) == 1)
                        {
                            candidateUsageItem.Used = false;
                            candidateUsageItem.UsedQuantity = 0;
                        }
                }

                // Schedule entries this operation holds on this machine are removed. The index
                // advances only when nothing was removed, because a removal shifts the next entry
                // into the same index.
                IJobScheduleInfoList opScheduleInfoList = this.Operation.ScheduleInfoList;

                int scheduleInfoIndex = 0;
                while (opScheduleInfoList.JobScheduleInfoCount > scheduleInfoIndex)
                {
                    if (opScheduleInfoList.GetScheduleInfo(scheduleInfoIndex).MachineCode == machine.Code)
                        this.Operation.ScheduleInfoList.RemoveScheduleInfoAt(scheduleInfoIndex);
                    else
                        scheduleInfoIndex++;
                }
                // Returned slices are in placement order, with candidate usage attached to the
                // first slice of each batch.
                return ret;
            }
            catch (Exception ex)
            {
                // Any failure, including this method's own exceptions, is wrapped again, with a
                // message that depends on whether candidate prerequisites were being chosen.
                if (candidateUsage)
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi ve hangi aday ön ihtiyaçları kullanacağının bulunması işleminde hata",
                                            "FindCandidateJobUsageAndAvailableTimesForOvenMachine",
                                           ex);
                else
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi işleminde hata",
                                            "FindCandidateJobUsageAndAvailableTimesForOvenMachine",
                                           ex);
            }
        }

        /// <summary>
        /// Continuous oven variant of the oven search. It differs in that each batch follows
        /// directly on the previous one's last slice, and the first batch's run time may use a
        /// different formula than later ones. It also trims the slices through
        /// PrepareUnuseForAvailabilityAndEndDateForAvilablability once the operation is completely
        /// scheduled.
        /// </summary>
        private List<AvailableTimeClass> FindCandidateJobUsageAndAvailableTimesForContinuousOvenMachine(bool candidateUsage, Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic_)
        {
            try
            {
                double tmpnextSetupTimeAsMilliSecond, tmpoldSetupTimeForNextOperationAsMilliSecond;

                IJob job_ = this.Job.JobItem;
                IOperation operation_ = this.Operation;
                IMachine machine = MachineItem.Machine;
                IProduct product = this.Job.Product;

                DateTime machineStartTime = MinStartTime;
                List<AvailableTimeClass> ret = new List<AvailableTimeClass>();

                //Kullanılan adaylar listesi
                List<CandidateUsageClass> usedCandidates = new List<CandidateUsageClass>();
                Dictionary<PreRequirementInfo, CandidateUsageClass> usedCandidateDic = new Dictionary<PreRequirementInfo, CandidateUsageClass>();

                bool availabilityNotFound = false;
                bool firstTimeAvailableTimeItem = true;
                bool calculateMachinesAvailableTimesAndSetupTimes;
                // True means the first batch's run time uses the full run-time formula. Under set
                // scheduling it starts false, so every batch uses the second-part formula.
                bool computerSetupForFirstRunTime = true;
                // Unlike the rerun flag, this is not reset when the do-while repeats, so only the
                // very first batch of the whole search can use the full formula.
                if (IsContinuousOvenSetScheduling)
                    computerSetupForFirstRunTime = false;
                //***********************************
                //Adaylar için ön ihtiyaç miktarlarının fırın için tekrar üretilebilir miktar bakılarak azaltılma işleminde
                //dışarıdan devamlı olarak bitişik süreyi bozduğu için değerler alınıyor.
                //***********************************
                do
                {
                    calculateMachinesAvailableTimesAndSetupTimes = false;
                    firstTimeAvailableTimeItem = true;
                    double productionQuantity_ = ProductionOperationQuantity;

                    Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic =
                        new Dictionary<PreRequirementInfo, List<CandidateUsageClass>>();
                    ClonePreReqCadideJobUsageDic(preReqCandidaJobUsageDic, preReqCandidaJobUsageDic_);
                    while (Utils.CompareValue(productionQuantity_, 0) != 0)
                    {
                        // The setup argument for the helper is chosen per batch. A stored
                        // SetSetupTimeAsMilliSecond above 0 is used once and then zeroed. Set
                        // scheduling passes 0, and otherwise -1 is passed, as in the plain oven
                        // search.
                        double settingupTimeAsMilliSecond = -1;
                        if (this.SetSetupTimeAsMilliSecond > 0)
                        {
                            settingupTimeAsMilliSecond = this.SetSetupTimeAsMilliSecond;
                            this.SetSetupTimeAsMilliSecond = 0;
                        }
                        else if (this.IsContinuousOvenSetScheduling)
                        {
                            settingupTimeAsMilliSecond = 0;
                        }
                        else
                            settingupTimeAsMilliSecond = -1;

                        // A false return ends the batch loop, and the helper may request another
                        // pass through the ref flag.
                        if (!CalculateSetupTimeAndFindAvailableTimes(ret, machine, ref machineStartTime, ref firstTimeAvailableTimeItem, ref availabilityNotFound, ref calculateMachinesAvailableTimesAndSetupTimes,
                            settingupTimeAsMilliSecond))
                            break;

                        //Kalan miktarı günceellenmiş ön ihtiyaçları kullanan adaylar siliniyor.
                        for (int i = 0; i < usedCandidateDic.Count; i++)
                        {
                            // Removal by position with a step back, so no entry is skipped after a
                            // removal.
                            var item = usedCandidateDic.ElementAt(i);
                            if (Utils.CompareValue(item.Value.RemainingQuantity, 0) == 0)
                            {
                                usedCandidateDic.Remove(item.Key);
                                i--;
                            }
                        }

                        double producibleQuantity = 0;
                        if (candidateUsage)
                        {
                            producibleQuantity = GetProducibleQuantityOfLotValues(operation_, preReqCandidaJobUsageDic,
                                ref machineStartTime, usedCandidateDic);

                        }
                        else
                        {
                            //Fırının üretilebilir miktarı kontrol edildi. Aday olarak kullanılmayacak.
                            producibleQuantity = ProductionOperationQuantity;
                        }

                        // Batch capped at the remaining quantity.
                        producibleQuantity = Math.Min(productionQuantity_, producibleQuantity);

                      
                        double operationRunTimeAsMilliSecond_ = 0;

                        // Both formulas receive the set production quantity of the continuous
                        // oven. The first uses the product as well, the second a false flag.
                        if (computerSetupForFirstRunTime)
                        {
                            operationRunTimeAsMilliSecond_ = Utils.GetJobOperationRunTimeForQuantityAsMilliSeconds(job_, operation_, machine, product, producibleQuantity, this.GetSetProductionQuantityOfContinuousOven());
                        }
                        else
                        {
                            operationRunTimeAsMilliSecond_ = Utils.GetJobOperationRunTimeOfSecondpartofCountinouosMachineForQuantityAsMilliSeconds(job_, operation_, machine, producibleQuantity, this.GetSetProductionQuantityOfContinuousOven(), false);
                        }

                        // A zero run time for a positive batch becomes epsilon plus one
                        // millisecond, and a zero batch throws.
                        if (Utils.CompareValue(operationRunTimeAsMilliSecond_, 0, Utils.cnsCompareMillisecondsEpsilonValue) == 0)
                            if (Utils.CompareValue(producibleQuantity, 0) == 1)
                                operationRunTimeAsMilliSecond_ = Utils.cnsCompareMillisecondsEpsilonValue + 1;
                            else
                                throw new BaseAlgorithmException("İş için planlanması gereken " + productionQuantity_.ToString() + " adet miktar olduğu halde " + producibleQuantity +
                                                                 " adetlik iş parçacığının işlem süresi 0 olarak hesaplanmıştır",
                                    "FindCandidateJobUsageAndAvailableTimesForContinuousOvenMachine");

                        availabilityNotFound = false;
                        // The first-run flag is passed to the search as well, then cleared at 368,
                        // so only one batch ever receives true.
                        List<AvailableTimeClass> nonIntersectAvailableTimeItems = FindIntersectAvailableTimesOfRuntime(operationRunTimeAsMilliSecond_,
                                                          producibleQuantity,
                                                          ref machineStartTime, firstTimeAvailableTimeItem, ref availabilityNotFound,
                                                          TScheduleInfoType.sitSchedule, computerSetupForFirstRunTime);
                        computerSetupForFirstRunTime = false;

                        if (!availabilityNotFound)
                        {
                            if (firstTimeAvailableTimeItem)
                                firstTimeAvailableTimeItem = false;

                            //Planlanması gereken miktar eksildi.
                            productionQuantity_ -= producibleQuantity;

                            // Slices are appended in placement order.
                            ret.AddRange(nonIntersectAvailableTimeItems);

                            if (ret.Count > 0)
                            {
                                //Makine müsait zamanı alındı. Makine start time'ı güncellendi.
                                machineStartTime = ret.Last().EndTime;

                                //Ürün daha önce eklenmiş bir adaysa adayların kullanılan miktarı artırılmalı
                                foreach (var item in usedCandidateDic)
                                {
                                    //Hesaplanan başlangıç ve bitişe göre, aday mı stoktan kullanıcak yoksa yarı mamul olarak yazılmış operasyonlardan mı kullanıcaz ona karar verilmelidir.
                                    //Kalan stokdan aday kullanımı
                                    //Süre fırına koyma işlemi bittikleri anda başlamadığı için 0 kontrolü eklendi.
                                    double usageQuantity = 0;
                                    // Proportional charge per candidate, as in the oven search:
                                    // remaining times the batch, divided by HowManyCanProduced, or
                                    // 0 when that is not positive.
                                    var howManyCanProduced = HowManyCanProduced(operation_, item.Key, item.Value.RemainingQuantity);
                                    if (Utils.CompareValue(howManyCanProduced, 0) == 1)
                                        usageQuantity = (item.Value.RemainingQuantity * producibleQuantity) / howManyCanProduced;

                                    item.Value.UsedQuantity += usageQuantity;

                                    //Adayın yarı mamul/stok kullanım miktarı bitmişse ön ihtiyacı kullanan adaylar değişkeninden düşüldü.
                                    if (Utils.CompareValue(item.Value.RemainingQuantity, 0) == 0)
                                    {
                                        // Exhausted candidates leave the pass's prerequisite lists
                                        // and are remembered for the final flag reset.
                                        if (preReqCandidaJobUsageDic.Keys.Contains(item.Key))
                                            preReqCandidaJobUsageDic[item.Key].Remove(item.Value);
                                        item.Value.Used = true;
                                        usedCandidates.Add(item.Value);
                                    }

                                    CandidateUsageClass candidateUsagement_ = item.Value;
                                    for (int i = 0; i < nonIntersectAvailableTimeItems.Count; i++)
                                    {
                                        var availableTime = nonIntersectAvailableTimeItems.ElementAt(i);
                                        // The usage record goes on the first slice of the batch,
                                        // and the rest of the batch's slices reference it through
                                        // mainAvtItem.
                                        if (i == 0)
                                        {
                                            switch (candidateUsagement_.CandidateType)
                                            {
                                                case TCandidateType.ctJob:
                                                    Utility.AddCandidateJobUsageToList(candidateUsagement_.CandidateJob,
                                                                                       candidateUsagement_.CandidateJobOperation,
                                                                                       candidateUsagement_.MachineCode,
                                                                                       candidateUsagement_.UsingProcessorCount,
                                                                                       candidateUsagement_.StartDate,
                                                                                       candidateUsagement_.EndDate,
                                                                                       usageQuantity,
                                                                                       availableTime.usedCandidates,
                                                                                       candidateUsagement_.StartDateOrg,
                                                                                       candidateUsagement_.EndDateOrg);
                                                 break;
                                                case TCandidateType.ctInventoryOnHand:
                                                    //Ön ihtiyaç: STOK
                                                    Utility.AddCandidateJobUsageToList(candidateUsagement_.UsedProduct,
                                                                                       candidateUsagement_.StartDate,
                                                                                       candidateUsagement_.EndDate,
                                                                                       usageQuantity,
                                                                                       availableTime.usedCandidates, candidateUsagement_.ReservedInventoryUsage);
                                                    break;
                                                case TCandidateType.ctDocument:
                                                    //Ön ihtiyaç:BELGE
                                                    Utility.AddCandidateJobUsageToList(candidateUsagement_.CandidateDocument,
                                                                                       candidateUsagement_.StartDate,
                                                                                       candidateUsagement_.EndDate,
                                                                                       usageQuantity,
                                                                                       availableTime.usedCandidates);
                                                    break;
                                            }
                                            //Bu zamanları içeren AvailabilityItem ilk zaman item'ı tutulmalı.
                                            availableTime.mainAvtItem = availableTime;
                                        }
                                        else
                                            availableTime.mainAvtItem = nonIntersectAvailableTimeItems.ElementAt(0);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Failure to fit a batch restarts the whole quantity after clearing
                            // slices and undoing candidate usage.
                            productionQuantity_ = ProductionOperationQuantity;
                            ResetCandidateJobUsageAndClearAvailableTimeItems(ret, usedCandidates, usedCandidateDic,
                                                                        ref firstTimeAvailableTimeItem,
                                                                        preReqCandidaJobUsageDic,
                                                                        preReqCandidaJobUsageDic_);
                        }
                    }

                    tmpnextSetupTimeAsMilliSecond = 0;
                    tmpoldSetupTimeForNextOperationAsMilliSecond = 0;
                    // Same next-operation setup check as the oven search. A longer attached setup
                    // than the next operation's current setup resets and repeats the pass.
                    if (!calculateMachinesAvailableTimesAndSetupTimes && ret.Count > 0)
                    {
                        var nextoperation_ = machine.OperationAfterTime(ret.Last().EndTime);

                        if (nextoperation_ != null)
                        {
                            tmpoldSetupTimeForNextOperationAsMilliSecond = Utils.ConvertTimeToMilliSecond(nextoperation_.SetupTimeAsSecond, TTimeUnit.tuSecond);
                            tmpnextSetupTimeAsMilliSecond = CalculateSetupTimeAsMilliSeconds(true, TSetupTimeType.sttAttached, ret.Last().EndTime);
                            if (tmpnextSetupTimeAsMilliSecond > tmpoldSetupTimeForNextOperationAsMilliSecond)
                            {
                                calculateMachinesAvailableTimesAndSetupTimes = true;
                                ResetCandidateJobUsageAndClearAvailableTimeItems(ret, usedCandidates, usedCandidateDic,
                                                                        ref firstTimeAvailableTimeItem,
                                                                        preReqCandidaJobUsageDic,
                                                                        preReqCandidaJobUsageDic_);
                            }
                        }

                        this.nextOperationOnMachine = nextoperation_;
                    }
                }
                while (calculateMachinesAvailableTimesAndSetupTimes);

                // The setup values of the final pass are published.
                this.setupTimeForNextOperationAsMilliSecond = tmpnextSetupTimeAsMilliSecond;
                this.oldSetupTimeForNextOperationAsMilliSecond = tmpoldSetupTimeForNextOperationAsMilliSecond;

                // Candidate flags and used quantities are cleared before returning, as in the oven
                // search.
                foreach (CandidateUsageClass candidateUsageItem in usedCandidates)
                {
                    candidateUsageItem.Used = false;
                    candidateUsageItem.UsedQuantity = 0;
                }

                foreach (var item in usedCandidateDic)
                {
                    CandidateUsageClass candidateUsageItem = item.Value;
                    if (!candidateUsageItem.Used)
                        if (Utils.CompareValue(candidateUsageItem.UsedQuantity, 0) == 1)
                        {
                            candidateUsageItem.Used = false;
                            candidateUsageItem.UsedQuantity = 0;
                        }
                }
                // Once the quantity already scheduled plus this placement covers the operation
                // quantity, slices beyond the needed work time are marked unusable for
                // availability.
                if (this.OperationItem.ScheduledQuantity + this.ProductionOperationQuantity >= this.Operation.OperationQuantity)
                    PrepareUnuseForAvailabilityAndEndDateForAvilablability(ret);
                return ret;
            }
            catch (Exception ex)
            {
                if (candidateUsage)
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi ve hangi aday ön ihtiyaçları kullanacağının bulunması işleminde hata",
                                            "FindCandidateJobUsageAndAvailableTimesForSingleMachine",
                                               ex);
                else
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi işleminde hata",
                                            "FindCandidateJobUsageAndAvailableTimesForSingleMachine",
                                               ex);
            }
        }

        /// <summary>
        /// Walks the slices in order, accumulating their duration until the work time needed is
        /// covered. The slice that crosses the limit gets an EndDateForAvailability at the exact
        /// point, and every later slice gets UseForAvailability false.
        /// </summary>
        void PrepareUnuseForAvailabilityAndEndDateForAvilablability(List<AvailableTimeClass> pGlobalAvailableTimeItems)
        {
            // Needed work time is this item's setup plus run time, minus the machine RunTime
            // converted from its RunTimeUnit to milliseconds.
            var totalWorkTimeNeeded = this.SetupTimeAsMilliSecond + this.RunTimeAsMilliSecond
                - Utils.ConvertTimeToMilliSecond(this.MachineItem.Machine.RunTime, this.MachineItem.Machine.RunTimeUnit);
            var totalWorkTime = 0.0;
            bool workTimeReached = false;
            // Example: need 5000 ms with slices of 3000, 4000 and 2000 ms. The first adds 3000.
            // The second reaches 7000, so its EndDateForAvailability is its start plus 2000 ms.
            // The third is marked unusable.
            foreach (var item in pGlobalAvailableTimeItems)
            {
                if (workTimeReached)
                {
                    item.UseForAvailability = false;
                    continue;
                }

                // An exact match leaves the slice unchanged and marks every later slice unusable.
                // The total is not updated, since nothing after this reads it except through the
                // reached flag.
                if (Utils.CompareValue((totalWorkTime + item.TotalMilliSeconds), totalWorkTimeNeeded) == 0)
                {
                    workTimeReached = true;
                    continue;
                }

                if (Utils.CompareValue((totalWorkTime + item.TotalMilliSeconds), totalWorkTimeNeeded) == 1)
                {
                    item.EndDateForAvailability = item.StartTime.AddMilliseconds(totalWorkTimeNeeded - totalWorkTime);
                    workTimeReached = true;
                }

                // Slices that stay within the need add their full length.
                totalWorkTime += item.TotalMilliSeconds;
            }
        }

        /// <summary>
        /// Placement on a subcontractor with limited capacity. The single-machine search gives the
        /// production slices, which are then extended to the logistics dates. Extra slices are
        /// inserted before them from the send date and appended after them up to the return time.
        /// These extra slices have UseForAvailability false, so they hold the machine without
        /// counting as production time.
        /// </summary>
        private List<AvailableTimeClass> FindCandidateJobUsageAndAvailableTimesForNotInfinitySubcontractor(bool candidateUsage, Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic_)
        {
            try
            {
                // An empty result throws below, and the outer catch wraps that exception again.
                List<AvailableTimeClass> ret = FindCandidateJobUsageAndAvailableTimesForSingleMachine(candidateUsage, preReqCandidaJobUsageDic_);

                //Kapasiteli fason makinesi oldugu için
                //Fason makineye gönderilme ve makineden gelme irsaliye zamanlarına göre
                //makine taşınacaktır Makinan müsaitlik zamanlarında bir değişiklik olmayacaktır.
                if (ret.Count > 0)
                {
                    AvailableTimeClass avtItemFirst = ret.First();
                    AvailableTimeClass avtItemLast = ret.Last();

                    //Makineye operasyon gönderilirken irsaliye saati önemli olduğu için operasyonun makineye giriş saati
                    //burada belirlenir ve ona göre makine taşınır
                    ISubcontractorLogistic currLogisticItem = Utility.PrevDepartureSubContractorLogisticBeforeTime(this.AvailableMachine.SampleMachine, avtItemFirst.StartTime);


                    // The send date comes from the last departure logistic before the first
                    // production slice. The expected arrival comes from the first entry of that
                    // logistic's reverse list, taken after the send date.
                    DateTime operationSendDate = Utility.GetDateFromSubContractorLogisticBeforeTime(currLogisticItem, avtItemFirst.StartTime);
                    DateTime operationArriveDate = Utility.GetDateFromSubContractorLogisticAfterTime(currLogisticItem.ReverseSubcontractorLogisticList.GetSubcontractorLogistic(0), operationSendDate);
                    DateTime machineOutTime = avtItemLast.EndTime;
                    // When production ends after that arrival, the machine is held until the next
                    // arrival after production ends. Otherwise it is held until the planned
                    // arrival.
                    if (DateTime.Compare(avtItemLast.EndTime, operationArriveDate) == 1)
                    {
                        machineOutTime = Utility.GetDateFromSubContractorLogisticAfterTime(Utility.NextArrivalSubContractorLogisticAfterTime(this.AvailableMachine.SampleMachine, avtItemLast.EndTime), avtItemLast.EndTime);
                    }
                    else
                    {
                        machineOutTime = operationArriveDate;
                    }


                    //Operasyon başlangıç tarihine göre irsaliye varsa irsaliye tarihine kadar müsait zamanlar tekrar bulunuyor
                    if (DateTime.Compare(operationSendDate, avtItemFirst.StartTime) == -1)
                    {
                        // Free machine times from the send date up to the first production slice
                        // are added in front of the result, in time order, by inserting at a
                        // rising index.
                        IAvailableTime tmpAvailTime = this.AvailableMachine.AvailableTimeList.GetNextAvailableTimeAfterTimeOnClean(operationSendDate);
                        int i = 0;
                        while (tmpAvailTime.EndTime < avtItemFirst.StartTime)
                        {
                            AvailableTimeClass a = new AvailableTimeClass(tmpAvailTime.StartTime, tmpAvailTime.EndTime, TScheduleInfoType.sitSchedule, 0);
                            a.UseForAvailability = false;
                            ret.Insert(i, a);
                            i++;
                            tmpAvailTime = this.AvailableMachine.AvailableTimeList.GetNextAvailableTimeAfterTimeOnClean(tmpAvailTime.EndTime);
                        }
                        // The free time that overlaps the production start is cut at that start so
                        // the padding never overlaps production.
                        if (tmpAvailTime.StartTime < avtItemFirst.StartTime)
                        {
                            AvailableTimeClass a = new AvailableTimeClass(tmpAvailTime.StartTime, avtItemFirst.StartTime, TScheduleInfoType.sitSchedule, 0);
                            a.UseForAvailability = false;
                            ret.Insert(i, a);
                        }
                    }



                    //Operasyon üretim zamanı sonuna göre irsaliye varsa  irsaliye tarihine kadar müsait zamanlar tekrar bulunuyor
                    if (DateTime.Compare(avtItemLast.EndTime, machineOutTime) == -1)
                    {
                        // Free machine times after production up to the return time are appended
                        // in order.
                        IAvailableTime tmpAvailTime = this.AvailableMachine.AvailableTimeList.GetNextAvailableTimeAfterTimeOnClean(avtItemLast.EndTime);
                        int i = 0;
                        while (tmpAvailTime.EndTime < machineOutTime)
                        {
                            AvailableTimeClass a = new AvailableTimeClass(tmpAvailTime.StartTime, tmpAvailTime.EndTime, TScheduleInfoType.sitSchedule, 0);
                            a.UseForAvailability = false;
                            ret.Add(a);
                            i++;
                            tmpAvailTime = this.AvailableMachine.AvailableTimeList.GetNextAvailableTimeAfterTimeOnClean(tmpAvailTime.EndTime);
                        }
                        // The overlapping free time is cut at the return time.
                        if (tmpAvailTime.StartTime < machineOutTime)
                        {
                            AvailableTimeClass a = new AvailableTimeClass(tmpAvailTime.StartTime, machineOutTime, TScheduleInfoType.sitSchedule, 0);
                            a.UseForAvailability = false;
                            ret.Add(a);
                        }
                    }
                    // The result now runs from the send date to the return time, and only the
                    // original single-machine slices count for availability.
                    return ret;
                }
                else
                    throw new BaseAlgorithmException("Operasyonun kapasiteli fason makinesine üretim süresi kadar yerleştirilmesi işleminde hata",
                                            "FindCandidateJobUsageAndAvailableTimesForNotInfinitySubcontractor");
            }
            catch (Exception ex)
            {
                // Every failure is wrapped with a message chosen by candidateUsage.
                if (candidateUsage)
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi ve hangi aday ön ihtiyaçları kullanacağının bulunması işleminde hata",
                                            "FindCandidateJobUsageAndAvailableTimesForNotInfinitySubcontractor",
                                               ex);
                else
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi işleminde hata",
                                            "FindCandidateJobUsageAndAvailableTimesForNotInfinitySubcontractor",
                                               ex);
            }
        }

        /// <summary>
        /// Placement on a subcontractor treated as having infinite capacity. It walks the machine's
        /// AvailableTimes batch by batch, with no rerun loop and no setup check on a following
        /// operation. Candidate usage per batch is kept in a list-valued dictionary and booked
        /// through FindUsedCandidateJobUsages.
        /// </summary>
        private List<AvailableTimeClass> FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor(bool candidateUsage, Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic_)
        {
            try
            {
                IMachine machine = MachineItem.Machine;
                IJob job_ = this.Job.JobItem;
                IOperation operation_ = this.Operation;
                IProduct product = this.Job.Product;

                DateTime machineStartTime = MinStartTime;
                List<AvailableTimeClass> ret = new List<AvailableTimeClass>();
                //Kullanılan adaylar listesi
                List<CandidateUsageClass> usedCandidates = new List<CandidateUsageClass>();
                // Unlike the oven searches, each prerequisite can map to several candidates here.
                Dictionary<PreRequirementInfo, List<CandidateUsageClass>> usedCandidateDic =
                    new Dictionary<PreRequirementInfo, List<CandidateUsageClass>>();
                // A machine without an availability list throws with the machine code.
                IAvailableTimeList availTimes = machine.AvailableTimes;
                if (availTimes != null)
                {
                    IAvailableTime availTime = null;
                    try
                    {
                        // The lookup's own exceptions are wrapped with the machine code and the
                        // time searched from.
                        availTime = availTimes.GetNextAvailableTimeAfterTime(machineStartTime);
                    }
                    catch (Exception ex)
                    {
                        throw new BaseAlgorithmException(machine.MachineInfo.Code + " makinesi için " + machineStartTime.ToString() + " zamanından sonraki uygun zamanın bulunması işleminde hata", "FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor", ex);
                    }
                    if (availTime != null)
                    {
                        // Placement starts at the first free machine time at or after
                        // MinStartTime, as returned by GetNextAvailableTimeAfterTime.
                        machineStartTime = availTime.StartTime;

                        //***********************************
                        //Adaylar için ön ihtiyaç miktarlarının fırın için tekrar üretilebilir miktar bakılarak azaltılma işleminde
                        //dışarıdan devamlı olarak bitişik süreyi bozduğu için değerler alınıyor.
                        //***********************************
                        double productionQuantity_ = ProductionOperationQuantity;
                        while (Utils.CompareValue(productionQuantity_, 0) != 0)
                        {
                            double producibleQuantity = 0;
                            if (candidateUsage)
                            {
                                // This variant passes the caller's dictionary directly, not a
                                // per-pass copy, and the call also prepares usedCandidateDic for
                                // the batch.
                                producibleQuantity = GetProducibleQuantityOfLotValuesAndPrepareDic(operation_, machine, preReqCandidaJobUsageDic_,
                                    ref machineStartTime, usedCandidateDic);
                            }
                            else
                            {
                                //Fırının üretilebilir miktarı kontrol edildi. Aday olarak kullanılmayacak.
                                producibleQuantity = ProductionOperationQuantity;
                            }

                            // Batch capped at the remaining quantity, the same effect as Math.Min.
                            producibleQuantity = productionQuantity_ < producibleQuantity ? productionQuantity_ : producibleQuantity;

                            // A machine with infinite capacity and a RunTime of 0 is occupied by
                            // logistics time. The batch ends at the arrival linked to the next
                            // departure after the cursor, whatever the quantity.
                            if (MachineItem.Machine.InfinityCapacity && MachineItem.Machine.RunTime == 0)
                            {

                                ISubcontractorLogisticList nextDepArrivalLogisticList;
                                // If no reverse logistic exists for that departure, no end time
                                // can be derived, and the method throws.
                                nextDepArrivalLogisticList = Utility.NextDepartureSubContractorLogisticAfterTime(MachineItem.Machine, machineStartTime).ReverseSubcontractorLogisticList;
                                if (nextDepArrivalLogisticList.SubcontractorLogisticCount > 0)
                                {
                                    DateTime machineEndTime = Utility.GetDateFromSubContractorLogisticAfterTime(nextDepArrivalLogisticList.GetSubcontractorLogistic(0), machineStartTime);
                                    // The machine and resources are intersected between the cursor
                                    // and the logistics end, and the call may move the cursor. A
                                    // null result throws.
                                    List<AvailableTimeClass> tmpAvailableTimeItems = IntersectAvailableTimeOfMachineAndProdResourcesForSubContractorWithEndTime(ref machineStartTime, machineEndTime, producibleQuantity, TScheduleInfoType.sitSchedule);
                                    if (tmpAvailableTimeItems != null)
                                    {
                                        //Seçilen kaynakların kullanılan miktarları artırıldı.
                                        FindUsedCandidateJobUsages(operation_, usedCandidateDic, producibleQuantity, usedCandidates, tmpAvailableTimeItems);

                                        // Quantity is reduced and the slices appended only after
                                        // candidate usage has been booked on them.
                                        productionQuantity_ -= producibleQuantity;
                                        ret.AddRange(tmpAvailableTimeItems);
                                        try
                                        {
                                            // The next batch starts at the next free machine time
                                            // after the moved cursor; none found throws.
                                            availTime = availTimes.GetNextAvailableTimeAfterTime(machineStartTime);
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new BaseAlgorithmException(machine.MachineInfo.Code + " makinesi için " + machineStartTime.ToString() + " zamanından sonraki uygun zamanın bulunması işleminde hata", "FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor", ex);
                                        }
                                        if (availTime != null)
                                            machineStartTime = availTime.StartTime;
                                        else
                                            throw new BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı",
                                                                        "FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor");
                                    }
                                    else
                                        throw new BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı",
                                                                    "FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor");
                                }
                                else
                                    throw new BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı",
                                                                "FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor");
                            }
                            else
                            {
                                // Otherwise the batch occupies its computed run time for the
                                // quantity, using the continuous oven set quantity as an input.
                                double operationRunTime = Utils.GetJobOperationRunTimeForQuantityAsMilliSeconds(job_, operation_, machine, product, producibleQuantity,this.GetSetProductionQuantityOfContinuousOven());
                                // A non-positive run time places nothing for the batch, and only
                                // its quantity is subtracted. Such a batch adds no slices to the
                                // result.
                                if (Utils.CompareValue(operationRunTime, 0) == 1)
                                {
                                    // Slices covering the run time from the cursor. A null result
                                    // throws; on success the cursor is advanced to the next free
                                    // machine time.
                                    List<AvailableTimeClass> tmpAvailableTimeItems = IntersectAvailableTimeOfMachineAndProdResourcesForSubContractorWithRunTime(operationRunTime,
                                                                                                                         producibleQuantity,
                                                                                                                         ref machineStartTime,
                                                                                                                         TScheduleInfoType.sitSchedule);
                                    if (tmpAvailableTimeItems != null)
                                    {
                                        //Seçilen kaynakların kullanılan miktarları artırıldı.
                                        FindUsedCandidateJobUsages(operation_, usedCandidateDic, producibleQuantity, usedCandidates, tmpAvailableTimeItems);

                                        productionQuantity_ -= producibleQuantity;
                                        ret.AddRange(tmpAvailableTimeItems);
                                        try
                                        {
                                            availTime = availTimes.GetNextAvailableTimeAfterTime(machineStartTime);
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new BaseAlgorithmException(machine.MachineInfo.Code + " makinesi için " + machineStartTime.ToString() + " zamanından sonraki uygun zamanın bulunması işleminde hata", "FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor", ex);
                                        }
                                        if (availTime != null)
                                            machineStartTime = availTime.StartTime;
                                        else
                                            throw new BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı",
                                                                        "FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor");
                                    }
                                    else
                                        throw new BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı",
                                                                    "FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor");
                                }
                                else
                                    productionQuantity_ -= producibleQuantity;
                            }
                        }

                        // Candidates exhausted during the search have their flags and quantities
                        // cleared before returning.
                        foreach (CandidateUsageClass candidateUsageItem in usedCandidates)
                        {
                            candidateUsageItem.Used = false;
                            candidateUsageItem.UsedQuantity = 0;
                        }

                        // Each list in the dictionary is walked, and any candidate not marked Used
                        // with a positive UsedQuantity is set back to 0.
                        foreach (var item in usedCandidateDic)
                        {
                            List<CandidateUsageClass> candidateUsages = item.Value;
                            foreach (CandidateUsageClass candidateUsageItem in candidateUsages)
                            {
                                if (!candidateUsageItem.Used)
                                    if (candidateUsageItem.UsedQuantity > 0)
                                    {
                                        candidateUsageItem.Used = false;
                                        candidateUsageItem.UsedQuantity = 0;
                                    }
                            }
                        }

                        return ret;

                    }
                    else
                        throw new BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı",
                                                    "FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor");

                }
                else
                    throw new BaseAlgorithmException(machine.MachineInfo.Code + " makinesinin uygun zamanlar listesinin bulunması işleminde hata",
                                            "FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor");
            }
            catch (Exception ex)
            {
                // Any failure, including the ones thrown above, is wrapped again with a message
                // chosen by candidateUsage.
                if (candidateUsage)
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi ve hangi aday ön ihtiyaçları kullanacağının bulunması işleminde hata",
                                            "FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor",
                                               ex);
                else
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi işleminde hata",
                                            "FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor",
                                               ex);
            }
        }
        #endregion Functions
    }
}
