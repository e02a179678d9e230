/*
 * Schedules one operation's quantity by splitting it across sibling machine options that allow job
 * splitting, aiming to finish by the operation's due date. SplittingAutoScheduling loops until the
 * scheduled quantity covers QuantityToSchedule. On each pass it recomputes the current option's
 * time slots; if the option would be late, it clips those slots at the due date and trims the kept
 * quantity to whole lots through ArrangeAvailableTimeNewQuantityAndEndTime. Any remaining schedule
 * slots are placed on the machine, and the next sibling is taken from the machine with the
 * earliest availableTime. When no sibling is left, the rest goes to
 * SplittingToAllAlternativeScheduling, with the running total, the shrinking sibling list and the
 * list of scheduled options shared across passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorlevel.Schedule;
using ScheduleDataModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;

namespace BaseAlgorithm
{
    public static partial class Utility
    {
        /// <summary>
        /// Returns true when the loop ends, and any failure inside leaves as a
        /// BaseAlgorithmException. The item and firstAvailableMachine parameters are reassigned as
        /// the loop moves between siblings, so after the first pass they refer to the current
        /// option rather than the one passed in.
        /// </summary>
        public static bool SplittingAutoScheduling(Dictionary<string, Job> JobList, OperationProdResourceMachineInfo OperationProdResourceMachineInfoItem, Machine firstAvailableMachine, List<Machine> MachineList, Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic, bool forScheduledandNotFinished)
        {
            try
            {
                // Only siblings whose machine allows job splitting take part. This list shrinks as
                // options are used and drives the choice of the next machine.
                List<OperationProdResourceMachineInfo> remainingsiblingOprmiList = OperationProdResourceMachineInfoItem.OperationItem.siblingOprmiList.Where(x => x.MachineItem.AvailbleForJobSplittingPolicy).ToList();
                // Built with the same filter as the list above but never shrunk, so the fallback
                // split still sees every eligible machine, including those already used.
                List<OperationProdResourceMachineInfo> allEngagedmachineSoprmiList = OperationProdResourceMachineInfoItem.OperationItem.siblingOprmiList.Where(x => x.MachineItem.AvailbleForJobSplittingPolicy).ToList();
                // Collects each option that was actually scheduled; it is handed to the fallback
                // split.
                List<OperationProdResourceMachineInfo> real_SplittedOprmiList = new List<OperationProdResourceMachineInfo>();
                // Stays false until the first successful schedule. Later schedules place only the
                // single option and take it back out of the machine's fix list.
                bool SchedulingOfalreadyStarted = false;
                double scheduledQuantity = 0;
                double op_to_Schedule_Quantity = OperationProdResourceMachineInfoItem.OperationItem.QuantityToSchedule;

                // Runs while the remaining quantity compares above zero through
                // Utils.CompareValue. Each pass schedules on the current option, switches to
                // another sibling, or hands the rest to the fallback.
                while (Utils.CompareValue(op_to_Schedule_Quantity - scheduledQuantity, 0) == 1)
                {
                    // The setup-time control is cached and restored only when
                    // forScheduledandNotFinished is set and a UakInfoList entry names this
                    // option's machine code. The cache and reset bracket exactly the two
                    // recalculation calls below.
                    bool uakMachineMatches = forScheduledandNotFinished && OperationProdResourceMachineInfoItem.OperationItem.UakInfoList.Any(x => x.UakMachineCode == OperationProdResourceMachineInfoItem.MachineItem.Machine.Code);
                    if (uakMachineMatches)
                        CacheSetuptimeControl();
                    // Recomputes candidate usage and the available time slots for this option.
                    // Everything below reads AvailableTimeItems and the start and tardiness values
                    // these two calls set.
                    OperationProdResourceMachineInfoItem.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, false);
                    OperationProdResourceMachineInfoItem.PrepareProperties();
                    if (uakMachineMatches)
                        ResetSetuptimeControlFromCache();
                    // Removed here so it can't be picked again as the next sibling. List.Remove
                    // does nothing if the item is already gone.
                    remainingsiblingOprmiList.Remove(OperationProdResourceMachineInfoItem);
                    // Only an option that can start before the due date is scheduled; otherwise
                    // control goes to the next sibling or to the fallback.
                    if (OperationProdResourceMachineInfoItem.StartTimeWithOutSetupTime < OperationProdResourceMachineInfoItem.OperationItem.OperationalDueDate)
                    {
                        // işi makinaya koyabildiğimizde
                        if (OperationProdResourceMachineInfoItem.TardinessAsHour > 0)// İşlem Geciyorsa
                        {
                            // Trims the slot list so production stops at the due date. The index
                            // lives outside the loop because the slot it ends on marks where the
                            // list is cut afterwards. probableScheduledQuantity sums the
                            // quantities of the kept slots.
                            int availableTimeIndex = 0;
                            double probableScheduledQuantity = 0;
                            for (availableTimeIndex = 0; availableTimeIndex < OperationProdResourceMachineInfoItem.AvailableTimeItems.Count; availableTimeIndex++)
                            {
                                AvailableTimeClass avtItem = OperationProdResourceMachineInfoItem.AvailableTimeItems.ElementAt(availableTimeIndex);
                                // Only a schedule-type slot ending past the due date stops the
                                // scan; every other slot just adds its quantity at the bottom of
                                // the loop.
                                if (avtItem.ScheduleInfoType == ScheduleDataModel.TScheduleInfoType.sitSchedule && avtItem.EndTime > OperationProdResourceMachineInfoItem.OperationItem.OperationalDueDate)
                                {
                                    // The slot straddles the due date, so it is clipped to end
                                    // exactly there.
                                    if (avtItem.StartTime < OperationProdResourceMachineInfoItem.OperationItem.OperationalDueDate)
                                    {
                                        double avtItemsQuantitySum = 0;

                                        // Total quantity of all slots sharing this slot's
                                        // mainAvtItem, taken before clipping. It is the base for
                                        // rescaling the candidate usages later.
                                        if (OperationProdResourceMachineInfoItem.AvailableTimeItems.Any(x => x.mainAvtItem == avtItem.mainAvtItem))
                                            avtItemsQuantitySum = OperationProdResourceMachineInfoItem.AvailableTimeItems.Where(x => x.mainAvtItem == avtItem.mainAvtItem).Sum(x => x.Quantity);
                                        // The quantity is scaled by the ratio of TotalMilliSeconds
                                        // read after the clip to the value read before. For
                                        // example, a slot of 40 whose span drops from 4 hours to 1
                                        // becomes 40 × 1/4 = 10. The zero check avoids dividing by
                                        // zero.
                                        double TotMilliSeconds_of_InitialAvtItem = avtItem.TotalMilliSeconds;
                                        avtItem.EndTime = OperationProdResourceMachineInfoItem.OperationItem.OperationalDueDate;
                                        if (TotMilliSeconds_of_InitialAvtItem > 0)
                                            avtItem.Quantity = avtItem.Quantity * (avtItem.TotalMilliSeconds / TotMilliSeconds_of_InitialAvtItem);

                                        probableScheduledQuantity = probableScheduledQuantity + avtItem.Quantity;
                                        double QuantityOfremainingAvtItems = 0;
                                        // Without a lot policy the remainder stays 0 and nothing
                                        // is trimmed for lot size. With a policy, the remainder is
                                        // the part of the kept total that doesn't fill a whole lot
                                        // of QuantityToNextOperation; for example, 110 with lots
                                        // of 50 gives 10.
                                        if (LotValuePolicy != default(ELotValuePolicy))
                                        {
                                            QuantityOfremainingAvtItems = probableScheduledQuantity % OperationProdResourceMachineInfoItem.QuantityToNextOperation;
                                        }
                                        // Walking backward from the current slot, each whole slot
                                        // that fits inside the remainder is dropped. Its quantity
                                        // comes off both the remainder and the total, and the
                                        // index steps back. The walk stops at index 0, so the
                                        // first slot is never dropped here.
                                        while (Utils.CompareValue(QuantityOfremainingAvtItems - avtItem.Quantity, 0) >= 0 && availableTimeIndex > 0)
                                        {
                                            QuantityOfremainingAvtItems = QuantityOfremainingAvtItems - avtItem.Quantity;
                                            probableScheduledQuantity = probableScheduledQuantity - avtItem.Quantity;
                                            availableTimeIndex--;
                                            avtItem = OperationProdResourceMachineInfoItem.AvailableTimeItems.ElementAt(availableTimeIndex);
                                        }
                                        // Any remainder left is cut from the current slot.
                                        // Example: slots of 40, 40 and 30 total 110, and the
                                        // remainder of 10 is smaller than 30. The last slot
                                        // becomes 20, giving a total of 100, or two full lots of
                                        // 50.
                                        if (Utils.CompareValue(QuantityOfremainingAvtItems, 0) == 1)
                                        {
                                            probableScheduledQuantity = probableScheduledQuantity - avtItem.Quantity;
                                            ArrangeAvailableTimeNewQuantityAndEndTime(avtItem, QuantityOfremainingAvtItems, OperationProdResourceMachineInfoItem);
                                            // If the trimmed slot still has quantity, it is kept
                                            // and the scan ends on it.
                                            if (Utils.CompareValue(avtItem.Quantity, 0) == 1)
                                            {
                                                probableScheduledQuantity = probableScheduledQuantity + avtItem.Quantity;
                                                if (!OperationProdResourceMachineInfoItem.AvailableTimeItems.Any(x => x.mainAvtItem == avtItem.mainAvtItem && x.EndTime <= avtItem.EndTime))
                                                {
                                                    break;
                                                }
                                                // Sums the slots under the same mainAvtItem that end
                                                // no later than this slot, measured after trimming.
                                                double remainingavtItemsQuantitySum = OperationProdResourceMachineInfoItem.AvailableTimeItems.Where(x => x.mainAvtItem == avtItem.mainAvtItem && x.EndTime <= avtItem.EndTime).Sum(x => x.Quantity);

                                                // KALAN MİKTARIN ORANINDAKİ GİBİ GEÇEN AVT ITEM'LARIN ORANI DA arranged edilmeli
                                                if (remainingavtItemsQuantitySum > 0 && avtItem.mainAvtItem != null)
                                                {
                                                    for (int i = 0; i < avtItem.mainAvtItem.usedCandidates.Count; i++)
                                                    {
                                                        CandidateUsageClass camItem = avtItem.mainAvtItem.usedCandidates[i];
                                                        if (avtItemsQuantitySum > 0)
                                                            camItem.Quantity = camItem.Quantity * (remainingavtItemsQuantitySum / avtItemsQuantitySum);
                                                    }
                                                }
                                                break;
                                            }
                                            else
                                            {
                                                // The trim used up the whole slot, so the index
                                                // steps back and the slot is cut off with the ones
                                                // after it.
                                                availableTimeIndex--;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            // The remainder is zero because there is no lot policy
                                            // or the total is an exact lot. The clipped slot is
                                            // kept as is, and only the candidate usages are
                                            // rescaled before the scan ends.
                                            if (!OperationProdResourceMachineInfoItem.AvailableTimeItems.Any(x => x.mainAvtItem == avtItem.mainAvtItem && x.EndTime <= avtItem.EndTime))
                                            {
                                                break;
                                            }
                                            double remainingavtItemsQuantitySum = OperationProdResourceMachineInfoItem.AvailableTimeItems.Where(x => x.mainAvtItem == avtItem.mainAvtItem && x.EndTime <= avtItem.EndTime).Sum(x => x.Quantity);

                                            // KALAN MİKTARIN ORANINDAKİ GİBİ GEÇEN AVT ITEM'LARIN ORANI DA arranged edilmeli
                                            if (remainingavtItemsQuantitySum > 0 && avtItem.mainAvtItem != null)
                                            {
                                                for (int i = 0; i < avtItem.mainAvtItem.usedCandidates.Count; i++)
                                                {
                                                    CandidateUsageClass camItem = avtItem.mainAvtItem.usedCandidates[i];
                                                    if (avtItemsQuantitySum > 0)
                                                        camItem.Quantity = camItem.Quantity * (remainingavtItemsQuantitySum / avtItemsQuantitySum);
                                                }
                                            }
                                            break;
                                        }
                                    }

                                    // Reached when the schedule slot starts at or after the due
                                    // date, so it is excluded entirely and the total covers only
                                    // earlier slots. Starting from the previous slot, the total is
                                    // trimmed to whole lots as above. Here the modulus is taken
                                    // regardless of LotValuePolicy.
                                    if (availableTimeIndex > 0)
                                    {
                                        availableTimeIndex--;
                                        avtItem = OperationProdResourceMachineInfoItem.AvailableTimeItems.ElementAt(availableTimeIndex);
                                        double trying_QuantityOfremainingAvtItems = probableScheduledQuantity % OperationProdResourceMachineInfoItem.QuantityToNextOperation;
                                        while (Utils.CompareValue(trying_QuantityOfremainingAvtItems - avtItem.Quantity, 0) >= 0 && availableTimeIndex > 0)
                                        {
                                            trying_QuantityOfremainingAvtItems = trying_QuantityOfremainingAvtItems - avtItem.Quantity;
                                            probableScheduledQuantity = probableScheduledQuantity - avtItem.Quantity;
                                            availableTimeIndex--;
                                            avtItem = OperationProdResourceMachineInfoItem.AvailableTimeItems.ElementAt(availableTimeIndex);
                                        }
                                        // A negative remainder comes only from a negative total;
                                        // the scan then ends with the index on the current slot.
                                        if (Utils.CompareValue(trying_QuantityOfremainingAvtItems, 0) < 0)
                                            break;

                                        // Takes the parent slot's total before the trim, as the
                                        // base for the usage ratio.
                                        double trying_avtItemsQuantitySum = 0;
                                        if (OperationProdResourceMachineInfoItem.AvailableTimeItems.Any(x => x.mainAvtItem == avtItem.mainAvtItem))
                                            trying_avtItemsQuantitySum = OperationProdResourceMachineInfoItem.AvailableTimeItems.Where(x => x.mainAvtItem == avtItem.mainAvtItem).Sum(x => x.Quantity);
                                        probableScheduledQuantity = probableScheduledQuantity - avtItem.Quantity;
                                        // With a remainder of 0 the quantity is unchanged, so the
                                        // slot is kept and the scan ends on it.
                                        ArrangeAvailableTimeNewQuantityAndEndTime(avtItem, trying_QuantityOfremainingAvtItems, OperationProdResourceMachineInfoItem);
                                        if (Utils.CompareValue(avtItem.Quantity, 0) == 1)
                                        {
                                            probableScheduledQuantity = probableScheduledQuantity + avtItem.Quantity;
                                            if (!OperationProdResourceMachineInfoItem.AvailableTimeItems.Any(x => x.mainAvtItem == avtItem.mainAvtItem && x.EndTime <= avtItem.EndTime))
                                            {
                                                break;
                                            }

                                            double remainingavtItemsQuantitySum = OperationProdResourceMachineInfoItem.AvailableTimeItems.Where(x => x.mainAvtItem == avtItem.mainAvtItem && x.EndTime <= avtItem.EndTime).Sum(x => x.Quantity);

                                            // KALAN MİKTARIN ORANINDAKİ GİBİ GEÇEN AVT ITEM'LARIN ORANI DA arranged edilmeli
                                            if (remainingavtItemsQuantitySum > 0 && avtItem.mainAvtItem != null)
                                            {
                                                for (int i = 0; i < avtItem.mainAvtItem.usedCandidates.Count; i++)
                                                {
                                                    CandidateUsageClass camItem = avtItem.mainAvtItem.usedCandidates[i];
                                                    if (trying_avtItemsQuantitySum > 0)
                                                        camItem.Quantity = camItem.Quantity * (remainingavtItemsQuantitySum / trying_avtItemsQuantitySum);
                                                }
                                            }
                                            break;
                                        }
                                        // avt'lerden biri modifiye olmuşsa kısacası işlem tamamlanamayacaksa şu anki avt itemi geçmemeli
                                        availableTimeIndex--;
                                        break;
                                    }
                                    else
                                    {
                                        // The very first slot already starts at or after the due
                                        // date. The index becomes -1, so the cut below removes
                                        // every slot and nothing is scheduled in this pass.
                                        availableTimeIndex--;
                                        break;
                                    }
                                }
                                // Slots that aren't clipped count in full. If the loop finishes
                                // without a break, the index equals Count and no slot is removed.
                                probableScheduledQuantity = probableScheduledQuantity + avtItem.Quantity;
                            }
                            // The option's production quantity becomes the kept total.
                            OperationProdResourceMachineInfoItem.ProductionOperationQuantity = probableScheduledQuantity;
                            // Sondan al
                            if (availableTimeIndex < OperationProdResourceMachineInfoItem.AvailableTimeItems.Count)
                                OperationProdResourceMachineInfoItem.AvailableTimeItems.RemoveRange(availableTimeIndex + 1, OperationProdResourceMachineInfoItem.AvailableTimeItems.Count - availableTimeIndex - 1);
                        }
                        // The option is scheduled only if at least one schedule-type slot remains.
                        // Otherwise nothing is counted, and the loop moves to the next sibling or
                        // the fallback.
                        if (OperationProdResourceMachineInfoItem.AvailableTimeItems.Where(x => x.ScheduleInfoType == ScheduleDataModel.TScheduleInfoType.sitSchedule).Count() > 0)
                        {
                            scheduledQuantity += OperationProdResourceMachineInfoItem.ProductionOperationQuantity;
                            List<OperationProdResourceMachineInfo> OprmiList;
                            // The first schedule builds the list of operations produced at the
                            // same time from the machine's options. Later splits schedule only
                            // this option.
                            if (SchedulingOfalreadyStarted)
                            {
                                OprmiList = new List<OperationProdResourceMachineInfo>();
                                OprmiList.Add(OperationProdResourceMachineInfoItem);
                            }
                            else
                                OprmiList = OperationProdResourceMachineInfoItem.PrepareSimmultaneouslyProductJobOperationList(firstAvailableMachine.OperationProdResourceMachineInfos);
                            // Called again because the slot list may have been trimmed since the
                            // first call.
                            OperationProdResourceMachineInfoItem.PrepareProperties();
                            firstAvailableMachine.ScheduleOperationProdResourceMachineInfoItem(OprmiList);
                            AfterSchedule(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, OprmiList, forScheduledandNotFinished, false);
                            real_SplittedOprmiList.Add(OperationProdResourceMachineInfoItem);
                            // For each split after the first, the option is taken back out of the
                            // machine's FixOperationProdResourceMachineInfos.
                            if (SchedulingOfalreadyStarted)
                                firstAvailableMachine.FixOperationProdResourceMachineInfos.Remove(OperationProdResourceMachineInfoItem);
                            SchedulingOfalreadyStarted = true;
                        }
                        // The next machine is the earliest by availableTime among machines matched
                        // by code to the remaining siblings. First throws when nothing matches,
                        // and the outer catch wraps that exception.
                        if (remainingsiblingOprmiList.Count > 0)
                        {
                            firstAvailableMachine = MachineList
                                .Join(remainingsiblingOprmiList, machine => machine.code, oprmi => oprmi.MachineItem.Machine.Code, (machine, oprmi) => new { Machine = machine, oprmi = oprmi })
                                .OrderBy(m_oprmi => m_oprmi.Machine.availableTime)
                                .Select(m_oprmi => m_oprmi.Machine).First();
                            // On that machine, the sibling with the earliest MinStartTime becomes
                            // the current option.
                            OperationProdResourceMachineInfoItem = remainingsiblingOprmiList.OrderBy(x => x.MinStartTime).First(x => x.MachineItem.Machine.Code == firstAvailableMachine.code);
                            // Subtracts the cumulative scheduled quantity, not just the last
                            // piece, from the new option's own ProductionOperationQuantity.
                            // Example: 30 scheduled so far against a set quantity of 100 leaves
                            // 70.
                            OperationProdResourceMachineInfoItem.ProductionOperationQuantity = OperationProdResourceMachineInfoItem.ProductionOperationQuantity - scheduledQuantity;
                        }
                        else if (Utils.CompareValue(op_to_Schedule_Quantity - scheduledQuantity, 0) == 1)
                        {
                            try
                            {
                                // No sibling is left but quantity remains.
                                // SplittingToAllAlternativeScheduling spreads the rest over every
                                // eligible machine, grouped by machine code and including those
                                // already used. Its return value is added to the scheduled total.
                                Dictionary<string, List<OperationProdResourceMachineInfo>> remainingOprmiListGroupedWithMID = allEngagedmachineSoprmiList.GroupBy(x => x.MachineItem.Machine.Code).ToDictionary(x => x.Key, x => x.ToList());
                                scheduledQuantity += SplittingToAllAlternativeScheduling(JobList, remainingOprmiListGroupedWithMID, real_SplittedOprmiList, op_to_Schedule_Quantity - scheduledQuantity, SchedulingOfalreadyStarted, MachineList, PassiveMachineAndNewAvailabledatetimeDic, forScheduledandNotFinished);
                            }
                            catch (Exception e)
                            {
                                // Wraps failures of that fallback in its own message, which the
                                // outer catch then wraps again.
                                throw new BaseAlgorithmException("Otomatik dağıt politikası ile alternatif tüm makinelerine bölünmesine rağmen hala gecikmeden tamamlanamaması durumundaki geciken kısmın tamamına dağıtılması işleminde hata", "SplittingAutoScheduling", e);
                            }
                        }
                    }
                    else if (remainingsiblingOprmiList.Count > 0)
                    {
                        // The current option can't start before the due date, so nothing is
                        // scheduled and the next sibling is chosen the same way as above. Here an
                        // empty join ends in an explicit exception instead.
                        var machine_OprmiList = MachineList.Join(remainingsiblingOprmiList, machine => machine.code, oprmi => oprmi.MachineItem.Machine.Code,
                                                (machine, oprmi) => new { Machine = machine, oprmi = oprmi }).ToList();
                        if (machine_OprmiList.Count > 0)
                        {
                            firstAvailableMachine = machine_OprmiList.OrderBy(m_oprmi => m_oprmi.Machine.availableTime).Select(m_oprmi => m_oprmi.Machine).First();
                            OperationProdResourceMachineInfoItem = remainingsiblingOprmiList.OrderBy(x => x.MinStartTime).First(x => x.MachineItem.Machine.Code == firstAvailableMachine.code);
                            OperationProdResourceMachineInfoItem.ProductionOperationQuantity = OperationProdResourceMachineInfoItem.ProductionOperationQuantity - scheduledQuantity;
                        }
                        else
                        {
                            throw new BaseAlgorithmException("Çizelgelenebileceği alternatif makine bulunamamıştır", "SplittingAutoScheduling");
                        }
                    }
                    else
                    {
                        try
                        {
                            // No option could be placed before the due date and no sibling
                            // remains, so the whole remaining quantity goes to the fallback.
                            Dictionary<string, List<OperationProdResourceMachineInfo>> remainingOprmiListGroupedWithMID = allEngagedmachineSoprmiList.GroupBy(x => x.MachineItem.Machine.Code).ToDictionary(x => x.Key, x => x.ToList());
                            scheduledQuantity += SplittingToAllAlternativeScheduling(JobList, remainingOprmiListGroupedWithMID, real_SplittedOprmiList, op_to_Schedule_Quantity - scheduledQuantity, SchedulingOfalreadyStarted, MachineList, PassiveMachineAndNewAvailabledatetimeDic, forScheduledandNotFinished);
                        }
                        catch (Exception e)
                        {
                            throw new BaseAlgorithmException("Otomatik dağıt politikası ile alternatif tüm makinelerine bölünmesine rağmen hala gecikmeden tamamlanamaması durumundaki geciken kısmın tamamına dağıtılması işleminde hata", "SplittingAutoScheduling", e);
                        }
                    }
                }
                // This is the only normal exit.
                return true;
            }
            catch (Exception ex)
            {
                // The message names the current option, which after reassignment may be a sibling
                // rather than the one passed in.
                throw new BaseAlgorithmException("Çizelgelenecek olarak seçilen " + OperationProdResourceMachineInfoItem.Job.ProductionOrder.Number + " işemri numaralı işin " + OperationProdResourceMachineInfoItem.Operation.Code + " kodlu operasyonunun " + OperationProdResourceMachineInfoItem.MachineItem.Machine.MachineInfo.Code + " makinesinden başlayarak otomatik dağıt opsiyonu ile çizelgelenmesi sırasında hata", "SplittingAutoScheduling", ex);
            }
        }

        /// <summary>
        /// Removes kalan from the slot's quantity and shortens its end time in proportion. Example:
        /// a slot of 30 spanning 3 hours, with kalan 10, leaves 20 ending 2 hours after start.
        /// TotalMilliSeconds is read before EndTime is set. A slot without positive quantity is
        /// left untouched.
        /// </summary>
        private static void ArrangeAvailableTimeNewQuantityAndEndTime(AvailableTimeClass avtItem, double kalan, OperationProdResourceMachineInfo OperationProdResourceMachineInfoItem)
        {
            if (Utils.CompareValue(avtItem.Quantity, 0) == 1)
            {
                double initialQuantity = avtItem.Quantity;
                avtItem.Quantity = avtItem.Quantity - kalan;
                avtItem.EndTime = avtItem.StartTime.AddMilliseconds(avtItem.Quantity * avtItem.TotalMilliSeconds / initialQuantity);
            }
        }
    }
}
