/*
 * Chooses which operation-on-machine candidate runs next and schedules it, with extra handling for
 * robot product groups, boiler machines and flow-shop work centers.
 * SortOperationProdResourceMachineInfoListAndGetFirst ranks candidates by the configured sort
 * types and, when a script sort is configured, lets the sort script pick among the candidates tied
 * at the top. InnerPrepareOrderSelectAndScheduleOperationProdResourceMachineInfo is the common
 * scheduling step: it checks prerequisites, places the candidate and any candidates produced
 * together with it on the machine, then runs the post-schedule, boiler and flow-shop follow-ups.
 * The robot variant calls that step repeatedly, one unit per group member per pass, and brackets
 * the passes with the setup-time cache calls. The static AlgorithmSortTypeList and
 * preqProdOrderHash are shared state read across these methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using Dorlevel.Schedule;
using System.Collections;
using System.IO.Compression;
using System.Windows.Forms;

namespace BaseAlgorithm
{
    /// <summary>
    /// Temel algoritmada kullanılan yardımcı sınıf
    /// </summary>
    public static partial class Utility
    {
        #region Declarations

        #region prepareOrderSelectAndScheduleOperationProdResourceMachineInfoForRobot

        /// <summary>
        /// Schedules a robot product group one unit at a time per member, cycling through the
        /// members so their quantities interleave on firstAvailableMachine. When no group qualifies
        /// it falls back to the plain scheduling step for the item passed in. It returns false as
        /// soon as one scheduling step fails, and otherwise returns the result of the last step.
        /// </summary>
        private static bool prepareOrderSelectAndScheduleOperationProdResourceMachineInfoForRobot(OperationProdResourceMachineInfo OperationProdResourceMachineInfoItem,
            Dictionary<string, Job> JobList, List<Machine> MachineList, Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic, Machine firstAvailableMachine,
            List<OperationProdResourceMachineInfo> OperationProdResourceMachineInfoList, bool isFixedJobScheduling, Dictionary<string, List<Machine>> InlineMachineDic)
        {

            // A group qualifies only when none of its members is scheduled yet, every member has
            // its prerequisites done, and no member must start later than the machine becomes
            // available. LINQ ordering is stable, so the second OrderByDescending makes total
            // QuantityToSchedule the main key, with member count breaking ties. For example, given
            // a group of 3 members and 10 units and a group of 2 members and 12 units, the second
            // group is picked.
            RobotProductGroup selectedGroup = OperationProdResourceMachineInfoItem.RobotProductGroupList.Where(x =>
                !x.DetailList.Any(y => y.Oprmi.Operation.IsScheduled) &&
                !x.DetailList.Any(y => !y.Oprmi.isPreRequirementDone) &&
                !x.DetailList.Any(y => y.Oprmi.MinStartTime > firstAvailableMachine.availableTime)
            ).OrderByDescending(p => p.DetailList.Count)
             .OrderByDescending(p => p.DetailList.Sum(o => o.Oprmi.OperationItem.QuantityToSchedule)).FirstOrDefault();

            // No group can run now, so the passed item is scheduled on its own.
            if (selectedGroup == null)
                return InnerPrepareOrderSelectAndScheduleOperationProdResourceMachineInfo(JobList,
                    MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine,
                    OperationProdResourceMachineInfoList, isFixedJobScheduling, InlineMachineDic,
                    OperationProdResourceMachineInfoItem);


            bool IsFinish = true;
            int i = 0;
            // IsFirstRun stays true until the first full pass over the members ends. The
            // setup-time control is cached only at that point, so a failure during the first pass
            // has no snapshot to restore.
            bool IsFirstRun = true;
            while (true)
            {
                // The parameter is reused to hold the current member, so from here on it no longer
                // refers to the item passed in.
                OperationProdResourceMachineInfoItem = selectedGroup.DetailList[i].Oprmi;
                // This flag is read before the scheduling step below, so it shows whether the
                // member was already marked scheduled by an earlier pass.
                bool isAlreadyScheduled = OperationProdResourceMachineInfoItem.Operation.IsScheduled;
                // Each pass asks for at most one unit. With 5 to schedule and 3 already scheduled
                // the quantity is 1, and with everything scheduled it is 0.
                OperationProdResourceMachineInfoItem.ProductionOperationQuantity = Math.Min(1, OperationProdResourceMachineInfoItem.OperationItem.QuantityToSchedule - OperationProdResourceMachineInfoItem.ScheduledQuantity);

                IsFinish = InnerPrepareOrderSelectAndScheduleOperationProdResourceMachineInfo(JobList,
                    MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine,
                    OperationProdResourceMachineInfoList, isFixedJobScheduling, InlineMachineDic,
                    OperationProdResourceMachineInfoItem);

                // A failed step ends the whole group. If a snapshot exists, setup-time control is
                // restored from it before returning.
                if (IsFinish == false)
                {
                    if (!IsFirstRun)
                        ResetSetuptimeControlFromCache();
                    return IsFinish;
                }

                // This is true on the last member of the group, that is, when i + 1 reaches
                // DetailList.Count.
                if (i + 1 > selectedGroup.DetailList.Count - 1)
                {
                    // The last member was already marked scheduled before this pass, which ends
                    // the cycling. Any member still unscheduled gets its whole remaining quantity
                    // as ProductionOperationQuantity instead of one unit.
                    if (isAlreadyScheduled)
                    {
                        foreach (var item in selectedGroup.DetailList)
                        {
                            if (!item.Oprmi.Operation.IsScheduled)
                            {
                                // For example, QuantityToSchedule 8 with 3 already scheduled gives
                                // a ProductionOperationQuantity of 5.
                                item.Oprmi.ProductionOperationQuantity = item.Oprmi.OperationItem.QuantityToSchedule - item.Oprmi.ScheduledQuantity;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // Wraps back to the first member for another one-unit pass.
                        i = 0;
                        if (IsFirstRun)
                        {
                            IsFirstRun = false;
                            // The setup-time control is snapshotted only once, at the end of the
                            // first pass.
                            CacheSetuptimeControl();
                        }
                    }
                }
                else
                {
                    i++;
                }
            }
            // Setup-time control is restored from the snapshot once the cycling ends.
            ResetSetuptimeControlFromCache();
            return IsFinish;
        }

        #endregion

        #region SortOperationProdResourceMachineInfoListAndGetFirst

        /// <summary>
        /// Refreshes every candidate's dynamic sort values, sorts the list in place by the
        /// configured sort types, and returns the first candidate, or null for an empty list. When
        /// a script sort is configured, the script decides among the candidates tied at the top.
        /// Any exception is rethrown as BaseAlgorithmException with the original as its inner
        /// exception.
        /// </summary>
        public static OperationProdResourceMachineInfo SortOperationProdResourceMachineInfoListAndGetFirst(List<OperationProdResourceMachineInfo> OperationProdResourceMachineInfoList)
        {
            try
            {
                // This is paired with ProfilerStop in the finally block, so timing ends on both
                // success and error.
                ProfilerStart("SortOperationProdResourceMachineInfoListAndGetFirst", false);
                OperationProdResourceMachineInfo selectedOperationProdResourceMachineInfo = null;

                foreach (OperationProdResourceMachineInfo itemOperationProdResourceMachineInfo in OperationProdResourceMachineInfoList)
                {
                    // Sort values can change as scheduling proceeds, so they are recomputed before
                    // each sort.
                    itemOperationProdResourceMachineInfo.PrepareDynamicSortValuesAgain();
                }

                // The list passed in is reordered in place, and callers see the sorted order
                // afterwards.
                OperationProdResourceMachineInfoList.Sort(new BaseCustomComparer(AlgorithmSortTypeList));

                if (AlgorithmSortTypeList.Contains(TAlgorithmSortType.alScript))
                {
                    // Only candidates that equal the first candidate on every non-script sort type
                    // are passed to the script.
                    List<OperationProdResourceMachineInfo> sameOrders = GetSameOrdersOnTop(OperationProdResourceMachineInfoList);

                    // With a single tied candidate, or none, the script is not run.
                    if (sameOrders.Count > 1)
                    {
                        ScheduleDataModel.ISortScriptObjectList sortScriptObjectList = ScheduleData.SortScriptObjectList;
                        sortScriptObjectList.ClearList();

                        foreach (var item in sameOrders)
                        {
                            // Setup, remaining and tardiness values are computed only when the
                            // script text refers to them, because each calculation runs the full
                            // prerequisite and availability check for the candidate.
                            if (ScheduleData.SortScript.Contains(".SetupTime") || ScheduleData.SortScript.Contains(".RemainingTime") || ScheduleData.SortScript.Contains(".Tardiness"))
                            {
                                item.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, false);
                                item.PrepareProperties(false);
                                // Setting this flag lets the scheduling step skip repeating the
                                // check for a candidate chosen here.
                                item.IsCheckedPreRequrimentsFoundCandidateJobUsageAndAvailableTimes = true;
                            }

                            // The values passed here for each candidate are what the script can
                            // sort on, together with the current SortScriptCount.
                            ScheduleData.AddSortScriptObject(item.Job.JobItem.ProductionOrder.Number, item.Operation.Code,
                                item.Operation.OperationNo, item.MachineItem.Machine.Code,
                                sortScriptObjectList.SortScriptCount, item.SetupTimeAsMilliSecond, item.RemainingHours,
                                item.TardinessAsHour, item.Job.ProductionOrder.Priority, item.RunTimeAsMilliSecond,
                                item.Operation.RemainingUnScheduledOperationCount);
                        }

                        ScheduleData.RunAlgorithmSortScript(sortScriptObjectList);

                        // After the script runs, the first object is the winner. Its
                        // OrginalListIndex is used as a position in sameOrders, so that index has
                        // to line up with the order in which the candidates were added above.
                        ScheduleDataModel.ISortScriptObject itemIndex = ScheduleData.SortScriptObjectList.GetSortScriptObject(0);
                        selectedOperationProdResourceMachineInfo = sameOrders.ElementAt(itemIndex.OrginalListIndex);
                    }
                    else
                    {
                        // This returns the single tied candidate, or null when the list is empty.
                        selectedOperationProdResourceMachineInfo = sameOrders.FirstOrDefault();
                    }
                }
                else
                {
                    // Without a script sort, the comparer's first element is the choice, or null
                    // for an empty list.
                    selectedOperationProdResourceMachineInfo = OperationProdResourceMachineInfoList.FirstOrDefault();
                }
                return selectedOperationProdResourceMachineInfo;
            }
            catch (Exception ex)
            {
                // Wraps any failure, including one raised inside the script run or the comparer,
                // and keeps the original exception as the inner exception.
                throw new Dorlevel.Schedule.BaseAlgorithmException(
                    "Alternatif işlerin sıralanması ve ilk işin seçilmesi sırasında hata", "SortOperationProdResourceMachineInfoListAndGetFirst", ex);
            }
            finally
            {
                ProfilerStop("SortOperationProdResourceMachineInfoListAndGetFirst");
            }
        }

        /// <summary>
        /// Returns every candidate whose non-script sort values match those of the first candidate
        /// in the list. For an empty list, the empty input itself is returned.
        /// </summary>
        private static List<OperationProdResourceMachineInfo> GetSameOrdersOnTop(List<OperationProdResourceMachineInfo> pOperationProdResourceMachineInfoList)
        {
            List<OperationProdResourceMachineInfo> result = new List<OperationProdResourceMachineInfo>();
            OperationProdResourceMachineInfo tmpFirst = pOperationProdResourceMachineInfoList.FirstOrDefault();

            if (tmpFirst != null)
            {
                // tmpFirst always matches itself, so the result here has at least one element.
                return pOperationProdResourceMachineInfoList.Where(x => HasSameSortValues(x, tmpFirst)).ToList();
            }

            // This is reached only for an empty list, and the input is returned rather than the
            // new empty result.
            return pOperationProdResourceMachineInfoList;
        }

        /// <summary>
        /// Two candidates count as equal when, for every non-script sort type, their value lists
        /// compare equal element by element up to the shorter list's length. For example, the
        /// values [3, "A"] and [3] count as equal because only the first element is compared.
        /// Script sort types always count as equal.
        /// </summary>
        private static bool HasSameSortValues(OperationProdResourceMachineInfo x, OperationProdResourceMachineInfo tmpFirst)
        {
            bool result = true;

            foreach (TAlgorithmSortType itemAlgorithmSortType in AlgorithmSortTypeList)
            {
                int returnValue = 0;

                if (itemAlgorithmSortType != TAlgorithmSortType.alScript)
                {
                    int ii = 0;
                    List<object> xAlgorithmSortValueList = x.GetAlgorithmSortValueList(itemAlgorithmSortType);
                    List<object> tmpFirstAlgorithmSortValueList = tmpFirst.GetAlgorithmSortValueList(itemAlgorithmSortType);

                    // Comparison stops at the first non-zero result or when either list runs out.
                    while (returnValue == 0 && xAlgorithmSortValueList.Count > ii && tmpFirstAlgorithmSortValueList.Count > ii)
                    {
                        // Every sort value has to implement IComparable, otherwise this cast
                        // throws an InvalidCastException.
                        returnValue = ((IComparable)xAlgorithmSortValueList[ii]).CompareTo((IComparable)tmpFirstAlgorithmSortValueList[ii]);
                        ii++;
                    }
                }

                // One difference on any sort type makes the pair unequal. Later sort types are
                // still compared but cannot change the result.
                result = result && returnValue == 0;
            }

            return result;
        }

        /// <summary>
        /// Returns the direction flag for each sort type: true for the descending-style types (LDD,
        /// MAXSETUP, LPT and every DESC variant), false for the ascending ones and for the script
        /// sort.
        /// </summary>
        public static bool UseReverseCompare(TAlgorithmSortType pAst)
        {
            switch (pAst)
            {
                case TAlgorithmSortType.alEDD:
                    return false;
                case TAlgorithmSortType.alLDD:
                    return true;
                case TAlgorithmSortType.alMINSETUP:
                    return false;
                case TAlgorithmSortType.alMAXSETUP:
                    return true;
                case TAlgorithmSortType.alSPT:
                    return false;
                case TAlgorithmSortType.alLPT:
                    return true;
                case TAlgorithmSortType.alPRODORPRIASC:
                    return false;
                case TAlgorithmSortType.alPRODORPRIDESC:
                    return true;
                case TAlgorithmSortType.alREMOPASC:
                    return false;
                case TAlgorithmSortType.alREMOPDESC:
                    return true;

                case TAlgorithmSortType.alScript:
                    return false;

                case TAlgorithmSortType.alItemCode1ASC:
                    return false;
                case TAlgorithmSortType.alItemCode1DESC:
                    return true;
                case TAlgorithmSortType.alItemCode2ASC:
                    return false;
                case TAlgorithmSortType.alItemCode2DESC:
                    return true;
                case TAlgorithmSortType.alItemCode3ASC:
                    return false;
                case TAlgorithmSortType.alItemCode3DESC:
                    return true;
                case TAlgorithmSortType.alItemCode4ASC:
                    return false;
                case TAlgorithmSortType.alItemCode4DESC:
                    return true;
                case TAlgorithmSortType.alItemCode5ASC:
                    return false;
                case TAlgorithmSortType.alItemCode5DESC:
                    return true;

                case TAlgorithmSortType.alItemGroupCodeASC:
                    return false;
                case TAlgorithmSortType.alItemGroupCodeDESC:
                    return true;
                case TAlgorithmSortType.alItemProductGroupASC:
                    return false;
                case TAlgorithmSortType.alItemProductGroupDESC:
                    return true;

                case TAlgorithmSortType.alItemUserDefField1ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField1DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField2ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField2DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField3ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField3DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField4ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField4DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField5ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField5DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField6ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField6DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField7ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField7DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField8ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField8DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField9ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField9DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField10ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField10DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField11ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField11DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField12ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField12DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField13ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField13DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField14ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField14DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField15ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField15DESC:
                    return true;
                case TAlgorithmSortType.alItemUserDefField16ASC:
                    return false;
                case TAlgorithmSortType.alItemUserDefField16DESC:
                    return true;
                // Any sort type not listed above is treated as ascending.
                default:
                    return false;
            }
        }

        #endregion

        #region InnerPrepareOrderSelectAndScheduleOperationProdResourceMachineInfo

        /// <summary>
        /// Schedules one candidate on firstAvailableMachine unless it is already scheduled. It
        /// returns true when it schedules the candidate or when the candidate was already
        /// scheduled, and false when prerequisites are not done or no available time was found.
        /// selectedOprmi is passed on to the flow-shop step. When
        /// pSimultaneouslyProductJobOperationList is given, it replaces the machine-derived list of
        /// candidates produced together.
        /// </summary>
        private static bool InnerPrepareOrderSelectAndScheduleOperationProdResourceMachineInfo(Dictionary<string, Job> JobList,
            List<Machine> MachineList, Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic, Machine firstAvailableMachine,
            List<OperationProdResourceMachineInfo> OperationProdResourceMachineInfoList, bool isFixedJobScheduling, Dictionary<string, List<Machine>> InlineMachineDic,
            OperationProdResourceMachineInfo OperationProdResourceMachineInfoItem, OperationProdResourceMachineInfo selectedOprmi = null, List<OperationProdResourceMachineInfo> pSimultaneouslyProductJobOperationList = null)
        {
            if (OperationProdResourceMachineInfoItem.Operation.IsScheduled == false)
            {
                // The check is skipped when the sorting method already ran it for the script sort.
                if (!OperationProdResourceMachineInfoItem.IsCheckedPreRequrimentsFoundCandidateJobUsageAndAvailableTimes)
                {
                    OperationProdResourceMachineInfoItem.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, false);
                    OperationProdResourceMachineInfoItem.PrepareProperties(false);
                }

                // Both the prerequisite flag and the available times come from the check above.
                if (OperationProdResourceMachineInfoItem.isPreRequirementDone && OperationProdResourceMachineInfoItem.AvailableTimeItems.Count > 0)
                {
                    List<OperationProdResourceMachineInfo> simultaneouslyProductJobOperationList;

                    // Fixed-job scheduling always places the item alone.
                    if (isFixedJobScheduling == true)
                    {
                        simultaneouslyProductJobOperationList = new List<OperationProdResourceMachineInfo>();
                        simultaneouslyProductJobOperationList.Add(OperationProdResourceMachineInfoItem);
                    }
                    else
                    {
                        if (pSimultaneouslyProductJobOperationList == null)
                        {
                            // Otherwise the item works out, from the machine's candidates, which
                            // ones are produced together with it.
                            simultaneouslyProductJobOperationList = OperationProdResourceMachineInfoItem.PrepareSimmultaneouslyProductJobOperationList(firstAvailableMachine.OperationProdResourceMachineInfos);
                        }
                        else
                        {
                            // A caller-supplied list is used with the item placed first.
                            simultaneouslyProductJobOperationList = new List<OperationProdResourceMachineInfo>();
                            simultaneouslyProductJobOperationList.Add(OperationProdResourceMachineInfoItem);
                            simultaneouslyProductJobOperationList.AddRange(pSimultaneouslyProductJobOperationList);
                        }
                    }

                    // The whole simultaneous list goes onto the machine in one call, and the same
                    // list is then given to AfterSchedule.
                    firstAvailableMachine.ScheduleOperationProdResourceMachineInfoItem(simultaneouslyProductJobOperationList);
                    AfterSchedule(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, simultaneouslyProductJobOperationList, false, isFixedJobScheduling);
                    // This only has an effect on boiler machines, as described on
                    // CheckBoilerRunTimesAndReSchedule.
                    CheckBoilerRunTimesAndReSchedule(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, OperationProdResourceMachineInfoItem, isFixedJobScheduling);

                    if (isFixedJobScheduling == true)
                    {
                        // A fixed item scheduled here is removed from the machine's fixed list.
                        firstAvailableMachine.FixOperationProdResourceMachineInfos.Remove(OperationProdResourceMachineInfoItem);
                    }

                    // The flow-shop follow-up can schedule further operations through
                    // prepareOrderSelectAndScheduleOperationProdResourceMachineInfo before this
                    // call returns.
                    ScheduleFlowShopWorkCenterMachines(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, OperationProdResourceMachineInfoList, isFixedJobScheduling, OperationProdResourceMachineInfoItem, selectedOprmi, InlineMachineDic);
                    // Clears the checked flag on every candidate, so the next selection recomputes
                    // prerequisites and available times against the updated schedule.
                    SetIsCheckedPreRequrimentsFoundCandidateJobUsageAndAvailableTimesValue(OperationProdResourceMachineInfoList, false);

                    return true;
                }
                else
                {
                    // The robot variant stops its group when it gets false.
                    return false;
                }
            }

            // An item that is already scheduled counts as success and is left untouched.
            return true;
        }

        /// <summary>
        /// Sets the checked flag of every candidate in the list to pValue.
        /// </summary>
        private static void SetIsCheckedPreRequrimentsFoundCandidateJobUsageAndAvailableTimesValue(List<OperationProdResourceMachineInfo> pOperationProdResourceMachineInfoList, bool pValue)
        {
            foreach (OperationProdResourceMachineInfo item in pOperationProdResourceMachineInfoList)
            {
                item.IsCheckedPreRequrimentsFoundCandidateJobUsageAndAvailableTimes = pValue;
            }
        }

        /// <summary>
        /// On a boiler machine, re-places the other operations that share a matching boiler slot
        /// with the item just scheduled, when the comparison of the item's machine run time against
        /// theirs returns 1. Each re-placed operation is unscheduled, rechecked, scheduled again
        /// and passed through AfterSchedule. Other machine types are left unchanged.
        /// </summary>
        private static void CheckBoilerRunTimesAndReSchedule(Dictionary<string, Job> JobList,
            List<Machine> MachineList, Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic, Machine firstAvailableMachine,
            OperationProdResourceMachineInfo OperationProdResourceMachineInfoItem, bool pIsFixedJobScheduling)
        {
            if (firstAvailableMachine.SampleMachine.Type == ScheduleDataModel.TMachineType.mtBoiler)
            {
                // Entries in the returned list can be null, and those are skipped below.
                List<BoilerStartEndDate> tmpBoilerStartEndDateList = firstAvailableMachine.GetMatchingBoilerStartEndDates(OperationProdResourceMachineInfoItem);
                List<OperationProdResourceMachineInfo> tmpBoilerSameDayOperationProdMachineInfoList = new List<OperationProdResourceMachineInfo>();

                foreach (BoilerStartEndDate tmpBoilerStartEndDate in tmpBoilerStartEndDateList)
                {
                    if (tmpBoilerStartEndDate != null)
                    {
                        // The item just scheduled is excluded, and ToList builds a separate list
                        // before the loop adds to the collection.
                        foreach (OperationProdResourceMachineInfo item in tmpBoilerStartEndDate.OprmiList.Where(x => x != OperationProdResourceMachineInfoItem).ToList())
                        {
                            tmpBoilerSameDayOperationProdMachineInfoList.Add(item);
                        }
                    }
                }

                foreach (OperationProdResourceMachineInfo item in tmpBoilerSameDayOperationProdMachineInfoList)
                {
                    // Both run times go through the same millisecond conversion, each with its own
                    // unit, so they can be compared on one scale.
                    double duration = Utils.ConvertTimeToMilliSecond(OperationProdResourceMachineInfoItem.MachineItem.Machine.RunTime, OperationProdResourceMachineInfoItem.MachineItem.Machine.RunTimeUnit);
                    double otherDuration = Utils.ConvertTimeToMilliSecond(item.MachineItem.Machine.RunTime, item.MachineItem.Machine.RunTimeUnit);

                    // Re-placement happens only when CompareValue, using the millisecond epsilon,
                    // returns 1 with the item's duration as the first argument.
                    if (Utils.CompareValue(duration, otherDuration, Utils.cnsCompareMillisecondsEpsilonValue) == 1)
                    {
                        // Unschedule, AfterUnSchedule, recheck, schedule and AfterSchedule run in
                        // this order for each re-placed operation.
                        item.UnSchedule(true);
                        item.AfterUnSchedule(MachineList);
                        
                        // The second argument is true here, unlike the false, false used elsewhere
                        // in this code.
                        item.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, true);
                        item.Schedule(true);

                        List<OperationProdResourceMachineInfo> tmpOperationProdResourceMachineInfoList = new List<OperationProdResourceMachineInfo>();
                        tmpOperationProdResourceMachineInfoList.Add(item);

                        // AfterSchedule gets a single-item list for each re-placed operation.
                        AfterSchedule(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, tmpOperationProdResourceMachineInfoList, false, pIsFixedJobScheduling);
                    }
                }
            }
        }

        /// <summary>
        /// On a flow-shop work center, continues scheduling on the work center's inline machines
        /// after an item was placed. For a job's last operation it picks, among inline machines
        /// other than the current one, the earliest-starting ready candidate whose production order
        /// is listed in preqProdOrderHash under the scheduled order. Otherwise it picks the
        /// earliest candidate for the job's next operation on the same work center. The chosen
        /// candidate is handed to prepareOrderSelectAndScheduleOperationProdResourceMachineInfo
        /// together with its own machine.
        /// </summary>
        private static void ScheduleFlowShopWorkCenterMachines(Dictionary<string, Job> JobList,
            List<Machine> MachineList, Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic, Machine firstAvailableMachine,
            List<OperationProdResourceMachineInfo> OperationProdResourceMachineInfoList, bool isFixedJobScheduling, OperationProdResourceMachineInfo OperationProdResourceMachineInfoItem,
            OperationProdResourceMachineInfo selectedOprmi, Dictionary<string, List<Machine>> InlineMachineDic)
        {
            try
            {
                ProfilerStart("ScheduleFlowShopWorkCenterMachines", false);
                ScheduleDataModel.IWorkCenter workCenter = firstAvailableMachine.SampleMachine.WorkCenter;

                if (workCenter.FlowShopWorkCenter)
                {
                    // The follow-up runs when there is no selectedOprmi and the machine is the
                    // work center's first machine, when FlowShopStartMachineCode is 0, or whenever
                    // selectedOprmi is given.
                    if ((selectedOprmi == null &&
                        Utils.IsFirstMachineOfWorkCenter(firstAvailableMachine.SampleMachine, workCenter))
                        || workCenter.FlowShopStartMachineCode == 0 || selectedOprmi != null)
                    {
                        string ScheduledPONumner = OperationProdResourceMachineInfoItem.Job.ProductionOrder.Number;
                        if (OperationProdResourceMachineInfoItem.isLastOprOnJobOperationList)
                        {
                            List<Machine> targetMachineList = null;
                            // Inline machine lists are keyed by the start machine code as text, or
                            // by "I##" plus the work center code when that code is 0. Start code 5
                            // uses the key "5", and start code 0 with work center code "WC1" uses
                            // "I##WC1". A missing key throws KeyNotFoundException, which the catch
                            // below wraps.
                            if (workCenter.FlowShopStartMachineCode > 0)
                            {
                                targetMachineList = InlineMachineDic[workCenter.FlowShopStartMachineCode.ToString()];
                            }
                            else
                            {
                                targetMachineList = InlineMachineDic["I##" + workCenter.Code];
                            }

                            List<OperationProdResourceMachineInfo> tmpList = new List<OperationProdResourceMachineInfo>();

                            foreach (Machine item in targetMachineList)
                            {
                                if (item.code != firstAvailableMachine.code)
                                {
                                    // Keeps candidates whose production order appears in the
                                    // Hashtable stored under the scheduled order's number. When
                                    // the scheduled order has no entry, nothing matches.
                                    List<OperationProdResourceMachineInfo> tmpOperationProdMachineInfo = item.OperationProdResourceMachineInfos.Where(x => preqProdOrderHash.ContainsKey(ScheduledPONumner) && ((Hashtable)preqProdOrderHash[ScheduledPONumner]).ContainsKey(x.Job.ProductionOrder.Number)).ToList();
                                    if (tmpOperationProdMachineInfo.Count > 0)
                                    {
                                        tmpList.AddRange(tmpOperationProdMachineInfo);
                                    }
                                }
                            }
                            // Refreshes isPreRequirementDone on the collected candidates before
                            // the filter below reads it.
                            isPreRequirementDoneControl(tmpList, false);
                            // Picks the earliest MinStartTime among the ready candidates. A null
                            // result ends the follow-up.
                            OperationProdResourceMachineInfoItem = tmpList.Where(x => x.isPreRequirementDone).OrderBy(x => x.MinStartTime).FirstOrDefault();
                            if (OperationProdResourceMachineInfoItem != null)
                            {
                                // The chosen candidate's machine is looked up by code in the
                                // inline list, and nothing is scheduled if no machine matches.
                                Machine tmpMachine = targetMachineList.FirstOrDefault(x => x.code == OperationProdResourceMachineInfoItem.MachineItem.Machine.Code);
                                if (tmpMachine != null)
                                {
                                    prepareOrderSelectAndScheduleOperationProdResourceMachineInfo(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, tmpMachine, OperationProdResourceMachineInfoList, isFixedJobScheduling, InlineMachineDic, OperationProdResourceMachineInfoItem);
                                }
                            }
                        }
                        else
                        {
                            // Locates the job operation that wraps this item's operation, so that
                            // the operation after it can be found.
                            Operation op = OperationProdResourceMachineInfoItem.Job.OperationList.FirstOrDefault(y => y.OperationItem == OperationProdResourceMachineInfoItem.Operation);
                            if (op != null)
                            {
                                int index = OperationProdResourceMachineInfoItem.Job.OperationList.IndexOf(op);
                                // There is no follow-up when this is the last operation in the
                                // job's list.
                                if (index > -1 && index + 1 < OperationProdResourceMachineInfoItem.Job.OperationList.Count)
                                {
                                    Operation nextOperation = OperationProdResourceMachineInfoItem.Job.OperationList[index + 1];
                                    List<Machine> targetMachineList = null;
                                    if (workCenter.FlowShopStartMachineCode > 0)
                                    {
                                        targetMachineList = InlineMachineDic[workCenter.FlowShopStartMachineCode.ToString()];
                                    }
                                    else
                                    {
                                        targetMachineList = InlineMachineDic["I##" + workCenter.Code];
                                    }

                                    List<OperationProdResourceMachineInfo> tmpList = new List<OperationProdResourceMachineInfo>();

                                    foreach (Machine item in targetMachineList)
                                    {
                                        // Unlike the last-operation branch, only machines whose
                                        // work center code equals this work center's code are
                                        // searched.
                                        if (item.code != firstAvailableMachine.code && (string.Compare(item.SampleMachine.WorkCenterCode, workCenter.Code) == 0))
                                        {
                                            List<OperationProdResourceMachineInfo> tmpOperationProdMachineInfo = item.OperationProdResourceMachineInfos.Where(x => x.OperationItem == nextOperation).ToList();
                                            if (tmpOperationProdMachineInfo.Count > 0)
                                            {
                                                tmpList.AddRange(tmpOperationProdMachineInfo);
                                            }
                                        }
                                    }

                                    // This branch has no prerequisite filter and simply takes the
                                    // earliest MinStartTime for the next operation.
                                    OperationProdResourceMachineInfoItem = tmpList.OrderBy(x => x.MinStartTime).FirstOrDefault();
                                    if (OperationProdResourceMachineInfoItem != null)
                                    {
                                        Machine tmpMachine = targetMachineList.FirstOrDefault(x => x.code == OperationProdResourceMachineInfoItem.MachineItem.Machine.Code);
                                        if (tmpMachine != null)
                                        {
                                            prepareOrderSelectAndScheduleOperationProdResourceMachineInfo(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, tmpMachine, OperationProdResourceMachineInfoList, isFixedJobScheduling, InlineMachineDic, OperationProdResourceMachineInfoItem);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // Any failure in the follow-up, including one from the nested scheduling call, is
                // rethrown as BaseAlgorithmException wrapping the original exception.
                throw new Dorlevel.Schedule.BaseAlgorithmException("Akış tipli istasyon olup olmadığının kontrolu ve akış tipli ise istasyonda yapılabilecek diğer işlerin çizelgelenmesi sırasında hata", "ScheduleFlowShopWorkCenterMachines", ex);
            }
            finally
            {
                ProfilerStop("ScheduleFlowShopWorkCenterMachines");
            }
        }
        #endregion

        #endregion
    }
}
