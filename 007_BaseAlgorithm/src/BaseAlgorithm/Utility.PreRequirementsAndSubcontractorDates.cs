/*
 * Updates the scheduler's earliest-start bounds as jobs are placed, and works out subcontractor
 * shipping dates. PrepareProdResourceList fills the shared prodResourceOprmiListHash, which maps
 * each production resource code to the oprmis that use it. The resource methods read that table,
 * so it must be filled first. Once a job is scheduled, the resource methods push back the start of
 * other oprmis that share its resource, and the prerequirement methods recompute whether the first
 * operations of dependent jobs are ready. Other methods raise start bounds for
 * can-not-produced-together rules and oven or boiler minimum occupancy, test a time window against
 * scheduled jobs on a machine, and turn weekly subcontractor logistic entries into concrete dates
 * snapped to machine availability. Most methods bracket their work with ProfilerStart and
 * ProfilerStop and rethrow failures as BaseAlgorithmException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ScheduleDataModel;
using Dorlevel.Schedule;

namespace BaseAlgorithm
{
    public static partial class Utility
    {
        /// <summary>
        /// kalan ömrüyle operasyonu tamamı planlanabilen bir iş varsa true, yoksa false dönüyor
        /// </summary>
        /// <param name="prodRes"></param>
        /// <returns></returns>
        private static bool IsThereAnyOperationThatProdResourceCanSchedule(ProdResourceClass prodRes)
        {
            // Returns true when the resource has no unscheduled oprmi registered at all, or when
            // at least one of them passes the remaining-lifetime check for this resource code. It
            // returns false only when every registered oprmi fails that check. It relies on
            // PrepareProdResourceList having put the resource into prodResourceOprmiListHash, and
            // any exception, including a failed lookup or cast, is rethrown as
            // BaseAlgorithmException.
            try
            {
                ProfilerStart("IsThereAnyOperationThatProdResourceCanSchedule", false);

                // isAll stays true only if the loop body never runs, that is when the unscheduled
                // list is empty; the first iteration clears it.
                bool isAll=true;
                foreach (OperationProdResourceMachineInfo oprmi in ((ProdResource)prodResourceOprmiListHash[prodRes.ProdResourceCode]).UnScheduledOperationProdResourceMachineInfos)
                {
                    isAll = false;
                    // Returns at the first oprmi that fits, so the entries after it are not
                    // checked.
                    if (oprmi.CheckProdResourcesRemainingLifetimeEnoughToSchedule(prodRes.ProdResourceCode)) 
                        return true;
                }

                if (isAll)
                    return true;

                return false;
            }
            catch (Exception Ex)
            {
                throw new BaseAlgorithmException("Kaynağın kalan ömruyle tamamı planlanabilecek bir işin olup olmadığının kontrolu aşamasında hata", "IsThereAnyOperationThatProdResourceCanSchedule", Ex);
            }
            finally
            {
                ProfilerStop("IsThereAnyOperationThatProdResourceCanSchedule");
            }
        }

        
        ///
        /// pTime zamanında bir işin kullanacağı kaynağın işemri tarafından kullanıldıktan sonra kalan miktarını bulur
        /// Bu sırada aynı kaynağı kullanacak diğer işlere işin bitiş tarihini başlama tarihi olarak verir
        private static void FindProdResourceRemainingQuantityAndUpdateMinStartTime(ProdResourceClass prodRes, DateTime pStartTime, DateTime pCompletionTime, string pProdOrderNumber)
        {
            // Runs after a job using prodRes has been placed from pStartTime to pCompletionTime,
            // and pushes forward the earliest start of other oprmis that share the resource. It
            // works per ProdResourceGroup of the resource. For employee resources, it first moves
            // the machine-availability bound on manual-assembly machines. Then every group whose
            // requirement exceeds the quantity still free in that window gets a new resource
            // MinStartTime.
            try
            {
                ProfilerStart("FindProdResourceRemainingQuantityAndUpdateMinStartTime", false);

                ProdResource prodResource = (ProdResource)prodResourceOprmiListHash[prodRes.ProdResourceCode];

                // Computed once for the whole window and compared against each group's requirement
                // below.
                double howManyAvailable = prodRes.ProdResource.HowManyAvailableBetween(pStartTime, pCompletionTime, pProdOrderNumber);
                TProdResourceType prType = prodRes.ProductionResourceInfo.ProdResourceType;
                foreach (ProdResourceGroup pGroup in prodResource.ProdResourceGroupList)
                {
                    if (prType == TProdResourceType.prtEmployee)
                    {
                        // This adjustment applies only to employee-type resources, and only to
                        // oprmis on manual-assembly machines.
                        foreach (OperationProdResourceMachineInfo oprmi in pGroup.OprmiList.Where(x=>x.MachineItem.Machine.Type ==TMachineType.mtManuelAssembly).ToList())
                        {
                            double count = pGroup.ProdResourceRequirementCount;
                            // The group requirement is scaled by the oprmi's minimum set count but
                            // never drops below the unscaled count. Example: a requirement of 2
                            // with a minimum set count of 3 gives 6, while a minimum set count of
                            // 0 keeps 2.
                            count =  Math.Max(oprmi.GetMinimumProdResourceSetCount() * count, count);
                            // The argument is the scaled count as a percentage of the maximum set
                            // count. A count of 6 against a maximum of 6 asks for 100, and against
                            // a maximum of 12 asks for 50.
                            IAvailableTimeList AvailableTimeList = oprmi.MachineItem.Machine.AvailableTimesForQuantity(count / oprmi.GetMaximumProdResourceSetCount() * 100);

                            if (AvailableTimeList != null)
                            {
                                IAvailableTime myATime = null;
                                try
                                {
                                    myATime = AvailableTimeList.GetNextAvailableTimeAfterTime(oprmi.MinStartTime);
                                }
                                catch (Exception ex)
                                {
                                    throw new BaseAlgorithmException(oprmi.MachineItem.Machine.Description + " makinesi için " + oprmi.MinStartTime + " zamanından sonraki uygun zamanın bulunması işleminde hata", "FindProdResourceRemainingQuantityAndUpdateMinStartTime", ex);
                                }

                                // The machine-availability bound is moved only when the next free
                                // period for that quantity begins after the oprmi's current
                                // MinStartTime.
                                if (myATime != null && myATime.StartTime > oprmi.MinStartTime)
                                {
                                    try
                                    {
                                        // Searches backward from one second past pCompletionTime,
                                        // so a period starting exactly at the completion time is
                                        // still found. The start of the period found becomes the
                                        // new machine-availability bound.
                                        myATime = AvailableTimeList.GetPrevAvailableTimeBeforeTime(pCompletionTime.AddSeconds(1));
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new BaseAlgorithmException(oprmi.MachineItem.Machine.Description + " makinesi için " + oprmi.MinStartTime + " zamanından sonraki uygun zamanın bulunması işleminde hata", "FindProdResourceRemainingQuantityAndUpdateMinStartTime", ex);
                                    }

                                    if (myATime != null)
                                        oprmi.MinStartTimeForMachineAvailablity.UpdateValue(myATime.StartTime, true);
                                }
                            }
                        }
                    }

                    // Both values are reset for each group; any marks that a new start was found
                    // for this group.
                    DateTime availabledate = DateTime.MinValue;
                    bool any = false;
                    // The first oprmi stands for the whole group in the availability check.
                    // First() throws on a group with no oprmi, and that exception is wrapped by
                    // the outer catch.
                    OperationProdResourceMachineInfo First = pGroup.OprmiList.First();
                    ProdResourceClass prod = First.ProdResourceItems.FirstOrDefault(x => prodRes.ProdResourceCode == x.ProdResourceCode); 
                    if (prod != null)
                    {
                        double neededCount = pGroup.ProdResourceRequirementCount;
                        // Groups whose requirement fits within the remaining quantity are left
                        // unchanged.
                        if (howManyAvailable < neededCount)
                        {
                            // If the group's first oprmi is not available, the others must wait
                            // for the placed job, so pCompletionTime becomes their start.
                            // Otherwise the start of the resource's next free period after
                            // pStartTime is used.
                            if (!First.IsAvailable()) //gruptaki kaynakksa kullanlabilir olanni bulunmuyorsa
                            {
                                availabledate = pCompletionTime;
                                any = true;
                            }
                            else
                            {
                                IAvailableTimeList AvailableTimeList = prod.AvailableTimeList;
                                // With no time list, or no later period, any stays false and the
                                // group keeps its current bounds.
                                if (AvailableTimeList != null)
                                {
                                    IAvailableTime myATime = null;
                                    try
                                    {
                                        myATime = AvailableTimeList.GetNextAvailableTimeAfterTime(pStartTime);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new BaseAlgorithmException(prodRes.ProductionResourceInfo.Name + " kaynağı için " + pStartTime + " zamanından sonraki uygun zamanın bulunması işleminde hata", "FindProdResourceRemainingQuantityAndUpdateMinStartTime", ex);
                                    }
                                    if (myATime != null)
                                    {
                                        availabledate = myATime.StartTime;
                                        any = true;
                                    }
                                }
                            }
                        }
                    }

                    if (any)
                    {
                        // Every oprmi in the group that lists this resource code gets the same new
                        // lower bound; oprmis without it are skipped.
                        foreach (OperationProdResourceMachineInfo oprmi in pGroup.OprmiList)
                        {
                            ProdResourceClass prodtemp = oprmi.ProdResourceItems.FirstOrDefault(x => prodRes.ProdResourceCode == x.ProdResourceCode);
                            if (prodtemp != null)
                                prodtemp.MinStartTime.UpdateValue(availabledate, true);
                        }
                    }

                }
                ProfilerStop("FindProdResourceRemainingQuantityAndUpdateMinStartTime.foreach1");

                return;       
            }
            catch (Exception Ex)
            {
                throw new BaseAlgorithmException(prodRes.ProductionResourceInfo.Name + " kaynağı için kalan kaynak miktarının bulunması ve bu kaynakla yapılabilecek diğer işlerin başlayabileceği zamanın yeniden hesaplanması işleminde hata", "FindProdResourceRemainingQuantityAndUpdateMinStartTime", Ex);
            }
            finally
            {
                ProfilerStop("FindProdResourceRemainingQuantityAndUpdateMinStartTime");
            }
        }


        /// <summary>
        /// Returns the required count of the first item on the oprmi matching pProdResourceCode, or
        /// 0 when the oprmi does not use that resource.
        /// </summary>
        private static double GetProdResourceRequirementCount(OperationProdResourceMachineInfo pOprmi, string pProdResourceCode)
        {
            ProdResourceClass pr = pOprmi.ProdResourceItems.FirstOrDefault(x => x.ProdResourceCode == pProdResourceCode);

            if (pr != null)
            {
                return pr.RequiredProdResourceCount;
            }

            return 0;
        }

        /// <summary>
        /// İşin kullandığı işemri ve dökümanları diğer işlerin candidatelerindeki candidate job olarak bulunanlar, onların doneratio larına göre ön ihtiyaçları aynı candidatedeki diğer candidate joblar ve candidate seçilmeli mi onu update ediyor 
        /// </summary>
        /// <param name="JobList"></param>
        /// <param name="oprmi"></param>
        public static void FindParentsOfSameChildsAndCheckPreRequriments(Dictionary<string, Job> JobList, OperationProdResourceMachineInfo oprmi)
        {
            // Runs after oprmi is scheduled. For every production order and document its operation
            // uses, the jobs whose prerequirements may be met by the same items have their
            // first-operation prerequirement status recomputed.
            try
            {
                ProfilerStart("FindParentsOfSameChildsAndCheckPreRequriments", false);

                foreach (string usedPo in oprmi.OperationItem.UsedProdOrderKeyAndRefCount.Keys)
                {
                    Job findedjob = null;
                    // Keys of UsedProdOrderKeyAndRefCount are looked up directly as JobList keys.
                    // A hit means the used order is itself a job in this run, so the
                    // prerequirements of its parents are walked.
                    JobList.TryGetValue(usedPo, out findedjob);
                    if (findedjob != null)
                    {
                        IParentsPreRequirementList ppl = findedjob.JobItem.ParentsPreRequirementList;
                        FindParentsOverParentsPreReq(JobList, ppl);
                    }
                    else
                    {
                        // Without a matching job, every unscheduled job is scanned. A job is
                        // recomputed when any of its prerequirements lists a candidate job whose
                        // production order number equals the key, which costs jobs ×
                        // prerequirements × candidates comparisons.
                        foreach (Job j in JobList.Values)
                        {
                            if (j.JobItem.IsScheduled == false)
                            {
                                if (j.PreRequirementList.Any(x => ChcekCandidateJobIsUsedPo(x.PreRequirementItem.CandidateJobList, usedPo)))
                                    FindFirstOperationAndCheckIsPreReqDoneControl(j);
                            }
                        }
                    }
                }

                
                // Documents are handled only through their parents' prerequirement lists; there is
                // no fallback scan for them.
                foreach (UsedDocumentRef uref in oprmi.OperationItem.UsedDocumentKeyAndRefCount.Values)
                {
                    IParentsPreRequirementList document_ppl = uref.Document.ParentsPreRequirementList;
                    FindParentsOverParentsPreReq(JobList, document_ppl);
                }
                return;

            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException("Çizelgelenen işin kullandığı işemri ve dökümanlar başka işemirlerinin de candidate i durumundaysa onların ön ihtiyaçlarının karşılanıp karşılanmayacağının mevcut duruma göre tekrar hesaplanması  işlemeninde hata", "FindParentsOfSameChildsAndCheckPreRequriments", Err);
            }
            finally
            {
                ProfilerStop("FindParentsOfSameChildsAndCheckPreRequriments");
            }
        }

        /// <summary>
        /// Scans the candidate jobs by index, comparing production order numbers exactly, and
        /// returns false for an empty list.
        /// </summary>
        private static bool ChcekCandidateJobIsUsedPo(ICandidateJobList candidateJobList, string usedPo)
        {
            for (int j = 0; j < candidateJobList.CandidateJobCount; j++)
            {
                if (candidateJobList.GetCandidateJob(j).Job.ProductionOrder.Number == usedPo)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Verilen pprl üzerinden diğer işlerin ön ihtiyaçlarını bulup pJob ile aynılarsa diğer candidate job operasyonlarının candidate olmalarının yapıldığı derin duble kontrolünü yapıyor
        /// </summary>
        /// <param name="JobList"></param>
        /// <param name="pprl"></param>
        private static void FindParentsOverParentsPreReq(Dictionary<string, Job> JobList, IParentsPreRequirementList pprl)
        {
            // Each non-null parent prerequirement names its owning job. That job is looked up in
            // JobList through Utils.GetListKey and, if present, its first operation's
            // prerequirement status is recomputed. Owners that are not in JobList are skipped.
            try
            {
                ProfilerStart("FindParentsOverParentsPreReq", false);

                int parentPreReqCount = pprl.ParentsPreRequirementCount;
                for (int p = 0; p < parentPreReqCount; p++)
                {
                    IPreRequirement pr = pprl.GetParentsPreRequirement(p);
                    if (pr != null)
                    {
                        IJob ownerJob = pr.PreRequirementList.Job;
                        Job findedjob = null;
                        JobList.TryGetValue(Utils.GetListKey(ownerJob), out findedjob);

                        if (findedjob != null)
                            FindFirstOperationAndCheckIsPreReqDoneControl(findedjob);
                    }
                }
                return;
            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException("Çizelgelenen işin kullandığı işemri ve dökümanlar başka işemirlerinin de candidate i durumundaysa onların ön ihtiyaçlarının karşılanıp karşılanmayacağının mevcut duruma göre tekrar hesaplanması işleminde hata", "FindParentsOverParentsPreReq", Err);
            }
            finally
            {
                ProfilerStop("FindParentsOverParentsPreReq");
            }
        }

        /// <summary>
        /// Only the job's first operation is rechecked, and only while it is unscheduled and has
        /// sibling oprmis. The whole sibling list is passed to isPreRequirementDoneControl with
        /// true.
        /// </summary>
        private static void FindFirstOperationAndCheckIsPreReqDoneControl(Job pJob)
        {
            if (pJob.OperationList.Count > 0)
            {
                Operation firstOperation = pJob.OperationList.ElementAt(0);
                if (!firstOperation.OperationItem.IsScheduled && firstOperation.siblingOprmiList.Count > 0)
                    isPreRequirementDoneControl(firstOperation.siblingOprmiList, true);//Operasyonün ön ihtiyacı hesaplanıyor 
            }
        }
        /// <summary>
        /// Çizelgelenen işin candidate olarak bulunduğu ön ihtiyaçların sahibi işlerin ilk operasyonlarının ön ihtiyaç durumunu yeniden hesaplar
        /// </summary>
        /// <param name="JobList"></param>
        /// <param name="oprmi"></param>
        /// <param name="PassiveMachineAndNewAvailabledatetimeDic"></param>
        /// <param name="MachineList"></param>
        public static void FindParentsAndCheckPreRequriments(Dictionary<string, Job> JobList, OperationProdResourceMachineInfo oprmi, Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic, List<Machine> MachineList)
        {
            // Makes the same walk as FindParentsOverParentsPreReq, starting from the parents of
            // oprmi's own job, with one extra step. When the recomputed status of an owner's first
            // operation is done, CheckPassivemachineToActive is called with oprmi and that
            // operation so the passive-machine dictionary and MachineList can be updated.
            try
            {
                ProfilerStart("FindParentsAndCheckPreRequriments", false);

                IParentsPreRequirementList pprl = oprmi.Job.JobItem.ParentsPreRequirementList;
                int parentPreReqCount = pprl.ParentsPreRequirementCount;
                for (int p = 0; p < parentPreReqCount; p++)
                {
                    IPreRequirement pr = pprl.GetParentsPreRequirement(p);
                    if (pr != null)
                    {

                        IJob ownerJob = pr.PreRequirementList.Job;
                        Job findedjob = null;
                        JobList.TryGetValue(Utils.GetListKey(ownerJob), out findedjob);
                        if (findedjob != null)
                        {
                            if (findedjob.OperationList.Count > 0)
                            {
                                Operation firstOperation = findedjob.OperationList.ElementAt(0);
                                if (!firstOperation.OperationItem.IsScheduled)
                                {
                                    if (firstOperation.siblingOprmiList.Count > 0)
                                    {
                                        isPreRequirementDoneControl(firstOperation.siblingOprmiList, true);//Operasyonün ön ihtiyacı hesaplanıyor 
                                    }

                                    // Only the first sibling's isPreRequirementDone flag is read,
                                    // and it is read after the recompute just above, so these two
                                    // steps must stay in this order.
                                    if (firstOperation.siblingOprmiList.Count > 0 && firstOperation.siblingOprmiList.ElementAt(0).isPreRequirementDone)
                                    {
                                        CheckPassivemachineToActive(oprmi, firstOperation.OperationItem, PassiveMachineAndNewAvailabledatetimeDic, MachineList);
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException("Çizelgelenen iş işemrinin candidate olarak bulunduğu ön ihityacı karşılayıp karşılmadığının mevcut duruma göre tekrar hesaplanması işleminde hata", "FindParentsAndCheckPreRequriments", Err);
            }
            finally
            {
                ProfilerStop("FindParentsAndCheckPreRequriments");
            }
        }

        /// <summary>
        /// işin başlayabileceği en erken zamanı bulduktan sonra bir makinedeki iş bitsine den diğer makinedeki hangi iş başlamaz geçici kuralını çalıştırır
        /// </summary>
        /// <param name="MachineList"></param>
        /// <param name="oprmi"></param>
        private static void UpdateCanNotProducedTogetherStartTime(List<Machine> MachineList, OperationProdResourceMachineInfo oprmi,Machine firstAvailableMachine)
        {
            // Runs only when some can-not-produced-together rule exists. Every unscheduled oprmi
            // on the given machines that may not run together with oprmi, and could start before
            // oprmi finishes, gets its MinStartTimeForCanProducibleTogether raised to
            // oprmi.CompletionTime. firstAvailableMachine is not read.
            try
            {
                ProfilerStart("UpdateCanNotProducedTogetherStartTime", false);
                 
                if (AnyCanNotProducedTogetherRule)
                {
                    // Cleared first so the dictionary holds only the changes made by this call.
                    oprmi.ClearCanProducibleTogetherOprmiDic();
                    foreach (Machine machine in MachineList)
                    {
                        foreach (OperationProdResourceMachineInfo omi in machine.OperationProdResourceMachineInfos)
                        {
                            // The condition holds when CompletionTime is later than MinStartTime;
                            // equal times move nothing. Example: an oprmi finishing at 14:00
                            // pushes an omi with MinStartTime 12:00 to 14:00 but leaves one at
                            // 14:00 or later alone.
                            if (DateTime.Compare(oprmi.CompletionTime, omi.MinStartTime) == 1) //complationtime gerçek liste oluştururken dolu oluyor
                            {
                                if (!omi.Operation.IsScheduled && !oprmi.CanProducedTogether(omi))//planlanmayanlar aynı anda başlayamaz listesi
                                {
                                    // The previous value is stored before the update on the next
                                    // line overwrites it, so the dictionary records both which omi
                                    // was changed and its value beforehand.
                                    oprmi.AddToUpdatedCanProducibleTogetherOprmiDic(omi, omi.MinStartTimeForCanProducibleTogether.value); //değiştiilen omie değer oluşturuluyor
                                    omi.MinStartTimeForCanProducibleTogether.UpdateValue(oprmi.CompletionTime, false);
                                }
                            }
                        }
                    }
                }

                return;
            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException("Aynı anda yapılamaz kuralı için işlerin başlayabileceği en erken zamanın bulunması işleminde hata", "UpdateCanNotProducedTogetherStartTime", Err);
            }
            finally
            {
                ProfilerStop("UpdateCanNotProducedTogetherStartTime");
            }
        }

        /// <summary>
        /// //henüz çizelgelenmemiş bütün işlerin yapabilecekleri en erken zamanı sıfırlar	
        /// buradaki sıfırlar işin created date ini çiftleri ezmek için yapıyor			
        /// </summary>
        /// <param name="MachineList"></param>
        public static void findFirstMinStartTimesOverProdResourceItems(List<Machine> MachineList)
        {
            // Every oprmi on the given machines first recalculates its minimum start from its
            // resource items. Only after all of them are done are expiration dates checked for the
            // resources in prodResourceOprmiListHash.
            try
            {
                ProfilerStart("findFirstMinStartTimesOverProdResourceItems", false);

                foreach (Machine machine in MachineList)
                {
                    foreach (OperationProdResourceMachineInfo oprmi in machine.OperationProdResourceMachineInfos)
                    {
                        oprmi.findFirstMinStartTimeOverProdResourceItems();
                    }
                }

                foreach (ProdResource prodres in prodResourceOprmiListHash.Values)
                {
                    // Employee resources and resources without HasLifetime skip the expiration
                    // check.
                    if (prodres.ProductionResourceInfo.ProdResourceType != TProdResourceType.prtEmployee && prodres.ProductionResourceInfo.HasLifetime)
                        CheckProductionResourceExpirationDate(prodres.ProdResourceCode, MachineList);
                }
                return;

            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException("Bir işin kullanılacak kaynağından dolayı başlayabileceği en erken zamanı hesaplama işleminde hata", "findFirstMinStartTimesOverProdResourceItems", Err);
            }
            finally
            {
                ProfilerStop("findFirstMinStartTimesOverProdResourceItems");
            }

        }
        /// <summary>
        /// Oprmi nin fırın yada kazan kapasitesini aşmadan üretilebilecei en erken zamanı veriyor
        /// </summary>
        /// <param name="MachineList"></param>
        public static void findFirstMinStartTimesOverMinOccupancyRate(List<Machine> MachineList)
        {
            // For each oven or boiler, walks its oprmis in SortByTime order and sums the capacity
            // share of those whose prerequirements are done until the sum reaches
            // MinOccupancyRate. The MinStartTime of the oprmi that reached it becomes the
            // oven/boiler lower bound of every oprmi whose MinStartTime is not later. Machines of
            // other types are untouched, and no profiler calls are made here.
            try
            {
                foreach (Machine machine in MachineList)
                {
                    if (machine.SampleMachine.Type == TMachineType.mtOven || machine.SampleMachine.Type == TMachineType.mtBoiler)
                    {
                        List<OperationProdResourceMachineInfo> machineOprmiList = machine.OperationProdResourceMachineInfos.OrderBy(x => x.SortByTime).ToList();
                        double totalCapacityUsage = 0;

                        for (int i = 0; i < machineOprmiList.Count; i++)
                        {
                            OperationProdResourceMachineInfo oprmi = machineOprmiList.ElementAt(i);
                            // Oprmis whose prerequirements are not done add nothing to the load.
                            if (oprmi.isPreRequirementDone)
                            {
                                totalCapacityUsage += GetCapacityUsageOnOvenOrBoiler(oprmi.ProductionOperationQuantity, machine.SampleMachine , oprmi.Job.Product );
                                // Example with a converted capacity of 100 and a MinOccupancyRate
                                // of 0.7: quantities 30 and 50 give 0.3 and then 0.8, so the
                                // second oprmi triggers the update. If the rate is never reached,
                                // the last oprmi triggers only when its own prerequirements are
                                // done; otherwise the loop ends with no update.
                                if (i == machineOprmiList.Count - 1 || totalCapacityUsage >= machine.SampleMachine.MinOccupancyRate) //son oprmise veya kapasite aşıldıysa  
                                {
                                    // The filter is on MinStartTime, not on list position. Oprmis
                                    // later in SortByTime order but with an earlier or equal
                                    // MinStartTime are included, and so is the triggering oprmi.
                                    // The break limits each machine to one update pass.
                                    foreach (OperationProdResourceMachineInfo lastOprmi in machineOprmiList.Where(x => x.MinStartTime <= oprmi.MinStartTime).ToList())
                                    {
                                        lastOprmi.MinStartTimeForOvenOrBoilerMinOccupancyRate.UpdateValue(oprmi.MinStartTime, false);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException("Bir işin kullanılacak kaynağından dolayı başlayabileceği en erken zamanı hesaplama işleminde hata", "findFirstMinStartTimesOverProdResourceItems", Err);
            }
        }
        /// <summary>
        /// Returns the share of machine capacity a quantity fills: the quantity divided by the
        /// machine's ProductionQuantity converted into the product's first unit. Example: 30
        /// against a converted capacity of 120 gives 0.25.
        /// </summary>
        private static double GetCapacityUsageOnOvenOrBoiler(double pProductionOperationQuantity, IMachine pMachine, IProduct pProduct)
        {
            return pProductionOperationQuantity / Utils.ConvertQuUnitToQuUnit1(pProduct, pMachine.ProductionQuantity, pMachine.ProductionQuantityUnit);
        }


        public static void PrepareProdResourceList(Dictionary<string, Job> JobList)
        {
            // Only when ProdResourceControl is set, fills prodResourceOprmiListHash with every
            // sibling oprmi of every operation of every job in JobList, keyed by resource code.
            // The resource methods in this class read this table, so it must be filled before
            // them. The table is not cleared here, so repeated calls add to the existing entries.
            try
            {
                ProfilerStart("PrepareProdResourceList", true);
                if (ProdResourceControl)
                {
                    foreach (Job pJob in JobList.Values)
                    {
                        foreach (Operation pOperation in pJob.OperationList)
                        { 
                            foreach (OperationProdResourceMachineInfo pOprmi in pOperation.siblingOprmiList)
                            {
                                foreach (ProdResourceClass pr in pOprmi.ProdResourceItems)
                                {
                                    // The first item seen for a code creates the ProdResource from
                                    // that item's ProductionResourceInfo, and later items with the
                                    // same code only add to it. An oprmi that uses several
                                    // resources is registered under each code, and one that lists
                                    // the same code twice is added twice.
                                    if (prodResourceOprmiListHash.Contains(pr.ProdResourceCode))
                                    {
                                        ProdResource prodResource = (ProdResource)prodResourceOprmiListHash[pr.ProdResourceCode];
                                        prodResource.UnScheduledOperationProdResourceMachineInfos.Add(pOprmi);
                                        prodResource.AddToProdResourceGroupList(pOprmi);
                                    }
                                    else
                                    {
                                        ProdResource prodResource = new ProdResource(pr.ProductionResourceInfo);
                                        prodResource.UnScheduledOperationProdResourceMachineInfos.Add(pOprmi);
                                        prodResource.AddToProdResourceGroupList(pOprmi);
                                        prodResourceOprmiListHash.Add(pr.ProdResourceCode, prodResource);
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
            catch (Exception Error)
            {
                throw new BaseAlgorithmException("Kaynaklar listesini oluşturma işleminde hata", "PrepareProdResourceList", Error);
            }
            finally
            {
                ProfilerStop("PrepareProdResourceList");
            }

        }


        public static bool IsItInScheduledJob(IMachine Machine, List<ProdResourceClass> ProdResourceItems, DateTime startDate, DateTime endDate, ref DateTime BaseTime, string pProdOrderNumber)
        {
            // Tells whether the window from startDate to endDate on Machine overlaps a scheduled
            // job and, if it does, sets BaseTime to where that job ends on this machine.
            // ProdResourceItems and pProdOrderNumber are not read. There is no catch, so errors
            // reach the caller unwrapped.
            try
            {
                ProfilerStart("IsItInScheduledJob", false);

                bool result = false;
                IOperation oper = null;
                IOperation operAfter = null;

                //önce en sonuncu olanlara balka  
                operAfter = Machine.OperationAfterTime(startDate);
                if (operAfter != null)
                {
                    IJobScheduleInfoList joblist = operAfter.GetMachineBasedScheduleInfoList(Machine.Code);
                    if (joblist != null)
                    {
                        IJobScheduleInfo job = Utils.GetFirstScheduleInfoOnMachine(joblist, Machine.Code, true);
                        // First check: the first operation after startDate overlaps when its first
                        // schedule info on this machine starts, for availability, at or before
                        // endDate. Example: a window of 10:00 to 12:00 and a job starting at 11:30
                        // gives true.
                        if(job!=null && job.StartDateForAvailability <= endDate)
                        {
                            result = true;

                            // BaseTime comes from the last schedule info of that operation on this
                            // machine, taken from its full ScheduleInfoList. The operation's
                            // CompletionTime is the fallback when there is none.
                            job = Utils.GetLastScheduleInfoOnMachine(operAfter.ScheduleInfoList, Machine.Code, true);
                            if (job != null)
                                BaseTime = job.EndDateForAvailability;
                            else
                                BaseTime = operAfter.CompletionTime;

                            return result;
                        }
                    }
                }
               
                // Second check: the last operation before endDate overlaps when its last schedule
                // info on this machine ends after startDate. For the 10:00 to 12:00 window, a job
                // ending at 10:30 gives true with BaseTime 10:30. If neither check hits, BaseTime
                // is left as passed in.
                oper = Machine.OperationBeforeTime(endDate);
                if (oper != null)
                {
                    IJobScheduleInfoList joblist = oper.GetMachineBasedScheduleInfoList(Machine.Code);
                    if (joblist != null)
                    {
                        IJobScheduleInfo job = Utils.GetLastScheduleInfoOnMachine(joblist, Machine.Code, true);
                        if (job != null && job.EndDateForAvailability > startDate)
                        {
                            result = true;
                            BaseTime = job.EndDateForAvailability;
                            return result;
                        }
                    }
                }
                return result;
            }
            finally
            {
                ProfilerStop("IsItInScheduledJob");
            }
        }
        
        public static bool AnyScheduledJobBeetwenDatetimes(IMachine Machine, List<ProdResourceClass> ProdResourceItems, DateTime startDate, DateTime endDate,ref DateTime BaseTime, string pProdOrderNumber)
        {
            // Returns true only when the operation following startDate on Machine has its last
            // schedule info on this machine ending strictly before endDate, and then sets BaseTime
            // to that end. Example: for a window of 08:00 to 17:00, a next job ending at 12:00
            // gives true and BaseTime 12:00, while one ending at 17:00 gives false. Only that one
            // operation is checked, and ProdResourceItems and pProdOrderNumber are not read.
            try
            {
                ProfilerStart("AnyScheduledJobBeetwenDatetimes", false);

                bool result = false;
                IOperation oper = null;


                oper = Machine.OperationAfterTime(startDate);
                if (oper != null)
                {
                    IJobScheduleInfo job = Utils.GetLastScheduleInfoOnMachine(oper.ScheduleInfoList, Machine.Code, true);
                    if (job != null && job.EndDateForAvailability < endDate)
                    {
                        result = true;
                        BaseTime = job.EndDateForAvailability;
                        return result;
                    }
                }

                return result;
            }
            finally
            {
                ProfilerStop("AnyScheduledJobBeetwenDatetimes");
            }
        }
        #region ---------------SUBCONTRACTOR-------------

        public static DateTime GetNextDepartureDateOfSubContractor(IMachine pMachine, IAvailableTimeList pAvailableTimeList, DateTime pDate)
        {
            // Each of the four public date methods pairs a departure or arrival logistic lookup
            // with the next or previous date helper, and wraps errors with pDate in the message.
            // The logistic lookup runs before GetNextDateOfSubContractor is entered.
            try
            {
                return GetNextDateOfSubContractor(pMachine, pAvailableTimeList, pDate,
                                                  NextDepartureSubContractorLogisticAfterTime(pMachine, pDate));
            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException(pDate.ToString() + " zamanından sonraki fasona gönderim tarihinin bulunması sırasında hata", "GetNextDepartureDateOfSubContractor", Err);
            }
        }

         
        public static DateTime GetNextArrivalDateOfSubContractor(IMachine pMachine, IAvailableTimeList pAvailableTimeList, DateTime pDate)
        {
            try
            {
                return GetNextDateOfSubContractor(pMachine, pAvailableTimeList, pDate,
                                                  NextArrivalSubContractorLogisticAfterTime(pMachine, pDate));
            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException(pDate.ToString() + " zamanından sonraki ürünlerin fasondan dönüş tarihinin bulunması sırasında hata", "GetNextArrivalDateOfSubContractor", Err);
            }
        }

        public static DateTime GetPrevDepartureDateOfSubContractor(IMachine pMachine, IAvailableTimeList pAvailableTimeList, DateTime pDate)
        {
            try
            {
                return GetPrevDateOfSubContractor(pMachine, pAvailableTimeList, pDate,
                                                  PrevDepartureSubContractorLogisticBeforeTime(pMachine, pDate));
            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException(pDate.ToString() + " zamanından önceki fasona ürün gönderim tarihinin bulunması sırasında hata", "GetPrevDepartureDateOfSubContractor", Err);
            }
        }

        public static DateTime GetPrevArrivalDateOfSubContractor(IMachine pMachine, IAvailableTimeList pAvailableTimeList, DateTime pDate)
        {
            try
            {
                return GetPrevDateOfSubContractor(pMachine, pAvailableTimeList, pDate,
                                                  PrevArrivalSubContractorLogisticBeforeTime(pMachine, pDate));
            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException(pDate.ToString() + " zamanından önceki ürünlerin fasondan dönüş tarihinin bulunması sırasında hata", "GetPrevArrivalDateOfSubContractor", Err);
            }
        }
        
        private static DateTime GetNextDateOfSubContractor(IMachine pMachine, IAvailableTimeList pAvailableTimeList, DateTime pDate, ISubcontractorLogistic
                                                                                                      nextSubContractorLogistic)
        {
            // Turns the logistic entry into a concrete date after pDate, then moves it to the
            // start of the next available period after that date. If there is no such period, the
            // logistic date itself is returned. A null entry makes the search start from pDate.
            DateTime result = pDate;

            result = GetDateFromSubContractorLogisticAfterTime(nextSubContractorLogistic, pDate);


            IAvailableTime availableTime = pAvailableTimeList.GetNextAvailableTimeAfterTime(result);
            if (availableTime != null)
                return availableTime.StartTime;
            return result;
        }


        private static DateTime GetPrevDateOfSubContractor(IMachine pMachine, IAvailableTimeList pAvailableTimeList, DateTime pDate, ISubcontractorLogistic preSubContractorLogistic)
        {
            DateTime result = pDate;

            // The before-time logistic date is found first, then the available period before it;
            // the start of that period, not its end, is returned.
            result = GetDateFromSubContractorLogisticBeforeTime(preSubContractorLogistic, pDate);

            IAvailableTime availableTime = pAvailableTimeList.GetPrevAvailableTimeBeforeTime(result);
            if (availableTime != null)
                return availableTime.StartTime;
            return result;
        }

        public static DateTime GetDateFromSubContractorLogisticAfterTime(ISubcontractorLogistic
                                                                             nextDepartureSubContractorLogistic,
                                                                         DateTime pDate)
        {
            // A null entry returns pDate unchanged. DayOfWeek uses the .NET numbering, Sunday 0 to
            // Saturday 6. The entry falls in the current week when its day is later in the week
            // than pDate's, or on the same day when WeekIndex is above 0 or its time of day is not
            // earlier than pDate's, equal times included.
            DateTime result = pDate;
            if (nextDepartureSubContractorLogistic != null)
            {
                if (nextDepartureSubContractorLogistic.DayOfWeek > (int)pDate.DayOfWeek ||
                    (nextDepartureSubContractorLogistic.DayOfWeek == (int)pDate.DayOfWeek && ((nextDepartureSubContractorLogistic.WeekIndex == 0 && TimeSpan.Compare(nextDepartureSubContractorLogistic.Time.TimeOfDay, pDate.TimeOfDay) > -1) || nextDepartureSubContractorLogistic.WeekIndex > 0)))
                {
                    // Example: pDate Wednesday (3) 14:00 and an entry for Friday (5) 09:00 with
                    // WeekIndex 0 give Friday 09:00, two days later.
                    result = pDate.AddDays(nextDepartureSubContractorLogistic.DayOfWeek - (int)pDate.DayOfWeek);
                    result = result.Date + nextDepartureSubContractorLogistic.Time.TimeOfDay;
                }
                else
                {
                    // Example: the same pDate and an entry for Monday (1) 09:00 give 1 + 7 − 3 = 5
                    // days, so next Monday at 09:00. A Wednesday 10:00 entry with WeekIndex 0 also
                    // lands here, one week later.
                    result = pDate.AddDays(nextDepartureSubContractorLogistic.DayOfWeek + 7 - (int)pDate.DayOfWeek);
                    result = result.Date + nextDepartureSubContractorLogistic.Time.TimeOfDay;
                }
            }

            if (nextDepartureSubContractorLogistic == null)
                return result;

            // WeekIndex adds whole weeks. A Wednesday 10:00 entry with WeekIndex 1 and pDate
            // Wednesday 14:00 first gives that same Wednesday at 10:00 through the first branch,
            // and then next Wednesday at 10:00.
            return result.AddDays(nextDepartureSubContractorLogistic.WeekIndex * 7);
        }

        public static DateTime GetDateFromSubContractorLogisticBeforeTime(ISubcontractorLogistic
                                                                             prevDepartureSubContractorLogistic,
                                                                         DateTime pDate)
        {
            // The previous occurrence is derived from the next one: a forward date equal to pDate
            // is kept, and any other forward date is moved back a week. Example with WeekIndex 0:
            // pDate Wednesday 14:00 and a Monday 09:00 entry give next Monday 09:00 as the forward
            // date, so the result is this Monday at 09:00. A null entry yields pDate.
            DateTime result = pDate;
            DateTime forwardDate = GetDateFromSubContractorLogisticAfterTime(prevDepartureSubContractorLogistic, pDate);

            if (DateTime.Compare(forwardDate, pDate) == 0)
            {
                result = forwardDate;
            }
            else
            {
                result = forwardDate.AddDays(-7);
            }

            if (prevDepartureSubContractorLogistic == null)
                return result;

            // Adds WeekIndex weeks to the result, just as
            // GetDateFromSubContractorLogisticAfterTime also does when it builds forwardDate.
            return result.AddDays(prevDepartureSubContractorLogistic.WeekIndex * 7);
        }
        /// <summary>
        /// Belli bir zamandan sonraki bir sonraki olması gereken fasona yollama yapılacak tarihi verir
        /// </summary>
        /// <param name="pMachine"></param>
        /// <param name="pDate"></param>
        /// <returns></returns>
        public static ISubcontractorLogistic NextDepartureSubContractorLogisticAfterTime(IMachine pMachine, DateTime pDate)
        {
            // Picks the next departure entry after pDate from the machine's departure list through
            // NextSubContractorLogisticAfterTime.
            try
            {
                return NextSubContractorLogisticAfterTime(pMachine, pDate, pMachine.GetDepatureSubcontractorLogisticList());
            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException(pDate.ToString() + " zamanından sonrası için fasondan gidiş lojistik planının bulunması sırasında hata", "NextDepartureSubContractorLogisticAfterTime", Err);
            }
        }

        /// <summary>
        /// Belli bir zamandan önceki bir önceki olması gereken fasondan dönüş tarihini verir
        /// </summary>
        /// <param name="pMachine"></param>
        /// <param name="pDate"></param>
        /// <returns></returns>
        public static ISubcontractorLogistic PrevArrivalSubContractorLogisticBeforeTime(IMachine pMachine, DateTime pDate)
        {
            // Picks the previous entry before pDate from the machine's arrival list through
            // PrevSubContractorLogistisBeforeTime.
            try
            {
                return PrevSubContractorLogistisBeforeTime(pMachine, pDate, pMachine.GetArrivalSubcontractorLogisticList());
            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException(pDate.ToString() + " zamanından öncesi için fasondan gidiş lojistik planının bulunması sırasında hata", "PrevArrivalSubContractorLogisticBeforeTime", Err);
            }
        }

        /// <summary>
        /// Belli bir zamandan sonrası için bir sonraki fason dönüşünün tarihini verir
        /// </summary>
        /// <param name="pMachine"></param>
        /// <param name="pDate"></param>
        /// <returns></returns>
        public static ISubcontractorLogistic NextArrivalSubContractorLogisticAfterTime(IMachine pMachine, DateTime pDate)
        {
            // Picks the next entry after pDate from the machine's arrival list, using the same
            // helper as the departure lookup.
            try
            {
                return NextSubContractorLogisticAfterTime(pMachine, pDate, pMachine.GetArrivalSubcontractorLogisticList());
            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException(pDate.ToString() + " zamanından sonrası için fasondan dönüş lojistik planının bulunması sırasında hata", "NextArrivalSubContractorLogisticAfterTime", Err);
            }
        }

        /// <summary>
        /// Belli bir zamandan önceki bir önceki fasona gidiş tarihini verir
        /// </summary>
        /// <param name="pMachine"></param>
        /// <param name="pDate"></param>
        /// <returns></returns>
        public static ISubcontractorLogistic PrevDepartureSubContractorLogisticBeforeTime(IMachine pMachine, DateTime pDate)
        {
            // Picks the previous entry before pDate from the machine's departure list, using the
            // same helper as the arrival lookup.
            try
            {
                return PrevSubContractorLogistisBeforeTime(pMachine, pDate, pMachine.GetDepatureSubcontractorLogisticList());
            }
            catch (Exception Err)
            {
                throw new BaseAlgorithmException(pDate.ToString() + " zamanından öncesi için fasondan dönüş lojistik planının bulunması sırasında hata", "PrevDepartureSubContractorLogisticBeforeTime", Err);
            }
        }

        

        #endregion
    }
}
