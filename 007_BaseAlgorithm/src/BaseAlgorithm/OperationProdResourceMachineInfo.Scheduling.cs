/*
 * Places an operation's run on one machine together with its production resources and writes the
 * result as schedule entries. IntersectAvailableTimeOfMachineAndProdResources finds the earliest
 * window shared by the machine and the resources that apply. The manual-assembly and subcontractor
 * searches chain such windows end to end until the run time is covered and trim the last one. The
 * boiler search does the same per batch: it sizes batches from the machine capacity, inserts setup
 * windows, writes entries as it goes and keeps MyBoilerStartEndDateList in step. Schedule then
 * commits the chosen AvailableTimeItems: it updates scheduled quantities and flags, writes one
 * entry per non-empty window through the AddNewScheduleInfo overloads and, with pUseCandidate,
 * books the candidate jobs, stock and documents those windows consumed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ScheduleDataModel;
using NRS = Dorlevel.Schedule;

namespace BaseAlgorithm
{
    public partial class OperationProdResourceMachineInfo
    {
        /// <summary>
        /// Collects consecutive common windows, each searched from the end of the one before, until
        /// their summed length covers the run time. It then cuts the overshoot off the last window
        /// and hands the list, the run time and Quantity to Utility.setAvailableTimesQuantities.
        /// Example: a 5 h run over windows 08:00-12:00 and 13:00-17:00 sums to 8 h, so the last
        /// window ends at 14:00. A run time of zero or less never enters the loop, leaves the list
        /// empty and throws. BaseTime is only read; WorkingBaseTime is what moves forward.
        /// </summary>
        internal List<AvailableTimeClass> FindIntersectAvailableTimesOfRuntimeForManuelAssemblyMachine(double RunTimeAsMilliSecond, double Quantity, ref DateTime BaseTime, bool forFirstTimeFlag, ref bool InteminglingFlag, TScheduleInfoType ScheduleInfoType)
        {
            List<AvailableTimeClass> AvailableTimeItems = new List<AvailableTimeClass>();

            double RunTimeCounter = 0;
            DateTime WorkingBaseTime = BaseTime;
            while (RunTimeCounter < RunTimeAsMilliSecond)
            {
                // Because each search starts at the previous window's end, the windows never
                // overlap, and gaps between them do not count toward the run time.
                AvailableTimeClass availableTimeItem = IntersectAvailableTimeOfMachineAndProdResources(WorkingBaseTime, ScheduleInfoType);
                if (availableTimeItem != null)
                {
                    // The full window length is added even when it passes the run time; the excess
                    // is removed from the last window after the loop.
                    RunTimeCounter = RunTimeCounter + availableTimeItem.TotalMilliSeconds;
                    AvailableTimeItems.Add(availableTimeItem);
                    WorkingBaseTime = availableTimeItem.EndTime;
                }
                else
                    throw new NRS.BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForManuelAssemblyMachine");
            }
            if (AvailableTimeItems.Count > 0)
            {
                AvailableTimeClass lastAvailableTimeItem = AvailableTimeItems.Last();
                // RunTimeCounter - RunTimeAsMilliSecond is the overshoot and is never negative
                // once the loop has ended, so only the last window is shortened and every earlier
                // window is used in full.
                lastAvailableTimeItem.EndTime = lastAvailableTimeItem.EndTime.AddMilliseconds(-1 * (RunTimeCounter - RunTimeAsMilliSecond));
                Utility.setAvailableTimesQuantities(AvailableTimeItems, RunTimeAsMilliSecond, Quantity);
                return AvailableTimeItems;
            }
            else
               throw new NRS.BaseAlgorithmException(RunTimeAsMilliSecond + " milisaniye sürecek işlem için kaynak ve makinelerinde herhangi bir uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForManuelAssemblyMachine");
        }

        /// <summary>
        /// Schedules a quantity on a boiler-type machine batch by batch. Each outer pass takes one
        /// common window as a batch whose fill is that window's Percentage of the machine capacity
        /// MMU. It chains further windows until the batch run time is covered, writes schedule
        /// entries as it goes and logs the batch span in MyBoilerStartEndDateList. With sitSchedule
        /// and a setup time, each batch may be preceded by a setup found by calling this method
        /// again with sitSetupTime. After all batches, setup periods are merged into the batch that
        /// follows them.
        /// </summary>
        private List<AvailableTimeClass> FindIntersectAvailableTimesOfRuntimeForBoilerMachine(double RunTimeAsMilliSecond, double Quantity, ref DateTime BaseTime, TScheduleInfoType ScheduleInfoType)
        {
            List<AvailableTimeClass> AvailableTimeItems = new List<AvailableTimeClass>();

            double RunTimeCounter = 0;
            DateTime WorkingBaseTime = BaseTime;

            // MMU is the machine's ProductionQuantity, passed through Utils.ConvertQuUnitToQuUnit1
            // with the job's product and the machine's unit. Every percentage in this method is a
            // share of this one amount.
            Double MMU = Utils.ConvertQuUnitToQuUnit1(Job.Product, MachineItem.Machine.ProductionQuantity, MachineItem.Machine.ProductionQuantityUnit);
            // The whole quantity expressed in batches of MMU. Example: Quantity 250 with MMU 100
            // gives 250, so the loop needs windows whose percentages sum to at least 250.
            Double TotalCompletedPercentage = 100 * Quantity / MMU;
            Double SumOfCompletedPercentage = 0;

            var QuantityOnSchedule = Quantity;
            // RestQuantity is the part not yet given to any batch; the batch that carries the sum
            // past the target receives all of it.
            var RestQuantity = Quantity;

            // The loop runs while the batches placed so far cover less than
            // TotalCompletedPercentage.
            while (Utils.CompareValue(SumOfCompletedPercentage, TotalCompletedPercentage) < 0) //Boiler
            {
                // A setup is inserted only on the top-level scheduling call. The recursive setup
                // call passes sitSetupTime, so it never enters this branch and never recurses
                // again.
                if (ScheduleInfoType == TScheduleInfoType.sitSchedule && SetupTimeAsMilliSecond > 0)
                {
                    // This window serves only to size the setup and to find the boiler period it
                    // starts in. The batch window itself is searched again below, after the setup.
                    var IntersectedAvailableTime = IntersectAvailableTimeOfMachineAndProdResources(WorkingBaseTime, ScheduleInfoType);
                    if (IntersectedAvailableTime != null)
                    {
                        var TotalCompletedPercentageForCurrent = SumOfCompletedPercentage + IntersectedAvailableTime.Percentage;
                        var QuantityOnSetup = Quantity;
                        // A setup ahead of a batch that keeps the sum at or below the target is
                        // sized to that batch, MMU * Percentage / 100. A setup ahead of the batch
                        // that passes the target gets RestQuantity.
                        if (Utils.CompareValue(TotalCompletedPercentageForCurrent, TotalCompletedPercentage) == -1)//Boiler
                        {
                            QuantityOnSetup = MMU * IntersectedAvailableTime.Percentage / 100;
                        }
                        else if (Utils.CompareValue(TotalCompletedPercentageForCurrent, TotalCompletedPercentage) == 0)//Boiler
                        {
                            QuantityOnSetup = MMU * IntersectedAvailableTime.Percentage / 100;
                        }
                        else
                        {
                            QuantityOnSetup = RestQuantity;
                        }
                        // The machine's existing boiler period that contains this window start
                        // decides whether a setup is added. No setup is placed when that period
                        // already carries setup info whose owner is not this object.
                        var baSSetupTime = AvailableMachine.BoilerStartEndDateList.Where(x => IntersectedAvailableTime.StartTime >= x.StartDate && IntersectedAvailableTime.StartTime < x.EndDate).FirstOrDefault();
                        if (baSSetupTime == null || baSSetupTime.SetuptimeInfo == null || baSSetupTime.SetuptimeInfo.OwnerOprmi == this)
                        {
                            // The recursive call places a single setup batch of
                            // SetupTimeAsMilliSecond, because sitSetupTime forces its completed
                            // sum to its target after one pass. Its boiler entry is tagged
                            // sitSetupTime, which the merge pass at the end looks for. Passing
                            // WorkingBaseTime by ref does not move it, so it is set from the last
                            // window returned.
                            AvailableTimeItems.AddRange(FindIntersectAvailableTimesOfRuntimeForBoilerMachine(SetupTimeAsMilliSecond, QuantityOnSetup, ref WorkingBaseTime, TScheduleInfoType.sitSetupTime));
                            WorkingBaseTime = AvailableTimeItems.Last().EndTime;
                        }
                    }
                }
                // RunTimeCounter measures a single batch and starts from zero for each one.
                RunTimeCounter = 0;
                // First window of the batch; after a setup it is searched from the setup's end.
                AvailableTimeClass availableTimeItem = IntersectAvailableTimeOfMachineAndProdResources(WorkingBaseTime, ScheduleInfoType);
                if (availableTimeItem != null)
                {
                    // boilerItem records the batch's span. Its start and end are rewritten once
                    // the batch's windows are final, and in a setup call it carries sitSetupTime.
                    BoilerStartEndDate boilerItem = new BoilerStartEndDate(availableTimeItem.StartTime, availableTimeItem.EndTime, this, ScheduleInfoType, null);

                    // Percentage comes from the machine window's Count, so each window adds one
                    // batch's fill, as a share of MMU, to the running sum.
                    SumOfCompletedPercentage = SumOfCompletedPercentage + availableTimeItem.Percentage;

                    // Example with MMU 100, Quantity 250 and windows of 100%: sums of 100 and 200
                    // stay below 250, so those batches get 100 each. The third sum, 300, is above
                    // the target, so that batch gets RestQuantity, 250 - 200 = 50. Hitting the
                    // target exactly still uses MMU * Percentage / 100.
                    if (Utils.CompareValue(SumOfCompletedPercentage, TotalCompletedPercentage) == -1)//Boiler
                    {
                        QuantityOnSchedule = MMU * availableTimeItem.Percentage / 100;
                    }
                    else if (Utils.CompareValue(SumOfCompletedPercentage, TotalCompletedPercentage) == 0)//Boiler
                    {
                        QuantityOnSchedule = MMU * availableTimeItem.Percentage / 100;
                    }
                    else
                    {
                        QuantityOnSchedule = RestQuantity;
                    }
                    availableTimeItem.Quantity = QuantityOnSchedule;

                    // A setup call places exactly one batch, whatever the window's percentage.
                    if (ScheduleInfoType == TScheduleInfoType.sitSetupTime)
                    {
                        SumOfCompletedPercentage = TotalCompletedPercentage;
                    }
                    BoilerStartEndDate bsei = null;
                    // Kurulma zamanýný tüm periyottan çýkar
                    if (ScheduleInfoType == TScheduleInfoType.sitSchedule)
                    {
                        // When scheduling, a window that starts inside an existing boiler period
                        // on the machine takes that period's end as its own, which may lengthen or
                        // shorten it. bsei is kept for the trimming check after the chain.
                        bsei = AvailableMachine.BoilerStartEndDateList.Where(x => availableTimeItem.StartTime >= x.StartDate && availableTimeItem.StartTime < x.EndDate).FirstOrDefault();
                        if (bsei != null)
                        {
                            availableTimeItem.EndTime = bsei.EndDate;
                        }
                    }

                    AvailableTimeItems.Add(availableTimeItem);
                    // Each window is written at once as a sitSchedule entry on the operation, with
                    // no resources and no simultaneous operations. The entry for the last window
                    // is written again after trimming.
                    AddNewScheduleInfo(Operation, MachineItem.Machine.Code, new List<ProdResourceClass>(), availableTimeItem.StartTime, availableTimeItem.EndTime, QuantityOnSchedule, TScheduleInfoType.sitSchedule, new List<IOperation>());

                    boilerItem.StartDate = availableTimeItem.StartTime;

                    // The length counted is the one after any boiler-period adjustment.
                    RunTimeCounter = RunTimeCounter + availableTimeItem.TotalMilliSeconds;

                    // Further windows are chained from the previous window's end until the batch
                    // run time is covered. Each carries the batch's quantity and is flagged as a
                    // continuation, and each is snapped to a boiler period in the same way as the
                    // first.
                    while (RunTimeCounter < RunTimeAsMilliSecond)
                    {
                        availableTimeItem = IntersectAvailableTimeOfMachineAndProdResources(availableTimeItem.EndTime, ScheduleInfoType);
                        if (availableTimeItem != null)
                        {
                            availableTimeItem.Quantity = QuantityOnSchedule;
                            availableTimeItem.ContinuedJobScheduleInfo = true;
                        
                            // Kurulma zamanýný tüm periyottan çýkar
                            if (ScheduleInfoType == TScheduleInfoType.sitSchedule)
                            {
                                bsei = AvailableMachine.BoilerStartEndDateList.Where(x => availableTimeItem.StartTime >= x.StartDate && availableTimeItem.StartTime < x.EndDate).FirstOrDefault();
                                if (bsei != null)
                                {
                                    availableTimeItem.EndTime = bsei.EndDate;
                                }
                            }
                            AvailableTimeItems.Add(availableTimeItem);
                            AddNewScheduleInfo(Operation, MachineItem.Machine.Code, new List<ProdResourceClass>(), availableTimeItem.StartTime, availableTimeItem.EndTime, QuantityOnSchedule, TScheduleInfoType.sitSchedule, new List<IOperation>());
                            RunTimeCounter = RunTimeCounter + availableTimeItem.TotalMilliSeconds;
                        }
                        else
                            throw new NRS.BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForBoilerMachine");
                    }
                    // The last window's entry has already been written. A new AvailableTimeClass
                    // with the same start, end, type and processor count is handed to
                    // RemoveLastAddedScheduleInfo, and the entry is then written again with the
                    // final end time.
                    AvailableTimeClass _AvailableTimeItem = new AvailableTimeClass(availableTimeItem.StartTime, availableTimeItem.EndTime, availableTimeItem.ScheduleInfoType, availableTimeItem.UsingProcessorCount);
                    RemoveLastAddedScheduleInfo(Operation.ScheduleInfoList, _AvailableTimeItem);
                    AvailableTimeClass lastAvailableTimeItem = AvailableTimeItems.Last();
                    // The last window is trimmed by the overshoot only when the overshoot exceeds
                    // Utils.cnsCompareMillisecondsEpsilonValue and the last lookup found no boiler
                    // period, whose end is then kept. bsei stays null in setup calls. Example: a 3
                    // h run over two 2 h windows overshoots by 1 h, so the second window ends 1 h
                    // earlier.
                    if (Utils.CompareValue(RunTimeCounter, RunTimeAsMilliSecond, Utils.cnsCompareMillisecondsEpsilonValue) == 1 && bsei == null)
                        lastAvailableTimeItem.EndTime = lastAvailableTimeItem.EndTime.AddMilliseconds(-1 * (RunTimeCounter - RunTimeAsMilliSecond));
                    AddNewScheduleInfo(Operation, MachineItem.Machine.Code, new List<ProdResourceClass>(), lastAvailableTimeItem.StartTime, lastAvailableTimeItem.EndTime, QuantityOnSchedule, TScheduleInfoType.sitSchedule, new List<IOperation>());
                    // A batch that passed the target took all of RestQuantity, so this subtraction
                    // leaves zero.
                    RestQuantity = RestQuantity - QuantityOnSchedule;
                    boilerItem.EndDate = lastAvailableTimeItem.EndTime;

                    // A span with the same start and end as one already in
                    // MyBoilerStartEndDateList is not added a second time.
                    if (!MyBoilerStartEndDateList.Any(x => x.StartDate == boilerItem.StartDate && x.EndDate == boilerItem.EndDate))
                        MyBoilerStartEndDateList.Add(boilerItem);
                    // BaseTime için eklendi
                    WorkingBaseTime = boilerItem.EndDate;
                }
                else
                    throw new NRS.BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "FindIntersectAvailableTimesOfRuntimeForBoilerMachine");
            }

            //Operasyonlar bittikten sonar listedeki setupTime leri düzenleme iþlemi yapýyorum.
            if (ScheduleInfoType == TScheduleInfoType.sitSchedule && SetupTimeAsMilliSecond > 0)
            {
                // Merge pass over MyBoilerStartEndDateList. Each sitSetupTime entry that has a
                // successor gives its start to that successor, which gets setup info owned by this
                // object, and the setup entry is removed. i is not advanced after a removal
                // because the successor has moved into slot i. Example: [setup 08:00-09:00, batch
                // 09:00-12:00] becomes [batch 08:00-12:00 with setup info]. A setup entry at the
                // end of the list stays.
                for (int i = 0; i < MyBoilerStartEndDateList.Count; )
                {
                    var item = MyBoilerStartEndDateList[i];
                    if (item.ScheduleInfoType == TScheduleInfoType.sitSetupTime)
                    {
                        if ((i + 1) < MyBoilerStartEndDateList.Count)
                        {
                            var nextMyBoilerStartEndDate = MyBoilerStartEndDateList[i + 1];
                            nextMyBoilerStartEndDate.StartDate = item.StartDate;
                            nextMyBoilerStartEndDate.SetuptimeInfo = new BoilerStartEndDateSetupTimeInfo(this);

                            MyBoilerStartEndDateList.RemoveAt(i);
                        }
                        else
                        {
                            i++;
                            continue;
                        }
                    }
                    else
                        i++;
                }
            }
            // The returned list holds the setup windows from the recursive calls and every batch
            // window, in the order they were placed.
            return AvailableTimeItems;
        }

        /// <summary>
        /// Finds the earliest window shared by the machine and its production resources after
        /// BaseTime. The start comes from the machine's next window. Each resource's next window
        /// after the current start then narrows the result to the overlap, taking the later start
        /// and the earlier end. When a resource's window begins only at or after the current end,
        /// the search restarts from that resource's start. Resources flagged JustForSetupTime count
        /// only in sitSetupTime searches, and resources with no list or no next window are ignored.
        /// The method returns a window or throws.
        /// </summary>
        public AvailableTimeClass IntersectAvailableTimeOfMachineAndProdResources(DateTime BaseTime, TScheduleInfoType ScheduleInfoType)
        {
            try
            {
                // Matched by the stop in finally, which runs on every return and every throw.
                Utility.ProfilerStart("IntersectAvailableTimeOfMachineAndProdResources", false);
                
                var selectedBaseTime = BaseTime;
                // Bounds the restart loop: a restart point strictly later than the first BaseTime
                // plus Utility.EndlessLoopDayRange days ends the search with an exception instead
                // of looping on.
                var endTime = BaseTime.AddDays(Utility.EndlessLoopDayRange);

                IAvailableTimeList AvailableTimeList = null;
                IAvailableTime firstAvailableTimeForMachine, firstAvailableTimeForProdResList;
                IAvailableTimeList AvailableTimeListForProdRes = null;

                // The window starts as a zero-length window at BaseTime and is filled from the
                // machine's next window. This method never returns null: it returns a window or
                // throws.
                AvailableTimeClass _availableTimeItem = new AvailableTimeClass(BaseTime, BaseTime, ScheduleInfoType, MachineItem.Machine.ProcessorCount);

                // Only a restart clears the flag. A pass that gets through every resource without
                // a restart ends the loop with the current intersection.
                bool flagLoopFreq = false;
                while (flagLoopFreq == false)
                {
                    flagLoopFreq = true;
                    // Each pass starts again from the machine's next window after the moved
                    // BaseTime, discarding the narrowing done in the previous pass.
                    AvailableTimeList = MachineItem.AvailableTimeList;

                    if (AvailableTimeList != null)
                    {
                        try
                        {
                            firstAvailableTimeForMachine = GetNextAvailableTimeAfterTimeFM(AvailableTimeList, BaseTime);
                        }
                        catch (Exception ex)
                        {
                            throw new NRS.BaseAlgorithmException(MachineItem.Machine.MachineInfo.Code + " makinesi için " + BaseTime.ToString() + " zamanından sonraki uygun zamanın bulunması işleminde hata", "IntersectAvailableTimeOfMachineAndProdResources", ex);
                        }
                        if (firstAvailableTimeForMachine != null)
                        {
                            _availableTimeItem.StartTime = firstAvailableTimeForMachine.StartTime;
                            _availableTimeItem.EndTime = firstAvailableTimeForMachine.EndTime; 
                            // The machine window's Count becomes the result's Percentage, which
                            // the boiler search sums as batch fill. Resources never change it.
                            _availableTimeItem.Percentage = firstAvailableTimeForMachine.Count;

                            foreach (ProdResourceClass prItem in ProdResourceItems)
                            {
                                AvailableTimeListForProdRes = GetProdResourceAvailabletimeForQuantity(prItem);

                                // Setup-only resources constrain only setup searches; for any
                                // other schedule type they are skipped.
                                if (prItem.JustForSetupTime && ScheduleInfoType != TScheduleInfoType.sitSetupTime) continue;

                                if (AvailableTimeListForProdRes != null)
                                {
                                    try
                                    {
                                        // Searched from the current start, which earlier resources
                                        // may already have pushed later.
                                        firstAvailableTimeForProdResList = GetNextAvailableTimeAfterTimeFPR(AvailableTimeListForProdRes, _availableTimeItem.StartTime);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new NRS.BaseAlgorithmException(prItem.ProductionResourceInfo.Name + " kaynağı için " + BaseTime.ToString() + " zamanından sonraki uygun zamanın bulunması işleminde hata", "IntersectAvailableTimeOfMachineAndProdResources", ex);
                                    }
                                    if (firstAvailableTimeForProdResList != null)
                                    {
                                        // No overlap: the resource's window begins at or after the
                                        // current end, which earlier resources may have shortened.
                                        // Example: with machine 08:00-16:00, resource A at
                                        // 10:00-18:00 narrows the window to 10:00-16:00. Resource
                                        // B, next free 17:00-20:00, starts after 16:00, so
                                        // BaseTime becomes 17:00 and every resource is checked
                                        // again against the machine's next window after that time.
                                        if (_availableTimeItem.EndTime <= firstAvailableTimeForProdResList.StartTime)
                                        {
                                            flagLoopFreq = false;
                                            BaseTime = firstAvailableTimeForProdResList.StartTime;

                                            // DateTime.Compare returns 1 only when BaseTime is
                                            // strictly later than endTime, so a restart landing
                                            // exactly on the limit is still tried.
                                            if (DateTime.Compare(BaseTime, endTime) == 1)
                                            {
                                                throw new NRS.BaseAlgorithmException(selectedBaseTime.ToString() + " tarihinden " + endTime.ToString() + " tarihine kadar geçen süre boyunca(" + Utility.EndlessLoopDayRange + " gün) makine ve kaynak için ortak bir uygun zaman bulunamamıştır", "IntersectAvailableTimeOfMachineAndProdResources");
                                            }
                                            break;
                                        }
                                        // Overlap: keep the later start and the earlier end, so
                                        // after the loop the window lies inside the windows of
                                        // every resource that was checked.
                                        _availableTimeItem.StartTime = (_availableTimeItem.StartTime > firstAvailableTimeForProdResList.StartTime) ? _availableTimeItem.StartTime : firstAvailableTimeForProdResList.StartTime;
                                        _availableTimeItem.EndTime = (_availableTimeItem.EndTime < firstAvailableTimeForProdResList.EndTime) ? _availableTimeItem.EndTime : firstAvailableTimeForProdResList.EndTime;
                                    }
                                    else
                                        continue;
                                        
                                }
                            }
                        }
                        else
                            throw new NRS.BaseAlgorithmException(MachineItem.Machine.MachineInfo.Code + " makinesi için " + BaseTime.ToString() + " zamanından sonra uygun zaman bulunamamıştır", "IntersectAvailableTimeOfMachineAndProdResources");
                    }
                    else
                        throw new NRS.BaseAlgorithmException(MachineItem.Machine.MachineInfo.Code + " makinesi için uygun zaman bilgisi bulunamamıştır", "IntersectAvailableTimeOfMachineAndProdResources");
                }
                return _availableTimeItem;
            }
            catch (Exception ex)
            {
                // Every exception from the try block, including the ones raised above, is wrapped
                // again with the machine code and the resource names. Example: resources A and B
                // give "... makinesi ve A, B" followed by the plural suffix; Remove drops the
                // trailing ", ", and a single resource takes the singular suffix. BaseTime here is
                // the last restart point, because the parameter is reassigned on restarts.
                string messageString = MachineItem.Machine.MachineInfo.Code + " makinesi";
                if (ProdResourceItems.Count > 0)
                {
                    messageString += " ve ";
                    foreach (ProdResourceClass prodResourceItem in ProdResourceItems)
                    {
                        messageString = messageString + prodResourceItem.ProductionResourceInfo.Name + ", ";
                    }
                    messageString = messageString.Remove(messageString.Length - 2);
                    if (ProdResourceItems.Count == 1)
                        messageString += " kaynağı";
                    else
                        messageString += " kaynakları";
                }
                throw new NRS.BaseAlgorithmException(messageString + " için " + BaseTime.ToString() + " zamanından sonraki uygun zamanın bulunması işleminde hata", "IntersectAvailableTimeOfMachineAndProdResources", ex);
            }
            finally
            {
                Utility.ProfilerStop("IntersectAvailableTimeOfMachineAndProdResources");
            }
        }

        /// <summary>
        /// Returns the resource's AvailableTimeList as it is; no quantity is involved.
        /// </summary>
        private ScheduleDataModel.IAvailableTimeList GetProdResourceAvailabletimeForQuantity(ProdResourceClass prItem)
        {
            return prItem.AvailableTimeList;
        }

        /// <summary>
        /// GetNextAvailableTimeAfterTimeFM and GetNextAvailableTimeAfterTimeFPR both call
        /// GetNextAvailableTimeAfterTime on the list they are given. The intersection search uses
        /// the first for the machine and the second for resources, so that their failures are
        /// wrapped with different messages.
        /// </summary>
        private IAvailableTime GetNextAvailableTimeAfterTimeFM(IAvailableTimeList atl, DateTime BaseTime)
        {
            return atl.GetNextAvailableTimeAfterTime(BaseTime);
        }

        private IAvailableTime GetNextAvailableTimeAfterTimeFPR(IAvailableTimeList atl, DateTime BaseTime)
        {
            return atl.GetNextAvailableTimeAfterTime(BaseTime);
        }

        /// <summary>
        /// Commits this machine choice for the operation. It releases the production order's
        /// reservation on reserved resources, adds ProductionOperationQuantity to the scheduled
        /// totals, and sets IsScheduled and DueDate. It then writes one entry per non-empty window
        /// of AvailableTimeItems. With pUseCandidate it also keeps those windows in
        /// ScheduledAvailableTimeItems, books the candidates each window consumed and reduces the
        /// matching usages in Utility.oprLotValueHash. Any failure is rethrown wrapped, and steps
        /// already done are not undone.
        /// </summary>
        public void Schedule(bool pUseCandidate)
        {
            try
            {
                foreach (ProdResourceClass pr in ProdResourceItems)
                {
                    // Only resources reserved for a production order are released, and only for
                    // this job's order number, before the operation is placed.
                    if (pr.ProdResource.ReservationForProdOrder == true)
                    {
                        pr.ProdResource.CancelReservationForProdOrder(Job.ProductionOrder.Number);
                    }
                }
                if (pUseCandidate == true)
                {
                    // This object's ScheduledQuantity grows only when candidates are used, while
                    // the operation item's total grows on every call; both accumulate over
                    // repeated calls.
                    ScheduledQuantity += ProductionOperationQuantity;
                }
                OperationItem.ScheduledQuantity += ProductionOperationQuantity;

                #region Kurutmadan sonra suþa girme
                // On a continuous oven with simultaneous job sets, the operation counts as
                // scheduled once the total reaches the full OperationQuantity; every other machine
                // compares the total with QuantityToSchedule. A result of 0 or 1 from
                // CompareValue, meaning equal or greater, marks it done.
                if (
                        MachineItem.Machine.Type == ScheduleDataModel.TMachineType.mtContinuousOven
                        && MachineItem.Machine.MachineInfo.HasSimultaneousJobSet
                   )
                {
                    Operation.IsScheduled = Utils.CompareValue(OperationItem.ScheduledQuantity, OperationItem.OperationItem.OperationQuantity) >= 0;
                }
                else
                {
                    Operation.IsScheduled = Utils.CompareValue(OperationItem.ScheduledQuantity, OperationItem.QuantityToSchedule) >= 0;
                }
                #endregion

                Operation.DueDate = OperationItem.OperationalDueDate;
                List<CandidateUsageClass> usedCandidateUsageList = new List<CandidateUsageClass>();

                // The windows are passed to Utility.ReArrangeAvailableTimes with the machine
                // before any entry is written, so the entries use the windows as that call leaves
                // them.
                Utility.ReArrangeAvailableTimes(this.MachineItem.Machine, AvailableTimeItems);

                foreach (AvailableTimeClass availableTimeItem in AvailableTimeItems)
                {
                    if (DateTime.Compare(availableTimeItem.EndTime, availableTimeItem.StartTime) > 0) //Boil Time larda Bilgi kaydedilir, ancak tarihler çakýþmaz birbirleri arasýnda 1ms fark vardýr.
                    {
                        AddNewScheduleInfo(availableTimeItem);
                        // ScheduledAvailableTimeItems receives only non-empty windows, and only
                        // when candidates are used.
                        if (pUseCandidate == true)
                        {
                            ScheduledAvailableTimeItems.Add(availableTimeItem);
                        }
                        if (pUseCandidate == true)
                        {
                            try
                            {
                                if (availableTimeItem.usedCandidates != null)
                                {
                                    // The first operation in the job's operation list books every
                                    // candidate kind at job level. Later operations book only
                                    // candidate jobs, at operation level.
                                    if (isFirstOprOnJobOperationList)
                                    {
                                        for (int i = 0; i < availableTimeItem.usedCandidates.Count; i++)
                                        {
                                            CandidateUsageClass item = availableTimeItem.usedCandidates.ElementAt(i);

                                            switch (item.CandidateType)
                                            {
                                                // A candidate job is booked on both sides: this job
                                                // lists it as used and the candidate job lists this
                                                // job as consuming, each with the same original
                                                // dates, quantity, machine codes and operation
                                                // codes.
                                                case TCandidateType.ctJob:
                                                    {
                                                        //Kullanýlan iþin harcanan zamanýný muhattap olduðu TAMAMLANMAMIÞ iþe harcanan zaman olarak ekliyoruz
                                                        Job.JobItem.UsedCandidateJobList.AddUsedCandidateJob(
                                                                                                                item.CandidateJob.ProductionOrder.Number,
                                                                                                                item.StartDateOrg,
                                                                                                                item.EndDateOrg,
                                                                                                                item.Quantity,
                                                                                                                item.MachineCode,
                                                                                                                MachineItem.Machine.Code,
                                                                                                                item.CandidateJobOperation.Code,
                                                                                                                Operation.Code);

                                                        item.CandidateJob.ConsumingJobList.AddConsumingJob(
                                                                                                            Job.ProductionOrder.Number,
                                                                                                            item.StartDateOrg,
                                                                                                            item.EndDateOrg,
                                                                                                            item.Quantity,
                                                                                                            item.MachineCode,
                                                                                                            MachineItem.Machine.Code,
                                                                                                            item.CandidateJobOperation.Code,
                                                                                                            Operation.Code);

                                                        OperationItem.AddUsedProdOrder(item.CandidateJob);
                                                        break;
                                                    }
                                                case TCandidateType.ctInventoryOnHand:
                                                    {
                                                        // Stock on hand is consumed by lowering its
                                                        // remaining quantity, with the reserved usage and
                                                        // this order's number and control passed along, and
                                                        // is then logged on the job and on the operation
                                                        // item.
                                                        item.UsedProduct.InventoryOnhandInfo.DecreaseRemainingQuantitiy(item.Quantity, item.ReservedInventoryUsage, Job.ProductionOrder.OrderNo, Job.ProductionOrder.OrderControl);
                                                        // Serbest olan stok kullanýmý Job modelinde tutulsun
                                                        Job.JobItem.UsedInventoryOnhandList.AddUsedInventoryOnhand(
                                                                                                                            item.UsedProduct.Code,
                                                                                                                            item.UsedProduct.ConfigCode,
                                                                                                                            item.Quantity,
                                                                                                                            MachineItem.Machine.Code,
                                                                                                                            this.Operation.Code
                                                                                                                    );
                                                        OperationItem.AddUsedItemCode(item.UsedProduct);

                                                        // The pre-requirement matching the product by code
                                                        // and config code gets the used quantity added to
                                                        // its free stock usage; when there is no match,
                                                        // nothing is added.
                                                        PreRequirement usedPreReq = Job.PreRequirementList.FirstOrDefault(x => x.PreRequirementItem.Product.Code == item.UsedProduct.Code && x.PreRequirementItem.Product.ConfigCode == item.UsedProduct.ConfigCode);
                                                        if (usedPreReq != null)
                                                        {
                                                            usedPreReq.UsedFreeInventoryOnhandQuantity = usedPreReq.UsedFreeInventoryOnhandQuantity + item.Quantity;
                                                        }
                                                        break;
                                                    }
                                                case TCandidateType.ctDocument:
                                                    {
                                                        // A document's quantity is reduced by the amount
                                                        // used, and the document is logged on the job and on
                                                        // the operation item.
                                                        IDocument doc = item.CandidateDocument.Document;

                                                        Job.JobItem.UsedCandidateDocumentList.AddUsedCandidateDocument(doc.DocumentType, doc.DocNumber, doc.DocCont, item.Quantity, MachineItem.Machine.Code, Operation.Code);

                                                        item.CandidateDocument.Document.DocumentQuantity = item.CandidateDocument.Document.DocumentQuantity - item.Quantity;
                                                        OperationItem.AddUsedDocument(item.CandidateDocument.Document);
                                                        break;
                                                    }
                                            }
                                        }
                                        // Every usage of the window, whatever its type, goes into
                                        // usedCandidateUsageList; only the job usages are read
                                        // from it afterwards.
                                        usedCandidateUsageList.AddRange(availableTimeItem.usedCandidates);
                                    }
                                    else
                                    {
                                        for (int i = 0; i < availableTimeItem.usedCandidates.Count; i++)
                                        {
                                            CandidateUsageClass item = availableTimeItem.usedCandidates.ElementAt(i);
                                            if (item.CandidateType == TCandidateType.ctJob)
                                            {
                                                // This operation lists the candidate operation as
                                                // used, and the candidate operation lists this order
                                                // as consuming. Other candidate types are not
                                                // recorded in this branch.
                                                Operation.UsedCandidateOperationList.AddUsedCandidateOperation(
                                                                                                            item.CandidateJob.ProductionOrder.Number,
                                                                                                            item.StartDateOrg,
                                                                                                            item.EndDateOrg,
                                                                                                            item.Quantity,
                                                                                                            item.MachineCode,
                                                                                                            MachineItem.Machine.Code,
                                                                                                            item.CandidateJobOperation.Code,
                                                                                                            Operation.Code
                                                                                                        );


                                                item.CandidateJobOperation.ConsumingOperationList.AddConsumingOperation(
                                                                                                                        Job.ProductionOrder.Number,
                                                                                                                        item.StartDateOrg,
                                                                                                                        item.EndDateOrg,
                                                                                                                        item.Quantity,
                                                                                                                        item.MachineCode,
                                                                                                                        MachineItem.Machine.Code,
                                                                                                                        item.CandidateJobOperation.Code,
                                                                                                                        Operation.Code
                                                                                            );
                                            }
                                        }
                                        usedCandidateUsageList.AddRange(availableTimeItem.usedCandidates);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Booking errors are wrapped here and then wrapped again by the
                                // outer handler.
                                throw new NRS.BaseAlgorithmException("Kullanılan ön ihtyaclarla ilgili kayıtların yapılması sırasında hata", "Schedule", ex);
                            }
                        }
                    }
                }

                if (pUseCandidate == true && usedCandidateUsageList.Count > 0)
                {
                    // Job usages are grouped by the candidate's production order number, so each
                    // order's entry in Utility.oprLotValueHash is looked up once.
                    var candidateToRemove = usedCandidateUsageList.Where(x => x.CandidateType == TCandidateType.ctJob)
                                                .GroupBy(x => x.CandidateJob.ProductionOrder.Number)
                                                .ToDictionary(g => g.Key, g => g.ToList());

                    foreach (var item in candidateToRemove)
                    {
                        if (item.Value.Count > 0)
                        {
                            var candidate = item.Value.First();

                            // The key is built from the first usage's order number and candidate
                            // operation, so every usage in the group is matched against that one
                            // stored list.
                            string keyValue = Utility.GetOprLotValueHashKey(candidate.CandidateJob.ProductionOrder.Number, candidate.CandidateJobOperation);
                            if (Utility.oprLotValueHash.ContainsKey(keyValue))
                            {
                                List<CandidateUsageClass> candidateUsage = (List<CandidateUsageClass>)Utility.oprLotValueHash[keyValue];
                                if (candidateUsage.Count > 0)
                                {
                                    foreach (CandidateUsageClass candidateUsageItem in item.Value)
                                    {
                                        // A stored usage matches on original start, original end
                                        // and machine code. An equal quantity removes it,
                                        // otherwise the used quantity is subtracted from it, and a
                                        // usage with no match changes nothing. Example: stored 30
                                        // and used 10 leaves 20.
                                        CandidateUsageClass fItem = candidateUsage.FirstOrDefault(x => x.StartDateOrg == candidateUsageItem.StartDateOrg && x.EndDateOrg == candidateUsageItem.EndDateOrg && x.MachineCode == candidateUsageItem.MachineCode);
                                        if (fItem != null)
                                        {
                                            if (Utils.CompareValue(fItem.Quantity, candidateUsageItem.Quantity) == 0)
                                            {
                                                candidateUsage.Remove(fItem);
                                            }
                                            else
                                            {
                                                fItem.Quantity = fItem.Quantity - candidateUsageItem.Quantity;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in Schedule surfaces as this exception, with the inner one
                // attached.
                throw new NRS.BaseAlgorithmException("Planlama için seçilen işin makineye yerleştirimi işleminde hata", "Schedule", ex);
            }
        }

        /// <summary>
        /// Writes one schedule entry from a window; the work is done in AddNewScheduleInfoInternal.
        /// </summary>
        private void AddNewScheduleInfo(AvailableTimeClass avtTime)
        {
            AddNewScheduleInfoInternal(avtTime);
        }

        /// <summary>
        /// Creates a new entry through Operation.ScheduleInfoList and copies the window's machine,
        /// times, quantity, type, availability dates and flags into it. It then adds resource usage
        /// and saves the entry, wrapping any failure. On manual assembly machines the processor
        /// count becomes a percentage of GetMaximumProdResourceSetCount(): 2 with a maximum of 4
        /// gives 50.
        /// </summary>
        private void AddNewScheduleInfoInternal(AvailableTimeClass avtTime)
        {
            try
            {
                IJobScheduleInfo jsi = Operation.ScheduleInfoList.NewJobScheduleInfo();
                jsi.MachineCode = MachineItem.Machine.Code;

                jsi.StartDate = avtTime.StartTime;
                jsi.EndDate = avtTime.EndTime;
                jsi.OperationQuantity = avtTime.Quantity;
                jsi.ScheduleInfoType = avtTime.ScheduleInfoType;

                jsi.StartDateForAvailability = avtTime.StartDateForAvailability;
                jsi.EndDateForAvailability = avtTime.EndDateForAvailability;
                jsi.UseForAvailability = avtTime.UseForAvailability;

                // Manuel montaj makineleri için kapasite düzeltilir
                jsi.UsingProcessorCount = ( MachineItem.Machine.Type == TMachineType.mtManuelAssembly ) 
                    ? avtTime.UsingProcessorCount * 100d / GetMaximumProdResourceSetCount() 
                    : avtTime.UsingProcessorCount;

                jsi.ContinuedJobScheduleInfo = avtTime.ContinuedJobScheduleInfo;
                jsi.IsSimultaneously = avtTime.IsSimultaneously;

                if (ProdResourceItems.Count > 0)
                {
                    // Resource usage is added only when the operation has resources. The helper
                    // also skips setup-only resources unless the entry is a setup entry.
                    AddProductionResourceUsageToJsi(jsi, ProdResourceItems, jsi.OperationQuantity);
                }
                // Saved last, after every field and usage is set.
                jsi.Save();
            }
            catch (Exception ex)
            {
                throw new NRS.BaseAlgorithmException("İş parcacığının makineye yerleştirimi sırasında hata", "AddNewScheduleInfoInternal", ex);
            }
        }

        /// <summary>
        /// Set kapasitesi sýnýrlý kaynaklarýn kullanýmlarýný kaydedilir
        /// </summary>
        protected void AddProductionResourceUsageToJsi(IJobScheduleInfo jsi, List<ProdResourceClass> ProdResourceItems, double OperationQuantity)
        {
            foreach (var item in ProdResourceItems)
            {
                // Setup-only resources are booked only on sitSetupTime entries.
                if (item.JustForSetupTime && jsi.ScheduleInfoType != TScheduleInfoType.sitSetupTime) continue;

                // Each booked resource records RequiredProdResourceCount under its set number,
                // with lifetime consumption scaled by the entry's quantity: 0.5 per unit over 40
                // units books 20.
                jsi.AddProductionResourceUsage(item.ProdResourceCode, item.RequiredProdResourceCount, item.SetNo, item.LifetimeConsumption * OperationQuantity);
            }
        }
        #region simultaniously için

        /// <summary>
        /// simultaniously için
        /// </summary>
        private void AddNewScheduleInfo(ScheduleDataModel.IOperation Operation, string MachineCode, List<ProdResourceClass> ProdResourceItems,
                                        DateTime StartDate, DateTime EndDate, double Quantity, TScheduleInfoType ScheduleInfoType,
                                        List<IOperation> SimultaneouslyProductJobOperationList)
        {
            // The entry is written for the given operation first, and then, with the same machine,
            // dates, quantity and resources, for each operation in
            // SimultaneouslyProductJobOperationList. Every caller in this file passes an empty
            // resource list and an empty operation list.
            AddNewScheduleInfoInternal(Operation, MachineCode, ProdResourceItems, StartDate, EndDate, Quantity, ScheduleInfoType);

            #region Çakýþan iþleri çizelgele
            foreach (var item in SimultaneouslyProductJobOperationList)
            {
                AddNewScheduleInfoInternal(item, MachineCode, ProdResourceItems, StartDate, EndDate, Quantity, ScheduleInfoType);
            }
            #endregion
        }

        /// <summary>
        /// Unlike the window-based overload, this one sets only machine, dates, quantity and type.
        /// It books every resource given, without the setup-only filter and without availability
        /// fields, and its error message names the operation's code.
        /// </summary>
        private void AddNewScheduleInfoInternal(ScheduleDataModel.IOperation Operation, string MachineCode, List<ProdResourceClass> ProdResourceItems,DateTime StartDate, DateTime EndDate, double Quantity, TScheduleInfoType ScheduleInfoType)
        {
            try
            {
                ScheduleDataModel.IJobScheduleInfo jsi = Operation.ScheduleInfoList.NewJobScheduleInfo();
                jsi.MachineCode = MachineCode;

                jsi.StartDate = StartDate;
                jsi.EndDate = EndDate;
                jsi.OperationQuantity = Quantity;
                jsi.ScheduleInfoType = ScheduleInfoType;

                if (ProdResourceItems.Count > 0)
                {
                    foreach (var item in ProdResourceItems)
                    {
                        jsi.AddProductionResourceUsage(item.ProdResourceCode, item.RequiredProdResourceCount, item.SetNo, item.LifetimeConsumption * jsi.OperationQuantity);
                    }
                }
                jsi.Save();
            }
            catch (Exception ex)
            {
                throw new NRS.BaseAlgorithmException(Operation.Code + " Operasyonuna ait çizelgelenen iş parçacıklarının makinelere yerleştirilmesi sırasında hata", "AddNewScheduleInfoInternal", ex);
            }
        }
        #endregion

        /// <summary>
        /// Uses the same chaining and trimming as the manual assembly search. Here, however, a zero
        /// or negative run time returns an empty list, after Utility.setAvailableTimesQuantities
        /// has been called on it, instead of throwing. Any exception is wrapped with the machine
        /// and resource names.
        /// </summary>
        internal List<AvailableTimeClass> IntersectAvailableTimeOfMachineAndProdResourcesForSubContractorWithRunTime(double RunTimeAsMilliSecond, double Quantity, ref DateTime BaseTime, TScheduleInfoType ScheduleInfoType)
        {
            try
            {
                List<AvailableTimeClass> AvailableTimeItems = new List<AvailableTimeClass>();

                double RunTimeCounter = 0;
                DateTime WorkingBaseTime = BaseTime;
                while (RunTimeCounter < RunTimeAsMilliSecond)
                {
                    AvailableTimeClass availableTimeItem = IntersectAvailableTimeOfMachineAndProdResources(WorkingBaseTime, ScheduleInfoType);
                    if (availableTimeItem != null)
                    {
                        RunTimeCounter = RunTimeCounter + availableTimeItem.TotalMilliSeconds;
                        AvailableTimeItems.Add(availableTimeItem);
                        WorkingBaseTime = availableTimeItem.EndTime;
                    }
                    else
                        throw new NRS.BaseAlgorithmException("Makine ve kaynaklar için ortak uygun zaman bulunamadı", "IntersectAvailableTimeOfMachineAndProdResourcesForSubContractorWithRunTime");
                }

                if (AvailableTimeItems.Count > 0)
                {
                    AvailableTimeClass lastAvailableTimeItem = AvailableTimeItems.Last();
                    // The overshoot is cut only from the last window; earlier windows are used in
                    // full.
                    lastAvailableTimeItem.EndTime = lastAvailableTimeItem.EndTime.AddMilliseconds(-1 * (RunTimeCounter - RunTimeAsMilliSecond));
                }

                Utility.setAvailableTimesQuantities(AvailableTimeItems, RunTimeAsMilliSecond, Quantity);

                return AvailableTimeItems;
            }

            catch (Exception ex)
            {
                // The resource part always takes the plural suffix, even for one resource. The
                // message wraps every inner exception, including the not-found exception raised
                // inside the loop.
                string messageString = MachineItem.Machine.MachineInfo.Code + " makinesi";
                if (ProdResourceItems.Count > 0)
                {
                    messageString += " ve ";
                    foreach (ProdResourceClass prodResourceItem in ProdResourceItems)
                    {
                        messageString = messageString + prodResourceItem.ProductionResourceInfo.Name + ", ";
                    }
                    messageString = messageString.Remove(messageString.Length - 2);
                    messageString += " kaynakları ";
                }
                throw new NRS.BaseAlgorithmException(messageString + "  için " + BaseTime.ToString() + " zamanından sonraki uygun zamanın bulunması işleminde hata", "IntersectAvailableTimeOfMachineAndProdResourcesForSubContractorWithRunTime", ex);
            }
        }
    }
}
