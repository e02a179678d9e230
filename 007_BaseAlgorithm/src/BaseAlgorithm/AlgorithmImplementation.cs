/*
 * Runs a dispatching scheduler over production jobs and machines. It registers the user-facing
 * options, reads them back into settings held on Utility, and builds job, machine and
 * production-resource lists from the schedule data. It then repeatedly picks the first available
 * machine and places operations on it, until no unscheduled job remains or a pass makes no
 * progress. The four instance fields carry the run's state from DoBeforeExecuteAlgorithm into
 * DoExecuteAlgorithm and are emptied by DoAfterExecuteAlgorithm, which also runs when either of
 * the other two fails. Each pass tries fixed operations first, then the rest under the machine's
 * job-splitting policy, and then plans maintenance for, or drops, operations whose resources have
 * too little lifetime left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Schedule;
using ScheduleDataModel;
using BaseAlgorithm;
using System.Windows.Forms;

namespace BaseAlgorithm
{
    public class AlgorithmImplementation : BaseScheduleAlgorithm
    {
        // The run's jobs by production order number, its machines, the in-line machines of flow-shop
        // work centers ("I##" + work center code) and the machines set aside until a new available
        // time. Made anew in DoBeforeExecuteAlgorithm.
        private Dictionary<string, Job> JobList;
        private List<Machine> MachineList;
        private Dictionary<string, List<Machine>> InlineMachineDic;
        private Dictionary<Machine, DateTime> PassiveMachineAndNewAvailabledatetimeDic;

        /// <summary>
        /// Registers every option shown to the user. The names given here are the keys
        /// DoBeforeExecuteAlgorithm reads back, so the two methods must use the same names.
        /// </summary>
        protected override void GetScheduleOptions()
        {
            try
            {
                // Criteria 2 to 5 get an extra blank-titled NONE entry at the top of their value
                // lists; the first criterion does not.
                AddComboBoxToScheduleOptionList<TAlgorithmSortType>("SiralamaKriteri", "İşleri Sıralama Kriteri", false);
                AddComboBoxToScheduleOptionList<TAlgorithmSortType>("SiralamaKriteri2", "İşleri Sıralama Kriteri-2", true);
                AddComboBoxToScheduleOptionList<TAlgorithmSortType>("SiralamaKriteri3", "İşleri Sıralama Kriteri-3", true);
                AddComboBoxToScheduleOptionList<TAlgorithmSortType>("SiralamaKriteri4", "İşleri Sıralama Kriteri-4", true);
                AddComboBoxToScheduleOptionList<TAlgorithmSortType>("SiralamaKriteri5", "İşleri Sıralama Kriteri-5", true);
                // Default policy is H. Which policies are offered depends on the
                // NetVersiyonNoBuyukIkili check in
                // AddSetuptimeCalculationPoliciesToScheduleOptionList.
                AddSetuptimeCalculationPoliciesToScheduleOptionList("HazirlikSuresi", "Hazırlık Süresi Hesaplama Politikası", ESetupTimePolicy.H.ToString());
                AddComboBoxToScheduleOptionList<EProdResourcePolicy>("Kaynaklar", "Kaynak Kullanım Politikası", false);
                AddComboBoxToScheduleOptionList<ELotValuePolicy>("GecisMiktariPolitikasi", "Geciş Miktari Politikası", false);
                AddComboBoxToScheduleOptionList<EJobSplittingPolicy>("IsBolmePolitikasi", "İşemri Bölme Politikası", false);
                // Checkbox defaults are given as the strings "E" or "H"; DoBeforeExecuteAlgorithm
                // reads most of them back as booleans.
                AddCheckBoxToScheduleOptionList("StokBakiyeleriDikkateAlinsin", "Stok Bakiyeleri Dikkate Alınsın", "E");
                AddCheckBoxToScheduleOptionList("IsemrindenOncelikOkunsun", "Öncelik İşemrinden Okunsun", "E");
                AddCheckBoxToScheduleOptionList("SiparistenOncelikOkunsun", "Öncelik Siparişten Okunsun", "E");
                AddCheckBoxToScheduleOptionList("PlanKayitlarindanOncelikOkunsun", "Öncelik Plan Kayıtlarından Okunsun", "E");
                AddCheckBoxToScheduleOptionList("MRPTedarikPlaniDikkateAlinsin", "MRP Tedarik Planı Dikkate Alınsın", "E");
                Utils.AddTextEditToScheduleOptionList(this.ScheduleOptionList, TValueType.vtInteger, "EnErkenTeslimTarihi", "En Erken Planlama Tarihi İle Teslim Tarihi Farkı(Gün)", "0");
                // Unlike the other checkboxes, this one defaults to "H", is read back as a string
                // and is stored inverted in CheckPreReqQuantiy.
                AddCheckBoxToScheduleOptionList("DontCheckPreReqQuantiy", "Ön İhtiyaç Miktar Kontrolü Yapılmasın", "H");
                AddCheckBoxToScheduleOptionList("OmruBitenKaynaginBakimPlaniYapilsin", "Ömrü Biten Kaynakların Bakımı Planlansın", "E");
            }
            catch (Exception ex)
            {
                // Errors already wrapped by the helper methods are wrapped again here with this
                // method's name, so a failure on one option stops the whole registration.
                throw new BaseAlgorithmException("Algoritma opsiyonlarını hazırlama işleminde hata", "GetScheduleOptions", ex);
            }
        }

        /// <summary>
        /// Adds a combo-box option with an empty default, looks it up again by name to reach its
        /// value list, and fills that list from the members of enum T. A missing ScheduleOptionList
        /// is checked outside the try, so it surfaces as a BaseAlgorithmException rather than a
        /// ScheduleOptionAddGetException.
        /// </summary>
        private void AddComboBoxToScheduleOptionList<T>(String name, String title, bool AddEmpty = false)
        {
            if (this.ScheduleOptionList != null)
            {
                try
                {
                    ScheduleOptionList.AddScheduleOption(name, title, "", TValueType.vtComboBox);
                    var Option = ScheduleOptionList.GetScheduleOptionByName(name);
                    // If the lookup returns null, the option stays registered with no values.
                    if (Option != null)  AddEnumsToValelist<T>(Option.ScheduleOptionValueList, AddEmpty);
                }
                catch (Exception ex)
                {
                    throw new ScheduleOptionAddGetException("'" + name + "' değeri için AddComboBoxToScheduleOptionList işleminde hata bulunmuştur", ex);
                }
            }
            else
                throw new BaseAlgorithmException("ScheduleOptionList nesnesine erişilemiyor", "AddComboBoxToScheduleOptionList", new NullReferenceException("ScheduleOptionList"));
        }

        /// <summary>
        /// Works like the combo-box helper, but only for ESetupTimePolicy and with a given default.
        /// It offers either every policy or only H and E, depending on the NetVersiyonNoBuyukIkili
        /// result.
        /// </summary>
        private void AddSetuptimeCalculationPoliciesToScheduleOptionList(String name, String title, String pDefault)
        {
            if (this.ScheduleOptionList != null)
            {
                try
                {
                    ScheduleOptionList.AddScheduleOption(name, title, pDefault, TValueType.vtComboBox);
                    var Option = ScheduleOptionList.GetScheduleOptionByName(name);
                    if (Option != null)
                    {
                        // When bigver is false, the loop below skips every policy except H and E.
                        var bigver = ScheduleOptionList.NetVersiyonNoBuyukIkili(9, 0, 16); //bu versiyonda geometrik seçenile de geldi(9.0.17)
                        var enums = Enum.GetValues(typeof(ESetupTimePolicy)).Cast<ESetupTimePolicy>().ToList();
                       
                        for (int i = 0; i < enums.Count; i++)
                        {
                            var enm = enums[i];
                            if (bigver)
                                Option.ScheduleOptionValueList.AddScheduleOptionValue(enm.ToString(), Utility.prepareEnumTitle(enm, base.SampleItem), enm.ToString());
                            else
                                if (enm == ESetupTimePolicy.H || enm == ESetupTimePolicy.E)
                                    Option.ScheduleOptionValueList.AddScheduleOptionValue(enm.ToString(), Utility.prepareEnumTitle(enm, base.SampleItem), enm.ToString());
                        }
                       
                    }
                }
                catch (Exception ex)
                {
                    throw new ScheduleOptionAddGetException("'" + name + "' değeri için AddComboBoxToScheduleOptionList işleminde hata bulunmuştur", ex);
                }
            }
            else
                throw new BaseAlgorithmException("ScheduleOptionList nesnesine erişilemiyor", "AddSetuptimeCalculationPoliciesToScheduleOptionList", new NullReferenceException("ScheduleOptionList"));
        }
		
        /// <summary>
        /// Registers a checkbox with the given default. Failures are rethrown with only the option
        /// name as the message.
        /// </summary>
        private void AddCheckBoxToScheduleOptionList(String name, String title, String defaultValue)
        {
            try
            {
                ScheduleOptionList.AddScheduleOption(name, title, defaultValue, TValueType.vtCheckBox);
            }
            catch (Exception ex)
            {
                throw new ScheduleOptionAddGetException(name, ex);
            }

        }

		/// <summary>
		/// Adds one entry per enum member in Enum.GetValues order, using the member name as both
		/// code and value and a title built by Utility.prepareEnumTitle. With AddEmpty, a
		/// blank-titled NONE entry comes first: for an enum with members A and B the list becomes
		/// NONE, A, B.
		/// </summary>
		private void AddEnumsToValelist<E>(IScheduleOptionValueList ScheduleOptionValueList, bool AddEmpty = false)
        {
            if (AddEmpty) ScheduleOptionValueList.AddScheduleOptionValue("NONE", "", "NONE");
            var enms = Enum.GetValues(typeof(E)).Cast<E>().ToList();
            for (int i = 0; i < enms.Count; i++)
            {
                var enm = enms[i];
                ScheduleOptionValueList.AddScheduleOptionValue(enm.ToString(), Utility.prepareEnumTitle(enm, base.SampleItem), enm.ToString());
            }
        }

        /// <summary>
        /// Prepares a run. It resets the four fields, copies every option into settings on Utility
        /// and reads the MRP special parameters. It then builds jobs, machines and resources from
        /// ScheduleData and schedules operations that are already started. On any failure it first
        /// runs DoAfterExecuteAlgorithm to clear what was built, then rethrows the error wrapped.
        /// </summary>
        protected override void DoBeforeExecuteAlgorithm()
        {
            try
            {
                // Utility works from these references for the whole run; DoAfterExecuteAlgorithm
                // sets ScheduleData back to null.
                Utility.ScheduleData = this.ScheduleData;
                Utility.Profiler = Profiler;
                Utility.Profiler.ItemDescriptionPrefix = "GenelAlg_";
                Utility.ProfilerStart("DoBeforeExecuteAlgorithm");
                // The fields are replaced before options are read, so a failure in the option or
                // data steps below still leaves DoAfterExecuteAlgorithm non-null collections to
                // clear.
                JobList = new Dictionary<string, Job>();
                MachineList = new List<Machine>();
                InlineMachineDic = new Dictionary<string, List<Machine>>();
                PassiveMachineAndNewAvailabledatetimeDic = new Dictionary<Machine, DateTime>();
                try
                {
                    // Sort criteria are appended in order 1 to 5. Their fallbacks are alEDD for
                    // the first and NONE for the rest.
                    Utility.AddToAlgorithmSortTypeList(Utils.GetOptionValue(ScheduleOptionList, "SiralamaKriteri", TAlgorithmSortType.alEDD.ToString()));
                    Utility.AddToAlgorithmSortTypeList(Utils.GetOptionValue(ScheduleOptionList, "SiralamaKriteri2", TAlgorithmSortType.NONE.ToString()));//opsiyonlardaki default değerler değiştirildiğinde burada da aynı değerleri giriniz
                    Utility.AddToAlgorithmSortTypeList(Utils.GetOptionValue(ScheduleOptionList, "SiralamaKriteri3", TAlgorithmSortType.NONE.ToString()));
                    Utility.AddToAlgorithmSortTypeList(Utils.GetOptionValue(ScheduleOptionList, "SiralamaKriteri4", TAlgorithmSortType.NONE.ToString()));
                    Utility.AddToAlgorithmSortTypeList(Utils.GetOptionValue(ScheduleOptionList, "SiralamaKriteri5", TAlgorithmSortType.NONE.ToString()));
                    Utility.IsemrindenOncelikOkunsun = Utils.GetOptionValue(ScheduleOptionList, "IsemrindenOncelikOkunsun", true);
                    Utility.SiparistenOncelikOkunsun = Utils.GetOptionValue(ScheduleOptionList, "SiparistenOncelikOkunsun", true);
                    Utility.PlanKayitlarindanOncelikOkunsun = Utils.GetOptionValue(ScheduleOptionList, "PlanKayitlarindanOncelikOkunsun", true);

                    var spclPrmt = ScheduleData.SpecialParameterList.GetSpecialParameterByGroupAndKeyCode("MRP", "TEDARIK_PLANI_DIKKATE_ALINSIN");
                    // When production orders come from MRP and TEDARIK_PLANI_DIKKATE_ALINSIN is
                    // absent, the supply-plan check is forced off whatever the checkbox says. In
                    // every other case the checkbox decides, with true as the fallback.
                    if (ScheduleData.ProdOrderSourceType == TProdOrderSourceType.prstMRP && spclPrmt == null)
                    {
                        Utility.CheckMetarialRequirementPlan = false;
                    }
                    else
                    {
                        Utility.CheckMetarialRequirementPlan = Utils.GetOptionValue(ScheduleOptionList, "MRPTedarikPlaniDikkateAlinsin", true);
                    }

                    // A whole number of days with fallback 0, matching the integer text option
                    // registered with the same default.
                    Utility.EarliestPlaningDayCount = Utils.GetOptionValue(ScheduleOptionList, "EnErkenTeslimTarihi", 0);
                    Utility.PlanMaintenanceOfOutOfLifetimeOfProdResource = Utils.GetOptionValue(ScheduleOptionList, "OmruBitenKaynaginBakimPlaniYapilsin", true);
                    Utility.SetupTimePolicy = Utility.ParseEnum<ESetupTimePolicy>(Utils.GetOptionValue(ScheduleOptionList, "HazirlikSuresi", ESetupTimePolicy.H.ToString()));
                    Utility.ProdResourcePolicy = Utility.ParseEnum<EProdResourcePolicy>(Utils.GetOptionValue(ScheduleOptionList, "Kaynaklar", EProdResourcePolicy.H.ToString()));                    
                    
                    // Any resource policy other than H turns on ProdResourceControl.
                    // SelectJustProdResourcesRemainingLifetimeEnoughToSchedule uses that flag to
                    // decide whether lifetimes are checked at all.
                    Utility.ProdResourceControl = Utility.ProdResourcePolicy != EProdResourcePolicy.H;

                    Utility.LotValuePolicy = Utility.ParseEnum<ELotValuePolicy>(Utils.GetOptionValue(ScheduleOptionList, "GecisMiktariPolitikasi", ELotValuePolicy.lvDisable.ToString()));
                    Utility.JobSplittingPolicy = Utility.ParseEnum<EJobSplittingPolicy>(Utils.GetOptionValue(ScheduleOptionList, "IsBolmePolitikasi", EJobSplittingPolicy.jsDisable.ToString()));                    

                    Utility.InventoryOnhandControl = Utils.GetOptionValue(ScheduleOptionList, "StokBakiyeleriDikkateAlinsin", true);
                    // The stored flag is the negation of the checkbox: the value "H" (the default)
                    // gives CheckPreReqQuantiy true, and any other value such as "E" gives false.
                    Utility.CheckPreReqQuantiy = Utils.GetOptionValue(ScheduleOptionList, "DontCheckPreReqQuantiy", "H") == "H";
                    // RangeDayCount is fixed at 365 here and is not taken from any option.
                    Utility.RangeDayCount = 365;
                    Utility.EndlessLoopDayRange = Utils.GetEndLessLoopDayRange(ScheduleData);
                    // Whether any rule of each of these two types exists is computed once, so
                    // later steps can read a flag.
                    Utility.AnyCanNotProducedTogetherRule = ScheduleData.AnyRule(TRuleType.rtCanNotProducedTogether);
                    Utility.AnyCanNotProducedConsecutiveRule = ScheduleData.AnyRule(TRuleType.rtCanNotProducedConsecutive);

                    spclPrmt = ScheduleData.SpecialParameterList.GetSpecialParameterByGroupAndKeyCode("MRP", "GECISMIK_PARCALARI_BIRLESTIR");
                    // Only the presence of this parameter matters; its value is not read.
                    if (spclPrmt != null) Utility.GecisMikParcalariBirlestir = true;

                    spclPrmt = ScheduleData.SpecialParameterList.GetSpecialParameterByGroupAndKeyCode("MRP", "EPSILONVALUEDIGIT");
                    // A value of "3" gives 1 / 10^3 = 0.001 as the comparison epsilon. A value
                    // that int.Parse rejects leaves the existing epsilon unchanged, because the
                    // exception is swallowed.
                    if (spclPrmt != null)
                    {
                        try
                        {// rakamdan sonraki sayı sayısına göre cnsCompareEpsilonValue oluşturuluyor
                            Utils.cnsCompareEpsilonValue = 1 / (Math.Pow(10, int.Parse(spclPrmt.Value)));
                        }
                        catch { }
                    }
                   

                }
                catch (Exception ex)
                {
                    // Option-reading errors are wrapped here and then wrapped again by the outer
                    // catch.
                    throw new ScheduleOptionAddGetException("Algoritma opsiyonlarının hazırlanması sırasında hata", ex);
                }
                if (this.ScheduleData != null)
                {
                    // The order matters. Jobs are built first, and the machine list needs them and
                    // fills InlineMachineDic. Resource and robot grouping then work over the built
                    // jobs and machines, and the earliest start times are found before the
                    // already-started operations are placed.
                    JobList = Utility.PrepareJobItemList(this.ScheduleData);
                    MachineList = Utility.PrepareMachineList(ScheduleData, JobList, InlineMachineDic);
                    Utility.PrepareProdResourceList(JobList);
                    Utility.PrepareRobotProductGroup(MachineList, JobList);
                    Utility.findFirstMinStartTimesOverProdResourceItems(MachineList);
                    //uak kayıtlarını schedule et
                    Utility.ScheduleStartedAndNotFinishedUakRecordOperations(ScheduleData, JobList, MachineList);
                }
                else
                {
                    throw new BaseAlgorithmException("ScheduleData nesnesine erişilemiyor", "DoBeforeExecuteAlgorithm", new NullReferenceException("ScheduleData"));
                }
            }
            catch (Exception ex)
            {
                // Clears the partly built state before the exception leaves this method.
                DoAfterExecuteAlgorithm();//before ta hata alırsa patır patır gidiyordu
                throw new BaseAlgorithmException("Çizelgeleme algoritması öncesi yapılan işlemlerde hata", "DoBeforeExecuteAlgorithm", ex);
            }
            finally
            {
                Utility.ProfilerStop("DoBeforeExecuteAlgorithm");
            }
        }

        /// <summary>
        /// Empties the run's collections and Utility's caches, copies Utility's error list to this
        /// instance and detaches ScheduleData from Utility. It is also called from the catch blocks
        /// of the other two overrides, so it runs on state from a run that stopped partway.
        /// </summary>
        protected override void DoAfterExecuteAlgorithm()
        {
            try
            {
                Utility.ProfilerStart("DoAfterExecuteAlgorithm", false);
                JobList.Clear();
                MachineList.Clear();
                PassiveMachineAndNewAvailabledatetimeDic.Clear();
                Utility.oprLotValueHash.Clear();
                Utility.AlgorithmSortTypeList.Clear();
                Utility.prodResourceOprmiListHash.Clear();
                Utility.preqProdOrderHash.Clear();
                Utility.itemProdOrderHash.Clear();
                // ErrorList is taken before ScheduleData is released, so the errors recorded
                // during the run stay on this instance.
                this.ErrorList = Utility.ErrorList;
                Utility.ScheduleData = null;//sonradan oluşturulabiliyor. iş emirleri oluştuğunda tüm cache içini tekrar oluşturmasın diye.
            }
            catch (Exception ex)
            {
                throw new BaseAlgorithmException("Çizelgeleme algoritması çalışması sonrası yapılan işlemlerde hata", "DoAfterExecuteAlgorithm", ex);
            }
            finally
            {
                Utility.ProfilerStop("DoAfterExecuteAlgorithm");
            }
        }

        /// <summary>
        /// Main loop. Each pass picks the first available machine and tries to place work on it. A
        /// pass counts as progress only when NextAvailableStepSchedule ends true, and the loop
        /// stops when every job is scheduled or a pass makes no progress.
        /// </summary>
        protected override void DoExecuteAlgorithm()
        {
            try
            {
                Utility.ProfilerStart("DoExecuteAlgorithm");

                Utility.isPreRequirementDoneControl(MachineList, true);
                while (Utility.ContainsUnScheduledJob(JobList))
                {
                    // Recreated on each pass. FindFirstAvailableMachine fills it through ref, and
                    // it feeds the non-fixed path below.
                    List<OperationProdResourceMachineInfo> AllOperationProdResourceMachineInfoList = new List<OperationProdResourceMachineInfo>();
                    bool NextAvailableStepSchedule = false;
                    var firstAvailableMachine = Utility.FindFirstAvailableMachine(MachineList, PassiveMachineAndNewAvailabledatetimeDic, ref AllOperationProdResourceMachineInfoList);
                    // A null machine leaves NextAvailableStepSchedule false, which ends the loop
                    // at the check after this block.
                    if (firstAvailableMachine != null)
                    {
                        // Fixed operations qualify when their prerequisites are done and both
                        // their fixed start on this machine and their minimum start are at or
                        // before the machine's available time; Compare < 1 means earlier or equal.
                        // With availableTime 09:00, a fixed start of 08:00 or 09:00 qualifies and
                        // one of 09:30 does not.
                        var candidateList = firstAvailableMachine.FixOperationProdResourceMachineInfos.Where(x => x.isPreRequirementDone && DateTime.Compare(x.OperationItem.FixMachineStartTime[firstAvailableMachine.code], firstAvailableMachine.availableTime) < 1 //operasyon sabitlemesi varsa vaktidir o operasyon başlamalı. başlama zamanı, sabitlenen makinadaki bitiş zamanından küçük olan işleri bul başla
                                                                                                                                                                                                                                && DateTime.Compare(x.MinStartTime, firstAvailableMachine.availableTime) < 1).ToList();//start time availableTime dan küçük olanları bul
                        if (candidateList.Count > 0)
                        {//burası yorumlanırsa robot atma mantısı bozulur şimdilik yorumlamıyalım sonra gerekirse gerekli işler yapılır.
                            NextAvailableStepSchedule = Utility.prepareOrderSelectAndScheduleOperationProdResourceMachineInfo(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, candidateList, true, InlineMachineDic);
                        }

                        // Reached when there was no fixed candidate, or when scheduling it
                        // reported no progress.
                        if (!NextAvailableStepSchedule)
                        {
                            //sabit operationları alma
                            AllOperationProdResourceMachineInfoList = AllOperationProdResourceMachineInfoList.Where(x => !x.OperationItem.isFixed).ToList();
                            OperationProdResourceMachineInfo candidateOperation = null;
                            List<OperationProdResourceMachineInfo> RemainingLifetimeNotEnoughScheduleList = new List<OperationProdResourceMachineInfo>();
                            // Splits the list. Operations whose resources have enough lifetime
                            // stay, and the rest go to RemainingLifetimeNotEnoughScheduleList for
                            // the lifetime handling after the switch.
                            AllOperationProdResourceMachineInfoList = SelectJustProdResourcesRemainingLifetimeEnoughToSchedule(AllOperationProdResourceMachineInfoList, RemainingLifetimeNotEnoughScheduleList);

                            if (AllOperationProdResourceMachineInfoList.Count > 0)
                            {
                                // The policy comes from the machine. A value other than the three
                                // cases below schedules nothing in this pass.
                                switch (firstAvailableMachine.GetJobSplittingPolicy())
                                {
                                    case EJobSplittingPolicy.jsDisable:
                                        NextAvailableStepSchedule = Utility.prepareOrderSelectAndScheduleOperationProdResourceMachineInfo(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, AllOperationProdResourceMachineInfoList, false, InlineMachineDic);//normal schedule methodutx
                                        break;
                                    case EJobSplittingPolicy.jsSplittingAuto:
                                        candidateOperation = Utility.SortOperationProdResourceMachineInfoListAndGetFirst(AllOperationProdResourceMachineInfoList);//burada eğer iş bölünebilirse
                                        // Splitting is tried only when the first-sorted operation
                                        // has more than one sibling on a machine that allows
                                        // splitting; otherwise the normal path runs. With siblings
                                        // on three machines of which only one allows splitting,
                                        // the count is 1 and the normal path runs.
                                        if (candidateOperation.OperationItem.siblingOprmiList.Count(x => x.MachineItem.AvailbleForJobSplittingPolicy) > 1)//birden fazla makinada olduğuna göre burada
                                        {
                                            NextAvailableStepSchedule = Utility.SplittingAutoScheduling(JobList, candidateOperation, firstAvailableMachine, MachineList, PassiveMachineAndNewAvailabledatetimeDic, false);
                                        }
                                        else
                                        {
                                            NextAvailableStepSchedule = Utility.prepareOrderSelectAndScheduleOperationProdResourceMachineInfo(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, AllOperationProdResourceMachineInfoList, false, InlineMachineDic);//normal schedule methodutx
                                        }
                                        break;
                                    case EJobSplittingPolicy.jsSplittingToAllAlternative:
                                        candidateOperation = Utility.SortOperationProdResourceMachineInfoListAndGetFirst(AllOperationProdResourceMachineInfoList);//burada eğer iş bölünebilirse
                                        // Here the sibling count is not filtered by
                                        // AvailbleForJobSplittingPolicy; that filter is applied
                                        // only when the siblings are grouped for the split.
                                        if (candidateOperation.OperationItem.siblingOprmiList.Count > 1)//birden fazla makinada olduğuna göre burada
                                        {
                                            // Runs the prerequisite and availability checks and
                                            // prepares the candidate's properties before its
                                            // tardiness is tested.
                                            candidateOperation.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(false, false);
                                            candidateOperation.PrepareProperties();
                                            // A late operation has its whole QuantityToSchedule
                                            // spread over all alternative machines that allow
                                            // splitting, grouped by machine code. An on-time
                                            // operation is placed only on this machine, together
                                            // with the operations produced simultaneously with it.
                                            // Both branches count as progress.
                                            if (candidateOperation.TardinessAsHour > 0)
                                            {
                                                var siblings = candidateOperation.OperationItem.siblingOprmiList.Where(x => x.MachineItem.AvailbleForJobSplittingPolicy).GroupBy(x => x.MachineItem.Machine.Code).ToDictionary(x => x.Key, x => x.ToList());
                                                Utility.SplittingToAllAlternativeScheduling(JobList, siblings, new List<OperationProdResourceMachineInfo>(), candidateOperation.OperationItem.QuantityToSchedule, false, MachineList, PassiveMachineAndNewAvailabledatetimeDic, false);
                                                NextAvailableStepSchedule = true;
                                            }
                                            else
                                            {
                                                var simmultaneouslyProductList = candidateOperation.PrepareSimmultaneouslyProductJobOperationList(firstAvailableMachine.OperationProdResourceMachineInfos);
                                                firstAvailableMachine.ScheduleOperationProdResourceMachineInfoItem(simmultaneouslyProductList);
                                                Utility.AfterSchedule(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, simmultaneouslyProductList, false, false);
                                                NextAvailableStepSchedule = true;
                                            }
                                        }
                                        else
                                        {
                                            NextAvailableStepSchedule = Utility.prepareOrderSelectAndScheduleOperationProdResourceMachineInfo(JobList, MachineList, PassiveMachineAndNewAvailabledatetimeDic, firstAvailableMachine, AllOperationProdResourceMachineInfoList, false, InlineMachineDic);//normal schedule methodutx
                                        }
                                        break;
                                }
                            }
                            // For each operation set aside for lifetime, every non-employee
                            // resource with a lifetime whose remaining lifetime is zero or too
                            // short is either sent to maintenance or has its operations removed.
                            foreach (var oprmi in RemainingLifetimeNotEnoughScheduleList)
                            {
                                foreach (var pr in oprmi.ProdResourceItems)
                                {
                                    if (pr.ProductionResourceInfo.ProdResourceType != TProdResourceType.prtEmployee && pr.ProductionResourceInfo.HasLifetime)
                                    {
                                        double RemainingLifetime = pr.ProdResource.RemainingLifetime();
                                        if (RemainingLifetime == 0 || !(oprmi.CheckProdResourcesRemainingLifetimeEnoughToSchedule(pr.ProdResourceCode)))
                                        {
                                            // Maintenance is planned only if the option is on, the
                                            // resource is maintainable and its maintenance count
                                            // is below MaxMaintenanceCount, with 0 meaning no
                                            // limit. For example, MaxMaintenanceCount 2 with
                                            // MaintenancePlanCount 1 allows a plan, and with
                                            // MaintenancePlanCount 2 it does not.
                                            if (Utility.PlanMaintenanceOfOutOfLifetimeOfProdResource && pr.ProductionResourceInfo.Maintainable && (pr.ProductionResourceInfo.MaxMaintenanceCount == 0 || (pr.ProductionResourceInfo.MaxMaintenanceCount > pr.ProdResource.MaintenancePlanCount)))
                                            {
                                                // A resource whose remaining lifetime equals its
                                                // TotalLifeTime is not sent to maintenance and falls
                                                // through to the removal below.
                                                if (RemainingLifetime < pr.ProductionResourceInfo.TotalLifeTime)
                                                {
                                                    // The maintenance plan starts at the machine's
                                                    // available time, and the returned date becomes the
                                                    // new minimum start for operations using this
                                                    // resource. If this operation still lacks lifetime
                                                    // afterwards, it alone is removed.
                                                    var minStartDate = pr.ProdResource.AddMaintenancePlan(firstAvailableMachine.availableTime);
                                                    Utility.UpdateOprmiMinStartTimeForProdResourcesLifetime(pr, minStartDate);
                                                    if (!(oprmi.CheckProdResourcesRemainingLifetimeEnoughToSchedule(pr.ProdResourceCode)))
                                                        Utility.RemoveOutOfLifetimeOprmi(pr.ProdResourceCode, MachineList, oprmi);
                                                    // continue skips the removal by resource code below.
                                                    continue;
                                                }
                                            }
                                            // Called with only the resource code and the machine
                                            // list, unlike the single-operation removal above.
                                            Utility.RemoveOutOfLifetimeOprmis(pr.ProdResourceCode, MachineList);
                                        }
                                    }
                                }
                                // Set for every entry in the loop, so a non-empty set-aside list
                                // counts as progress even when no resource was maintained or
                                // removed.
                                NextAvailableStepSchedule = true; 
                            }
                        }
                    }

                    if (!NextAvailableStepSchedule)//hiçbir makinaya iş atanamdığı durumda sonsuz döngüye giriyor çıkmak için konduuu
                        break;
                }
            }
            catch (Exception ex)
            {
                // State is cleared before the wrapped exception leaves, as in
                // DoBeforeExecuteAlgorithm.
                DoAfterExecuteAlgorithm();
                throw new BaseAlgorithmException("Çizelgelme algoritmasının çalışması sırasında hata", "DoExecuteAlgorithm", ex);
            }
            finally
            {
                Utility.ProfilerStop("DoExecuteAlgorithm");
            }
        }
       
        /// <summary>
        /// With resource control on, each operation goes either to the returned list or to
        /// RemainingLifetimeNotEnoughScheduleList, according to its lifetime check. With it off,
        /// the input list is returned as is and the second list is left untouched, so the lifetime
        /// handling in DoExecuteAlgorithm finds it empty.
        /// </summary>
        private List<OperationProdResourceMachineInfo> SelectJustProdResourcesRemainingLifetimeEnoughToSchedule(List<OperationProdResourceMachineInfo> operationProdResourceMachineInfoList, List<OperationProdResourceMachineInfo> RemainingLifetimeNotEnoughScheduleList)
        {
            List<OperationProdResourceMachineInfo> oprmiList = new List<OperationProdResourceMachineInfo>();
            if (Utility.ProdResourceControl)
            {
                foreach (var oprmi in operationProdResourceMachineInfoList)
                {
                    if (oprmi.CheckProdResourcesRemainingLifetimeEnoughToSchedule(""))
                    {
                        oprmiList.Add(oprmi);
                    }
                    else
                    {
                        RemainingLifetimeNotEnoughScheduleList.Add(oprmi);
                    }
                }
                return oprmiList;
            }
            else
            {
                return operationProdResourceMachineInfoList;
            }
        }

    }
}
