/*
 * Tracks one prerequisite product of a job and decides whether it can be covered. The constructor
 * computes the full requirement once, from the first operation's quantity to schedule.
 * CheckPreRequirementDone then covers a per-call quantity from sources in a fixed order: reserved
 * on-hand stock, scheduled candidate jobs, candidate documents and finally free on-hand stock.
 * Each source's usage is appended to the caller's list, and IsPreRequirementDone is set
 * accordingly. When on-hand control is off, the inventory properties report false or zero.
 */
using System;
using System.Collections.Generic;
using ScheduleDataModel;
using Dorlevel.Schedule;
using System.Linq;

namespace BaseAlgorithm
{
    public class PreRequirement
    {
        /// <summary>
        /// The requirement for the full quantity to schedule, fixed at construction. The inventory
        /// properties compare against this value, not against the per-call quantity.
        /// </summary>
        private double fRequirementQuantityOrg;
        public IPreRequirement PreRequirementItem;
        public IProduct Product;
        public List<CandidateJob> CandidateJobList;        
        /// <summary>
        /// True when reserved stock covers the original requirement, within epsilon; a CompareValue
        /// below 1 means requirement ≤ reserved.
        /// </summary>
        public bool ReservedInventoryOnhandQuantityEnough
        {
            get
            {
                if (Utility.InventoryOnhandControl == false)
                    return false;

                return ((Utils.CompareValue(fRequirementQuantityOrg, ReservedInventoryOnhandQuantity, Utils.cnsCompareEpsilonValue) < 1)); //Rezerve stoktan miktar yeterli ise
            }
        }

        public double ReservedInventoryOnhandQuantity
        {
            get
            {
                if (Utility.InventoryOnhandControl == false)
                    return 0;

                // Reserved stock is looked up by the job's order number and order control.
                return (Product.InventoryOnhandInfo.GetReservedInventoryOnhandQuantity(JobItem.ProductionOrder.OrderNo,
                                                                                            JobItem.ProductionOrder.OrderControl));
            }
        }
        /// <summary>
        /// Subtracted from the usable free stock below; only the constructor sets it in this class.
        /// </summary>
        public double UsedFreeInventoryOnhandQuantity;
        public double UsableFreeInventoryOnhandQuantity
        {
            get
            {
                if (Utility.InventoryOnhandControl == false)
                    return 0;

                // Usable free stock is max(0, min(cap, requirement − reserved) − used). With
                // requirement 100, reserved 30, cap 50 and used 10: min(50, 70) = 50, minus 10
                // gives 40.
                return (Math.Max(0, Math.Min(PreRequirementItem.UsableMaxInventoryOnhandQuantity,
                                             fRequirementQuantityOrg - ReservedInventoryOnhandQuantity)
                                            - UsedFreeInventoryOnhandQuantity));
            }
        } //Serbest bırakılabilecek miktar
        public Job JobItem;
        public Operation OperationItem;
        /// <summary>
        /// The job must have at least one operation, because the first operation's quantity to
        /// schedule drives the requirement; otherwise the constructor throws.
        /// </summary>
        public PreRequirement(Job PJob, IPreRequirement pPreRequirementItem)
        {
            JobItem = PJob;
            if (JobItem.OperationList.Count > 0)
                OperationItem = JobItem.OperationList.First();
            else
                throw (new BaseAlgorithmException(JobItem.ProductionOrder.Number + " numaralı iş emrinin rotasında operasyon bulunamadı", "PreRequirement"));

            PreRequirementItem = pPreRequirementItem;
            Product = pPreRequirementItem.Product;

            CandidateJobList = new List<CandidateJob>();
            var quantity = JobItem.ProductionOrder.Quantity;
            quantity = OperationItem.QuantityToSchedule;//operasyon üzerinden gidilerek çekime açılmasının önüne geçilir.
            fRequirementQuantityOrg = Utils.GetPreRequirementQuantityForQuantity(PreRequirementItem, quantity);
            UsedFreeInventoryOnhandQuantity = 0;
            IsPreRequirementDone = false;
        }
        public bool IsPreRequirementDone;

        /// <summary>
        /// pProductionOperationQuantity is passed by ref because the partial-coverage path below
        /// may lower it to the amount that can be covered.
        /// </summary>
        internal void CheckPreRequirementDone(IScheduleData ScheduleData,
                                              List<CandidateUsageClass> candidateJobUsageList,
                                              ref double pProductionOperationQuantity, string pNextmachineCode)
        {

            try
            {
                Utility.ProfilerStart("CheckPreRequirementDone", false);
                // Resetting first keeps a result from an earlier call from carrying over.
                IsPreRequirementDone = false;
                DateTime StartDate = ScheduleData.StartDate;
                IPreRequirement tmpPreReq = PreRequirementItem;
                // The requirement for this call comes from the passed quantity, which can differ
                // from the original requirement.
                double tmpQuantity = Utils.GetPreRequirementQuantityForQuantity(tmpPreReq, pProductionOperationQuantity);
                double RequirementQuantity = tmpQuantity;

                IProduct product = tmpPreReq.Product;

                // Full reserved coverage adds one usage entry for all reserved stock at the
                // schedule start, flagged true, and skips every other source.
                if (ReservedInventoryOnhandQuantityEnough)
                {
                    IsPreRequirementDone = true;
                    Utility.AddCandidateJobUsageToList(product, StartDate, StartDate,
                                                ReservedInventoryOnhandQuantity,
                                                candidateJobUsageList,
                                                true);
                    RequirementQuantity = 0;
                    return;
                }
                else
                {
                    // Partial reserved stock is still used, and only the rest is sought from the
                    // other sources.
                    if (Utils.CompareValue(ReservedInventoryOnhandQuantity, 0, Utils.cnsCompareEpsilonValue) == 1)
                    {
                        Utility.AddCandidateJobUsageToList(product, StartDate, StartDate,
                                                    ReservedInventoryOnhandQuantity,
                                                    candidateJobUsageList,
                                                    true);
                        RequirementQuantity = tmpQuantity - ReservedInventoryOnhandQuantity;
                    }
                }

                //Rezerve stokta yeterli miktar yoksa
                bool isCandidateJobUsable = FindUsableCandidateJobList(ScheduleData, candidateJobUsageList, ref RequirementQuantity, pNextmachineCode);
                // Candidate jobs, then documents, each lower RequirementQuantity by ref. Their
                // usage entries are appended even after the requirement reaches zero.
                FindUsableCandidateDocList(candidateJobUsageList, ref RequirementQuantity);

                // Free stock is limited both by this prerequisite's usable amount and by the
                // product's remaining free stock. With usable 40 and remaining 25, an entry of 25
                // is added, flagged false.
                double remainingFreeInventoryQuantity = Product.InventoryOnhandInfo.GetRemainingFreeInventoryOnhandInfoQuantity();
                if (Utils.CompareValue(UsableFreeInventoryOnhandQuantity, 0, Utils.cnsCompareEpsilonValue) == 1
                && Utils.CompareValue(remainingFreeInventoryQuantity, 0, Utils.cnsCompareEpsilonValue) == 1)
                {
                    double quantity = Math.Min(UsableFreeInventoryOnhandQuantity, remainingFreeInventoryQuantity);
                    Utility.AddCandidateJobUsageToList(product, StartDate, StartDate,
                                                quantity,
                                                candidateJobUsageList,
                                                false);
                    RequirementQuantity = Math.Max(0, RequirementQuantity - quantity);
                }
                // A requirement of zero or less, within epsilon, means every source together
                // covers the call's quantity.
                if (Utils.CompareValue(RequirementQuantity, 0, Utils.cnsCompareEpsilonValue) < 1)//Eğer talep miktarının tamamı operasyon miktarını karşılıyor ise 
                {
                    IsPreRequirementDone = true;
                    return;
                }
                // Partial coverage applies only when every candidate job is scheduled and the unit
                // quantity is positive. With a per-call requirement of 80, 20 left and a unit
                // quantity of 0.5, the covered amount is (80 − 20) × 0.5 = 30.
                if (isCandidateJobUsable && Utils.CompareValue(tmpPreReq.UnitPreRequirementQuantity, 0, Utils.cnsCompareEpsilonValue) == 1)
                {
                    double miktar = (tmpQuantity - RequirementQuantity) * tmpPreReq.UnitPreRequirementQuantity;

                    // When CheckPreReqQuantiy is off, the prerequisite is accepted for that
                    // amount, and both the caller's quantity and the first operation's
                    // QuantityToSchedule become 30.
                    if (Utility.CheckPreReqQuantiy == false 
                    && Utils.CompareValue(miktar, 0, Utils.cnsCompareEpsilonValue) == 1)
                    {
                        IsPreRequirementDone = true;
                        pProductionOperationQuantity = miktar;
                        OperationItem.QuantityToSchedule = miktar;
                    }
                }
            }
            finally
            {
                Utility.ProfilerStop("CheckPreRequirementDone");
            }
        }
        /// <summary>
        /// Adayların kullanılabilir olup olmadığına bakılıyor.
        /// </summary>
        /// <returns>
        ///    True ise bu ön ihtiyacın tamamı karşılanabilecek durumda demektir.
        ///    False ise ön ihtiyacın bir kısmı karşılanabilecek duruma gelmiş olabilir.
        /// </returns>
        private bool FindUsableCandidateJobList(IScheduleData ScheduleData,
                                                List<CandidateUsageClass> candidateJobUsageList,
                                                ref double RequirementQuantity, string pNextmachineCode)
        {
            try
            {
                Utility.ProfilerStart("FindUsableCandidateJobList", false);
                //İş parçacığı talebinin kullanılabilir olup olmadığı
                bool result = true;
                //Eğer talep edilen miktar, aday işlerde kullanılabilir olan miktarlardan küçük ise, o ön ihtiyacı karşılayan aday işler bulunmuş demektir.

                for (int i = 0; i < CandidateJobList.Count; i++)
                {
                    // Unscheduled candidates set the result to false but do not stop the loop, so
                    // scheduled ones later in the list still contribute.
                    CandidateJob tmpCandidateJob = CandidateJobList[i];
                    //Sıradaki iş planlanmış mı
                    IJob tmpJob = tmpCandidateJob.Job.JobItem;

                    if (tmpJob.IsScheduled)
                    {
                        //işin rotasında operasyon olup olmadığı kotnrol edilmesi gerekiyor.
                        if (tmpCandidateJob.Job.OperationList.Count > 0)
                        {
                            IOperation tmpOp = tmpCandidateJob.Job.OperationList.Last().OperationItem;

                            // Lot values come from the candidate job's last operation, and all of
                            // them are added to the usage list, not just the part consumed.
                            var tmpCandidateUsageList = Utility.GetLotValueList(ScheduleData, tmpJob, tmpOp, tmpCandidateJob.Job.Product, false,
                                                                                tmpCandidateJob.Job.ProductionOrder.Number,
                                                                                pNextmachineCode,
                                                                                tmpCandidateJob.Job.OperationList.Last().LotValueSetInfoForContinuousOvenList);
                            candidateJobUsageList.AddRange(tmpCandidateUsageList);

                            double tmpquantity = 0;
                            if (tmpCandidateUsageList.Count > 0)
                                tmpquantity = tmpCandidateUsageList.Sum(x => x.Quantity);

                            double usedCandidateJobQuantity;
                            // Consumption is capped at what remains. With requirement 50, lots of
                            // 30 use 30 and leave 20; a next candidate with 40 uses 20 and leaves
                            // 0.
                            if (Utils.CompareValue(RequirementQuantity, tmpquantity, Utils.cnsCompareEpsilonValue) < 0)
                            {
                                usedCandidateJobQuantity = RequirementQuantity;
                            }
                            else
                            {
                                usedCandidateJobQuantity = tmpquantity;
                            }

                            RequirementQuantity = RequirementQuantity - usedCandidateJobQuantity;
                        }
                    }
                    else
                    {
                        //Aday işlerden biri planlanmadı ise, sonuç bulunamadı
                        result = false;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("İşin " + PreRequirementItem.Product.Code + " kodlu ön ihtiyacını karşılayacak aday işlerin ve kullanılabilecek iş parçacıklarının" +
                                                 " bulunması işleminde hata",
                                                 "FindUsableCandidateJobList", ex);
            }
            finally
            {
                Utility.ProfilerStop("FindUsableCandidateJobList");
            }
        }

        /// <summary>
        /// Documents with a positive quantity become usage entries dated at their delivery date for
        /// both start and end, with the same capped subtraction. A null document list adds nothing.
        /// </summary>
        private void FindUsableCandidateDocList(List<CandidateUsageClass> candidateJobUsageList,
                                                ref double RequirementQuantity)
        {
            try
            {
                var candidateDocList = PreRequirementItem.CandidateDocList;
                if(candidateDocList != null)
                {
                    for (int i = 0; i < candidateDocList.CandidateDocumentCount; i++)
                    {
                        var tmpCandidateDoc = candidateDocList.GetCandidateDocument(i);
                        var candidateDoc = tmpCandidateDoc.Document;
                        if (candidateDoc.DocumentQuantity > 0)
                        {
                            CandidateUsageClass tmpCandidateUsageClass = new CandidateUsageClass(tmpCandidateDoc);
                            tmpCandidateUsageClass.Quantity = candidateDoc.DocumentQuantity;

                            DateTime tmpDate = candidateDoc.DeliveryDate;
                            tmpCandidateUsageClass.StartDate = tmpDate;
                            tmpCandidateUsageClass.EndDate = tmpDate;
                            candidateJobUsageList.Add(tmpCandidateUsageClass);

                            double usedCandidateJobQuantity;
                            if (Utils.CompareValue(RequirementQuantity, tmpCandidateUsageClass.Quantity, Utils.cnsCompareEpsilonValue) < 0)
                            {
                                usedCandidateJobQuantity = RequirementQuantity;
                            }
                            else
                            {
                                usedCandidateJobQuantity = tmpCandidateUsageClass.Quantity;
                            }
                            RequirementQuantity = RequirementQuantity - usedCandidateJobQuantity;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("İşin " + PreRequirementItem.Product.Code + " kodlu ön ihtiyacını karşılayacak aday işlerin ve kullanılabilecek iş parçacıklarının" +
                                                 " bulunması işleminde hata",
                                                 "FindUsableCandidateJobList", ex);
            }
        }
    }
}
