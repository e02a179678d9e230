/*
 * Finds the nearest weekly subcontractor logistics slot at or after, or before, a given moment;
 * splits a total quantity across availability windows; and schedules operations whose first uak
 * record is not a terminator. The two slot lookups scan a weekly list by day-of-week and
 * time-of-day and wrap around the week. The uak pass gathers such records from every machine and
 * repeatedly checks their prerequisites. It schedules ready operations on one machine or splits
 * them across machines according to Utility.JobSplittingPolicy. It then removes them and their
 * siblings from the machines' pending lists so that later passes skip them.
 */
namespace BaseAlgorithm
{
    using Dorlevel.Schedule;
    using ScheduleDataModel;


    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public static partial class Utility
    {
        /// <summary>
        /// tarih bilgisinden sonra makinenin uygun olacağı zamanı bulur
        /// </summary>
        /// <param name="pMachine">makine</param>
        /// <param name="pDate">tarih</param>
        /// <returns>makinenin uygun zamanı bulunamadı ise null geriye döndürülür.</returns>
        private static ISubcontractorLogistic NextSubContractorLogisticAfterTime(IMachine pMachine, DateTime pDate, ISubcontractorLogisticList SubcontractorLogisticList)
        {
            // Any failure is rethrown wrapped with the date. This includes the exception raised
            // here for a null list, which therefore reaches the caller as the inner exception.
            try
            {
                if (SubcontractorLogisticList != null)
                {
                    // Returns the first entry in list order that falls on a later weekday, or on
                    // the same weekday at the same or a later time. It yields the earliest slot
                    // only if the list is ordered by day and time. Example: for a Wednesday 14:00
                    // date and entries [Mon 09:00, Wed 16:00, Fri 10:00], Monday fails and Wed
                    // 16:00 is returned.
                    for (int i = 0; i < SubcontractorLogisticList.SubcontractorLogisticCount; i++)
                    {
                        ISubcontractorLogistic time = SubcontractorLogisticList.GetSubcontractorLogistic(i);
                        if (time.DayOfWeek > (int)pDate.DayOfWeek ||
                            (time.DayOfWeek == (int)pDate.DayOfWeek && TimeSpan.Compare(time.Time.TimeOfDay, pDate.TimeOfDay) > -1))
                        {
                            return time;
                        }
                        else
                        {
                            // If no entry is at or after the date, the search wraps to the next
                            // week and returns entry 0. Example: for Saturday 12:00 with the list
                            // above, Mon 09:00 is returned.
                            if (i == SubcontractorLogisticList.SubcontractorLogisticCount - 1)
                            {
                                time = SubcontractorLogisticList.GetSubcontractorLogistic(0);
                                return time;
                            }
                        }
                    }
                }
                else
                {
                    throw new BaseAlgorithmException(pMachine.MachineInfo.Code + " makinesi fason lojistik planını bulunamadı", "NextSubContractorLogisticAfterTime");
                }

                // Reached only when the list is non-null but empty.
                return null;
            }
            catch (Exception exc)
            {
                throw new BaseAlgorithmException(pDate.ToString() + " zamanından sonrası için fason lojistik planının bulunması sırasında hata", "NextSubContractorLogisticAfterTime", exc);
            }
        }

        /// <summary>
        /// tarih bilgisinden önce makinenin uygun olacağı zamanı bulur
        /// </summary>
        private static ISubcontractorLogistic PrevSubContractorLogistisBeforeTime(IMachine pMachine, DateTime pDate, ISubcontractorLogisticList SubcontractorLogisticList)
        {
            try
            {
                if (SubcontractorLogisticList != null)
                {
                    for (int i = 0; i < SubcontractorLogisticList.SubcontractorLogisticCount; i++)
                    {
                        ISubcontractorLogistic time = SubcontractorLogisticList.GetSubcontractorLogistic(i);
                        // Here the comparison is strictly later (Compare == 1), so the entry found
                        // is the first one after the date, and the slot wanted is the entry before
                        // it. Example: for Wed 16:00 with [Mon 09:00, Wed 16:00, Fri 10:00], Fri
                        // is the first later entry and Wed 16:00 itself is returned.
                        if (time.DayOfWeek > (int)pDate.DayOfWeek ||
                            (time.DayOfWeek == (int)pDate.DayOfWeek && TimeSpan.Compare(time.Time.TimeOfDay, pDate.TimeOfDay) == 1))
                        {
                            if (i > 0)
                            {
                                time = SubcontractorLogisticList.GetSubcontractorLogistic(i - 1);
                                return time;
                            }
                            else
                            {
                                // If the very first entry is already after the date, the search
                                // wraps to the previous week and returns the last entry. Example:
                                // for Sunday 08:00, Fri 10:00 is returned.
                                time = SubcontractorLogisticList.GetSubcontractorLogistic(SubcontractorLogisticList.SubcontractorLogisticCount - 1);
                                return time;
                            }
                        }
                        else
                        {
                            // No entry is after the date, so the last entry is the latest one at
                            // or before it.
                            if (i == SubcontractorLogisticList.SubcontractorLogisticCount - 1)
                            {
                                return time;
                            }
                        }
                    }
                }
                else
                {
                    throw new BaseAlgorithmException(pMachine.MachineInfo.Code + " makinesi fason lojistik planını bulunamadı", "PrevSubContractorLogistisBeforeTime");
                }

                // Reached only for an empty, non-null list.
                return null;
            }
            catch (Exception exc)
            {
                throw new BaseAlgorithmException(pDate.ToString() + " zamanından öncesi için fason lojistik planının bulunması sırasında hata", "PrevSubContractorLogistisBeforeTime", exc);
            }
        }

        /// <summary>
        /// oluşturulan uygunluk zaman diliminde bulunan çizelgelenecek miktar
        /// bilgisini set eden operasyon
        /// </summary>
        /// <param name="AvailableTimeItems">Kullanılacak uygunluk zaman tablosu</param>
        /// <param name="runTimeAsSecond">operasyon üretim süresi-saniye cinsinden</param>
        /// <param name="ProducibleQuantity">operasyonun çizelgelenmesi gereken miktar bilgisi(toplam)</param>
        public static void setAvailableTimesQuantities(List<AvailableTimeClass> AvailableTimeItems, double runTimeAsSecond, double ProducibleQuantity)
        {
            try
            {
                ProfilerStart("setAvailableTimesQuantities");

                // An empty list is left untouched. With a single window the loop below does
                // nothing, and that window receives the whole quantity.
                if (AvailableTimeItems.Count > 0)
                {
                    double totalProducibledAmount = 0;
                    // Every window except the last computes its own quantity from the run time.
                    // The last window takes whatever remains, so the windows always sum exactly to
                    // ProducibleQuantity. Example: with three windows, total 100, and the first
                    // two yielding 40 and 35, the last gets 25.
                    for (int index = 0; index < AvailableTimeItems.Count - 1; index++)
                    {
                        AvailableTimeClass time = AvailableTimeItems[index];
                        time.SetQuantity(runTimeAsSecond, ProducibleQuantity);

                        totalProducibledAmount = totalProducibledAmount + time.Quantity;
                    }
                    //Son zaman dilimi kalan miktar bilgileri için kullanılması sabitlendi
                    AvailableTimeItems.Last().Quantity = ProducibleQuantity - totalProducibledAmount;
                }
            }
            catch (Exception exc)
            { throw new BaseAlgorithmException("Uygunluk zamanlarda çizelgelenecek miktarı hesaplama işleminde hata", "setAvailableTimesQuantities", exc); }
            finally
            {
                // Runs on success and on failure, so each ProfilerStart is matched by a stop.
                ProfilerStop("setAvailableTimesQuantities");
            }
        }

        /// <summary>
        /// Başlamış/Devam edecek uak kayıtları öncelikli olarak çizelgelenmenin
        /// gerçekleşmesi işlemidir. Devam ediyor olan uak için ara üst ve alt operasyonları
        /// çizelgeleme öncesi durumlar hesaplandıktan sonra, işlerin çizelgelenme kuralına
        /// göre bu uak çizelgelenir. Uak Projeli bir veri girişi ise bu uygunluk zamanlaması
        /// geçmiş zamandır.( sonlanmayan işlerin devamı 00:00:00 itibariyle, sonlanan işlerin mevcut zamanına çekilmesi) 
        /// </summary>
        /// <param name="JobList">İşlerin bulunduğu liste</param>
        public static void ScheduleStartedAndNotFinishedUakRecordOperations(this IScheduleData ScheduleData, Dictionary<string, Job> JobList, List<Machine> MachineList)
        {
            try
            {
                ProfilerStart("ScheduleStartedAndNotFinishedUakRecordOperations", true);
                //***Devam edecek uak kayıtları***
                List<OperationProdResourceMachineInfo> tmpDevamEdenUaklar = new List<OperationProdResourceMachineInfo>();
                //Uak nesneleri bulunur
                foreach (Machine machine in MachineList)
                {
                    // A record counts as continuing when the operation has at least one uak record
                    // and the first of them is not a terminator.
                    List<OperationProdResourceMachineInfo> lstMacDevamEdenUaklar = machine.OperationProdResourceMachineInfos.Where(xo => xo.OperationItem.UakInfoList.Count > 0 && xo.OperationItem.UakInfoList.FirstOrDefault().isTerminatorUak == false).ToList();
                    tmpDevamEdenUaklar.AddRange(lstMacDevamEdenUaklar);
                }
                // Maps each operation to its continuing entries, keyed by machine code, with one
                // entry per key. Two entries of the same operation on machines with the same code
                // make ToDictionary throw. The catch below wraps that error. Later steps use the
                // number of keys to tell single-machine operations from operations spread over
                // several machines.
                var GroupedOperationProdResourceMachineInfoList = tmpDevamEdenUaklar.
                    GroupBy(x => x.OperationItem).
                    Select(t => t).
                    ToDictionary(x => x.Key, x => x.
                        Select(k => k).ToDictionary(i => i.AvailableMachine.SampleMachine.MachineInfo.Code, k => new List<OperationProdResourceMachineInfo>(new OperationProdResourceMachineInfo[] { k })).
                        Select(t => t).ToDictionary(t => t.Key, t => t.Value));
                // Repeats passes over all machines while continuing entries remain. The loop ends
                // early, at the check at its bottom, when a whole pass schedules nothing. This
                // avoids spinning forever on entries whose prerequisites never complete.
                while (tmpDevamEdenUaklar.Count > 0)
                {
                    bool YapilanIslemVar = false;
                    foreach (Machine machine in MachineList)
                    {
                        var lstMacDevamEdenUaklar = machine.OperationProdResourceMachineInfos.Where(xr => xr.OperationItem.UakInfoList.Count > 0 && xr.OperationItem.UakInfoList.FirstOrDefault().isTerminatorUak == false).ToList();
                        foreach (OperationProdResourceMachineInfo oprmi in lstMacDevamEdenUaklar)
                        {
                            try
                            {
                                // The list is re-queried on every pass, so entries already handled
                                // are not checked again, because they were removed from the
                                // machine lists below. Passing true runs the prerequisite and
                                // availability check that sets isPreRequirementDone.
                                oprmi.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(true, false);

                            }
                            catch (BaseAlgorithmWarnings warning)
                            {
                                //Uygun zaman bulunamadı hatası
                                oprmi.AvailableMachine.FixOperationProdResourceMachineInfos.Remove(oprmi);
                                // An entry with no available time is dropped from both of its
                                // machine's lists and kept as a warning. The loop then goes on
                                // with the other entries.
                                oprmi.AvailableMachine.OperationProdResourceMachineInfos.Remove(oprmi);
                                ErrorList.Add(warning);
                                continue;
                            }
                        }
                        // Keeps one entry per operation so that each operation is scheduled at
                        // most once per machine pass.
                        lstMacDevamEdenUaklar = lstMacDevamEdenUaklar.
                            GroupBy(x => x.OperationItem).
                            Select(t => t.FirstOrDefault()).ToList();
                        foreach (OperationProdResourceMachineInfo oprmi in lstMacDevamEdenUaklar)
                        {
                            if (oprmi.isPreRequirementDone)
                            {
                                // A single key means the continuing record exists on only one
                                // machine, so the configured splitting policy decides how it is
                                // placed. Any other policy value schedules nothing here.
                                if (GroupedOperationProdResourceMachineInfoList[oprmi.OperationItem].Count == 1)
                                {
                                    switch (Utility.JobSplittingPolicy)
                                    {
                                        case EJobSplittingPolicy.jsDisable:
                                            // The setup-time control state is cached before the
                                            // recomputation with (false, false) and restored after
                                            // scheduling. Those settings therefore hold only for
                                            // this operation.
                                            CacheSetuptimeControl();

                                            oprmi.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, false);
                                            List<OperationProdResourceMachineInfo> oprmiList = new List<OperationProdResourceMachineInfo>();
                                            oprmiList.Add(oprmi);
                                            machine.ScheduleOperationProdResourceMachineInfoItem(oprmiList);

                                            ResetSetuptimeControlFromCache();
                                            break;
                                        case EJobSplittingPolicy.jsSplittingAuto:
                      
                                            // The true flag and the fresh empty machine-to-date
                                            // map are passed on each call, so no machine dates
                                            // carry over between operations.
                                            SplittingAutoScheduling(JobList, oprmi, machine,MachineList, new Dictionary<Machine, DateTime>(), true);
                                            break;
                                        case EJobSplittingPolicy.jsSplittingToAllAlternative:
                                            //Setup onlarında geçerli olmasını sağlama
                                            bool tmpIncludeSetupTime = oprmi.OperationItem.UakInfoList.Any(x => x.includesSetupTime); ;
                                            //Uygun zaman taraması. Bu çağrı sonrası işlemin terminasyonuna kadar
                                            //geçmiş zaman olarak uygunluk zaman taraması yapılır.
                                            if (tmpIncludeSetupTime) CacheSetuptimeControl();
                                            oprmi.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, false);
                                            oprmi.PrepareProperties(false);
                                            if (tmpIncludeSetupTime) ResetSetuptimeControlFromCache();

                                            // A positive tardiness on the single machine leads to
                                            // splitting the full QuantityToSchedule across all
                                            // sibling machines, grouped by their sample machine's
                                            // source code. Otherwise the operation is scheduled on
                                            // this machine together with the operations that can
                                            // run simultaneously with it.
                                            if (oprmi.TardinessAsHour > 0)
                                            {
                                                var GroupedSiblingOprmiList = oprmi.OperationItem.siblingOprmiList.
                                                    GroupBy(x => x.AvailableMachine.SampleMachine.MachineInfo.SourceCode).
                                                    Select(t => t).ToDictionary(x => x.Key, x => x.ToList());

                                                SplittingToAllAlternativeScheduling(JobList, GroupedSiblingOprmiList, new List<OperationProdResourceMachineInfo>(), oprmi.OperationItem.QuantityToSchedule,false,MachineList, new Dictionary<Machine, DateTime>(), true);
                                            }
                                            else
                                            {
                                                List<OperationProdResourceMachineInfo> simultaneousOprmiList = oprmi.PrepareSimmultaneouslyProductJobOperationList(machine.OperationProdResourceMachineInfos);
                                                machine.ScheduleOperationProdResourceMachineInfoItem(simultaneousOprmiList);
                                            }
                                            break;
                                    } //switch (Utility.JobSplittingPolicy)
                                }
                                else
                                {
                                    #region Duruma göre bolunacak

                                    // Continuing records on several machines are first placed by
                                    // automatic splitting.
                                    SplittingAutoScheduling(JobList, oprmi, machine,MachineList, new Dictionary<Machine, DateTime>(), true);
                                    //Diğer makinelerde hem fix çizelgesi hemde sıradaki diğer işlerin çizelgelenmesi riski duruyor.
                                    if (GroupedOperationProdResourceMachineInfoList[oprmi.OperationItem].Any(x => x.Value.Any(k => k.AvailableMachine.ScheduledOperationProdResourceMachineInfos.Contains(k))))
                                    {
                                        // If any of the operation's machine entries ended up
                                        // scheduled, each sibling that is scheduled on its machine
                                        // is unscheduled and its aftermath applied. This lets the
                                        // redistribution below start from a clear state.
                                        foreach (OperationProdResourceMachineInfo item in oprmi.OperationItem.siblingOprmiList)
                                        {
                                            if (item.AvailableMachine.ScheduledOperationProdResourceMachineInfos.Contains(item))
                                            {
                                                item.UnSchedule(true);
                                                item.AfterUnSchedule(MachineList);
                                            }
                                        }
                                        // Redistributes the full quantity over every machine that
                                        // holds a continuing record for this operation, using the
                                        // grouped map built at the start.
                                        SplittingToAllAlternativeScheduling(JobList, GroupedOperationProdResourceMachineInfoList[oprmi.OperationItem], new List<OperationProdResourceMachineInfo>(), oprmi.OperationItem.QuantityToSchedule,false,MachineList, new Dictionary<Machine, DateTime>(), true);
                                    }

                                    #endregion
                                }
                                // Removes every entry whose prerequisites are done, not only the
                                // current one. This shrinks the pending count that controls the
                                // outer loop.
                                foreach (OperationProdResourceMachineInfo splittedOprmi in (from x in tmpDevamEdenUaklar
                                                                                            where x.isPreRequirementDone == true
                                                                                            select x).ToList())
                                {
                                    tmpDevamEdenUaklar.Remove(splittedOprmi);

                                    foreach (OperationProdResourceMachineInfo item in splittedOprmi.OperationItem.siblingOprmiList)
                                    {
                                        // Each sibling of a handled operation is dropped from its
                                        // machine's normal and fix lists. This keeps the
                                        // per-machine re-query above from picking up the operation
                                        // again.
                                        item.AvailableMachine.OperationProdResourceMachineInfos.Remove(item);
                                        item.AvailableMachine.FixOperationProdResourceMachineInfos.Remove(item);
                                    }
                                }
                                YapilanIslemVar = true;
                            }
                        }
                    }
                    // Stops the outer loop when a full pass made no progress, leaving the
                    // remaining entries unscheduled.
                    if (!YapilanIslemVar) break;
                }
            }
            catch (Exception exc)
            { throw new BaseAlgorithmException("Devam ediyor tipinde uak kayıtlarının devamının çizelgelenmesi işleminde hata", "ScheduleStartedAndNotFinishedUakRecordOperations", exc); }
            finally
            {
                ProfilerStop("ScheduleStartedAndNotFinishedUakRecordOperations");
            }
        }


    }
}
