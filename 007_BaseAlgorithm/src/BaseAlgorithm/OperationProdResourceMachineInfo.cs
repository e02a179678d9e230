/*
 * Holds one candidate placement of a job's operation on a machine for the scheduler, together with
 * its setup and run times, its time slots and the limits on its earliest start. The constructor
 * creates several MinimumStartTime limits from the base time, the order's release date and its
 * delivery date, and adds to MinStartTimeList only those that the Utility settings and the machine
 * type make relevant. MinStartTime then reads the latest value in that list. The constructor also
 * builds one sort-key list per configured algorithm sort type. PrepareDynamicSortValuesAgain must
 * be called after setup or run times change to refresh the keys that depend on them. Assigning
 * ProductionOperationQuantity recalculates the run time and can clear the prerequisite-check flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    public partial class OperationProdResourceMachineInfo
    {
        #region Fields...
        public IScheduleData ScheduleData;
        public Job Job;
        public Operation OperationItem;
        public List<ProdResourceClass> ProdResourceItems;
        public List<AvailableTimeClass> AvailableTimeItems;
        /// <summary>
        /// Starts empty in the constructor. It is the list behind ScheduleUsageDescList and
        /// ScheduledProductionQuantityAsMilliSecond, so adding pieces here changes both.
        /// </summary>
        public List<AvailableTimeClass> ScheduledAvailableTimeItems;
        /// <summary>
        /// The pieces of this entry scheduled so far (on a continuous oven, one per cycle); empty
        /// until it is first placed.
        /// </summary>
        public List<AvailableTimeClass> ScheduleUsageDescList
        {
            get { return ScheduledAvailableTimeItems; }
        }
        /// <summary>
        /// This entry's priority order value among its operation's candidates, recorded when
        /// they are ordered (OrderListAndSelectFirstAvailableMachineCode).
        /// </summary>
        public double sortValueNo1;
        /// <summary>
        /// Working time of the pieces scheduled so far, in milliseconds (setup pieces left out).
        /// </summary>
        public double ScheduledProductionQuantityAsMilliSecond
        {
            get { return ScheduledAvailableTimeItems.Where(x => x.ScheduleInfoType == TScheduleInfoType.sitSchedule).Sum(x => x.TotalMilliSeconds); }
        }
        public IProduct Product
        {
            get { return Job.Product; }
        }
        public IWorkCenter WorkCenter
        {
            // Goes through MachineItem, not AvailableMachine, so the work center follows the
            // machine this entry was built for.
            get { return MachineItem.Machine.WorkCenter; }
        }
        /// <summary>
        /// Order in which an oven or boiler takes its entries into a batch: earliest start first.
        /// </summary>
        public DateTime SortByTime
        {
            get { return MinStartTime; }
        }
        /// <summary>
        /// Drives the oven and boiler check in the constructor, WorkCenter, and both prod resource
        /// count limits. AvailableMachine is used for the subcontractor check in MinStartTime.
        /// </summary>
        public MachineClass MachineItem;
        public double SetupTimeAsMilliSecond;
        public double RunTimeAsMilliSecond;
        public IOperation nextOperationOnMachine;
        public double setupTimeForNextOperationAsMilliSecond;
        public double oldSetupTimeForNextOperationAsMilliSecond;
        public DateTime StartTime;
        public DateTime ScheduledStartTime;
        public DateTime StartTimeWithOutSetupTime;
        public DateTime CompletionTime;
        public double TardinessAsHour;
        public double RemainingHours;
        public bool ruleViolationOfMaterialRotation;
        public bool prodResourceChange;
        public bool isPreRequirementDone;
        public bool ManuelAssemblyProcessorCountFixed;
        public double ManuelAssemblyProcessorCount;
        public ProdResourceClass ManuelAssemblyEmployee;
        public MinimumStartTime MinStartTimeForMachineAvailablity;
        /// <summary>
        /// Each MinimumStartTime is a separate limit. Only the ones added to MinStartTimeList in
        /// the constructor affect MinStartTime, so a limit that was never added is ignored there
        /// even if it is updated.
        /// </summary>
        public MinimumStartTime MinStartTimeForPreRequirements;
        public MinimumStartTime MinStartTimeForMetarialRequirementPlan;
        public MinimumStartTime MinStartTimeForCanProducibleTogether;
        public MinimumStartTime MinStartTimeForOvenOrBoilerMinOccupancyRate;
        /// <summary>
        /// Stays null unless Utils.canLotSizeControlAuto accepts Utility.LotValuePolicy at
        /// construction, so any code reading it must allow for null.
        /// </summary>
        public MinimumStartTime MinStartTimeForAutoStart;

        public AvailablityRestrictionList AvailablityRestrictionList;

        public bool isFirstOprOnJobOperationList;
        public bool isLastOprOnJobOperationList;

        /// <summary>
        /// Backing value for ProductionOperationQuantity. It is seeded from the operation's
        /// QuantityToSchedule, and the setter keeps the run time in step with it.
        /// </summary>
        private double fProductionOperationQuantity;

        public double QuantityToNextOperation;

        public Machine AvailableMachine;

        public double ScheduledQuantity;

        private Dictionary<OperationProdResourceMachineInfo, DateTime> UpdatedCanProducibleTogetherOprmiDic;

        public List<BoilerStartEndDate> MyBoilerStartEndDateList;

        #endregion

        #region Constructor...

        /// <summary>
        /// The steps run in a fixed order. The collections are created first, then the job, machine
        /// and schedule data are stored, then the run time is computed and the start limits are
        /// built. The sort keys come last, because they read the job, the product and the setup and
        /// run times.
        /// </summary>
        public OperationProdResourceMachineInfo(Job pJobItem, Operation pOperationItem, MachineClass pMachineItem,
            IScheduleData pScheduleData, DateTime pBaseTime, Machine pAvailableMachine)
        {
            this.AvailablityRestrictionList = new AvailablityRestrictionList();
            MyBoilerStartEndDateList = new List<BoilerStartEndDate>();

            // The manual assembly processor count starts at 1, not 0.
            this.ManuelAssemblyProcessorCount = 1d;

            this.AvailableTimeItems = new List<AvailableTimeClass>();
            this.ScheduledAvailableTimeItems = new List<AvailableTimeClass>();
            this.ProdResourceItems = new List<ProdResourceClass>();

            this.UpdatedCanProducibleTogetherOprmiDic = new Dictionary<OperationProdResourceMachineInfo, DateTime>();

            this.ProdResourceCodesForSetupTimeCalculation = new List<string>();

            // This dictionary must exist before PrepareLastCalculatedSetupTimeDic runs, because
            // that method adds its fixed keys straight into it.
            this.LastCalculatedSetupTimeDic = new Dictionary<string, Dictionary<DateTime, double>>();
            this.PrepareLastCalculatedSetupTimeDic();

            this.OperationItem = pOperationItem;

            this.AvailableMachine = pAvailableMachine;
            // The quantity is stored before CalculateRunTimeAsMilliSecond is called below. The
            // ProductionOperationQuantity setter calls the same method again whenever the quantity
            // is assigned.
            this.fProductionOperationQuantity = pOperationItem.QuantityToSchedule;

            this.Job = pJobItem;
            // Copies the calculated delivery date from the job item's production order onto the
            // job's own order before it is used. The EarliestPlaningDayCount limit below and
            // GetDueDate both read it.
            this.Job.ProductionOrder.Clc_DeliveryDate = pJobItem.JobItem.ProductionOrder.Clc_DeliveryDate;
            this.MachineItem = pMachineItem;
            this.ScheduleData = pScheduleData;
            CalculateRunTimeAsMilliSecond();
            // Setup times start at zero. Any alMINSETUP or alMAXSETUP sort key built in this
            // constructor is therefore 0 until PrepareDynamicSortValuesAgain runs after a setup
            // time has been set.
            this.SetupTimeAsMilliSecond = 0.0;
            this.setupTimeForNextOperationAsMilliSecond = 0.0;
            this.oldSetupTimeForNextOperationAsMilliSecond = 0.0;
            this.MinStartTimeForPreRequirements = new MinimumStartTime(pBaseTime);
            this.MinStartTimeForMachineAvailablity = new MinimumStartTime(pBaseTime);
            // Unlike the other limits, this one starts at the production order's release date
            // instead of pBaseTime.
            this.MinStartTimeForMetarialRequirementPlan = new MinimumStartTime(Job.ProductionOrder.ReleaseDate);
            this.MinStartTimeForCanProducibleTogether = new MinimumStartTime(pBaseTime);
            this.MinStartTimeForOvenOrBoilerMinOccupancyRate = new MinimumStartTime(pBaseTime);
            
            #region LotValuePolicy
                       
            // The prerequisite and machine-availability limits are always in the list, so
            // MinStartTime never takes the maximum of an empty list for an object built here. The
            // other limits join only under the conditions below.
            MinStartTimeList = new List<MinimumStartTime> { MinStartTimeForPreRequirements, MinStartTimeForMachineAvailablity };
            if (Utility.AnyCanNotProducedTogetherRule)
            {
                MinStartTimeList.Add(MinStartTimeForCanProducibleTogether);
            }

            if (Utils.canLotSizeControlAuto(Utility.LotValuePolicy))
            {
                this.MinStartTimeForAutoStart = new MinimumStartTime(pBaseTime);
                MinStartTimeList.Add(MinStartTimeForAutoStart);
            }

            // When only CheckMetarialRequirementPlan is set, the limit keeps the release date
            // unchanged. When EarliestPlaningDayCount is positive, a limit counted back from the
            // delivery date is folded in first.
            if (Utility.CheckMetarialRequirementPlan || Utility.EarliestPlaningDayCount > 0)
            {
                if (Utility.EarliestPlaningDayCount > 0)
                {
                    // Counts back from the calculated delivery date. For example, a delivery on
                    // day 30 with EarliestPlaningDayCount 7 gives day 23.
                    DateTime lMinStartTimeFromEarliestPlaningDayCount = Job.ProductionOrder.Clc_DeliveryDate.AddDays((double)(-1 * Utility.EarliestPlaningDayCount));
                    DateTime lMinStartTime;
                    if (Utility.CheckMetarialRequirementPlan)
                    {
                        DateTime lMinStartTimeFromMetarialRequirementPlan = this.MinStartTimeForMetarialRequirementPlan.value;
                        // DateTime.Compare returns 1 only when the first date is later, so this
                        // keeps the later of the two limits. Example: delivery on day 20 with
                        // EarliestPlaningDayCount 5 gives day 15. A release date of day 10 gives
                        // day 15, and a release date of day 18 keeps day 18.
                        lMinStartTime = (DateTime.Compare(lMinStartTimeFromMetarialRequirementPlan, lMinStartTimeFromEarliestPlaningDayCount) == 1) ? lMinStartTimeFromMetarialRequirementPlan : lMinStartTimeFromEarliestPlaningDayCount;
                    }
                    else
                    {
                        // With the material plan check off, the release date is discarded and only
                        // the counted-back date is kept. The limit is still added to the list
                        // below.
                        lMinStartTime = lMinStartTimeFromEarliestPlaningDayCount;
                    }
                    this.MinStartTimeForMetarialRequirementPlan.UpdateValue(lMinStartTime, true);
                }
                MinStartTimeList.Add(MinStartTimeForMetarialRequirementPlan);
            }
            // Only ovens and boilers are held back by the minimum occupancy rate limit. For other
            // machine types it stays at pBaseTime and is never consulted.
            if (MachineItem.Machine.Type == TMachineType.mtOven || MachineItem.Machine.Type == TMachineType.mtBoiler)
            {
                MinStartTimeList.Add(MinStartTimeForOvenOrBoilerMinOccupancyRate);
            }
            #endregion

            this.ruleViolationOfMaterialRotation = false;
            this.prodResourceChange = false;
            this.isPreRequirementDone = false;
            // The operation is compared by reference with the job's first and last operations. A
            // job with a single operation sets both flags to true.
            this.isFirstOprOnJobOperationList = pOperationItem == Job.OperationList.First();
            this.isLastOprOnJobOperationList = pOperationItem == Job.OperationList.Last();
            // The transfer quantity is floored at 1, so a zero or negative result from Utils
            // becomes 1.
            this.QuantityToNextOperation = Math.Max(1, Utils.GetQuantityToNextOperationAsQuUnit1(Job.JobItem, OperationItem.OperationItem, MachineItem.Machine, Utility.LotValuePolicy));
            // The planned start begins at the schedule's own start date.
            this.ScheduledStartTime = ScheduledStartTime = ScheduleData.StartDate;
            this.CanProducedTogetherDic = new Dictionary<string, bool>();
            
            this.RobotProductGroupList = new List<RobotProductGroup>();
            
            // Every sort key is fixed here from the state above. Keys that are not dynamic are
            // never rebuilt later.
            this.PrepareAlgorithmSortValueListDic();
        }

        private void PrepareLastCalculatedSetupTimeDic()
        {
            // bool.ToString gives "True" and "False", so the keys are "True#0", "True#1",
            // "False#0" and "False#1". Any lookup must build the key in exactly this form or it
            // will not find the inner dictionary.
            LastCalculatedSetupTimeDic.Add(true.ToString() + "#" + 0.ToString(), new Dictionary<DateTime, double>());
            LastCalculatedSetupTimeDic.Add(true.ToString() + "#" + 1.ToString(), new Dictionary<DateTime, double>());
            LastCalculatedSetupTimeDic.Add(false.ToString() + "#" + 0.ToString(), new Dictionary<DateTime, double>());
            LastCalculatedSetupTimeDic.Add(false.ToString() + "#" + 1.ToString(), new Dictionary<DateTime, double>());
        }

        private void PrepareAlgorithmSortValueListDic()
        {
            this.AlgorithmSortValueListDic = new Dictionary<TAlgorithmSortType, List<object>>();
            // One entry is made for each type in Utility.AlgorithmSortTypeList. A type listed
            // twice makes Dictionary.Add throw an ArgumentException.
            for (int i = 0; i < Utility.AlgorithmSortTypeList.Count; i++)
            {
                TAlgorithmSortType ast = Utility.AlgorithmSortTypeList[i];
                this.AlgorithmSortValueListDic.Add(ast, GetAlgorithmSortValue(ast));
            }
        }

        public List<object> GetAlgorithmSortValueList(TAlgorithmSortType pAst)
        {
            // Throws KeyNotFoundException for a sort type that was not in
            // Utility.AlgorithmSortTypeList when the object was built.
            return AlgorithmSortValueListDic[pAst];
        }

        /// <summary>
        /// Only the setup-time and run-time keys are rebuilt. Each rebuilt list is passed back into
        /// GetAlgorithmSortValue, which clears and refills that same instance, so callers holding a
        /// reference see the new value.
        /// </summary>
        public void PrepareDynamicSortValuesAgain()
        {
            for (int i = 0; i < Utility.AlgorithmSortTypeList.Count; i++)
            {
                TAlgorithmSortType ast = Utility.AlgorithmSortTypeList[i];
                if (IsAlgorithmSortTypeDynamic(ast))
                {
                    this.AlgorithmSortValueListDic[ast] = GetAlgorithmSortValue(ast, AlgorithmSortValueListDic[ast]);
                }
            }
        }

        private bool IsAlgorithmSortTypeDynamic(TAlgorithmSortType enumVal)
        {
            return (enumVal == TAlgorithmSortType.alMINSETUP || enumVal == TAlgorithmSortType.alMAXSETUP
                || enumVal == TAlgorithmSortType.alSPT || enumVal == TAlgorithmSortType.alLPT);
        }

        private string GetStringDef(string pString, string pDefault = "")
        {
            return pString ?? pDefault;
        }

        /// <summary>
        /// Each call returns a list of boxed values whose type depends on the sort type: DateTime,
        /// double, int or string. Ascending and descending variants produce identical values, so
        /// the direction must come from whatever compares the lists. When a list is passed in, it
        /// is emptied and reused instead of allocating a new one.
        /// </summary>
        public List<object> GetAlgorithmSortValue(TAlgorithmSortType pAst, List<object> pAlgorithmSortValueList = null)
        {
            List<object> lAlgorithmSortValue = null;

            if (pAlgorithmSortValueList != null)
            {
                lAlgorithmSortValue = pAlgorithmSortValueList;
                lAlgorithmSortValue.Clear();
            }
            else
            {
                lAlgorithmSortValue = new List<object>();
            }
            switch (pAst)
            {
                // Due-date sorts carry two values: the job's own due date, then the due date of
                // the top product's job as a second key.
                case TAlgorithmSortType.alEDD:
                    {
                        lAlgorithmSortValue.Add(this.GetJobDueDate());
                        lAlgorithmSortValue.Add(this.GetTopProductJobDueDate());
                    }break;
                case TAlgorithmSortType.alLDD:
                    {
                        lAlgorithmSortValue.Add(this.GetJobDueDate());
                        lAlgorithmSortValue.Add(this.GetTopProductJobDueDate());
                    }break;
                case TAlgorithmSortType.alMINSETUP:
                    {
                        lAlgorithmSortValue.Add(this.GetSetupTime());
                    }break;
                case TAlgorithmSortType.alMAXSETUP:
                    {
                        lAlgorithmSortValue.Add(this.GetSetupTime());
                    }break;
                case TAlgorithmSortType.alSPT:
                    {
                        lAlgorithmSortValue.Add(this.GetProcessingTime());
                    }break;
                case TAlgorithmSortType.alLPT:
                    {
                        lAlgorithmSortValue.Add(this.GetProcessingTime());
                    }break;
                case TAlgorithmSortType.alPRODORPRIASC:
                    {
                        lAlgorithmSortValue.Add(this.GetProdOrderPriority());
                    }break;
                case TAlgorithmSortType.alPRODORPRIDESC:
                    {
                        lAlgorithmSortValue.Add(this.GetProdOrderPriority());
                    }break;
                case TAlgorithmSortType.alREMOPASC:
                    {
                        lAlgorithmSortValue.Add(this.GetRemainingOperationCount());
                    }break;
                case TAlgorithmSortType.alREMOPDESC:
                    {
                        lAlgorithmSortValue.Add(this.GetRemainingOperationCount());
                    }break;
                // Script sorting gets a constant 0 here, so every candidate has the same key.
                case TAlgorithmSortType.alScript:
                    {
                        lAlgorithmSortValue.Add(0);
                    }break;
                case TAlgorithmSortType.alItemCode1ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemCodeXValue(1));
                    }break;
                case TAlgorithmSortType.alItemCode1DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemCodeXValue(1));
                    }break;
                case TAlgorithmSortType.alItemCode2ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemCodeXValue(2));
                    }break;
                case TAlgorithmSortType.alItemCode2DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemCodeXValue(2));
                    }break;
                case TAlgorithmSortType.alItemCode3ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemCodeXValue(3));
                    }break;
                case TAlgorithmSortType.alItemCode3DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemCodeXValue(3));
                    }break;
                case TAlgorithmSortType.alItemCode4ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemCodeXValue(4));
                    }break;
                case TAlgorithmSortType.alItemCode4DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemCodeXValue(4));
                    }break;
                case TAlgorithmSortType.alItemCode5ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemCodeXValue(5));
                    }break;
                case TAlgorithmSortType.alItemCode5DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemCodeXValue(5));
                    }break;
                case TAlgorithmSortType.alItemGroupCodeASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemGroupCode());
                    }break;
                case TAlgorithmSortType.alItemGroupCodeDESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemGroupCode());
                    }break;
                case TAlgorithmSortType.alItemProductGroupASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemProductGroupCode());
                    }break;
                case TAlgorithmSortType.alItemProductGroupDESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemProductGroupCode());
                    }break;
                // User-defined fields 1 to 8 map to indexes 0 to 7 and are read as numbers. Fields
                // 9 to 16 map to indexes 8 to 15 and are read as text.
                case TAlgorithmSortType.alItemUserDefField1ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(0));
                    }break;
                case TAlgorithmSortType.alItemUserDefField1DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(0));
                    }break;
                case TAlgorithmSortType.alItemUserDefField2ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(1));
                    }break;
                case TAlgorithmSortType.alItemUserDefField2DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(1));
                    }break;
                case TAlgorithmSortType.alItemUserDefField3ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(2));
                    }break;
                case TAlgorithmSortType.alItemUserDefField3DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(2));
                    }break;
                case TAlgorithmSortType.alItemUserDefField4ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(3));
                    }break;
                case TAlgorithmSortType.alItemUserDefField4DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(3));
                    }break;
                case TAlgorithmSortType.alItemUserDefField5ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(4));
                    }break;
                case TAlgorithmSortType.alItemUserDefField5DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(4));
                    }break;
                case TAlgorithmSortType.alItemUserDefField6ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(5));
                    }break;
                case TAlgorithmSortType.alItemUserDefField6DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(5));
                    }break;
                case TAlgorithmSortType.alItemUserDefField7ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(6));
                    }break;
                case TAlgorithmSortType.alItemUserDefField7DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(6));
                    }break;
                case TAlgorithmSortType.alItemUserDefField8ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(7));
                    }break;
                case TAlgorithmSortType.alItemUserDefField8DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemNumericUserDefFieldXValue(7));
                    }break;
                case TAlgorithmSortType.alItemUserDefField9ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(8));
                    }break;
                case TAlgorithmSortType.alItemUserDefField9DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(8));
                    }break;
                case TAlgorithmSortType.alItemUserDefField10ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(9));
                    }break;
                case TAlgorithmSortType.alItemUserDefField10DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(9));
                    }break;
                case TAlgorithmSortType.alItemUserDefField11ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(10));
                    }break;
                case TAlgorithmSortType.alItemUserDefField11DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(10));
                    }break;
                case TAlgorithmSortType.alItemUserDefField12ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(11));
                    }break;
                case TAlgorithmSortType.alItemUserDefField12DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(11));
                    }break;
                case TAlgorithmSortType.alItemUserDefField13ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(12));
                    }break;
                case TAlgorithmSortType.alItemUserDefField13DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(12));
                    }break;
                case TAlgorithmSortType.alItemUserDefField14ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(13));
                    }break;
                case TAlgorithmSortType.alItemUserDefField14DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(13));
                    }break;
                case TAlgorithmSortType.alItemUserDefField15ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(14));
                    }break;
                case TAlgorithmSortType.alItemUserDefField15DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(14));
                    }break;
                case TAlgorithmSortType.alItemUserDefField16ASC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(15));
                    }break;
                case TAlgorithmSortType.alItemUserDefField16DESC:
                    {
                        lAlgorithmSortValue.Add(this.GetItemAlfaNumericUserDefFieldXValue(15));
                    }break;
                // Any sort type without its own case falls back to the job's due date as a single
                // key.
                default:
                    {
                        lAlgorithmSortValue.Add(this.GetJobDueDate());
                    }break;
            }

            return lAlgorithmSortValue;
        }

        private DateTime GetJobDueDate()
        {
            return GetDueDate(Job);
        }

        private DateTime GetTopProductJobDueDate()
        {
            return GetDueDate(Job.TopProductJob);
        }

        private DateTime GetDueDate(Job pJob)
        {
            // A null job falls back to this entry's own job. A job with no TopProductJob therefore
            // yields its own due date twice in the EDD and LDD keys.
            Job lJob = pJob ?? Job;
            // If any one of the three Utility flags is set, the calculated delivery date is used.
            // Otherwise the order's plain DeliveryDate is used.
            if (Utility.IsemrindenOncelikOkunsun || Utility.SiparistenOncelikOkunsun || Utility.PlanKayitlarindanOncelikOkunsun)
            {
                return lJob.ProductionOrder.Clc_DeliveryDate;
            }
            else
            {
                return lJob.ProductionOrder.DeliveryDate;
            }
        }

        private double GetSetupTime()
        {
            return this.SetupTimeAsMilliSecond;
        }

        private double GetProcessingTime()
        {
            return this.RunTimeAsMilliSecond;
        }

        private int GetProdOrderPriority()
        {
            return Job.JobItem.ProductionOrder.Priority;
        }

        private int GetRemainingOperationCount()
        {
            // Reads a count from the operation, through the Operation property, rather than
            // anything stored on this object.
            return Operation.RemainingUnScheduledOperationCount;
        }

        //code1,2..
        private String GetItemCodeXValue(int pIndex)
        {
            // Only indexes 1 to 5 map to product codes. Any other index gives an empty string, as
            // does a null code, through GetStringDef.
            switch (pIndex)
            {
                case 1:
                    return GetStringDef(Job.Product.Code1);
                case 2:
                    return GetStringDef(Job.Product.Code2);
                case 3:
                    return GetStringDef(Job.Product.Code3);
                case 4:
                    return GetStringDef(Job.Product.Code4);
                case 5:
                    return GetStringDef(Job.Product.Code5);
                default:
                    return "";
            }
        }

        //itemgroupcode
        private String GetItemGroupCode()
        {
            return GetStringDef(Job.Product.GroupCode);
        }

        //productiongroup
        private String GetItemProductGroupCode()
        {
            return GetStringDef(Job.Product.ProductionGroup);
        }

        //userdef1..
        private double GetItemNumericUserDefFieldXValue(int pIndex)
        {
            try
            {
                // Indexes 8 and above are never read as numbers. The result is 0 for those, for a
                // missing field, for a field whose type is not uvtInteger, and for a value that
                // fails to parse. For example, "12" gives 12.0, while an unparsable value throws
                // inside Double.Parse and is caught as 0.
                if (pIndex < 8)
                {
                    IUserDefinedField userDefField  = Job.Product.UserDefinedFields.GetUserDefinedField(pIndex);
                    if (userDefField != null && userDefField.ValueType == TUserDefinedValueType.uvtInteger)
                    {
                        return Double.Parse(userDefField.Value);
                    }
                }
                return 0d;
            }
            catch
            {
                return 0d;
            }
        }

        //userdef9..
        private String GetItemAlfaNumericUserDefFieldXValue(int pIndex)
        {
            try
            {
                // Mirrors the numeric reader. Only indexes 8 and above of type uvtText are
                // returned, a null value becomes an empty string, and every other case or
                // exception gives an empty string.
                if (pIndex >= 8)
                {
                    IUserDefinedField userDefField = Job.Product.UserDefinedFields.GetUserDefinedField(pIndex);
                    if (userDefField != null && userDefField.ValueType == TUserDefinedValueType.uvtText)
                    {
                        return GetStringDef(userDefField.Value);
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
        #endregion



        public IOperation Operation
        {
            get { return OperationItem.OperationItem; }
            set { OperationItem.OperationItem = value; }
        }

        public double SetSetupTimeAsMilliSecond { get; set; }
        
        /// <summary>
        /// Takes the latest of the limits that were registered. For example, limits at day 3, day 5
        /// and day 4 give day 5.
        /// </summary>
        public DateTime MinStartTime
        {
            get
            {
                // For an infinite-capacity subcontractor, that latest date is passed on to
                // Utility.GetNextDepartureDateOfSubContractor with the available machine's time
                // list, and its result is returned instead.
                if (this.AvailableMachine.SampleMachine.Type == TMachineType.mtSubcontractor && AvailableMachine.SampleMachine.InfinityCapacity)
                {
                    DateTime lCandidateStartTime = MinStartTimeList.Max(x => x.value);
                    return Utility.GetNextDepartureDateOfSubContractor(this.AvailableMachine.SampleMachine, this.AvailableMachine.AvailableTimeList, lCandidateStartTime);
                }
                else
                {
                    return MinStartTimeList.Max(x => x.value);
                }
            }
        }

        public List<MinimumStartTime> MinStartTimeList { get; set; }

        public double ProductionOperationQuantity
        {
            get
            {
                return fProductionOperationQuantity;
            }
            set
            {
                // The prerequisite-check flag is cleared only when the quantity actually changes.
                // The run time is recalculated on every assignment, including one with the same
                // value.
                if (this.fProductionOperationQuantity != value)
                { 
                    this.IsCheckedPreRequrimentsFoundCandidateJobUsageAndAvailableTimes = false;
                }
                this.fProductionOperationQuantity = value;
                CalculateRunTimeAsMilliSecond();
            }
        }

        public bool IsCheckedPreRequrimentsFoundCandidateJobUsageAndAvailableTimes { get; internal set; }

        public List<RobotProductGroup> RobotProductGroupList { get; set; }
        
        public bool IsContinuousOvenSetScheduling { get; set; }

        public IRobotProductSetDetail RobotProductSetDetail { get; set; }

        /// <summary>
        /// Created empty in the constructor, keyed by string.
        /// </summary>
        private Dictionary<String, bool> CanProducedTogetherDic;

        public Dictionary<TAlgorithmSortType, List<object>> AlgorithmSortValueListDic;
        private List<string> ProdResourceCodesForSetupTimeCalculation;
        /// <summary>
        /// Outer keys are the four fixed strings added by PrepareLastCalculatedSetupTimeDic. Each
        /// inner dictionary maps a DateTime to a setup time as a double and starts empty.
        /// </summary>
        private Dictionary<string, Dictionary<DateTime, double>> LastCalculatedSetupTimeDic;

        public double GetMinimumProdResourceSetCount()
        {
            return this.MachineItem.Machine.MinProdResourceCount;
        }

        /// <summary>
        /// With a manual assembly employee, the limit is the smaller of the machine's maximum and
        /// the employee's available count divided by the originally required count. For example, a
        /// machine maximum of 4, an available count of 6 and a required count of 2 give 3. Without
        /// one, it is the machine's maximum.
        /// </summary>
        public double GetMaximumProdResourceSetCount()
        {
            if (this.ManuelAssemblyEmployee != null)
            {
                return Math.Min(MachineItem.Machine.MaxProdResourceCount, (ManuelAssemblyEmployee.ProductionResourceInfo.AvailableProductionResourceCount / ManuelAssemblyEmployee.OrgRequiredProdResourceCount));
            }
            else
            {
                return MachineItem.Machine.MaxProdResourceCount;
            }
        }

        
    }
}
