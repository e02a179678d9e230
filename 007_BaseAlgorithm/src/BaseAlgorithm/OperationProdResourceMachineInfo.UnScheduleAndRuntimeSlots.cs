/*
 * Undoes a tentative placement of an operation on one machine, and finds the stretch of free time
 * that the machine and its production resources share for a given run time. UnSchedule reverses
 * the schedule records and, when asked, the candidate usages stored on each interval (candidate
 * jobs, on-hand inventory, documents). It then lowers the operation's scheduled quantity and
 * recomputes IsScheduled. Run time and setup time come from Utils helpers, and setup time is
 * cached in LastCalculatedSetupTimeDic. FindIntersectAvailableTimesOfRuntime picks a search by
 * machine type. Most searches call IntersectAvailableTimeOfMachineAndProdResources from a moving
 * base time until the summed interval length reaches the run time, then pull the last interval's
 * end back so the total matches exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Schedule;

namespace BaseAlgorithm
{
    public partial class OperationProdResourceMachineInfo
    {
        /// <summary>
        /// With pRemoveCandidate true this works on ScheduledAvailableTimeItems, subtracts
        /// ScheduledQuantity and reverses every candidate usage on those intervals. With false it
        /// works on AvailableTimeItems, subtracts ProductionOperationQuantity and leaves the
        /// candidate lists alone. In both cases the interval list it used is emptied at the end.
        /// </summary>
        public void UnSchedule(bool pRemoveCandidate)
        {
            try
            {
                // Default amount to take off OperationItem.ScheduledQuantity. It is replaced below
                // when candidates are removed.
                double lScheduledQuantity = ProductionOperationQuantity;
                List<AvailableTimeClass> lAvAvailableTimeItems;

                if (pRemoveCandidate)
                {
                    lAvAvailableTimeItems = ScheduledAvailableTimeItems;
                    // Read ScheduledQuantity before it is zeroed on the next line. If the two
                    // lines were swapped, zero would be subtracted from the operation total.
                    lScheduledQuantity = ScheduledQuantity;
                    ScheduledQuantity = 0;
                }
                else
                {
                    lAvAvailableTimeItems = AvailableTimeItems;
                }
                #region  Cizelgeden kaldirilan operasyonun JobScheduleInfoListi'ndeki kayitlari siliniyor.
                // Schedule records are matched to this placement by machine code and time span
                // only. No record identity is stored.
                ScheduleDataModel.IJobScheduleInfoList lCandidateJobScheduleInfoItems = Operation.ScheduleInfoList;
                if (lCandidateJobScheduleInfoItems != null)
                {
                    // Iterates from the end so that RemoveScheduleInfoAt(i) shifts only entries
                    // that have already been visited.
                    for (int i = (lCandidateJobScheduleInfoItems.JobScheduleInfoCount - 1); i >= 0; i--)
                    {
                        ScheduleDataModel.IJobScheduleInfo lJobScheduleInfoItem = lCandidateJobScheduleInfoItems.GetScheduleInfo(i);
                        // Null entries and records on other machines are kept.
                        if (lJobScheduleInfoItem != null && lJobScheduleInfoItem.MachineCode == MachineItem.Machine.Code)
                        {
                            // A record is removed only if it lies fully inside the span from the
                            // first interval's start to the last interval's end. Example:
                            // intervals 08:00–10:00 and 11:00–12:00 give a span of 08:00–12:00, so
                            // a record from 09:00 to 11:30 goes and one from 07:30 to 09:00 stays.
                            // If a matching record exists while the list is empty, First() throws,
                            // and the outer catch wraps that error.
                            if (lJobScheduleInfoItem.StartDate >= lAvAvailableTimeItems.First().StartTime)
                                if (lJobScheduleInfoItem.EndDate <= lAvAvailableTimeItems.Last().EndTime)
                                {
                                    Operation.ScheduleInfoList.RemoveScheduleInfoAt(i);
                                }
                        }
                    }
                }
                #endregion

                // Gathers the usages that are reversed below, so that their lot hash keys can be
                // dropped after the loop.
                List<CandidateUsageClass> lAvUsedCandidatesAfterUnschedule = new List<CandidateUsageClass>();
                #region  Cizelgeden kaldirilan operasyonun UsedCandidateJobListi'ndeki kayitlari siliniyor.
                foreach (AvailableTimeClass avtItem in lAvAvailableTimeItems)
                {
                    // Intervals whose end is not after their start carry no usage and are skipped.
                    if (DateTime.Compare(avtItem.EndTime, avtItem.StartTime) > 0)
                    {
                        //pRemoveCandidate true olduğu durumda geçici olarak çizelgelenen kayıtlar silinir.
                        if (pRemoveCandidate)
                        {
                            try
                            {
                                if (avtItem.usedCandidates != null)
                                {
                                    // When this is the job's first operation, usages are undone on
                                    // the job-level lists and every candidate type is handled.
                                    // Otherwise only candidate-job usages are undone, on the
                                    // operation-level lists.
                                    if (isFirstOprOnJobOperationList)
                                    {
                                        for (int j = 0; j < avtItem.usedCandidates.Count; j++)
                                        {
                                            // Every entry is read by index, so the list is not
                                            // changed while it is walked.
                                            CandidateUsageClass cju = avtItem.usedCandidates.ElementAt(j);

                                            switch (cju.CandidateType)
                                            {
                                                case TCandidateType.ctJob:

                                                    // The link is removed from both sides: this job's
                                                    // used list and the candidate job's consuming list.
                                                    // The same dates, quantity, machines and operation
                                                    // codes are passed to both, so the two entries are
                                                    // found by the same values.
                                                    Job.JobItem.UsedCandidateJobList.RemoveUsedCandidateJob(cju.CandidateJob.ProductionOrder.Number, cju.StartDateOrg, cju.EndDateOrg, cju.Quantity, cju.MachineCode, this.MachineItem.Machine.Code, cju.CandidateJobOperation.Code, Operation.Code);
                                                    cju.CandidateJob.ConsumingJobList.RemoveConsumingJob(Job.ProductionOrder.Number, cju.StartDateOrg, cju.EndDateOrg, cju.Quantity, cju.MachineCode, this.MachineItem.Machine.Code, cju.CandidateJobOperation.Code, Operation.Code);
                                                    OperationItem.RemoveUsedProdOrder(cju.CandidateJob);
                                                    break;
                                                case TCandidateType.ctInventoryOnHand:
                                                    // Gives the used quantity back to the product's
                                                    // on-hand inventory, passing the reservation usage
                                                    // and this order's number and control flag.
                                                    cju.UsedProduct.InventoryOnhandInfo.IncreaseRemainingQuantitiy(
                                                        cju.Quantity,
                                                        cju.ReservedInventoryUsage, Job.ProductionOrder.OrderNo, this.Job.ProductionOrder.OrderControl);
                                                    Job.JobItem.UsedInventoryOnhandList.RemoveUsedInventoryOnhand(cju.UsedProduct.Code, cju.UsedProduct.ConfigCode, cju.Quantity, this.MachineItem.Machine.Code, Operation.Code);
                                                    OperationItem.RemoveUsedItemCode(cju.UsedProduct);

                                                    // Only the first prerequisite with the same product
                                                    // code and config code is adjusted. If none matches,
                                                    // nothing is changed.
                                                    PreRequirement lPreReq = Job.PreRequirementList.FirstOrDefault(x => (x.PreRequirementItem.Product.Code == cju.UsedProduct.Code) && (x.PreRequirementItem.Product.ConfigCode == cju.UsedProduct.ConfigCode));
                                                    if (lPreReq != null)
                                                    {
                                                        // Lowers the free on-hand amount counted as used by
                                                        // this prerequisite by the amount being released.
                                                        lPreReq.UsedFreeInventoryOnhandQuantity = lPreReq.UsedFreeInventoryOnhandQuantity - cju.Quantity;
                                                    }
                                                    break;
                                                case TCandidateType.ctDocument:
                                                    ScheduleDataModel.IDocument lDoc = cju.CandidateDocument.Document;
                                                    Job.JobItem.UsedCandidateDocumentList.RemoveUsedCandidateDocument(lDoc.DocumentType, lDoc.DocNumber, lDoc.DocCont, cju.Quantity, this.MachineItem.Machine.Code, Operation.Code);
                                                    // Adds the consumed amount back to the document.
                                                    // Example: a document at 30 with a usage of 20
                                                    // returns to 50.
                                                    cju.CandidateDocument.Document.DocumentQuantity = cju.CandidateDocument.Document.DocumentQuantity + cju.Quantity;
                                                    OperationItem.RemoveUsedDocument(cju.CandidateDocument.Document);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        // Usages of every type are collected here, but only
                                        // candidate-job usages are used for the hash cleanup
                                        // below.
                                        lAvUsedCandidatesAfterUnschedule.AddRange(avtItem.usedCandidates);
                                    }
                                    else
                                    {
                                        for (int j = 0; j < avtItem.usedCandidates.Count; j++)
                                        {
                                            CandidateUsageClass cju = avtItem.usedCandidates.ElementAt(j);

                                            // Outside the first operation, only candidate-job
                                            // usages hold operation-level links. Other types are
                                            // left in place here but are still collected below.
                                            if (cju.CandidateType == TCandidateType.ctJob)
                                            {
                                                Operation.UsedCandidateOperationList.RemoveUsedCandidateOperation(cju.CandidateJob.ProductionOrder.Number, cju.StartDateOrg, cju.EndDateOrg, cju.Quantity, cju.MachineCode, this.MachineItem.Machine.Code, cju.CandidateJobOperation.Code, Operation.Code);
                                                cju.CandidateJobOperation.ConsumingOperationList.RemoveConsumingOperation(Job.ProductionOrder.Number, cju.StartDateOrg, cju.EndDateOrg, cju.Quantity, cju.MachineCode, this.MachineItem.Machine.Code, cju.CandidateJobOperation.Code, Operation.Code);
                                            }
                                        }
                                        lAvUsedCandidatesAfterUnschedule.AddRange(avtItem.usedCandidates);
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                // Wraps any failure in the candidate reversal with the method
                                // name. The outer catch then wraps it once more.
                                throw new Dorlevel.Schedule.BaseAlgorithmException("Geçici olarak kullanılan ön ihtyaclarla ilgili kayıtların geri alınması sırasında hata", "UnSchedule", exc);
                            }
                        }
                    }
                }
                #endregion

                #region  Cizelgeden kaldirilan operasyon is acisindan ilk operasyon ise onunla ilgili Utility.oprLotValueHash silinir.
                // Runs only when candidates were actually reversed. A false pRemoveCandidate never
                // reaches this step.
                if (pRemoveCandidate && lAvUsedCandidatesAfterUnschedule.Count > 0)
                {
                    //Sanal operasyon yazilmadigindan dolayi is acisindan ilk operasyon silinmemis olabiliyor.
                    Dictionary<string, List<CandidateUsageClass>> lUsedCandidateJobsByProdOrder = lAvUsedCandidatesAfterUnschedule.Where(x => (x.CandidateType == TCandidateType.ctJob)).GroupBy(x => x.CandidateJob.ProductionOrder.Number).ToDictionary(g => g.Key, g => g.ToList());

                    // One lot-hash key is removed per candidate production order, built from that
                    // order's first usage. Example: usages from orders A, A and B remove two keys,
                    // one for A and one for B.
                    foreach (KeyValuePair<string, List<CandidateUsageClass>> groupedKesKalemler in lUsedCandidateJobsByProdOrder)
                    {
                        if (groupedKesKalemler.Value.Count > 0)
                        {
                            // Any usage in the group gives the same order number, but only this
                            // first usage's candidate operation feeds the key.
                            CandidateUsageClass cju = groupedKesKalemler.Value.First();
                            string oprLotKey = Utility.GetOprLotValueHashKey(cju.CandidateJob.ProductionOrder.Number, cju.CandidateJobOperation);
                            Utility.oprLotValueHash.Remove(oprLotKey);
                        }
                    }
                }
                #endregion

                //Operasyonun toplam cizelgelenen miktari azaltiliyor.
                OperationItem.ScheduledQuantity -= lScheduledQuantity;

                //Operasyonun miktaridan daha fazla cizelgelenmisse veya esitlerse artik bu operasyon icin cizelgeleme yapilmaz.
                if (MachineItem.Machine.Type == ScheduleDataModel.TMachineType.mtContinuousOven &&
                    MachineItem.Machine.MachineInfo.HasSimultaneousJobSet)
                {
                    // For a continuous oven with a simultaneous job set, the target is
                    // OperationItem.OperationItem.OperationQuantity; other machines use
                    // QuantityToSchedule. The operation stays scheduled while the remaining
                    // scheduled quantity is at least the target. Example: 80 left against a target
                    // of 100 gives false.
                    Operation.IsScheduled = (Utils.CompareValue(OperationItem.ScheduledQuantity, OperationItem.OperationItem.OperationQuantity) >= 0);
                }
                else
                {
                    Operation.IsScheduled = (Utils.CompareValue(OperationItem.ScheduledQuantity, OperationItem.QuantityToSchedule) >= 0);
                }

                //Lists
                lAvAvailableTimeItems.Clear();
            }
            catch (Exception Ex)
            {
                // Any failure is reported under UnSchedule. This includes the already-wrapped
                // exception from the inner catch.
                throw new Dorlevel.Schedule.BaseAlgorithmException("Gecici olarak makineye yerleştirimi yapılmış işin makineden kaldırılması işleminde hata", "UnSchedule", Ex);
            }
        }

        /// <summary>
        /// Sets ProcessorCount on the shared Machine object before computing, because the run-time
        /// helper receives that Machine. The change stays on the machine after this call.
        /// </summary>
        public void CalculateRunTimeAsMilliSecond()
        {
            MachineItem.Machine.ProcessorCount = ManuelAssemblyProcessorCount;
            // Stores the run time for the full production operation quantity in
            // RunTimeAsMilliSecond.
            RunTimeAsMilliSecond = CalculateRunTimeAsMilliSecond(ProductionOperationQuantity);
        }

        public double CalculateRunTimeAsMilliSecond(double Quantity)
        {
            // Base run time for the quantity. The set production quantity is passed on every
            // machine type, and it is 1 for machines other than continuous ovens.
            double lRunTimeAsMilliSecond = Utils.GetJobOperationRunTimeForQuantityAsMilliSeconds(Job.JobItem, Operation, MachineItem.Machine, Job.Product, Quantity, GetSetProductionQuantityOfContinuousOven());

            if (MachineItem.Machine.Type == ScheduleDataModel.TMachineType.mtContinuousOven && IsContinuousOvenSetScheduling)
            {
                // In continuous-oven set scheduling, the base result is discarded and replaced by
                // the second-part run time, with the first-part flag false.
                lRunTimeAsMilliSecond = Utils.GetJobOperationRunTimeOfSecondpartofCountinouosMachineForQuantityAsMilliSeconds(Job.JobItem, Operation, MachineItem.Machine, Quantity, GetSetProductionQuantityOfContinuousOven(), false);
            }

            return lRunTimeAsMilliSecond;
        }
        /// <summary>
        /// Gives the set size a continuous oven runs at once, converted to the product's first
        /// quantity unit. Any other machine, or a continuous oven without RobotProductSetDetail,
        /// gets 1.
        /// </summary>
        public double GetSetProductionQuantityOfContinuousOven()
        {
            if (MachineItem.Machine.Type == ScheduleDataModel.TMachineType.mtContinuousOven)
            {
                if (RobotProductSetDetail != null)
                {
                    return Utils.ConvertQuUnitToQuUnit1(Job.Product, RobotProductSetDetail.ProductionQuantity, RobotProductSetDetail.ProductionQuantityUnit);
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Caches results per combination of direction and setup type. Each key holds at most one
        /// AvailableTime, so a new time for the same key replaces the old entry.
        /// </summary>
        public double CalculateSetupTimeAsMilliSeconds(bool forNextOperation, ScheduleDataModel.TSetupTimeType tSetupTimeType, DateTime AvailableTime)
        {
            try
            {
                // The finally block stops this profiler entry on every path, including the early
                // cached return.
                Utility.ProfilerStart("CalculateSetupTimeAsMilliSeconds");

                // Example: forNextOperation true with a setup type whose numeric value is 2 gives
                // the key "True#2".
                string key = forNextOperation.ToString() + "#" + ((int)tSetupTimeType).ToString();

                // A cache hit needs both the key and the exact same AvailableTime. A different
                // time for the same key is computed again.
                if (LastCalculatedSetupTimeDic.ContainsKey(key) && LastCalculatedSetupTimeDic[key].ContainsKey(AvailableTime))
                {
                    return LastCalculatedSetupTimeDic[key][AvailableTime];
                }
                else
                {
                    // Uses the resource codes collected by AddToProdResourceItems, together with
                    // the shared setup-time policy and resource control settings.
                    double SetupTimeAsMilliSeconds = Utils.CalculateSetupTimeAsMilliSeconds(
                    ScheduleData,
                    Operation,
                    MachineItem.Machine,
                    forNextOperation,
                    tSetupTimeType,
                    AvailableTime,
                    ProdResourceCodesForSetupTimeCalculation, Utility.SetupTimePolicy, Utility.ProdResourceControl, Job.ProductionOrder.Number);
                    // Only keys already present in the dictionary are refreshed here. Their inner
                    // map is cleared first, so it keeps just the latest time.
                    if (LastCalculatedSetupTimeDic.ContainsKey(key))
                    {
                        LastCalculatedSetupTimeDic[key].Clear();
                        LastCalculatedSetupTimeDic[key].Add(AvailableTime, SetupTimeAsMilliSeconds);
                    }
                    return SetupTimeAsMilliSeconds;
                }
            }
            catch (Exception exc)
            {
                throw new Dorlevel.Schedule.BaseAlgorithmException("Hazırlık süresinin bulunması sırasında hata", "CalculateSetupTimeAsMilliSeconds", exc);
            }
            finally
            {
                Utility.ProfilerStop("CalculateSetupTimeAsMilliSeconds");
            }
        }

        /// <summary>
        /// Appends to ProdResourceItems and MinStartTimeList together. Entries added through this
        /// method therefore line up by index.
        /// </summary>
        public void AddToProdResourceItems(ProdResourceClass prodResourceItem)
        {
            ProdResourceItems.Add(prodResourceItem);
            MinStartTimeList.Add(prodResourceItem.MinStartTime);


            // A resource reserved for a production order adds an availability restriction that is
            // tied to this placement and that resource.
            if (prodResourceItem.ProdResource.ReservationForProdOrder)
            {
                AvailablityRestrictionList.Add(new ProdResourceReservationAvailablity(this, prodResourceItem));
            }

            // Codes are deduplicated. Two resources with the same code add it to the setup-time
            // calculation once.
            if (!ProdResourceCodesForSetupTimeCalculation.Contains(prodResourceItem.ProdResourceCode))
            {
                ProdResourceCodesForSetupTimeCalculation.Add(prodResourceItem.ProdResourceCode);
            }
            // Resources flagged JustForSetupTime only contribute their code above. They are never
            // taken as the manual-assembly employee.
            if (!prodResourceItem.JustForSetupTime)
            {
                if (MachineItem.Machine.Type == ScheduleDataModel.TMachineType.mtManuelAssembly)
                {
                    if (prodResourceItem.ProdResourceType == ScheduleDataModel.TProdResourceType.prtEmployee)
                    {
                        // On a manual-assembly machine, the last employee resource added becomes
                        // the one in use.
                        ManuelAssemblyEmployee = prodResourceItem;
                    }
                }
            }
        }
        /// <summary>
        /// Uygun zaman aralıklarını makine uretim hızlarına göre ayarlar
        /// </summary>
        /// <param name="RunTimeAsMilliSecond"></param>
        /// <param name="Quantity"></param>
        /// <param name="BaseTime"></param>
        /// <param name="forFirstTimeFlag"></param>
        /// <param name="InteminglingFlag"></param>
        /// <param name="ScheduleInfoType"></param>
        /// <returns></returns>
        internal List<AvailableTimeClass> FindIntersectAvailableTimesOfRuntime(double RunTimeAsMilliSecond, double Quantity, ref DateTime BaseTime, bool forFirstTimeFlag, ref bool InteminglingFlag, ScheduleDataModel.TScheduleInfoType ScheduleInfoType, bool forFirstPartOfContinuousFlag = false)
        {
            // A run time of zero or less is rejected up front by the exception in the else branch.
            if (RunTimeAsMilliSecond > 0)
            {
                try
                {
                    Utility.ProfilerStart("FindIntersectAvailableTimesOfRuntime");

                    // Continuous ovens and assembly lines share one search. The boiler search gets
                    // neither flag, and unknown machine types use the single-machine search.
                    switch (MachineItem.Machine.Type)
                    {
                        case ScheduleDataModel.TMachineType.mtSubcontractor:
                            return FindIntersectAvailableTimesOfRuntimeForSubContractor(RunTimeAsMilliSecond, Quantity, ref BaseTime, forFirstTimeFlag, ref InteminglingFlag, ScheduleInfoType);
                        case ScheduleDataModel.TMachineType.mtContinuousOven:
                        case ScheduleDataModel.TMachineType.mtAssemblyLine:
                            return FindIntersectAvailableTimesOfRuntimeForContinuousOvenMachine(RunTimeAsMilliSecond, Quantity, ref BaseTime, forFirstTimeFlag, ref InteminglingFlag, ScheduleInfoType, forFirstPartOfContinuousFlag);
                        case ScheduleDataModel.TMachineType.mtMultipleProcessor:
                            return FindIntersectAvailableTimesOfRuntimeForMultipleProcessorMachine(RunTimeAsMilliSecond, Quantity, ref BaseTime, forFirstTimeFlag, ref InteminglingFlag, ScheduleInfoType);
                        case ScheduleDataModel.TMachineType.mtOven:
                            return FindIntersectAvailableTimesOfRuntimeForOvenMachine(RunTimeAsMilliSecond, Quantity, ref BaseTime, forFirstTimeFlag, ref InteminglingFlag, ScheduleInfoType);
                        case ScheduleDataModel.TMachineType.mtSingleProcessor:
                            return FindIntersectAvailableTimesOfRuntimeForSingleMachine(RunTimeAsMilliSecond, Quantity, ref BaseTime, forFirstTimeFlag, ref InteminglingFlag, ScheduleInfoType);
                        case ScheduleDataModel.TMachineType.mtManuelAssembly:
                            return FindIntersectAvailableTimesOfRuntimeForManuelAssemblyMachine(RunTimeAsMilliSecond, Quantity, ref BaseTime, forFirstTimeFlag, ref InteminglingFlag, ScheduleInfoType);
                        case ScheduleDataModel.TMachineType.mtBoiler:
                            return FindIntersectAvailableTimesOfRuntimeForBoilerMachine(RunTimeAsMilliSecond, Quantity, ref BaseTime, ScheduleInfoType);
                        default:
                            return FindIntersectAvailableTimesOfRuntimeForSingleMachine(RunTimeAsMilliSecond, Quantity, ref BaseTime, forFirstTimeFlag, ref InteminglingFlag, ScheduleInfoType);
                    }
                }
                catch (Exception e)
                {
                    // The message starts with the requested run time in milliseconds.
                    throw new Dorlevel.Schedule.BaseAlgorithmException(RunTimeAsMilliSecond.ToString() + " milisaniye sürecek işlem için makine ve kaynaklarında uygun zaman bulma işlemi sırasında hata", "FindIntersectAvailableTimesOfRuntime", e);
                }
                finally
                {
                    Utility.ProfilerStop("FindIntersectAvailableTimesOfRuntime");
                }
            }
            else
            {
                throw new Dorlevel.Schedule.BaseAlgorithmException("Makine ve kaynaklarında uygun zaman bulunmak istenen işlemin süresi 0 dır", "FindIntersectAvailableTimesOfRuntime");
            }
        }

        #region Makine Tipine göre uygun zaman aralıklarını buluyor
        /// <summary>
        /// Adds common free intervals until they cover the run time. It checks for jobs already
        /// scheduled on the sample machine or resources across each gap. On a conflict it either
        /// restarts from a later base time (forFirstTimeFlag) or sets InteminglingFlag and returns
        /// what it has so far.
        /// </summary>
        internal List<AvailableTimeClass> FindIntersectAvailableTimesOfRuntimeForSingleMachine(double RunTimeAsMilliSecond, double Quantity, ref DateTime BaseTime, bool forFirstTimeFlag, ref bool InteminglingFlag, ScheduleDataModel.TScheduleInfoType ScheduleInfoType)
        {
            try
            {
                Utility.ProfilerStart("FindIntersectAvailableTimesOfRuntimeForSingleMachine");

                List<AvailableTimeClass> lAvAvailableTimeList = new List<AvailableTimeClass>();
                double TotalMilliSeconds = 0;
                DateTime lAvBaseTime = BaseTime;
                while (TotalMilliSeconds < RunTimeAsMilliSecond)
                {
                    // A null result means the machine and resources share no further free time
                    // from this base, and the search fails below.
                    AvailableTimeClass lAvAvailableTimeItem = IntersectAvailableTimeOfMachineAndProdResources(lAvBaseTime, ScheduleInfoType);

                    if (lAvAvailableTimeItem != null)
                    {
                        if (lAvAvailableTimeList.Count > 0)
                        {
                            // For later intervals, the check covers the span from the previous
                            // interval's end to the new interval's end. The helper may move
                            // lAvBaseTime forward through the ref argument.
                            if (Utility.AnyScheduledJobBeetwenDatetimes(
                                AvailableMachine.SampleMachine,
                                ProdResourceItems,
                                lAvAvailableTimeList.Last().EndTime,
                                lAvAvailableTimeItem.EndTime,
                                ref lAvBaseTime, Job.ProductionOrder.Number))
                            {
                                //Makine tipi Proje Bazlisi ise ve Suspend edilen isin baska kisimlari varsa onlar icin ayri makine ve kaynak araniyor sure olarak.
                                if (forFirstTimeFlag)
                                {
                                    // Restarts the whole search from the base time the helper
                                    // returned, and reports that time to the caller through
                                    // BaseTime.
                                    BaseTime = lAvBaseTime;
                                    lAvAvailableTimeList.Clear();
                                    TotalMilliSeconds = 0;
                                    continue;
                                }
                                else
                                {
                                    // The caller sees InteminglingFlag set and a list that may not
                                    // cover the run time.
                                    InteminglingFlag = true;
                                    return lAvAvailableTimeList;
                                }
                            }
                            else
                            {
                                TotalMilliSeconds += lAvAvailableTimeItem.TotalMilliSeconds;
                                lAvAvailableTimeList.Add(lAvAvailableTimeItem);
                                lAvBaseTime = lAvAvailableTimeItem.EndTime;
                            }
                        }
                        else
                        {
                            // The first interval is checked on its own span. On a hit, the helper
                            // may write a new base straight into the caller's BaseTime.
                            if (Utility.IsItInScheduledJob(
                                AvailableMachine.SampleMachine,
                                ProdResourceItems,
                                lAvAvailableTimeItem.StartTime,
                                lAvAvailableTimeItem.EndTime,
                                ref BaseTime, Job.ProductionOrder.Number))
                            {
                                InteminglingFlag = true;
                                return lAvAvailableTimeList;
                            }
                            else
                            {
                                // Both branches advance the same way: add the length, keep the
                                // interval, and continue from its end.
                                TotalMilliSeconds += lAvAvailableTimeItem.TotalMilliSeconds;
                                lAvAvailableTimeList.Add(lAvAvailableTimeItem);
                                lAvBaseTime = lAvAvailableTimeItem.EndTime;
                            }
                        }
                    }
                    else
                    {
                        throw new Dorlevel.Schedule.BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForSingleMachine");
                    }
                }
                // The list can only be empty if the run time were not positive, which
                // FindIntersectAvailableTimesOfRuntime has already rejected.
                if (lAvAvailableTimeList.Count > 0)
                {
                    AvailableTimeClass item = lAvAvailableTimeList.Last();
                    // Pulls back the last interval's end by the overshoot. Example: a run time of
                    // 5000 ms with intervals of 3000 and 4000 ms totals 7000, so the last end
                    // moves 2000 ms earlier.
                    item.EndTime = item.EndTime.AddMilliseconds(-1.0 * (TotalMilliSeconds - RunTimeAsMilliSecond));

                    // Checks the whole trimmed span once more. A conflict here still returns the
                    // intervals, but without quantities set.
                    if (Utility.AnyScheduledJobBeetwenDatetimes(
                        AvailableMachine.SampleMachine,
                        ProdResourceItems,
                        lAvAvailableTimeList.First().StartTime,
                        lAvAvailableTimeList.Last().EndTime,
                        ref BaseTime, Job.JobItem.ProductionOrder.Number))
                    {
                        InteminglingFlag = true;
                        return lAvAvailableTimeList;
                    }
                    else
                    {
                        // Shares Quantity out across the intervals, using their times against the
                        // run time.
                        Utility.setAvailableTimesQuantities(lAvAvailableTimeList, RunTimeAsMilliSecond, Quantity);
                    }
                    return lAvAvailableTimeList;
                }
                else
                {
                    throw new Dorlevel.Schedule.BaseAlgorithmException(RunTimeAsMilliSecond.ToString() + " milisaniye sürecek işlem için kaynak ve makinelerinde herhangi bir uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForSingleMachine");
                }
            }
            finally
            {
                Utility.ProfilerStop("FindIntersectAvailableTimesOfRuntimeForSingleMachine");
            }
        }

        /// <summary>
        /// Same collection and trimming as the single-machine search, without any check for
        /// scheduled jobs. InteminglingFlag is never set here.
        /// </summary>
        internal List<AvailableTimeClass> FindIntersectAvailableTimesOfRuntimeForSubContractor(double RunTimeAsMilliSecond, double Quantity, ref DateTime BaseTime, bool forFirstTimeFlag, ref bool InteminglingFlag, ScheduleDataModel.TScheduleInfoType ScheduleInfoType)
        {
            List<AvailableTimeClass> lAvAvailableTimeList = new List<AvailableTimeClass>();


            double TotalMilliSeconds = 0;

            DateTime lAvBaseTime = BaseTime;
            while (TotalMilliSeconds < RunTimeAsMilliSecond)
            {
                AvailableTimeClass lAvAvailableTimeItem = IntersectAvailableTimeOfMachineAndProdResources(lAvBaseTime, ScheduleInfoType);


                if (lAvAvailableTimeItem != null)
                {
                    if (lAvAvailableTimeList.Count > 0)
                    {
                        // Both branches do the same thing: add the length, keep the interval, and
                        // advance the base to its end.
                        TotalMilliSeconds += lAvAvailableTimeItem.TotalMilliSeconds;
                        lAvAvailableTimeList.Add(lAvAvailableTimeItem);
                        lAvBaseTime = lAvAvailableTimeItem.EndTime;
                    }
                    else
                    {
                        TotalMilliSeconds += lAvAvailableTimeItem.TotalMilliSeconds;
                        lAvAvailableTimeList.Add(lAvAvailableTimeItem);
                        lAvBaseTime = lAvAvailableTimeItem.EndTime;
                    }
                }
                else
                {
                    throw new Dorlevel.Schedule.BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForSubContractor");
                }
            }
            if (lAvAvailableTimeList.Count > 0)
            {
                AvailableTimeClass item = lAvAvailableTimeList.Last();
                item.EndTime = item.EndTime.AddMilliseconds(-1.0 * (TotalMilliSeconds - RunTimeAsMilliSecond));

                Utility.setAvailableTimesQuantities(lAvAvailableTimeList, RunTimeAsMilliSecond, Quantity);
                return lAvAvailableTimeList;
            }
            else
            {
                throw new Dorlevel.Schedule.BaseAlgorithmException(RunTimeAsMilliSecond.ToString() + " milisaniye sürecek işlem için kaynak ve makinelerinde herhangi bir uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForSubContractor");
            }
        }

        /// <summary>
        /// Collects intervals like the other searches. Scheduled jobs on the machine and resources
        /// are not checked. Quantities are then set from the split between the first and second
        /// part of the continuous run.
        /// </summary>
        internal List<AvailableTimeClass> FindIntersectAvailableTimesOfRuntimeForContinuousOvenMachine(double RunTimeAsMilliSecond, double Quantity, ref DateTime BaseTime, bool forFirstTimeFlag, ref bool InteminglingFlag, ScheduleDataModel.TScheduleInfoType ScheduleInfoType, bool forFirstPartOfContinuousFlag)
        {
            List<AvailableTimeClass> lAvAvailableTimeList = new List<AvailableTimeClass>();

            double TotalMilliSeconds = 0;

            DateTime lAvBaseTime = BaseTime;
            while (TotalMilliSeconds < RunTimeAsMilliSecond)
            {
                AvailableTimeClass lAvAvailableTimeItem = IntersectAvailableTimeOfMachineAndProdResources(lAvBaseTime, ScheduleInfoType);

                if (lAvAvailableTimeItem != null)
                {
                        TotalMilliSeconds += lAvAvailableTimeItem.TotalMilliSeconds;
                        lAvAvailableTimeList.Add(lAvAvailableTimeItem);
                        lAvBaseTime = lAvAvailableTimeItem.EndTime;
                }
                else
                {
                    throw new Dorlevel.Schedule.BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForContinuousOvenMachine");
                }
            }
            if (lAvAvailableTimeList.Count > 0)
            {
                AvailableTimeClass item = lAvAvailableTimeList.Last();
                // Pulls the last end back by the overshoot, as in the other searches, before
                // quantities are assigned.
                item.EndTime = item.EndTime.AddMilliseconds(-1.0 * (TotalMilliSeconds - RunTimeAsMilliSecond));

                //Surekli frin paketi ise makine cakismalari ve kaynaklardaki cakismalari vs gormezden gelinir.
                    double secondPartRunTime = 0;
                    // The second-part time depends on forFirstPartOfContinuousFlag and on the
                    // oven's set size.
                    secondPartRunTime = Utils.GetJobOperationRunTimeOfSecondpartofCountinouosMachineForQuantityAsMilliSeconds(Job.JobItem, Operation, MachineItem.Machine, Quantity, GetSetProductionQuantityOfContinuousOven(), forFirstPartOfContinuousFlag);
                    // Time left for the first part. Example: a run of 10000 ms with a second part
                    // of 4000 ms leaves 6000.
                    double lAvKalanSure = RunTimeAsMilliSecond - secondPartRunTime;
                    double lAvGuncelKalanSure = lAvKalanSure;

                    foreach (AvailableTimeClass lAvtItem in lAvAvailableTimeList)
                    {
                        // Only intervals of type sitSchedule get a quantity. Every other interval
                        // is set to 0.
                        if (lAvtItem.ScheduleInfoType == ScheduleDataModel.TScheduleInfoType.sitSchedule)
                        {
                            // Converts the set size to the machine's production quantity unit. The
                            // value is the same on every pass of this loop.
                            double qu = Utils.GetQuantityAsMachineProductionQuantityUnit(Job.Product, this.MachineItem.Machine, GetSetProductionQuantityOfContinuousOven());
                            lAvtItem.SetQuantity2(secondPartRunTime, lAvKalanSure, Quantity, forFirstPartOfContinuousFlag, lAvGuncelKalanSure, qu);
                            // Counts down the first-part time still to place and never goes below
                            // 0. Example: 6000 ms left with intervals of 5000 and 3000 ms gives
                            // 1000, then 0.
                            lAvGuncelKalanSure = Math.Max(0, lAvGuncelKalanSure - lAvtItem.TotalMilliSeconds);
                        }
                        else
                        {
                            lAvtItem.Quantity = 0;
                        }
                    }
                return lAvAvailableTimeList;
            }
            else
            {
                throw new Dorlevel.Schedule.BaseAlgorithmException(RunTimeAsMilliSecond.ToString() + " milisaniye sürecek işlem için kaynak ve makinelerinde herhangi bir uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForContinuousOvenMachine");
            }
        }

        /// <summary>
        /// Firin Makinesi 
        /// </summary>
        /// <param name="RunTimeAsMilliSecond"></param>
        /// <param name="Quantity"></param>
        /// <param name="BaseTime"></param>
        /// <param name="forFirstTimeFlag"></param>
        /// <param name="InteminglingFlag"></param>
        private List<AvailableTimeClass> FindIntersectAvailableTimesOfRuntimeForOvenMachine(double RunTimeAsMilliSecond, double Quantity, ref DateTime BaseTime, bool forFirstTimeFlag, ref bool InteminglingFlag, ScheduleDataModel.TScheduleInfoType ScheduleInfoType)
        {
            // The oven search writes schedule records while it searches, unlike the other
            // searches. Each batch covers the full run time and takes a share of the oven's
            // capacity.
            List<AvailableTimeClass> lAvAvailableTimeList = new List<AvailableTimeClass>();
            double TotalMilliSeconds = 0;
            DateTime lAvBaseTime = BaseTime;
            // The oven capacity, converted to the product's first quantity unit, is the base for
            // percentages.
            double lAvScheduleQuantity = Utils.ConvertQuUnitToQuUnit1(Job.Product, MachineItem.Machine.ProductionQuantity, MachineItem.Machine.ProductionQuantityUnit);
            // Share of one oven load that the quantity needs. Example: a capacity of 200 and a
            // quantity of 50 gives 25.
            double lAvOvenMachinePercentageForQuantity = 100.0 * Quantity / lAvScheduleQuantity;
            double lPercentage = 0;
            double qty = Quantity;
            double lAvKalanQty = Quantity;
            // Keeps starting batches until the interval percentages summed so far reach the
            // required share.
            while (Utils.CompareValue(lPercentage, lAvOvenMachinePercentageForQuantity) < 0)
            {
                // Reset for each batch, so every batch must cover the whole run time on its own.
                TotalMilliSeconds = 0;
                AvailableTimeClass lAvAvailableTimeItem = IntersectAvailableTimeOfMachineAndProdResources(lAvBaseTime, ScheduleInfoType);
                if (lAvAvailableTimeItem != null)
                {
                    TotalMilliSeconds += lAvAvailableTimeItem.TotalMilliSeconds;
                    lPercentage += lAvAvailableTimeItem.Percentage;
                    lAvAvailableTimeList.Add(lAvAvailableTimeItem);

                    // While the cumulative share is at or below the need, the batch takes capacity
                    // × interval percentage / 100. Once the share overshoots, it takes only the
                    // quantity still left. Example: with a capacity of 200, a need of 25, and a
                    // first interval at 40%, the batch takes the remaining 50.
                    if (Utils.CompareValue(lPercentage, lAvOvenMachinePercentageForQuantity) == -1)
                    {
                        qty = (lAvScheduleQuantity * lAvAvailableTimeItem.Percentage / 100.0);
                    }
                    else if (Utils.CompareValue(lPercentage, lAvOvenMachinePercentageForQuantity) == 0)
                    {
                        qty = (lAvScheduleQuantity * lAvAvailableTimeItem.Percentage / 100.0);
                    }
                    else
                    {
                        qty = lAvKalanQty;
                    }
                    lAvAvailableTimeItem.Quantity = qty;
                    // Writes a record at once for the batch's first interval, with no resources
                    // and no linked operations.
                    AddNewScheduleInfo(Operation, MachineItem.Machine.Code, new List<ProdResourceClass>(), lAvAvailableTimeItem.StartTime, lAvAvailableTimeItem.EndTime, qty, ScheduleDataModel.TScheduleInfoType.sitSchedule, new List<ScheduleDataModel.IOperation>());

                    // Extends the batch with further intervals until the run time is covered. Each
                    // carries the same quantity and is marked ContinuedJobScheduleInfo.
                    while (TotalMilliSeconds < RunTimeAsMilliSecond)
                    {
                        lAvAvailableTimeItem = IntersectAvailableTimeOfMachineAndProdResources(lAvAvailableTimeItem.EndTime, ScheduleInfoType);
                        if (lAvAvailableTimeItem == null)
                        {
                            throw new Dorlevel.Schedule.BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForOvenMachine");
                        }
                        TotalMilliSeconds += lAvAvailableTimeItem.TotalMilliSeconds;
                        lAvAvailableTimeList.Add(lAvAvailableTimeItem);
                        lAvAvailableTimeItem.Quantity = qty;
                        lAvAvailableTimeItem.ContinuedJobScheduleInfo = true;
                        AddNewScheduleInfo(Operation, MachineItem.Machine.Code, new List<ProdResourceClass>(), lAvAvailableTimeItem.StartTime, lAvAvailableTimeItem.EndTime, qty, ScheduleDataModel.TScheduleInfoType.sitSchedule, new List<ScheduleDataModel.IOperation>());
                    }

                    // Copies the last interval's untrimmed times before the trim below, so the
                    // record already written with those times can still be found.
                    AvailableTimeClass lAvTimeItem = new AvailableTimeClass(lAvAvailableTimeItem.StartTime, lAvAvailableTimeItem.EndTime, lAvAvailableTimeItem.ScheduleInfoType, lAvAvailableTimeItem.UsingProcessorCount);

                    AvailableTimeClass item = lAvAvailableTimeList.Last();
                    // Pulls the last interval back by the batch's overshoot, using the same
                    // arithmetic as the other searches.
                    item.EndTime = item.EndTime.AddMilliseconds(-1.0 * (TotalMilliSeconds - RunTimeAsMilliSecond));

                    // Replaces the last untrimmed record with one that ends at the trimmed time.
                    RemoveLastAddedScheduleInfo(Operation.ScheduleInfoList, lAvTimeItem);
                    AddNewScheduleInfo(Operation, MachineItem.Machine.Code, new List<ProdResourceClass>(), item.StartTime, item.EndTime, qty, ScheduleDataModel.TScheduleInfoType.sitSchedule, new List<ScheduleDataModel.IOperation>());

                    //Siradaki zaman araliklari icin alinacak miktari bul
                    lAvKalanQty -= qty;
                }
                else
                {
                    throw new Dorlevel.Schedule.BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForOvenMachine");
                }
            }
            return lAvAvailableTimeList;
        }

        /// <summary>
        /// Searches from the newest record backwards and removes only the first one on this machine
        /// whose start and end match exactly. If none matches, nothing is removed.
        /// </summary>
        void RemoveLastAddedScheduleInfo(ScheduleDataModel.IJobScheduleInfoList iJobScheduleInfoList, AvailableTimeClass avtItem)
        {
            try
            {
                for (int i = iJobScheduleInfoList.JobScheduleInfoCount - 1; i >= 0; i--)
                {
                    ScheduleDataModel.IJobScheduleInfo scheduleInfo = iJobScheduleInfoList.GetScheduleInfo(i);
                    if (scheduleInfo.MachineCode == MachineItem.Machine.Code &&
                        DateTime.Compare(scheduleInfo.StartDate, avtItem.StartTime) == 0 &&
                        DateTime.Compare(scheduleInfo.EndDate, avtItem.EndTime) == 0)
                    {
                        iJobScheduleInfoList.RemoveScheduleInfoAt(i);
                        break;
                    }
                }
            }
            catch (Exception Ex)
            {
                throw new Dorlevel.Schedule.BaseAlgorithmException("Çizelgelenmiş iş parçacığının kaldırılması sırasında hata", "RemoveLastAddedScheduleInfo", Ex);
            }
        }

        /// <summary>
        /// Kaynaklarda Ortak uygun zaman bulunuyor daha sonra ilerki adimda bunun icin o makinede uygun zaman var mi diye bakiliyor.
        /// </summary>
        /// <param name="RunTimeAsMilliSecond"></param>
        /// <param name="Quantity"></param>
        /// <param name="BaseTime"></param>
        /// <param name="forFirstTimeFlag"></param>
        /// <param name="InteminglingFlag"></param>
        private List<AvailableTimeClass> FindIntersectAvailableTimesOfRuntimeForMultipleProcessorMachine(double RunTimeAsMilliSecond, double Quantity, ref DateTime BaseTime, bool forFirstTimeFlag, ref bool InteminglingFlag, ScheduleDataModel.TScheduleInfoType ScheduleInfoType)
        {
            List<AvailableTimeClass> lAvAvailableTimeList = new List<AvailableTimeClass>();

            double TotalMilliSeconds = 0;
            DateTime lAvBaseTime = BaseTime;
            while (TotalMilliSeconds < RunTimeAsMilliSecond)
            {
                AvailableTimeClass lAvAvailableTimeItem = IntersectAvailableTimeOfMachineAndProdResources(lAvBaseTime, ScheduleInfoType);

                if (lAvAvailableTimeItem != null)
                {
                    TotalMilliSeconds += lAvAvailableTimeItem.TotalMilliSeconds;
                    lAvAvailableTimeList.Add(lAvAvailableTimeItem);
                    lAvBaseTime = lAvAvailableTimeItem.EndTime;
                }
                else
                {
                    throw new Dorlevel.Schedule.BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForOvenMachine");
                }
            }
            if (lAvAvailableTimeList.Count > 0)
            {
                AvailableTimeClass item = lAvAvailableTimeList.Last();
                item.EndTime = item.EndTime.AddMilliseconds(-1.0 * (TotalMilliSeconds - RunTimeAsMilliSecond));
                // Quantities are set only after the trim, so the shortened last interval is the
                // one used.
                Utility.setAvailableTimesQuantities(lAvAvailableTimeList, RunTimeAsMilliSecond, Quantity);
                return lAvAvailableTimeList;
            }
            else
            {
                throw new Dorlevel.Schedule.BaseAlgorithmException(RunTimeAsMilliSecond.ToString() + " milisaniye sürecek işlem için kaynak ve makinelerinde herhangi bir uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForMultipleProcessorMachine");
            }
        } 
        #endregion
    }

}
