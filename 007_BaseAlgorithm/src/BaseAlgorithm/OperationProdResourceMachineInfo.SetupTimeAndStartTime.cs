/*
 * Places a production operation on a machine's time line and works out how much setup and run time
 * it takes and where. FindCandidateJobUsageAndAvailableTimes picks a placement routine by machine
 * type. It then rebuilds SetupTimeAsMilliSecond and RunTimeAsMilliSecond from the slots that
 * routine returns. The single-machine routine, which multiple-processor machines also use, lays
 * setup slots once per pass through CalculateSetupTimeAndFindAvailableTimes, then run slots for
 * quantity chunks, and records trial use of prerequisite candidates on the slots. A pass is redone
 * when setup intermingles with unavailable time or when the next operation on the machine would
 * need a longer setup, and candidate flags are rolled back before returning.
 * CompressAvailableTimeAndFindNewStartTime separately walks machine availability backward from a
 * placement's end to find where setup plus run time would start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Schedule;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    /// <summary>
    /// Production Operasyonun planlanmasını yapan sınıf
    /// </summary>
    public partial class OperationProdResourceMachineInfo
    {
        /// <summary>
        /// Eğer ScheduleInfo listesindeki en büyük AvailableTime 1 saniyeden küçük ise ( yukarı çıkarken during değerinde 1 ms ama stringten üretilen değerlere 0.1ms eklendiği için bu durum oluyor) ve available time lar arasındaki süre 1 saniyeden büyük ise available time listesini düzenleyerek operasyonun en erken başlayabileceği tarihi buluyor.
        /// </summary>
        /// <param name="pAvailableTimeItems"></param>
        /// <returns></returns>
        private DateTime CompressAvailableTimeAndFindNewStartTime(List<AvailableTimeClass> pAvailableTimeItems)
        {
            // Two try blocks wrap this logic: anything thrown inside the inner try becomes a
            // warning with the placement end returned, while the empty-list and missing-list
            // errors raised outside it are rewrapped by the outer catch.
            try
            {
                // An empty list means nothing was placed and throws; otherwise the first item's
                // start and the last item's end bound the placement.
                if (pAvailableTimeItems.Count > 0)
                {
                    DateTime tmpStartTime = pAvailableTimeItems.First().StartTime;
                    DateTime tmpEndTime = pAvailableTimeItems.Last().EndTime;
                    TimeSpan ts = tmpEndTime - tmpStartTime;
                    // CompareValue with a tolerance is read here as "greater than" when it returns
                    // 1; only a span longer than one second is compressed, otherwise the first
                    // start is returned unchanged.
                    if (Utils.CompareValue(ts.TotalMilliseconds, 1000, Utils.cnsCompareMillisecondsEpsilonValue) == 1)
                    {
                        ScheduleDataModel.IAvailableTimeList mainAtl = MachineItem.AvailableTimeList;
                        if (mainAtl != null)
                        {
                            try
                            {
                                // The backward walk starts at the machine availability window that
                                // GetPrevAvailableTimeBeforeTime gives for the placement end.
                                ScheduleDataModel.IAvailableTime mainAt = mainAtl.GetPrevAvailableTimeBeforeTime(tmpEndTime);
                                if (mainAt != null)
                                {
                                    // The time to fit is setup plus run time; when that is zero or
                                    // less within tolerance, the end itself is returned.
                                    double tmpRemainingTime = this.SetupTimeAsMilliSecond + this.RunTimeAsMilliSecond;
                                    if (Utils.CompareValue(tmpRemainingTime, 0, Utils.cnsCompareMillisecondsEpsilonValue) == 1)
                                    {
                                        // Each pass consumes one window backward: if the remaining
                                        // time exceeds the window, its length is subtracted and
                                        // the previous window is taken; otherwise the start lies
                                        // inside this window. Example: remaining 5 h and a window
                                        // of 08:00–11:00 (3 h) leave 2 h; with a previous window
                                        // of 01:00–04:00 the result is 04:00 minus 2 h, 02:00.
                                        while (Utils.CompareValue(tmpRemainingTime, 0, Utils.cnsCompareMillisecondsEpsilonValue) == 1)
                                        {
                                            ts = mainAt.EndTime - mainAt.StartTime;
                                            double tsValue = ts.TotalMilliseconds;
                                            if (Utils.CompareValue(tmpRemainingTime, tsValue, Utils.cnsCompareMillisecondsEpsilonValue) == 1)
                                            {
                                                tmpRemainingTime -= tsValue;
                                                DateTime tmpDate = mainAt.StartTime;
                                                mainAt = this.MachineItem.AvailableTimeList.GetPrevAvailableTimeBeforeTime(tmpDate);
                                                if (mainAt == null)
                                                {
                                                    // Running out of earlier windows throws, but the
                                                    // inner catch turns this into a warning and returns
                                                    // the placement end.
                                                    throw new BaseAlgorithmException("Makine için " + tmpDate.ToString() + " tarihi öncesinde uygun zaman bulunamadı", "CompressAvailableTimeAndFindNewStartTime");
                                                }
                                            }
                                            else
                                            {
                                                // An exact fit within tolerance starts at the window
                                                // start; a smaller remainder is measured back from
                                                // the window end.
                                                if (Utils.CompareValue(tmpRemainingTime, tsValue, Utils.cnsCompareMillisecondsEpsilonValue) == 0)
                                                {
                                                    return mainAt.StartTime;
                                                }
                                                else
                                                {
                                                    return mainAt.EndTime.AddMilliseconds(-1 * tmpRemainingTime);
                                                }
                                            }
                                        }
                                        // Reached only when a subtraction leaves the remaining
                                        // time at zero within tolerance, giving the start of the
                                        // window just moved to.
                                        return mainAt.StartTime;
                                    }
                                    else
                                    {
                                        return tmpEndTime;
                                    }
                                }
                                else
                                {
                                    throw new BaseAlgorithmException("Makine için " + tmpEndTime.ToString() + " tarihi öncesinde uygun zaman bulunamadı", "CompressAvailableTimeAndFindNewStartTime");
                                }
                            }
                            catch (Exception exp)
                            {
                                Utility.ErrorList.Add(new BaseAlgorithmWarnings("Makine için " + tmpEndTime.ToString() + " tarihi öncesinde uygun zaman bulunması işleminde hata", "CompressAvailableTimeAndFindNewStartTime", exp));
                                // Any failure in the backward walk is logged to Utility.ErrorList
                                // and the caller gets the placement end, so placement can go on.
                                return tmpEndTime;
                            }
                        }
                        else
                        {
                            // A machine without an availability list is an error here rather than
                            // a fallback to the placement end.
                            throw new BaseAlgorithmException(this.MachineItem.Machine.MachineInfo.Code + " makinesinin uygun zamanlar listesinin bulunması işleminde hata", "CompressAvailableTimeAndFindNewStartTime");
                        }

                    }
                    else
                    {
                        return tmpStartTime;
                    }
                }
                else
                {
                    throw new BaseAlgorithmException("İş makineye geçici olarak yerleştirilemedi", "CompressAvailableTimeAndFindNewStartTime");
                }
            }
            catch (Exception exp)
            {
                // The empty-list and missing-list errors thrown above arrive here and are wrapped
                // again with this method's name.
                throw new BaseAlgorithmException("Geçiş miktarlarının otomatik hesaplanması sırasında hata", "CompressAvailableTimeAndFindNewStartTime", exp);
            }
        }

        /// <summary>
        /// forFirstTimeFlag true ise kaynaklara göre ortak Available Time çıkarılır ve Available Timeların içerisine gidilir ve seçilen makinenin uygun zaman aralığına göre setuptime ın hangi zaman dilimlerine denk geldiği hesaplaanır.
        /// forFirstTimeFlag false ise ( setup time in available time aralığı tam intersect etmemsi durumunda ihtiyaç duyulan hazırlık süresi available time aralığına  sğmayacağı için  setupTimeAsMilliSecond 0 atayarak hangi avaliable time aralığına geldiği bulunur)
        /// </summary>
        /// <param name="GlobalAvailableTimeItems"></param>
        /// <param name="activeJobOperationMachine"></param>
        /// <param name="tmpBaseTime"></param>
        /// <param name="forFirstTimeFlag"></param>
        /// <param name="InterminglingFlag"></param>
        /// <param name="SetupTimeWarning"></param>
        /// <param name="pSetupTimeAsMilliSeconds"></param>
        /// <returns></returns>
        private bool CalculateSetupTimeAndFindAvailableTimes(List<AvailableTimeClass> GlobalAvailableTimeItems, ScheduleDataModel.IMachine activeJobOperationMachine, ref DateTime tmpBaseTime, ref bool forFirstTimeFlag, ref bool InterminglingFlag, ref bool SetupTimeWarning, double pSetupTimeAsMilliSeconds = -1)
        {
            // Setup is laid only for the first chunk of a pass; with the flag false the method
            // changes nothing and returns true.
            if (forFirstTimeFlag)
            {
                // The common window of the machine and its production resources returned for the
                // base time decides where setup starts; a null result throws.
                AvailableTimeClass setupTimeForUsingRunTime = IntersectAvailableTimeOfMachineAndProdResources(tmpBaseTime, TScheduleInfoType.sitSetupTime);
                if (setupTimeForUsingRunTime != null)
                {
                    tmpBaseTime = setupTimeForUsingRunTime.StartTime;
                    double tmpSetupTimeAsMilliSeconds = 0;
                    double setupTimeAsMilliSeconds = 0;
                    // -1 is the default meaning "compute setup here"; a positive value is used as
                    // given, and zero or any other negative value leaves the setup at zero, so no
                    // setup slots are made.
                    if (pSetupTimeAsMilliSeconds == -1)
                    {
                        // Attached setup is computed first for the current base time; detached
                        // setup is computed next and, when positive, moves the base time earlier
                        // and is added on top, so the total covers both.
                        tmpSetupTimeAsMilliSeconds = CalculateSetupTimeAsMilliSeconds(false, TSetupTimeType.sttAttached, tmpBaseTime);

                        setupTimeAsMilliSeconds = CalculateSetupTimeAsMilliSeconds(false, TSetupTimeType.sttDetached, tmpBaseTime);
                        if (setupTimeAsMilliSeconds > 0)
                        {
                            // The start is shifted back into earlier availability, with the
                            // schedule start date as the lower bound, so detached setup can happen
                            // before the current base time.
                            tmpBaseTime = FindNewStarTimeByDetachedSetup(tmpBaseTime, setupTimeAsMilliSeconds, activeJobOperationMachine, this.ScheduleData.StartDate);
                            tmpSetupTimeAsMilliSeconds += setupTimeAsMilliSeconds;

                        }

                    }
                    else if (pSetupTimeAsMilliSeconds > 0)
                    {
                        tmpSetupTimeAsMilliSeconds = pSetupTimeAsMilliSeconds;
                    }

                    if (tmpSetupTimeAsMilliSeconds > 0)
                    {
                        InterminglingFlag = false;
                        // Setup slots are sought with quantity 0 and typed sitSetupTime; the ref
                        // flag comes back true when the setup would have to span unavailable time.
                        List<AvailableTimeClass> atItemList = FindIntersectAvailableTimesOfRuntime(tmpSetupTimeAsMilliSeconds, 0, ref tmpBaseTime, forFirstTimeFlag, ref InterminglingFlag, TScheduleInfoType.sitSetupTime, false);
                        if (InterminglingFlag == false)
                        {
                            // On success the slots are appended, and the base time moves to the
                            // end of the last slot so run time follows the setup. Later calls in
                            // the same pass then skip setup.
                            GlobalAvailableTimeItems.AddRange(atItemList);
                            if (GlobalAvailableTimeItems.Count > 0)
                            {
                                tmpBaseTime = GlobalAvailableTimeItems.Last().EndTime;
                            }
                            forFirstTimeFlag = false;
                        }
                        else
                        {
                            // On intermingling the warning flag is raised and everything placed so
                            // far in the pass is discarded. The first-time flag is set again so
                            // the next call recomputes setup, and the false result stops the
                            // caller's chunk loop.
                            SetupTimeWarning = true;
                            GlobalAvailableTimeItems.Clear();
                            forFirstTimeFlag = true;
                            return false;
                        }
                    }
                    // The computed total, which may be zero, becomes the operation's setup time
                    // until ReCalculateSetuptimeAndRuntimeOverAvailableTimes overwrites it from
                    // the slots.
                    SetupTimeAsMilliSecond = tmpSetupTimeAsMilliSeconds;
                }
                else
                {
                    throw new BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "CalculateSetupTimeAndFindAvailableTimes");
                }
            }
            return true;
        }

        /// <summary>
        /// Kullanılabilecek aday iş ve her aday işten kaç adet kullanılabileceği ve işin hangi zaman aralığında yapılacağı 
        /// görev: kullanılacak aday işlerden ve bunlara bağlı aday rota adımların Usage_ özelliklerini doldururlar.
        /// </summary>
        /// <param name="candidateUsage"></param>
        /// <param name="preReqCandidaJobUsageDic"></param>
        /// <returns></returns>
        List<AvailableTimeClass> FindCandidateJobUsageAndAvailableTimes(bool candidateUsage, Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic)
        {
            try
            {
                // Profiling is stopped in the finally block, so it ends even when a placement
                // routine throws.
                Utility.ProfilerStart("FindCandidateJobUsageAndAvailableTimes");
                List<AvailableTimeClass> availableTimeList = null;
                // The placement routine is chosen by machine type. Assembly lines share the
                // continuous-oven routine, subcontractors split on InfinityCapacity, and unlisted
                // types fall back to the single-machine routine.
                switch (MachineItem.Machine.Type)
                {
                    case TMachineType.mtSingleProcessor:
                        availableTimeList = FindCandidateJobUsageAndAvailableTimesForSingleMachine(candidateUsage, preReqCandidaJobUsageDic);
                        break;
                    case TMachineType.mtMultipleProcessor:
                        availableTimeList = FindCandidateJobUsageAndAvailableTimesForMultipleProcessorMachine(candidateUsage, preReqCandidaJobUsageDic);
                        break;
                    case TMachineType.mtOven:
                        availableTimeList = FindCandidateJobUsageAndAvailableTimesForOvenMachine(candidateUsage, preReqCandidaJobUsageDic);
                        break;
                    case TMachineType.mtContinuousOven:
                        availableTimeList = FindCandidateJobUsageAndAvailableTimesForContinuousOvenMachine(candidateUsage, preReqCandidaJobUsageDic);
                        break;
                    case TMachineType.mtAssemblyLine:
                        availableTimeList = FindCandidateJobUsageAndAvailableTimesForContinuousOvenMachine(candidateUsage, preReqCandidaJobUsageDic);
                        break;
                    case TMachineType.mtSubcontractor:
                        if (!MachineItem.Machine.InfinityCapacity)
                        {
                            availableTimeList = FindCandidateJobUsageAndAvailableTimesForNotInfinitySubcontractor(candidateUsage, preReqCandidaJobUsageDic);
                        }
                        else
                        {
                            availableTimeList = FindCandidateJobUsageAndAvailableTimesForInfinitySubcontractor(candidateUsage, preReqCandidaJobUsageDic);
                        }

                        break;
                    case TMachineType.mtManuelAssembly:
                        availableTimeList = FindCandidateJobUsageAndAvailableTimesForManuelAssembly(candidateUsage, preReqCandidaJobUsageDic);
                        break;
                    case TMachineType.mtBoiler:
                        availableTimeList = FindCandidateJobUsageAndAvailableTimesForBoilerMachine(candidateUsage, preReqCandidaJobUsageDic);
                        break;
                    default:
                        availableTimeList = FindCandidateJobUsageAndAvailableTimesForSingleMachine(candidateUsage, preReqCandidaJobUsageDic);
                        break;
                }
                // Setup and run times are rebuilt from the slots actually placed, replacing
                // whatever was set during placement.
                ReCalculateSetuptimeAndRuntimeOverAvailableTimes(availableTimeList);

                return availableTimeList;
            }
            finally
            {

                Utility.ProfilerStop("FindCandidateJobUsageAndAvailableTimes");
            }
        }

        /// <summary>
        /// Setup and run times are the sums of TotalMilliSeconds over slots typed sitSetupTime and
        /// sitSchedule; other slot types count toward neither. Example: setup slots of 600000 and
        /// 300000 ms and one run slot of 3600000 ms give 900000 and 3600000, and an empty list
        /// gives 0 for both.
        /// </summary>
        private void ReCalculateSetuptimeAndRuntimeOverAvailableTimes(List<AvailableTimeClass> pAvtList)
        {
            SetupTimeAsMilliSecond = pAvtList.Where(x => x.ScheduleInfoType == TScheduleInfoType.sitSetupTime).Sum(x => x.TotalMilliSeconds);
            RunTimeAsMilliSecond = pAvtList.Where(x => x.ScheduleInfoType == TScheduleInfoType.sitSchedule).Sum(x => x.TotalMilliSeconds);
       }

        /// <summary>
        /// tek prossesor bir makineye iş yerleştirme kodlarıdır.Boilerda bu algoritmayı kullanabilirsiniz.
        /// </summary>
        /// <param name="candidateUsage"></param>
        /// <param name="preReqCandidaJobUsageDic_"></param>
        /// <returns></returns>
        List<AvailableTimeClass> FindCandidateJobUsageAndAvailableTimesForSingleMachine(bool candidateUsage, Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic_)
        {
            try
            {
                Utility.ProfilerStart("FindCandidateJobUsageAndAvailableTimesForSingleMachine");
                double setupTimeForNextOperationAsMilliSecond_;
                double oldSetupTimeForNextOperationAsMilliSecond_;
                ScheduleDataModel.IOperation operation = this.Operation;
                ScheduleDataModel.IMachine activeJobOperationMachine = MachineItem.Machine;
                // Placement starts from the operation's minimum start time; every step then
                // advances tmpBaseTime, and it carries over from one pass to the next.
                DateTime tmpBaseTime = this.MinStartTime;
                // GlobalAvailableTimeItems collects the current pass's setup and run slots in
                // placement order; UsedCandidateJobList holds fully consumed candidates so their
                // flags can be reset.
                List<AvailableTimeClass> GlobalAvailableTimeItems = new List<AvailableTimeClass>();
                List<CandidateUsageClass> UsedCandidateJobList = new List<CandidateUsageClass>();
                // This dictionary is passed to GetProducibleQuantityOfLotValues and read after
                // each chunk, which charges each listed candidate for the quantity placed; entries
                // with nothing remaining are purged before each chunk.
                Dictionary<PreRequirementInfo, CandidateUsageClass> preReqNearestCanjobUsageItemDic = new Dictionary<PreRequirementInfo, CandidateUsageClass>();
                bool InterminglingFlag = false;
                bool forFirstTimeFlag = true;
                bool reCalcFlag = false;
                // The outer loop redoes the whole placement while reCalcFlag is set, either by an
                // intermingled setup or by a longer setup needed for the next operation on the
                // machine.
                do
                {
                    //her üretim parçası yerleştirilmeye başlanmadan önceki hazırlık sürelerini ve available time ları hesapla
                    reCalcFlag = false;
                    forFirstTimeFlag = true;
                    double candidateOperationQuantity = this.ProductionOperationQuantity;

                    // Each pass works on a fresh copy of the caller's candidate dictionary with
                    // cloned items, so removals made during a pass do not reach the caller's
                    // lists.
                    Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic = new Dictionary<PreRequirementInfo, List<CandidateUsageClass>>();
                    ClonePreReqCadideJobUsageDic(preReqCandidaJobUsageDic, preReqCandidaJobUsageDic_);

                    // Always -1 here, so CalculateSetupTimeAndFindAvailableTimes computes attached
                    // and detached setup itself.
                    double pSetupTimeAsMilliSeconds = -1;
                    // Chunks are placed until the remaining quantity reaches zero within
                    // tolerance.
                    while (Utils.CompareValue(candidateOperationQuantity, 0.0, Utils.cnsCompareEpsilonValue) != 0)
                    {
                        // reCalcFlag is passed as the setup warning flag: an intermingled setup
                        // sets it, the chunk loop breaks, and the outer loop starts another pass.
                        if (CalculateSetupTimeAndFindAvailableTimes(GlobalAvailableTimeItems, activeJobOperationMachine, ref tmpBaseTime, ref forFirstTimeFlag, ref InterminglingFlag, ref reCalcFlag, pSetupTimeAsMilliSeconds) == false)
                        {
                            break;
                        }


                        // Entries are removed while walking by index, so the index is stepped back
                        // after each removal; otherwise the entry that moves into the freed place
                        // would be skipped.
                        for (int i = 0; i < preReqNearestCanjobUsageItemDic.Count; i++)
                        {
                            KeyValuePair<PreRequirementInfo, CandidateUsageClass> k = preReqNearestCanjobUsageItemDic.ElementAt(i);
                            if (Utils.CompareValue(k.Value.RemainingQuantity, 0) == 0)
                            {
                                preReqNearestCanjobUsageItemDic.Remove(k.Key);
                                i--;
                            }
                        }
                        double quantity = 0;
                        if (candidateUsage)
                        {
                            // With candidate usage, the chunk size comes from the lot quantities
                            // of the available prerequisites, and the call may move tmpBaseTime;
                            // without it, the whole operation quantity is one chunk.
                            quantity = GetProducibleQuantityOfLotValues(operation, preReqCandidaJobUsageDic, ref tmpBaseTime, preReqNearestCanjobUsageItemDic);
                        }
                        else
                        {
                            quantity = ProductionOperationQuantity;
                        }
                        // A chunk never exceeds what is still to place. Example: 100 to place,
                        // with lots allowing 40 each time, gives chunks of 40, 40 and 20.
                        quantity = Math.Min(candidateOperationQuantity, quantity);
                        double calculatedRuntimeAsMilliSecond = CalculateRunTimeAsMilliSecond(quantity);
                        // A zero run time for a positive quantity is raised just above the
                        // tolerance so the chunk still takes time. A zero quantity throws, because
                        // the remaining quantity would never drop and the loop would not end.
                        if (Utils.CompareValue(calculatedRuntimeAsMilliSecond, 0, Utils.cnsCompareMillisecondsEpsilonValue) == 0)
                        {
                            //quantity 0 dan büyük ise ama işlem süresi sıfır olarak hesaplanmış ise sonsuz döngüye giriyor.
                            if (Utils.CompareValue(quantity, 0) == 1)
                            {
                                calculatedRuntimeAsMilliSecond = Utils.cnsCompareMillisecondsEpsilonValue + 1;
                            }
                            else
                            {
                                throw new BaseAlgorithmException("İş için planlanması gereken "
                                    + candidateOperationQuantity.ToString() + " adet miktar olduğu halde "
                                    + quantity + " adetlik iş parçacığının işlem süresi 0 olarak hesaplanmıştır",
                                    "FindCandidateJobUsageAndAvailableTimesForSingleMachine");
                            }

                        }
                        InterminglingFlag = false;
                        // Run slots are sought from tmpBaseTime for the chunk's run time;
                        // forFirstTimeFlag is still true here only for a pass's first chunk when
                        // no setup slots were laid.
                        List<AvailableTimeClass> atItemList = FindIntersectAvailableTimesOfRuntime(calculatedRuntimeAsMilliSecond, quantity, ref tmpBaseTime, forFirstTimeFlag, ref InterminglingFlag, TScheduleInfoType.sitSchedule, false);
                        if (InterminglingFlag == false)
                        {
                            if (forFirstTimeFlag)
                            {
                                forFirstTimeFlag = false;
                            }

                            // Only a chunk placed without intermingling is counted against the
                            // remaining quantity.
                            candidateOperationQuantity -= quantity;

                            GlobalAvailableTimeItems.AddRange(atItemList);

                            if (GlobalAvailableTimeItems.Count > 0)
                            {
                                // The next chunk is sought from where this one ends.
                                tmpBaseTime = GlobalAvailableTimeItems.Last().EndTime;
                                foreach (var item in preReqNearestCanjobUsageItemDic)
                                {
                                    double tmpUsedQuantity = 0;

                                    // Each candidate is charged in proportion to the chunk: used =
                                    // remaining × chunk ÷ the amount producible from that
                                    // remainder. Example: 40 units left that can produce 20, with
                                    // a chunk of 5, use 40 × 5 ÷ 20 = 10; a producible amount of
                                    // zero or less charges nothing.
                                    double producedQuantity = HowManyCanProduced(operation, item.Key, item.Value.RemainingQuantity);

                                    if (Utils.CompareValue(producedQuantity, 0) == 1)
                                    {
                                        tmpUsedQuantity = (item.Value.RemainingQuantity * quantity) / (producedQuantity);
                                    }
                                    item.Value.UsedQuantity += tmpUsedQuantity;

                                    // A candidate left with nothing remaining is dropped from this
                                    // pass's list for its prerequisite, flagged used and kept in
                                    // UsedCandidateJobList for the rollback at the end.
                                    if (Utils.CompareValue(item.Value.RemainingQuantity, 0) == 0)
                                    {
                                        if (preReqCandidaJobUsageDic.Keys.Contains(item.Key))
                                        {
                                            preReqCandidaJobUsageDic[item.Key].Remove(item.Value);
                                        }


                                        item.Value.Used = true;
                                        UsedCandidateJobList.Add(item.Value);
                                    }

                                    CandidateUsageClass candidateUsageToAddList = item.Value;

                                    // This chunk's usage is recorded only on the first slot, by
                                    // candidate type; every slot of the chunk points to that first
                                    // slot through mainAvtItem so the chunk can be traced as one.
                                    for (int i = 0; i < atItemList.Count; i++)
                                    {
                                        AvailableTimeClass atItem = atItemList.ElementAt(i);
                                        if (i == 0)
                                        {
                                            switch (candidateUsageToAddList.CandidateType)
                                            {
                                                case TCandidateType.ctJob: //Ön ihtiyaç aday işten devam ediyor ise , available time için kaç adet ön ihtiyaç aday iş kullanıldığı ve kullanılan preqaday job hangi araliklarda kullanildigi bilgisi sakliyoruz. 
                                                    //Bu bilginin tutulmasının amacı bu hesaplanan işlemde candidate kullanıldığı zaman işlemlerde sıkıntı çıkabilir
                                                    Utility.AddCandidateJobUsageToList(candidateUsageToAddList.CandidateJob, candidateUsageToAddList.CandidateJobOperation, candidateUsageToAddList.MachineCode, candidateUsageToAddList.UsingProcessorCount, candidateUsageToAddList.StartDate, candidateUsageToAddList.EndDate, tmpUsedQuantity, atItem.usedCandidates, candidateUsageToAddList.StartDateOrg, candidateUsageToAddList.EndDateOrg);
                                                    break;
                                                case TCandidateType.ctInventoryOnHand:
                                                    Utility.AddCandidateJobUsageToList(candidateUsageToAddList.UsedProduct, candidateUsageToAddList.StartDate, candidateUsageToAddList.EndDate, tmpUsedQuantity, atItem.usedCandidates,candidateUsageToAddList.ReservedInventoryUsage);
                                                    break;
                                                case TCandidateType.ctDocument:
                                                    Utility.AddCandidateJobUsageToList(candidateUsageToAddList.CandidateDocument, candidateUsageToAddList.StartDate, candidateUsageToAddList.EndDate, tmpUsedQuantity, atItem.usedCandidates);
                                                    break;
                                                default:
                                                    break;
                                            }
                                            atItem.mainAvtItem = atItem;
                                        }
                                        else
                                        {
                                            atItem.mainAvtItem = atItemList.ElementAt(0);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            //Hazırlık süresi available_time aralığında intersect etmediği için bekletme olmadan direk available time lar
                            //boyunca gidilmeli ve burada hesaplanan hazırlık süresi yeri bulunduktan sonra bu hazırlık süresi kadar available
                            //zamanı küçük tutulup tekrar yerleştirilmeli
                            candidateOperationQuantity = this.ProductionOperationQuantity;
                            // Together with the quantity reset just above, this restarts the pass
                            // inside the chunk loop. Slots are cleared, candidates reset and the
                            // first-time flag set, so setup is recomputed from the current
                            // tmpBaseTime.
                            ResetCandidateJobUsageAndClearAvailableTimeItems(GlobalAvailableTimeItems, UsedCandidateJobList, preReqNearestCanjobUsageItemDic, ref forFirstTimeFlag, preReqCandidaJobUsageDic, preReqCandidaJobUsageDic_);
                        }
                    }
                    //Bu operasyondan hemen sonraki operasyonun bulunması  
                    setupTimeForNextOperationAsMilliSecond_ = 0;
                    oldSetupTimeForNextOperationAsMilliSecond_ = 0;
                    // Only a pass that placed slots without an intermingled setup checks the next
                    // operation on the machine.
                    if (reCalcFlag == false && GlobalAvailableTimeItems.Count > 0)
                    {
                        // The next operation's stored setup, in seconds, is converted to
                        // milliseconds. It is compared with the setup computed with the first
                        // argument true at the end of this operation's last slot.
                        ScheduleDataModel.IOperation tmpOpt = activeJobOperationMachine.OperationAfterTime(GlobalAvailableTimeItems.Last().EndTime);

                        if (tmpOpt != null)
                        {

                            oldSetupTimeForNextOperationAsMilliSecond_ = Utils.ConvertTimeToMilliSecond(tmpOpt.SetupTimeAsSecond, TTimeUnit.tuSecond);
                            setupTimeForNextOperationAsMilliSecond_ = CalculateSetupTimeAsMilliSeconds(true, TSetupTimeType.sttAttached, GlobalAvailableTimeItems.Last().EndTime);
                            // A longer setup than the stored one forces another pass with all
                            // placement undone; an equal or shorter one is accepted.
                            if (setupTimeForNextOperationAsMilliSecond_ > oldSetupTimeForNextOperationAsMilliSecond_)
                            {
                                reCalcFlag = true;
                                ResetCandidateJobUsageAndClearAvailableTimeItems(GlobalAvailableTimeItems, UsedCandidateJobList, preReqNearestCanjobUsageItemDic, ref forFirstTimeFlag, preReqCandidaJobUsageDic, preReqCandidaJobUsageDic_);
                            }
                        }

                        // The next operation is stored even when another pass follows.
                        nextOperationOnMachine = tmpOpt;
                    }
                }
                while (reCalcFlag == true);
                // The fields receive the values from the last pass only.
                setupTimeForNextOperationAsMilliSecond = setupTimeForNextOperationAsMilliSecond_;
                oldSetupTimeForNextOperationAsMilliSecond = oldSetupTimeForNextOperationAsMilliSecond_;
                // Candidate flags and used quantities are rolled back so placement here stays a
                // trial; the quantities charged remain on the slots' usedCandidates lists.
                foreach (CandidateUsageClass item in UsedCandidateJobList)
                {
                    item.Used = false;
                    item.UsedQuantity = 0;
                }
                // Candidates still listed as nearest that were partly charged but never flagged
                // used are zeroed as well.
                foreach (var item in preReqNearestCanjobUsageItemDic)
                {
                    CandidateUsageClass tmpCand = item.Value;
                    if (tmpCand.Used == false && Utils.CompareValue(tmpCand.UsedQuantity, 0) == 1)
                    {
                        tmpCand.Used = false;
                        tmpCand.UsedQuantity = 0;
                    }
                }
                return GlobalAvailableTimeItems;
            }
            catch (Exception exp)
            {
                // The wrapped message depends on whether candidate prerequisites were in use.
                if (candidateUsage)
                {
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi ve hangi aday ön ihtiyaçları kullanacağının bulunması işleminde hata", "FindCandidateJobUsageAndAvailableTimesForSingleMachine", exp);
                }
                else
                {
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi işleminde hata", "FindCandidateJobUsageAndAvailableTimesForSingleMachine", exp);

                }
            }
            finally
            {
                Utility.ProfilerStop("FindCandidateJobUsageAndAvailableTimesForSingleMachine");

            }
        }

        /// <summary>
        /// Fills the target, expected empty, with one new list per key holding Clone() of each
        /// candidate; keys are shared, and Dictionary.Add throws if the target already holds a key.
        /// </summary>
        private void ClonePreReqCadideJobUsageDic(Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic, Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic_)
        {
            foreach (var pair in preReqCandidaJobUsageDic_)
            {
                List<CandidateUsageClass> lt = new List<CandidateUsageClass>();
                preReqCandidaJobUsageDic.Add(pair.Key, lt);
                foreach (var item in pair.Value)
                {                    
                    lt.Add(item.Clone());
                }
            }
        }

        /// <summary>
        /// Undoes a pass in place: clears the slots, zeroes the flags and quantities of consumed
        /// and partly charged candidates, and sets the first-time flag. It also rebuilds the
        /// working dictionary from the caller's one with ToList, which copies each list but not its
        /// items.
        /// </summary>
        private void ResetCandidateJobUsageAndClearAvailableTimeItems(List<AvailableTimeClass> GlobalAvailableTimeItems, List<CandidateUsageClass> UsedCandidateJobList, Dictionary<PreRequirementInfo, CandidateUsageClass> preReqNearestCanjobUsageItemDic, ref bool forFirstTimeFlag, Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic,Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic_)
        {
            try
            {
                GlobalAvailableTimeItems.Clear();
                foreach (CandidateUsageClass item in UsedCandidateJobList)
                {
                    item.Used = false;
                    item.UsedQuantity = 0;
                }
                UsedCandidateJobList.Clear();

                foreach (var item in preReqNearestCanjobUsageItemDic)
                {
                    CandidateUsageClass tmpCand = item.Value;
                    if (tmpCand.Used == false && Utils.CompareValue(tmpCand.UsedQuantity, 0) == 1)
                    {
                        tmpCand.Used = false;
                        tmpCand.UsedQuantity = 0;
                    }
                }
                forFirstTimeFlag = true;
                preReqCandidaJobUsageDic.Clear();
                foreach (var pair in preReqCandidaJobUsageDic_)
                {
                    preReqCandidaJobUsageDic.Add(pair.Key, pair.Value.ToList());
                }
            }
            catch (Exception exp)
            {
                throw new BaseAlgorithmException("İşe ait gecici önihtiyaç kullanımları ve makine yerleştirimlerinin kaldırılması işleminde hata", "ResetCandidateJobUsageAndClearAvailableTimeItems", exp);

            }
        }

        /// <summary>
        /// Yapılan bu hesaplama ile availablelardan önce yapılan operation var mı diye bakılır
        /// yapılan operation varsa yapılan operation listesindeki başlangıç tarihlerinden SetupTimeForDetachAsMilliSecond large
        /// BaseTime SetupTimeForDetachAsMilliSecond subtract bu işlem uygunluk süresine göre uygulanır uygunluk süresi sığar ise
        /// variable a baseTime (boyutlandırılmış availabletimeı dosyacağından available time  değişebilir) atanır.
        /// Önce available time daki ele geçen süre availabledaki süre ile karşılaştırılır kazancın büyük olduğu durumlarda
        /// eksiltilen zaman mutlaka available time aralığına intersect edecektir bu zaman dilimi kadar bir sonraki avaialbletime aralığı
        /// iptal edilir. 
        /// </summary>
        /// <param name="BaseTime"></param>
        /// <param name="SetupTimeForDetachAsMilliSecond"></param>
        /// <param name="activeJobOperationMachine"></param>
        /// <param name="minStartTime"></param>
        /// <returns></returns>
        private DateTime FindNewStarTimeByDetachedSetup(DateTime BaseTime, double SetupTimeForDetachAsMilliSecond, ScheduleDataModel.IMachine activeJobOperationMachine, DateTime minStartTime)
        {
            try
            {
                // Both variables read the same property; one is stepped forward with
                // GetNextAvailableTime, the other queried backward.
                IAvailableTimeList atlForNext = activeJobOperationMachine.AvailableTimes;
                IAvailableTimeList atlForPrev = activeJobOperationMachine.AvailableTimes;
                if (atlForNext != null && atlForPrev != null)
                {
                    // The lower bound is where the last schedule info of the operation before
                    // BaseTime on this machine ends for availability, or minStartTime when there
                    // is no such operation or info.
                    ScheduleDataModel.IOperation pOpt = activeJobOperationMachine.OperationBeforeTime(BaseTime);
                    DateTime first;
                    if (pOpt != null)
                    {
                        ScheduleDataModel.IJobScheduleInfo lastJsi = Utils.GetLastScheduleInfoOnMachine(pOpt.ScheduleInfoList, activeJobOperationMachine.Code, false);
                        if (lastJsi != null)
                        {
                            first = lastJsi.EndDateForAvailability;
                        }
                        else
                        {
                            first = minStartTime;
                        }
                    }
                    else
                    {
                        first = minStartTime;
                    }

                    // The search starts at BaseTime minus the detached setup, with fractions of a
                    // millisecond dropped. Example: BaseTime 10:00 and 1800000.7 ms give 09:30.
                    DateTime last = BaseTime.AddMilliseconds(-1 * Math.Truncate(SetupTimeForDetachAsMilliSecond));

                    // Passed in this order as lower bound, search start and upper limit.
                    return InternalFindNewStarTimeByDetachedSetup(first, last, BaseTime, atlForNext, atlForPrev);
                }
                else
                {
                    throw new BaseAlgorithmException(activeJobOperationMachine.MachineInfo.Code + " makinesinin uygunluk zamanları listesinin oluşturulmasında hata", "FindNewStarTimeByDetachedSetup");
                }
            }
            catch (Exception exp)
            {
                throw new BaseAlgorithmException("İşe bağlı olmayan hazırlık süresin için yeni başlangıç zamanı bulma işlemi sırasında hata", "FindNewStarTimeByDetachedSetup", exp);

            }
        }

        /// <summary>
        /// Moves a start earlier by the unavailable time found between the search start and the
        /// upper limit, then repeats on the newly uncovered range, never going below the lower
        /// bound. The parameters are used, in order, as lower bound, search start and upper limit.
        /// </summary>
        private DateTime InternalFindNewStarTimeByDetachedSetup(DateTime MinStartTime, DateTime first, DateTime last, ScheduleDataModel.IAvailableTimeList atlForNext, ScheduleDataModel.IAvailableTimeList atlForPrev)
        {
            // A lower bound later than the search start is returned at once.
            if (DateTime.Compare(MinStartTime, first) == 1)
            {
                return MinStartTime;
            }

            DateTime tmpBaseTime = first;
            IAvailableTime tmpAt = atlForNext.GetNextAvailableTimeAfterTime(tmpBaseTime);
            double tmpGapMilliSeconds = 0;
            // A window opening after the search start but before the upper limit means the time up
            // to it is unavailable. That gap is counted, and the base moves to the end of the
            // window before it.
            if (tmpAt.StartTime > tmpBaseTime && tmpAt.StartTime < last)
            {
                {
                    TimeSpan ts = tmpAt.StartTime - tmpBaseTime;
                    // Each gap is truncated to whole milliseconds by the int cast.
                    tmpGapMilliSeconds += (int)ts.TotalMilliseconds;


                    tmpBaseTime = atlForPrev.GetPrevAvailableTimeBeforeTime(tmpAt.StartTime).EndTime;
                }

            }

            // With no gap and a window reaching the upper limit, the setup fits as it is, and that
            // window's start is returned.
            if (tmpAt.EndTime >= last && tmpGapMilliSeconds == 0)
            {
                return tmpAt.StartTime;
            }

            else
            {
                // Otherwise windows are stepped forward until one reaches the upper limit, adding
                // each gap between consecutive windows.
                while (tmpAt.EndTime < last)
                {
                    DateTime tmpDate1 = tmpAt.EndTime;
                    tmpAt = atlForNext.GetNextAvailableTime();
                    TimeSpan ts = tmpAt.StartTime - tmpDate1;

                    tmpGapMilliSeconds += (int)ts.TotalMilliseconds;
                }
            }

            // The base moves back by the total gap; while still above the lower bound, the range
            // from the new point to the old base is checked the same way. Example: search start
            // 09:30, limit 10:00, next window opening 09:45 and the window before it ending 09:00
            // give a 15 min gap and a new start of 08:45, then the check repeats on 08:45–09:00.
            DateTime tmpDate = tmpBaseTime.AddMilliseconds(-1 * tmpGapMilliSeconds);
            if (tmpDate > MinStartTime)
            {
                return InternalFindNewStarTimeByDetachedSetup(MinStartTime, tmpDate, tmpBaseTime, atlForNext, atlForPrev);
            }
            else
            {
                // Reaching or passing the lower bound returns the lower bound.
                return MinStartTime;
            }
        }
        /// <summary>
        /// Sadece fuma makinelerinde kullanılan metottur.Fason makineleri ve paralel makinelerinde bu metotu kullanabilirsiniz.
        /// 
        /// </summary>
        /// <param name="candidateUsage"></param>
        /// <param name="preReqCandidaJobUsageDic_"></param>
        /// <returns></returns>
        List<AvailableTimeClass> FindCandidateJobUsageAndAvailableTimesForMultipleProcessorMachine(bool candidateUsage, Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic_)
        {
            // Multiple-processor machines are placed with the single-machine routine.
            return FindCandidateJobUsageAndAvailableTimesForSingleMachine(candidateUsage, preReqCandidaJobUsageDic_);
        }
    }
}
