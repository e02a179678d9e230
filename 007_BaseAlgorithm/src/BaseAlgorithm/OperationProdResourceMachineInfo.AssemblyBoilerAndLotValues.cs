using System;
using System.Collections.Generic;
using System.Linq;
using ScheduleDataModel;
using Dorlevel.Schedule;
namespace BaseAlgorithm
{
    /// <summary>
    /// Operasyonun hangi iş(ler) için yapılacağı, hangi üretim kaynağını, makineyi veya makineleri kullanacağı, çalışma süresinin milisaniye olarak ne olacağı, operasyon için ayarlama süresi ve başlangıç tarihlerini tutar.
    /// </summary>
    public partial class OperationProdResourceMachineInfo
    {
        #region Find WorkingTime Methods

        /// <summary>
        /// Hem Makine hem de Üretim Kaynaklarının haftalık çalışma zamanlarının kesiştiği
        /// Zaman aralıklarını verilen başlangıç tarihini dikkate alarak bulur.
        /// Eğer aday kullanımı da isteniyorsa aday kullanımının olcağı zaman aralıklarını da bulur.
        /// Bu zaman aralıklarının listesi geriye döndürülür.
        /// </summary>
        private List<AvailableTimeClass> FindCandidateJobUsageAndAvailableTimesForManuelAssembly(
            bool candidateUsage,
            Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic_)
        {
            try
            {
                // Starts with an old processor count of 0 and no previous list; with a null list
                // the inner method always runs the single-machine search on this first call.
                return FindCandidateJobUsageAndAvailableTimesForManuelAssemblyInner(candidateUsage, preReqCandidaJobUsageDic_,
                    0, null);
            }
            catch (Exception ex)
            {
                // Failures from the inner search are wrapped once more; the message mentions
                // choosing prerequisite candidates only when candidateUsage is true.
                if (candidateUsage)
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi ve hangi aday ön ihtiyaçları kullanacağının bulunması işleminde hata", "FindCandidateJobUsageAndAvailableTimesForManuelAssembly", ex);
                else
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi işleminde hata", "FindCandidateJobUsageAndAvailableTimesForManuelAssembly", ex);
            }
        }

        /// <summary>
        /// Hem Makine hem de Üretim Kaynaklarının haftalık çalışma zamanlarının kesiştiği
        /// Zaman aralıklarını verilen başlangıç tarihini dikkate alarak bulur.
        /// Eğer aday kullanımı da isteniyorsa aday kullanımının olcağı zaman aralıklarını da bulur.
        /// Bu zaman aralıklarının listesi geriye döndürülür.
        /// </summary>
        private List<AvailableTimeClass> FindCandidateJobUsageAndAvailableTimesForManuelAssemblyInner(
            bool candidateUsage,
            Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic_,
            double pOldMachineProcessorCount,
            List<AvailableTimeClass> pAvtList)
        {
            try
            {
                // Becomes true when the processor count grows or when a fixed count is applied
                // again; either case forces a new single-machine search even if a previous list
                // was passed in.
                bool lOccupiedGreaterThanAvailable = false;

                // The count is computed only while ManuelAssemblyProcessorCountFixed is false;
                // otherwise the else branch puts the stored ManuelAssemblyProcessorCount back on
                // the machine.
                if (!this.ManuelAssemblyProcessorCountFixed)
                {
                    double computedProcessorCount = 1, availableProcessorCount = 1;
                    #region Montaj için verilebilecek işlemci sayısını hesapla

                    // The share of production-resource sets usable from MinStartTime comes from
                    // the percentage of the intersected machine and resource availability.
                    var lIntersectedAvt = this.IntersectAvailableTimeOfMachineAndProdResources(MinStartTime, TScheduleInfoType.sitSchedule);
                    if (lIntersectedAvt != null)
                    {
                        // Example: a maximum set count of 4 and 60 percent gives floor(2.4) = 2;
                        // any result below 1 is raised to 1. With no intersection the count stays
                        // at 1.
                        availableProcessorCount = Math.Max(1, Math.Floor(this.GetMaximumProdResourceSetCount() * (lIntersectedAvt.Percentage / 100.0)));
                    }
                    // When MinStartTime already lies after midnight ending the delivery day, the
                    // window up to that point is empty, so the maximum set count is taken
                    // directly.
                    if (MinStartTime > Job.ProductionOrder.Clc_DeliveryDate.Date.AddDays(1))
                        computedProcessorCount = GetMaximumProdResourceSetCount();
                    else
                    {
                        // Machine working time left between MinStartTime and the end of the
                        // delivery day; it is the divisor for the count the deadline needs.
                        var totalWorkingTime = MachineItem.GetTotalWorkingTimeBetweenDates(MinStartTime, Job.ProductionOrder.Clc_DeliveryDate.Date.AddDays(1));
                        if (totalWorkingTime > 0)
                        {
                            // Processors needed to fit the current run time into that working
                            // time, rounded up. Example: a run time of 10 hours at a processor
                            // count of 1 against 4 hours of working time gives ceil(2.5) = 3. With
                            // no working time the count stays at 1.
                            computedProcessorCount = Math.Ceiling((this.RunTimeAsMilliSecond * this.MachineItem.Machine.ProcessorCount) / totalWorkingTime);
                        }

                        // The deadline-driven count never exceeds the maximum set count.
                        computedProcessorCount = Math.Min(GetMaximumProdResourceSetCount(), computedProcessorCount);
                    }
                    // The result is the smaller of what the resources allow and what the deadline
                    // needs, then raised to the minimum set count, so the minimum wins if it is
                    // larger than both. Example: allowed 2, needed 3, minimum 1 gives 2.
                    availableProcessorCount = Math.Min(availableProcessorCount, computedProcessorCount);
                    availableProcessorCount = Math.Max(availableProcessorCount, GetMinimumProdResourceSetCount());

                    #region hazırlık operasyonları dışı rassourceları ayarla
                    // Required counts of non-setup resources are reset first when the count below
                    // is applied, so the multiplication below does not start from a count already
                    // scaled in an earlier pass.
                    foreach (var prResource in ProdResourceItems)
                    {
                        // Setup-only resources keep their count, and nothing is reset when the new
                        // count is lower than the count of the previous pass, because that case
                        // changes nothing further down.
                        if (!prResource.JustForSetupTime && availableProcessorCount >= pOldMachineProcessorCount)
                        {
                            prResource.ResetRequiredProdResourceCount();
                        }
                    }

                    #endregion

                    // A count lower than the previous pass's is dropped: the machine keeps its
                    // current count, the flag stays false and, on a retry, the previous list is
                    // returned unchanged.
                    if (availableProcessorCount >= pOldMachineProcessorCount)
                    {
                        // The machine's processor count and the stored manual count are kept
                        // equal; the stored value is what a later call with the fixed flag set
                        // applies again.
                        this.MachineItem.Machine.ProcessorCount = availableProcessorCount;
                        this.ManuelAssemblyProcessorCount = availableProcessorCount;
                        #region prResource count güncellemeleri
                        foreach (var prResource in ProdResourceItems)
                        {
                            if (!prResource.JustForSetupTime)
                            {
                                // Each non-setup requirement is multiplied by the processor count
                                // starting from the value left by the reset above. Example: 2
                                // required and a count of 3 gives 6.
                                prResource.SetRequiredProdResourceCount(prResource.RequiredProdResourceCount * availableProcessorCount, false);
                            }
                        }

                        // Run time is recalculated after the counts change; the deadline-driven
                        // count of a later pass reads RunTimeAsMilliSecond again.
                        CalculateRunTimeAsMilliSecond();

                        // Only a real increase forces a new placement. An equal count falls
                        // through and reuses the previous list below.
                        if (availableProcessorCount > pOldMachineProcessorCount)
                            lOccupiedGreaterThanAvailable = true;

                        #endregion
                    }
                    // The fixed flag stops a re-entry from recomputing the count. It is cleared
                    // again only before the retry below.
                    ManuelAssemblyProcessorCountFixed = true;
                    #endregion
                }
                else
                {
                    // With a fixed count the stored count is applied to the machine and a fresh
                    // search is forced, even when a previous list was passed.
                    MachineItem.Machine.ProcessorCount = this.ManuelAssemblyProcessorCount;
                    lOccupiedGreaterThanAvailable = true;
                }


                List<AvailableTimeClass> lAvailableTimes_ = null;
                // The previous list is returned as it is only when it has items and nothing forced
                // a new search.
                if ((pAvtList == null || pAvtList != null && pAvtList.Count == 0) || lOccupiedGreaterThanAvailable)
                {
                    // The actual placement and candidate choice are done by the single-machine
                    // search with the processor count set above.
                    lAvailableTimes_ = FindCandidateJobUsageAndAvailableTimesForSingleMachine(candidateUsage, preReqCandidaJobUsageDic_);
                }
                else
                    return pAvtList;
                var lFirstAvt = lAvailableTimes_;

                if (lFirstAvt != null && lFirstAvt.Count > 0)
                {
                    // Only a result whose last slot ends after midnight ending the delivery day
                    // leads to an attempt at a different start.
                    var lFinishingTime = lFirstAvt.Last().EndTime;
                    var lComparedDate = this.Job.ProductionOrder.Clc_DeliveryDate.Date.AddDays(1);
                    if (lFinishingTime > lComparedDate)
                    {
                        // CompressAvailableTimeAndFindNewStartTime derives a start from the late
                        // list; a start not later than MinStartTime leaves the late list as the
                        // result.
                        var lNormalizedTime = CompressAvailableTimeAndFindNewStartTime(lFirstAvt);
                        if (lNormalizedTime > this.MinStartTime)
                        {
                            // A later start moves the earliest start for prerequisites and clears
                            // the fixed flag, so the count is recomputed from that start. The
                            // current count is passed as the floor. The retries end either when
                            // the count stops growing (the previous list returned above) or when the
                            // compressed start is not later than MinStartTime.
                            this.MinStartTimeForPreRequirements.UpdateValue(lNormalizedTime, false);
                            this.ManuelAssemblyProcessorCountFixed = false;
                            // The current machine count is the floor for the next pass and the
                            // late list is what that pass returns if the count does not grow.
                            return FindCandidateJobUsageAndAvailableTimesForManuelAssemblyInner(candidateUsage, preReqCandidaJobUsageDic_,
                                this.MachineItem.Machine.ProcessorCount, lFirstAvt);
                        }

                        // The late list is kept because no later start was found.
                        return lFirstAvt;
                    }
                }
                return lFirstAvt;
            }
            catch (Exception ex)
            {
                if (candidateUsage)
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi ve hangi aday ön ihtiyaçları kullanacağının bulunması işleminde hata", "FindCandidateJobUsageAndAvailableTimesForManuelAssemblyInner", ex);
                else
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi işleminde hata", "FindCandidateJobUsageAndAvailableTimesForManuelAssemblyInner", ex);
            }
        }

        /// <summary>
        /// Kazan Kontrol Gurubu gibi birden fazla iş için aynı anda yapılan operasyon durumlarda uygun zaman aralığı listesini döndürür.
        /// </summary>
        private List<AvailableTimeClass> FindCandidateJobUsageAndAvailableTimesForBoilerMachine(
            bool candidateUsage,
            Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic_)
        {
            try
            {
                // These Temp values are set only to 0, here and after each pass. So both setup-time
                // fields assigned after the loop end up 0 after this method.
                double Temp_SetupTimeForNextOperationAsMilliSecond = 0;
                double Temp_oldSetupTimeForNextOperationAsMilliSecond = 0;
                // pStartTime starts at MinStartTime and is moved forward by reference through the
                // helpers; pAvailableTimes is declared once for all passes and collects the merged
                // slots.
                IOperation pOperation = Operation;
                IMachine pTheMachine = MachineItem.Machine;
                DateTime pStartTime = MinStartTime;
                List<AvailableTimeClass> pAvailableTimes = new List<AvailableTimeClass>();
                // Candidates exhausted by the main placement; kept so their Used and UsedQuantity
                // can be reset before the method returns.
                List<CandidateUsageClass> pUsedCandidateJobList = new List<CandidateUsageClass>();
                // Chosen candidate per prerequisite, declared outside the pass loop, so a
                // candidate that still holds quantity keeps supplying the next placement, the next
                // lot and the next pass.
                Dictionary<PreRequirementInfo, CandidateUsageClass> preReqNearestCanjobUsageItemDic
                    = new Dictionary<PreRequirementInfo, CandidateUsageClass>();

                //<PLAN edilebilir miktar sıfır olmayıncaya kadar dönmesi gerken while döngüsü><ana döngü>
                List<Dictionary<PreRequirementInfo, CandidateUsageClass>> preReqNearestCanjobUsageItemDicList = new List<Dictionary<PreRequirementInfo, CandidateUsageClass>>();
                bool lOccupiedGreaterThanAvailable = false;
                // Only CalculateSetupTimeAndFindAvailableTimes sets this, through its ref
                // argument; when true the whole placement starts again from the full operation
                // quantity.
                bool repeatGettingAllAvailableTimes = false;
                bool lFirstYield = true;
                do
                {
                    repeatGettingAllAvailableTimes = false;
                    lFirstYield = true;
                    // Each pass starts from the full quantity and fills two dictionaries from the
                    // caller's candidates: lPreReqtmp loses entries as the main placement exhausts
                    // them, and the lookahead dictionary is refilled from lPreReqtmp at each new
                    // lot.
                    double lRemainingQuantity = ProductionOperationQuantity;
                    Dictionary<PreRequirementInfo, List<CandidateUsageClass>> lPreReqtmp = new Dictionary<PreRequirementInfo, List<CandidateUsageClass>>();
                    Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqNearestCanjobUsageItemListDictmp = new Dictionary<PreRequirementInfo, List<CandidateUsageClass>>();
                    ClonePreReqCadideJobUsageDic(lPreReqtmp, preReqCandidaJobUsageDic_);
                    ClonePreReqCadideJobUsageDic(preReqNearestCanjobUsageItemListDictmp, preReqCandidaJobUsageDic_);

                    double totalLotRate_ = 0;
                    // totalLotRate_ is the percentage of one machine lot filled so far; this
                    // converted machine production quantity counts as 100 percent.
                    double candidateQuantitiyInMachineUnit = Utils.ConvertQuUnitToQuUnit1(this.Job.Product, this.MachineItem.Machine.ProductionQuantity, this.MachineItem.Machine.ProductionQuantityUnit);
                    //<yerleştirilebilecek miktarlar bitince dönmeyi kıran kısım>
                    while (Utils.CompareValue(lRemainingQuantity, 0) != 0)
                    {
                        #region bu miktar ile yapılabilecek kadar operasyon bulundu bu miktarla yapılabilicek operasyon miktarları hesaplanıyor.

                        // Reaching 100 percent closes the lot: the next placement starts a new lot
                        // with its own setup search, and the lookahead dictionary is refilled from
                        // lPreReqtmp so it matches the candidates the main placement has left.
                        if (Utils.CompareValue(totalLotRate_, 100) > -1)
                        {
                            lFirstYield = true;
                            totalLotRate_ = 0;
                            preReqNearestCanjobUsageItemListDictmp.Clear();
                            ClonePreReqCadideJobUsageDic(preReqNearestCanjobUsageItemListDictmp, lPreReqtmp);
                        }

                        if (lFirstYield)
                        {
                            bool tmpFirstValue = lFirstYield;
                            // Only the first placement of a lot searches setup time and available
                            // times; a false return ends this pass, and the do-while repeats only
                            // when the repeat flag was set.
                            if (!CalculateSetupTimeAndFindAvailableTimes(pAvailableTimes, pTheMachine, ref pStartTime, ref lFirstYield, ref lOccupiedGreaterThanAvailable, ref repeatGettingAllAvailableTimes, -1))
                                break;
                            // lFirstYield goes by reference into the setup search but is restored,
                            // so the first placement below still runs as the first of its lot.
                            lFirstYield = tmpFirstValue;

                            // Target fill of this lot in percent. Example: 300 left on a machine
                            // lot of 200 gives 150, capped at 100; 50 left gives 25.
                            double requestedQuantity = Math.Min(100, (100 * lRemainingQuantity) / candidateQuantitiyInMachineUnit);
                            double tmpRequestedQuantity = 0;

                            var preReqNearestCanjobUsageItemDic_ = new Dictionary<PreRequirementInfo, CandidateUsageClass>();
                            List<CandidateUsageClass> iterationUsedCandidateList = new List<CandidateUsageClass>();
                            // Lookahead over the lookahead dictionary:
                            // GetProducibleQuantityOfLotValues may move pStartTime forward while
                            // candidates for the whole lot are chosen; the running total only
                            // controls this loop.
                            while (Utils.CompareValue(tmpRequestedQuantity, requestedQuantity) == -1)
                            {
                                // Exhausted candidates are dropped from the local choice map so
                                // the next call picks another one; ind-- keeps the index on the
                                // element that now sits in the removed position.
                                for (int ind = 0; ind < preReqNearestCanjobUsageItemDic_.Count; ind++)
                                {
                                    KeyValuePair<PreRequirementInfo, CandidateUsageClass> cand = preReqNearestCanjobUsageItemDic_.ElementAt(ind);
                                    if (Utils.CompareValue(cand.Value.RemainingQuantity, 0) == 0)
                                    {
                                        preReqNearestCanjobUsageItemDic_.Remove(cand.Key);
                                        ind--;
                                    }
                                }

                                double ProducibleQuantity_ = 0;

                                // Without candidate usage the full quantity counts as producible,
                                // so after the cap below one round adds 100*remaining/lot, which
                                // is at least the target, and the loop ends.
                                if (candidateUsage)
                                    ProducibleQuantity_ = GetProducibleQuantityOfLotValues(pOperation, preReqNearestCanjobUsageItemListDictmp, ref pStartTime, preReqNearestCanjobUsageItemDic_);
                                else
                                    ProducibleQuantity_ = ProductionOperationQuantity;

                                ProducibleQuantity_ = Math.Min(lRemainingQuantity, ProducibleQuantity_);
                                tmpRequestedQuantity += (100 * ProducibleQuantity_) / candidateQuantitiyInMachineUnit;
                                #region Kullanılan Aday İşin ne kadarı kullanıldı
                                foreach (var UsedActiveJob in preReqNearestCanjobUsageItemDic_)
                                {
                                    double tmpUsedQ = 0;
                                    // Each chosen candidate is charged in proportion to the
                                    // quantity produced. Example: a unit prerequisite of 2 with 10
                                    // remaining gives tmpCanProducedQ 20; producing 8 charges
                                    // 10*8/20 = 4.
                                    double tmpCanProducedQ = HowManyCanProduced(pOperation, UsedActiveJob.Key, UsedActiveJob.Value.RemainingQuantity);
                                    if (Utils.CompareValue(tmpCanProducedQ, 0) == 1)
                                    {
                                        tmpUsedQ = (UsedActiveJob.Value.RemainingQuantity * ProducibleQuantity_) / tmpCanProducedQ;
                                    }

                                    UsedActiveJob.Value.UsedQuantity += tmpUsedQ;
                                    // A candidate whose remaining quantity reaches 0 leaves the
                                    // lookahead list and is marked Used, so GetNearestLotValue
                                    // skips it for the rest of the lookahead.
                                    if (Utils.CompareValue(UsedActiveJob.Value.RemainingQuantity, 0) == 0)
                                    {
                                        if (preReqNearestCanjobUsageItemListDictmp.Keys.Contains(UsedActiveJob.Key))
                                            preReqNearestCanjobUsageItemListDictmp[UsedActiveJob.Key].Remove(UsedActiveJob.Value);

                                        UsedActiveJob.Value.Used = true;

                                        iterationUsedCandidateList.Add(UsedActiveJob.Value);
                                    }
                                }
                                #endregion
                            }

                            #region tekrar kullanılabilir hale getir
                            // Candidates exhausted during the lookahead are set unused again, so
                            // the main placement below can choose them.
                            foreach (var cndTmp in iterationUsedCandidateList)
                            {
                                cndTmp.Used = false;
                                cndTmp.UsedQuantity = 0;
                            }
                            #endregion
                        }
                        #endregion


                        #region ProducibleQuantity_ kadar aday işin aday iş kullanım zaman aralıklarını bulur  //<una göre makineye ne kadar iş yerleştirilebilecek bulunuyor>

                        // Same cleanup on the map kept across lots: an exhausted carried-over
                        // candidate is dropped so a new one is chosen for that prerequisite.
                        for (int ind = 0; ind < preReqNearestCanjobUsageItemDic.Count; ind++)
                        {
                            KeyValuePair<PreRequirementInfo, CandidateUsageClass> cand = preReqNearestCanjobUsageItemDic.ElementAt(ind);
                            if (Utils.CompareValue(cand.Value.RemainingQuantity, 0) == 0)
                            {
                                preReqNearestCanjobUsageItemDic.Remove(cand.Key);
                                ind--;
                            }
                        }

                        double ProducibleQuantity = 0;

                        // Placement quantity is what the nearest candidates allow, cut to the
                        // quantity left and to one machine lot. Example: candidates allow 80, 300
                        // left, lot 200 gives 80, adding 40 percent to the lot rate.
                        if (candidateUsage)
                            ProducibleQuantity = GetProducibleQuantityOfLotValues(pOperation, lPreReqtmp, ref pStartTime, preReqNearestCanjobUsageItemDic);
                        else
                            ProducibleQuantity = ProductionOperationQuantity;
                        ProducibleQuantity = Math.Min(lRemainingQuantity, ProducibleQuantity);
                        ProducibleQuantity = Math.Min(candidateQuantitiyInMachineUnit, ProducibleQuantity);
                        totalLotRate_ += (100 * ProducibleQuantity) / candidateQuantitiyInMachineUnit;

                        #endregion
                        #region bu miktar için gerekli calısma zamanı bulunuyor z
                        // A run time comparing equal to zero with a positive quantity is raised to
                        // just above the millisecond epsilon so the slot search gets a non-zero
                        // length; zero time for zero quantity is treated as an error.
                        double RunTimeAsMilliSecond = CalculateRunTimeAsMilliSecond(1);
                        if (Utils.CompareValue(RunTimeAsMilliSecond, 0, Utils.cnsCompareMillisecondsEpsilonValue) == 0)
                        {
                            if (Utils.CompareValue(ProducibleQuantity, 0) == 1)
                                RunTimeAsMilliSecond = Utils.cnsCompareMillisecondsEpsilonValue + 1;
                            else
                                throw new BaseAlgorithmException("İş için planlanması gereken " + lRemainingQuantity.ToString() + " adet miktar olduğu halde " + ProducibleQuantity + " adetlik iş parçacığının işlem süresi 0 olarak hesaplanmıştır", "FindCandidateJobUsageAndAvailableTimesForBoilerMachine");
                        }
                        #endregion

                        #region uygun zamanların kesişimlerini bulan fonksiyonu gerçekle (runtimelarda değişiklik var)
                        lOccupiedGreaterThanAvailable = false;
                        // Returns the slots for this quantity and moves pStartTime; lFirstYield is
                        // cleared right after the call, so only the first placement of a lot
                        // passes true.
                        var ListIntersectAvailableTimesOfRuntime = FindIntersectAvailableTimesOfRuntime(RunTimeAsMilliSecond, ProducibleQuantity, ref pStartTime, lFirstYield, ref lOccupiedGreaterThanAvailable, TScheduleInfoType.sitSchedule, false);
                        if (lFirstYield)
                            lFirstYield = false;

                        // The outer while ends once the remaining quantity compares equal to 0.
                        lRemainingQuantity -= ProducibleQuantity;

                        // The next placement starts at the beginning of the shared machine and
                        // resource availability found at pStartTime; without one no further
                        // placement is possible and an exception is thrown.
                        var intersectedAvailableTimes = IntersectAvailableTimeOfMachineAndProdResources(pStartTime, TScheduleInfoType.sitSchedule);
                        if (intersectedAvailableTimes != null)
                            pStartTime = intersectedAvailableTimes.StartTime;
                        else
                            throw new BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "FindCandidateJobUsageAndAvailableTimesForBoilerMachine");
                        #endregion

                        #region Kullanılan Aday İşi Aday İşin ProducedQuantity'sine ekle
                        foreach (var preReqNearestCanjobUsageItemDic_ in preReqNearestCanjobUsageItemDic)
                        {
                            double tmpUsedQ = 0;
                            // Same proportional charge as in the lookahead, now for the placement
                            // that was really made; exhausted candidates leave lPreReqtmp and are
                            // kept for the final reset.
                            double tmpCanProducedQ = HowManyCanProduced(pOperation, preReqNearestCanjobUsageItemDic_.Key, preReqNearestCanjobUsageItemDic_.Value.RemainingQuantity);
                            if (Utils.CompareValue(tmpCanProducedQ, 0) == 1)
                            {
                                tmpUsedQ = (preReqNearestCanjobUsageItemDic_.Value.RemainingQuantity * ProducibleQuantity) / tmpCanProducedQ;
                            }

                            preReqNearestCanjobUsageItemDic_.Value.UsedQuantity += tmpUsedQ;
                            if (Utils.CompareValue(preReqNearestCanjobUsageItemDic_.Value.RemainingQuantity, 0) == 0)
                            {
                                if (lPreReqtmp.Keys.Contains(preReqNearestCanjobUsageItemDic_.Key))
                                    lPreReqtmp[preReqNearestCanjobUsageItemDic_.Key].Remove(preReqNearestCanjobUsageItemDic_.Value);

                                preReqNearestCanjobUsageItemDic_.Value.Used = true;

                                pUsedCandidateJobList.Add(preReqNearestCanjobUsageItemDic_.Value);
                            }
                            var tmpCndUsage = preReqNearestCanjobUsageItemDic_.Value;
                            //şimdi şu listedeki ölçümleri sırayla kullanan adayları kendi listelerine ekleyecekler.
                            //hep aynı eleman eklenmemeli
                            for (int ind = 0; ind < ListIntersectAvailableTimesOfRuntime.Count; ind++)
                            {
                                AvailableTimeClass activeCandidateAvTime = ListIntersectAvailableTimesOfRuntime.ElementAt(ind);
 
                                if (ind == 0)
                                {
                                    switch (tmpCndUsage.CandidateType)
                                    {
                                        case TCandidateType.ctJob:
                                            Utility.AddCandidateJobUsageToList(tmpCndUsage.CandidateJob, tmpCndUsage.CandidateJobOperation, tmpCndUsage.MachineCode, tmpCndUsage.UsingProcessorCount,
                                                                                        tmpCndUsage.StartDate, tmpCndUsage.EndDate, tmpUsedQ, activeCandidateAvTime.usedCandidates, tmpCndUsage.StartDateOrg, tmpCndUsage.EndDateOrg);
                                            break;
                                        case TCandidateType.ctInventoryOnHand:
                                            Utility.AddCandidateJobUsageToList(tmpCndUsage.UsedProduct, tmpCndUsage.StartDate, tmpCndUsage.EndDate, tmpUsedQ, activeCandidateAvTime.usedCandidates, tmpCndUsage.ReservedInventoryUsage);
                                            break;
                                        case TCandidateType.ctDocument:
                                            Utility.AddCandidateJobUsageToList(tmpCndUsage.CandidateDocument, tmpCndUsage.StartDate, tmpCndUsage.EndDate, tmpUsedQ, activeCandidateAvTime.usedCandidates);
                                            break;
                                        // Candidate types not listed record no usage, but the slot
                                        // links are still set.
                                        default:
                                            break;
                                    }
                                    //tarih aralığı zaten varsa ilk tarih aralığının indexini ver
                                    //usedCandidates' a ekledikten sonra bulursam hep kendisini bulur kendi referansını döndürür..
                                    activeCandidateAvTime.mainAvtItem = activeCandidateAvTime;
                                }
                                else
                                {
                                    activeCandidateAvTime.mainAvtItem = ListIntersectAvailableTimesOfRuntime.ElementAt(0);
                                }
                            }

                        }
                        #endregion

                        #region Aynı Zaman Aralıklarını Birleştirme
                        // Each new slot is merged into pAvailableTimes when another object there
                        // has the same continued schedule info, schedule type, start and end; the
                        // object casts force a reference comparison so a slot never merges into
                        // itself.
                        for (int ind1 = 0; ind1 < ListIntersectAvailableTimesOfRuntime.Count; ind1++)
                        {
                            AvailableTimeClass avtTmp = ListIntersectAvailableTimesOfRuntime.ElementAt(ind1);
                            AvailableTimeClass avt = pAvailableTimes.Where(avt_ => (object)avt_ != (object)avtTmp
                                                                                && avt_.ContinuedJobScheduleInfo == avtTmp.ContinuedJobScheduleInfo
                                                                                && avt_.ScheduleInfoType == avtTmp.ScheduleInfoType
                                                                                && DateTime.Compare(avt_.StartTime, avtTmp.StartTime) == 0
                                                                                && DateTime.Compare(avt_.EndTime, avtTmp.EndTime) == 0).FirstOrDefault();
                            if (avt != null)
                            {
                                // A merged slot sums the quantities and appends the candidate
                                // usages of the new slot.
                                avt.Quantity += avtTmp.Quantity;
                                avt.usedCandidates.AddRange(avtTmp.usedCandidates);
                            }
                            else
                            {
                                pAvailableTimes.Add(avtTmp);
                            }
                        }
                        #endregion
                    }
                    Temp_SetupTimeForNextOperationAsMilliSecond = 0;
                    Temp_oldSetupTimeForNextOperationAsMilliSecond = 0;

                } while (repeatGettingAllAvailableTimes);
                setupTimeForNextOperationAsMilliSecond = Temp_SetupTimeForNextOperationAsMilliSecond;
                oldSetupTimeForNextOperationAsMilliSecond = Temp_oldSetupTimeForNextOperationAsMilliSecond;
                #region tüm kullanılan adaylar sıfırlanıyor
                // Candidates exhausted by the main placement are reset, so later calls see them
                // unused with no used quantity.
                foreach (var cndTmp in pUsedCandidateJobList)
                {
                    cndTmp.Used = false;
                    cndTmp.UsedQuantity = 0;
                }
                // Candidates still held in the choice map that were charged partly but never
                // exhausted are cleared as well.
                foreach (KeyValuePair<PreRequirementInfo, CandidateUsageClass> p in preReqNearestCanjobUsageItemDic)
                {
                    CandidateUsageClass lcand = p.Value;
                    if ((lcand.Used == false) && (Utils.CompareValue(lcand.UsedQuantity, 0) == 1))
                    {
                        lcand.Used = false;
                        lcand.UsedQuantity = 0;
                    }
                }
                #endregion
                #region dick list scheduleInfo list'ten gecici olarak tutuldugu icin onu siliyorum
                IJobScheduleInfoList lSILSchedule = Operation.ScheduleInfoList;
                // Walks from the end so RemoveScheduleInfoAt does not shift entries not yet
                // visited; each schedule info of this machine is removed from the operation before
                // the slots are returned.
                for (int siIdx = lSILSchedule.JobScheduleInfoCount - 1; siIdx >= 0; siIdx--)
                {
                    if (lSILSchedule.GetScheduleInfo(siIdx).MachineCode == pTheMachine.Code)
                        Operation.ScheduleInfoList.RemoveScheduleInfoAt(siIdx);
                }
                #endregion
                return pAvailableTimes;
            }
            catch (Exception ex)
            {
                if (candidateUsage)
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi ve hangi aday ön ihtiyaçları kullanacağının bulunması işleminde hata", "FindCandidateJobUsageAndAvailableTimesForBoilerMachine", ex);
                else
                    throw new BaseAlgorithmException("Operasyonun makineye yerleştirilmesi işleminde hata", "FindCandidateJobUsageAndAvailableTimesForBoilerMachine", ex);
            }

        }
        #endregion
        #region candidate job methods

        /// <summary>
        /// For each prerequisite, charges candidates from the end of its list backward until their
        /// producible total reaches ProducibleQuantity, recording each charge on the first slot of
        /// AvailableTimeItemsTmp. Example: ProducibleQuantity 30 with the last two candidates
        /// allowing 20 and 25: the first is charged fully (total 20), the second covers the
        /// remaining 10 and is charged remaining*10/25 without being marked Used.
        /// </summary>
        private void FindUsedCandidateJobUsages(IOperation activeJobOperation, Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqNearestCanjobUsageItemListDic, double ProducibleQuantity, List<CandidateUsageClass> UsedCandidateJobList, List<AvailableTimeClass> AvailableTimeItemsTmp)
        {
            try
            {
                foreach (var preReqNearestCanjobUsageItemDictmp in preReqNearestCanjobUsageItemListDic)
                {
                    double tmpTotalQ = 0;
                    double tmpUsedQ = 0;
                    var preReqNearestCanjobUsageItemListTmp = preReqNearestCanjobUsageItemDictmp.Value;
                    for (int CJUIdx = preReqNearestCanjobUsageItemListTmp.Count - 1; CJUIdx >= 0; CJUIdx--)
                    {
                        tmpUsedQ = 0;
                        var tmpCandJobUsage = preReqNearestCanjobUsageItemListTmp[CJUIdx];
                        double tmpCanProduceQ = HowManyCanProduced(activeJobOperation, preReqNearestCanjobUsageItemDictmp.Key, tmpCandJobUsage.RemainingQuantity);
                        // An exact match charges the candidate's whole remaining quantity, marks
                        // it Used and ends this prerequisite.
                        if (Utils.CompareValue(tmpTotalQ + tmpCanProduceQ, ProducibleQuantity) == 0)
                        {
                            tmpUsedQ = tmpCandJobUsage.RemainingQuantity;
                            tmpCandJobUsage.UsedQuantity += tmpCandJobUsage.RemainingQuantity;
                            tmpCandJobUsage.Used = true;
                            UsedCandidateJobList.Add(tmpCandJobUsage);
                            AddCandidateJobUsageToListAndFindMainAvtItem(AvailableTimeItemsTmp, tmpCandJobUsage, tmpUsedQ);
                            break;
                        }
                        else if (Utils.CompareValue(tmpTotalQ + tmpCanProduceQ, ProducibleQuantity) == 1)
                        {
                            // The proportional charge below divides by tmpCanProduceQ, so a
                            // candidate that allows nothing ends this prerequisite instead.
                            if (Utils.CompareValue(tmpCanProduceQ, 0) != 1)
                                break;

                            // Partial charge: only the share of the candidate needed for the
                            // quantity still missing; the candidate stays unused so it can supply
                            // more later.
                            tmpUsedQ = (tmpCandJobUsage.RemainingQuantity * (ProducibleQuantity - tmpTotalQ)) / tmpCanProduceQ;
                            tmpCandJobUsage.UsedQuantity += tmpUsedQ;
                            AddCandidateJobUsageToListAndFindMainAvtItem(AvailableTimeItemsTmp, tmpCandJobUsage, tmpUsedQ);
                            break;
                        }
                        else
                        {
                            // The candidate falls short of the target, so it is charged fully, its
                            // quantity joins the running total and the walk goes on to the
                            // previous candidate.
                            tmpUsedQ = tmpCandJobUsage.RemainingQuantity;
                            tmpTotalQ += tmpCanProduceQ;
                            tmpCandJobUsage.UsedQuantity += tmpCandJobUsage.RemainingQuantity;
                            tmpCandJobUsage.Used = true;
                            UsedCandidateJobList.Add(tmpCandJobUsage);
                            AddCandidateJobUsageToListAndFindMainAvtItem(AvailableTimeItemsTmp, tmpCandJobUsage, tmpUsedQ);
                            continue;
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Çizelgelenecek operasyon ile ilgili ön ihtiyaçları karşılamak için aday işlerin hangi iş parçacıklarının kullanılacağının belirlenmesi işleminde hata", "FindUsedCandidateJobUsages", ex);
            }
        }

        /// <summary>
        /// Records one candidate's charge on the first slot's usedCandidates, picking the
        /// Utility.AddCandidateJobUsageToList overload by candidate type, and points the
        /// mainAvtItem of every slot at that first slot. An empty list records nothing; unlisted
        /// candidate types record nothing but the links are still set.
        /// </summary>
        private void AddCandidateJobUsageToListAndFindMainAvtItem(List<AvailableTimeClass> AvailableTimeItemsTmp, CandidateUsageClass cjuTmp, double tmpUsedQ)
        {
            //şimdi şu listedeki ölçümleri sırayla kullanan adayları kendi listelerine ekleyecekler.
            //hep aynı eleman eklenmemeli
            for (int AGIdx = 0; AGIdx < AvailableTimeItemsTmp.Count; AGIdx++)
            {
                AvailableTimeClass activeCandidateAvTime = AvailableTimeItemsTmp.ElementAt(AGIdx);
                if (AGIdx == 0)
                {
                    switch (cjuTmp.CandidateType)
                    {
                        case TCandidateType.ctJob:
                            Utility.AddCandidateJobUsageToList(cjuTmp.CandidateJob, cjuTmp.CandidateJobOperation, cjuTmp.MachineCode, cjuTmp.UsingProcessorCount,
                                                                        cjuTmp.StartDate, cjuTmp.EndDate, tmpUsedQ, activeCandidateAvTime.usedCandidates, cjuTmp.StartDateOrg, cjuTmp.EndDateOrg);
                            break;
                        case TCandidateType.ctInventoryOnHand:
                            Utility.AddCandidateJobUsageToList(cjuTmp.UsedProduct, cjuTmp.StartDate, cjuTmp.EndDate, tmpUsedQ, activeCandidateAvTime.usedCandidates, cjuTmp.ReservedInventoryUsage);
                            break;
                        case TCandidateType.ctDocument:
                            Utility.AddCandidateJobUsageToList(cjuTmp.CandidateDocument, cjuTmp.StartDate, cjuTmp.EndDate, tmpUsedQ, activeCandidateAvTime.usedCandidates);
                            break;
                    }
                    //tarih aralığı zaten varsa ilk tarih aralığının indexini ver
                    //usedCandidates' a ekledikten sonra bulursam hep kendisini bulur kendi referansını döndürür..
                    activeCandidateAvTime.mainAvtItem = activeCandidateAvTime;
                }
                else
                {
                    activeCandidateAvTime.mainAvtItem = AvailableTimeItemsTmp.ElementAt(0);
                }
            }
        }

        /// <summary>
        /// bu operasyona kadarki ılk uygun zamanlardan itibaren, ön ihtiyaçların en büyük miktardaki lotlarını kullanarak ve eğer faal iş varsa onların kullanımlarını da hesaba katarak,
        /// ayrıca diğer lotları dikkate almıyarak Plana en fazla yüzde 100lük bir lot arası bulunur.
        /// ürün ağacı planlanan operasyonda tüketilebilicek yüzde yüz lik bir lot için aday işlerin kullanımlarını bulur
        /// </summary>
        /// <param name="preReqNearestCanjobUsageItemListDic">yüzde yüz'den oluşmuyor,kümülatif toplamı yuzde 100 oluyor.preReq bazında yüzdeleri bu dictionaryde kullanılıyor..</param>
        private double GetProducibleQuantityOfLotValuesAndPrepareDic(IOperation activeJobOperation, IMachine activeJobOperationMachine, Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic, ref DateTime BaseTime, Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqNearestCanjobUsageItemListDic)
        {
            try
            {
                // The output is rebuilt from scratch: per prerequisite, the unused candidates that
                // have ended by BaseTime.
                preReqNearestCanjobUsageItemListDic.Clear();
                for (int preReqIdx = 0; preReqIdx < preReqCandidaJobUsageDic.Count; preReqIdx++)
                {
                    var prereq = preReqCandidaJobUsageDic.Keys.ElementAt(preReqIdx);
                    var prereqItemList = preReqCandidaJobUsageDic.Values.ElementAt(preReqIdx);
                    for (int prereqItemIdx = 0; prereqItemIdx < prereqItemList.Count; prereqItemIdx++)
                    {
                        var tmpCanJob = prereqItemList[prereqItemIdx];

                        // Candidates ending at or before BaseTime are ready; Used ones are
                        // skipped.
                        if (tmpCanJob.EndDate <= BaseTime)
                        {
                            if (tmpCanJob.Used != true)
                            {
                                if (preReqNearestCanjobUsageItemListDic.ContainsKey(prereq))
                                {
                                    preReqNearestCanjobUsageItemListDic[prereq].Add(tmpCanJob);
                                }
                                else
                                {
                                    var preReqNearestCanjobUsageItemListTmpList_ = new List<CandidateUsageClass>();
                                    preReqNearestCanjobUsageItemListTmpList_.Add(tmpCanJob);
                                    preReqNearestCanjobUsageItemListDic.Add(prereq, preReqNearestCanjobUsageItemListTmpList_);
                                }
                            }
                        }
                        else
                        {
                            // A candidate ending after BaseTime matters only when its prerequisite
                            // has nothing ready yet; a prerequisite with an empty list gets no
                            // entry and never moves BaseTime.
                            if (!preReqNearestCanjobUsageItemListDic.ContainsKey(prereq))
                            {
                                // BaseTime moves on by at least one second, then to the start of
                                // the machine's next available time when one is returned, so each
                                // restart scans from a later time.
                                BaseTime = BaseTime.AddSeconds(1);

                                var availableTimesOfActiveMachine = activeJobOperationMachine.AvailableTimes;
                                if (availableTimesOfActiveMachine != null)
                                {
                                    IAvailableTime nextAvTime = null;
                                    try
                                    {
                                        nextAvTime = availableTimesOfActiveMachine.GetNextAvailableTimeAfterTime(BaseTime);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Lookup failures are rethrown naming the machine code and
                                        // the time searched from.
                                        throw new BaseAlgorithmException(activeJobOperationMachine.MachineInfo.Code + " makinesi için " + BaseTime.ToString() + " zamanından sonraki uygun zamanın bulunması işleminde hata", "GetProducibleQuantityOfLotValuesAndPrepareDic", ex);
                                    }
                                    if (nextAvTime != null)
                                    {
                                        BaseTime = nextAvTime.StartTime;
                                    }
                                }
                                else
                                {
                                    // A machine without an available-times list gives no next
                                    // start, so the search fails here.
                                    throw new BaseAlgorithmException(activeJobOperationMachine.MachineInfo.Code + " makinesinin uygun zamanlar listesinin bulunması işleminde hata", "GetProducibleQuantityOfLotValuesAndPrepareDic");
                                }

                                preReqNearestCanjobUsageItemListDic.Clear();
                                // Setting preReqIdx to -1 before break makes the outer for resume
                                // at 0 after its increment, so all prerequisites are scanned again
                                // against the new BaseTime.
                                preReqIdx = -1;
                                break;
                            }
                        }

                    }

                }

                double ProducibleQuantity = 0.0;
                if (preReqNearestCanjobUsageItemListDic.Count > 0)
                {
                    // Smallest producible quantity over the prerequisites, each using the summed
                    // remaining quantity of its ready candidates; with no ready prerequisite the
                    // result is 0. Example: A (non-unit) with 6 and 4 remaining gives 10, B (unit,
                    // quantity 2) with 3 remaining gives 6, so the result is 6.
                    ProducibleQuantity = preReqNearestCanjobUsageItemListDic.Min(x => HowManyCanProduced(activeJobOperation, x.Key, x.Value.Sum(y => y.RemainingQuantity)));

                }

                return ProducibleQuantity;
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException(BaseTime.ToString() + " tarihinde çizelgelenebilecek işlerin hangi ön ihtiyaçlardan karşılanacağının bulunması sırasında hata", "GetProducibleQuantityOfLotValuesAndPrepareDic", ex);
            }
        }

        /// <summary>
        /// bu operasyona kadarki ılk uygun zamanlardan itibaren, ön ihtiyaçların en büyük miktardaki lotlarını kullanarak ve eğer faal iş varsa onların kullanımlarını da hesaba katarak,
        /// ayrıca diğer lotları dikkate almıyarak Plana en fazla yüzde 100lük bir lot arası bulunur.
        /// ürün ağacı planlanan operasyonda tüketilebilicek yüzde yüz lik bir lot için aday işlerin kullanımlarını bulur
        /// </summary>
        private double GetProducibleQuantityOfLotValues(IOperation activeJobOperation, Dictionary<PreRequirementInfo, List<CandidateUsageClass>> preReqCandidaJobUsageDic, ref DateTime BaseTime, Dictionary<PreRequirementInfo, CandidateUsageClass> preReqNearestCanjobUsageItemDic)
        {
            try
            {
                // The start value acts as no limit; with an empty dictionary it is returned
                // unchanged, and the boiler placement then cuts it to the quantity left.
                double ProducibleQuantity = 1e8;
                foreach (var prereq in preReqCandidaJobUsageDic)
                {
                    CandidateUsageClass tmpNearestCanJobUsageItem;
                    // A prerequisite that already has a chosen candidate keeps it, so one
                    // candidate supplies successive placements until it is exhausted and removed
                    // by the caller.
                    if (preReqNearestCanjobUsageItemDic.ContainsKey(prereq.Key))
                    {
                        tmpNearestCanJobUsageItem = preReqNearestCanjobUsageItemDic[prereq.Key];
                    }
                    else if (prereq.Value.Count > 0)
                    {
                        //Basetimedan başlayan Aday işin aday kullanımlarını bul
                        tmpNearestCanJobUsageItem = GetNearestLotValue(prereq.Value, ref BaseTime);
                        // GetNearestLotValue may move BaseTime to the chosen candidate's end date;
                        // prerequisites handled later in this loop search from the moved time,
                        // while earlier choices stay. A null result means every candidate of the
                        // prerequisite is Used.
                        if (tmpNearestCanJobUsageItem != null)
                        {
                            preReqNearestCanjobUsageItemDic.Add(prereq.Key, tmpNearestCanJobUsageItem);
                        }
                        else
                        {
                            throw new BaseAlgorithmException("İşin '" + prereq.Key.PreReq.Product.Code + "' önihtiyacını karşılayabileceği bir iş parçacığı bulunamdı", "GetProducibleQuantityOfLotValues");
                        }
                    }
                    else
                    {
                        throw new BaseAlgorithmException("İşin '" + prereq.Key.PreReq.Product.Code + "' önihtiyacını karşılayabileceği iş parçacıkları listesi boş olduğundan herhangi bir uygun parça bulunamdı", "GetProducibleQuantityOfLotValues");
                    }
                    // The chosen candidate's remaining quantity converted by HowManyCanProduced;
                    // the smallest value over all prerequisites limits the placement.
                    double LotProd = HowManyCanProduced(activeJobOperation, prereq.Key, tmpNearestCanJobUsageItem.RemainingQuantity);
                    if (Utils.CompareValue(ProducibleQuantity, LotProd) == 1)
                    {
                        ProducibleQuantity = LotProd;
                    }
                }
                return ProducibleQuantity;
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("İşin önihtiyaclarını karşılayabileceği en uygun iş parçacıklarının bulunması işleminde hata", "GetProducibleQuantityOfLotValues", ex);
            }
        }

        private double HowManyCanProduced(IOperation activeJobOperation, PreRequirementInfo preReq, double Quantity)
        {
            try
            {
                // Unit prerequisites multiply the quantity by UnitPreRequirementQuantity (10 with
                // 2 gives 20); any other type returns the quantity unchanged.
                if (preReq.PreReqType == TPreReqType.trUnitPreReq)
                {
                    //Her biri için lazım
                    return Quantity * preReq.PreReq.UnitPreRequirementQuantity;
                }
                else
                {
                    //Hepsi için lazım 
                    return Quantity;
                }
            }

            catch (Exception ex)
            {
                throw new BaseAlgorithmException(preReq.PreReq.Product.Code + " önihtiyacına ait iş parçacığı ile ne kadarlık bir üretim yapılabileceğinin hesaplanması sırasında hata", "HowManyCanProduced", ex);
            }
        }


        /// <summary>
        /// Picks the candidate to draw from at BaseTime, assuming the list is ordered by EndDate:
        /// from the BinarySearch position on, the last unused candidate ending at or before
        /// BaseTime, or else the first unused one ending later, which moves BaseTime to its end
        /// date. Example: ends 08:00, 10:00, 12:00 and BaseTime 11:00 give index 1; 10:00 is picked
        /// and 12:00 stops the scan. If 10:00 is Used, 12:00 is picked and BaseTime becomes 12:00.
        /// </summary>
        private static CandidateUsageClass GetNearestLotValue(List<CandidateUsageClass> list, ref DateTime BaseTime)
        {
            CandidateUsageClass tmpNearestCjuClone = null;
            bool lEqualTimeIsFound = false;
            int index = 0;

            index = BinarySearch(list, BaseTime);

            for (int CJUIdx = index; CJUIdx < list.Count; CJUIdx++)//önce basetimedan sonrasına yada eşitine bak eşitini bulamazsan sonrasından devam et
            {
                CandidateUsageClass tmpCjuClone = list[CJUIdx];
                if (!tmpCjuClone.Used)
                {
                    if (tmpCjuClone.EndDate <= BaseTime)
                    {
                        tmpNearestCjuClone = tmpCjuClone;
                        lEqualTimeIsFound = true;
                    }
                    else
                    {
                        if (lEqualTimeIsFound)//zaten bitenler içinde en küçüğü bulundu
                            break;

                        tmpNearestCjuClone = tmpCjuClone;
                        BaseTime = tmpNearestCjuClone.EndDate;
                        break;
                    }
                }
            }

            // Only when the forward scan finds nothing unused do the same tests run from index
            // down to 0; each unused candidate met there replaces the choice, so the lowest one
            // reached wins. Null is returned only when every candidate is Used.
            if (tmpNearestCjuClone == null)
            {
                for (int CJUIdx = index; CJUIdx >= 0; CJUIdx--)//önce basetimedan sonrasına yada eşitine bak eşitini bulamazsan sonrasından devam et
                {
                    CandidateUsageClass tmpCjuClone = list[CJUIdx];
                    if (!tmpCjuClone.Used)
                    {
                        if (tmpCjuClone.EndDate <= BaseTime)
                        {
                            tmpNearestCjuClone = tmpCjuClone;
                            lEqualTimeIsFound = true;
                        }
                        else
                        {
                            if (lEqualTimeIsFound)//zaten bitenler içinde en küçüğü bulundu
                                break;

                            tmpNearestCjuClone = tmpCjuClone;
                            BaseTime = tmpNearestCjuClone.EndDate;
                            break;
                        }
                    }
                }
            }

            return tmpNearestCjuClone;

        }

        /// <summary>
        /// Binary search on EndDate with exclusive bounds -1 and Count: given ascending order,
        /// entries at or below minIndex end at or before BaseTime and entries at or above maxIndex
        /// end after it. An exact end date returns its index; otherwise the result is the last
        /// entry ending before BaseTime, or 0 when none does or the list is empty. Example: ends
        /// 08:00, 10:00, 12:00 and BaseTime 11:00: mid 1 sets minIndex 1, mid 2 sets maxIndex 2,
        /// result 1.
        /// </summary>
        private static int BinarySearch(List<CandidateUsageClass> list, DateTime BaseTime)
        {
            int minIndex = -1;
            int maxIndex = list.Count;
            int index = 0;
            CandidateUsageClass tmpCjuClone = null;
            DateTime dtTmpCjuClone;
            index = 0;

            if (list.Count > 0)
            {
                while (minIndex < maxIndex - 1)
                {
                    index = (minIndex + maxIndex) / 2;
                    if (index > -1 && index < list.Count)
                    {
                        tmpCjuClone = list[index];
                        // A null entry stops the search and gives index 0.
                        if (tmpCjuClone != null)
                        {
                            dtTmpCjuClone = tmpCjuClone.EndDate;
                            if (BaseTime < dtTmpCjuClone)
                            {
                                maxIndex = index;
                            }
                            else if (BaseTime == dtTmpCjuClone)
                            {
                                return index;
                            }
                            else
                            {
                                minIndex = index;
                            }
                            // The candidate answer is refreshed after each step, so the value left
                            // when the bounds meet is the last entry known to end before BaseTime.
                            index = Math.Max(0, minIndex);
                        }
                        else
                        {
                            index = 0;
                            break;
                        }
                    }
                    else
                    {
                        index = 0;
                    }
                }
            }

            return index;
        }
        #endregion
    }

}
