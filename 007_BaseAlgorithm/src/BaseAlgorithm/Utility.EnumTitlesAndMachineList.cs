/*
 * Turns scheduling enum values into display titles, lets callers park and restore the setup-time
 * policy, and builds the per-machine candidate lists that scheduling works from.
 * PrepareMachineList walks every job and each of its unscheduled operations, and creates or reuses
 * a Machine for each eligible machine through CreateOrFindMachineAndPrepareOprmiList. That Machine
 * holds the operation-machine-resource entries (oprmi) for the job, and those entries are also
 * gathered into the operation's siblingOprmiList. Flow-shop machines are routed into
 * InlineMachineDic instead of, or as well as, the returned list. After that,
 * isPreRequirementDoneControl checks prerequisites for each oprmi. Failures at machine, operation
 * or job level remove the affected oprmi entries, add a warning to the shared ErrorList and let
 * the rest continue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Schedule;
using System.Windows.Forms;

namespace BaseAlgorithm
{
    public static partial class Utility
    {
        /// <summary>
        /// Dispatches on the runtime type of enumVal to the matching title builder. Any other type
        /// falls back to ToString(). pSampleProduct is passed on only for TAlgorithmSortType, whose
        /// user-defined-field titles read field names from it.
        /// </summary>
        public static string prepareEnumTitle(object enumVal, ScheduleDataModel.IProduct pSampleProduct = null)
        {
            if (enumVal is TAlgorithmSortType)
            {
                return prepareAlgorithmSortTypeEnumTitle((TAlgorithmSortType)enumVal, pSampleProduct);
            }
            if (enumVal is ELotValuePolicy) 
            {
                return prepareLotValuePolicyTypeEnumTitle((ELotValuePolicy)enumVal);
            }
            if (enumVal is EJobSplittingPolicy)
            {
                return prepareJobSplittingPolicyTypeEnumTitle((EJobSplittingPolicy)enumVal);
            }
            if (enumVal is EProdResourcePolicy)
            {
                return prepareProdResourcePolicyTypeEnumTitle((EProdResourcePolicy)enumVal);
            }
            if (enumVal is ESetupTimePolicy)
            {
                return prepareSetupTimePolicyTypeEnumTitle((ESetupTimePolicy)enumVal);
            }

            // Enum types with no dedicated builder, and plain values, show their ToString() text.
            return enumVal.ToString();
        }

        /// <summary>
        /// Builds a sort title from a base caption plus an ascending or descending suffix, so each
        /// ASC/DESC pair shares one caption. The user-defined-field cases dereference
        /// pSampleProduct, so for those values the caller must pass a non-null product.
        /// </summary>
        private static string prepareAlgorithmSortTypeEnumTitle(TAlgorithmSortType enumVal, ScheduleDataModel.IProduct pSampleProduct)
        {
            // enumTitleAsc marks ascending order, enumTitleDesc descending.
            string enumTitleAsc = " (Küçükten büyüğe)";
            string enumTitleDesc = " (Büyükten küçüğe)";

            switch (enumVal)
            {
                case TAlgorithmSortType.alEDD:
                    return "Teslim tarihi" + enumTitleAsc;
                case TAlgorithmSortType.alLDD:
                    return "Teslim tarihi" + enumTitleDesc;
                case TAlgorithmSortType.alMINSETUP:
                    return "Hazırlık süresi" + enumTitleAsc;
                case TAlgorithmSortType.alMAXSETUP:
                    return "Hazırlık süresi" + enumTitleDesc;
                case TAlgorithmSortType.alSPT:
                    return "İşlem süresi" + enumTitleAsc;
                case TAlgorithmSortType.alLPT:
                    return "İşlem süresi" + enumTitleDesc;
                case TAlgorithmSortType.alPRODORPRIASC:
                    return "İşemri önceliği" + enumTitleAsc;
                case TAlgorithmSortType.alPRODORPRIDESC:
                    return "İşemri önceliği" + enumTitleDesc;
                // The script sort has no direction, so it gets no suffix.
                case TAlgorithmSortType.alScript:
                    return "Script";
                case TAlgorithmSortType.alREMOPASC:
                    return "Kalan operasyon sayısı" + enumTitleAsc;
                case TAlgorithmSortType.alREMOPDESC:
                    return "Kalan operasyon sayısı" + enumTitleDesc;
                case TAlgorithmSortType.alItemCode1ASC:
                    return "Stok Kartı Kod 1" + enumTitleAsc;
                case TAlgorithmSortType.alItemCode1DESC:
                    return "Stok Kartı Kod 1" + enumTitleDesc;
                case TAlgorithmSortType.alItemCode2ASC:
                    return "Stok Kartı Kod 2" + enumTitleAsc;
                case TAlgorithmSortType.alItemCode2DESC:
                    return "Stok Kartı Kod 2" + enumTitleDesc;
                case TAlgorithmSortType.alItemCode3ASC:
                    return "Stok Kartı Kod 3" + enumTitleAsc;
                case TAlgorithmSortType.alItemCode3DESC:
                    return "Stok Kartı Kod 3" + enumTitleDesc;
                case TAlgorithmSortType.alItemCode4ASC:
                    return "Stok Kartı Kod 4" + enumTitleAsc;
                case TAlgorithmSortType.alItemCode4DESC:
                    return "Stok Kartı Kod 4" + enumTitleDesc;
                case TAlgorithmSortType.alItemCode5ASC:
                    return "Stok Kartı Kod 5" + enumTitleAsc;
                case TAlgorithmSortType.alItemCode5DESC:
                    return "Stok Kartı Kod 5" + enumTitleDesc;
                case TAlgorithmSortType.alItemGroupCodeASC:
                    return "Stok Kartı Grup Kodu" + enumTitleAsc;
                case TAlgorithmSortType.alItemGroupCodeDESC:
                    return "Stok Kartı Grup Kodu" + enumTitleDesc;
                case TAlgorithmSortType.alItemProductGroupASC:
                    return "Ürün Grubu" + enumTitleAsc;
                case TAlgorithmSortType.alItemProductGroupDESC:
                    return "Ürün Grubu" + enumTitleDesc;
                // Field N reads the user-defined field at index N-1 on the sample product. For
                // example, alItemUserDefField3DESC reads index 2, and its title is that field's
                // Name followed by the descending suffix.
                case TAlgorithmSortType.alItemUserDefField1ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(0).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField1DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(0).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField2ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(1).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField2DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(1).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField3ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(2).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField3DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(2).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField4ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(3).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField4DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(3).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField5ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(4).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField5DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(4).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField6ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(5).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField6DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(5).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField7ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(6).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField7DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(6).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField8ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(7).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField8DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(7).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField9ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(8).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField9DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(8).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField10ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(9).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField10DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(9).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField11ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(10).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField11DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(10).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField12ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(11).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField12DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(11).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField13ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(12).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField13DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(12).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField14ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(13).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField14DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(13).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField15ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(14).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField15DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(14).Name + enumTitleDesc;
                case TAlgorithmSortType.alItemUserDefField16ASC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(15).Name + enumTitleAsc;
                case TAlgorithmSortType.alItemUserDefField16DESC:
                    return pSampleProduct.UserDefinedFields.GetUserDefinedField(15).Name + enumTitleDesc;
                // Any value not listed yields an empty string rather than an exception.
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps each lot value policy to its caption. Unlisted values give an empty string.
        /// </summary>
        public static string prepareLotValuePolicyTypeEnumTitle(ELotValuePolicy enumVal)
        {
            switch (enumVal)
            {
                case ELotValuePolicy.lvDisable:
                    return "Dikkate alınmasın";
                case ELotValuePolicy.lvEnable:
                    return "Dikkate alınsın";
                case ELotValuePolicy.lvAuto:
                    return "Dikkate alınsın ve miktar otomatik hesaplansın";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps each job splitting policy to its caption. Unlisted values give an empty string.
        /// </summary>
        public static string prepareJobSplittingPolicyTypeEnumTitle(EJobSplittingPolicy enumVal)
        {
            switch (enumVal)
            {
                case EJobSplittingPolicy.jsDisable:
                    return "İşemirlerini bölme";
                case EJobSplittingPolicy.jsSplittingAuto:
                    return "Otomatik dağıt";
                case EJobSplittingPolicy.jsSplittingToAllAlternative:
                    return "Tamamına dağıt";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps each production resource policy to its caption. Unlisted values give an empty
        /// string.
        /// </summary>
        public static string prepareProdResourcePolicyTypeEnumTitle(EProdResourcePolicy enumVal)
        {
            switch (enumVal)
            {
                case EProdResourcePolicy.H:
                    return "Kaynaklar dikkate alınmasın";
                case EProdResourcePolicy.E:
                    return "Operasyon-Kaynak eşleşmesi";
                case EProdResourcePolicy.prpMachineProdResourcePairs:
                    return "Makine-Kaynak eşleşmesi";
                case EProdResourcePolicy.prpMergedPairs:
                    return "Tüm eşleşmeler dikkate alınsın";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps each setup time policy to its caption. Unlisted values give an empty string.
        /// </summary>
        public static string prepareSetupTimePolicyTypeEnumTitle(ESetupTimePolicy enumVal)
        {
            switch (enumVal)
            {
                case ESetupTimePolicy.H:
                    return "Hazırlık süreleri dikkate alınmasın";
                case ESetupTimePolicy.E:
                    return "Hazırlık sürelerinin toplamı";
                case ESetupTimePolicy.stpMin:
                    return "Hazırlık sürelerinin en küçüğü";
                case ESetupTimePolicy.stpMax:
                    return "Hazırlık sürelerinin en büyüğü";
                case ESetupTimePolicy.stpOnlyOwn:
                    return "Kendisine ait hazırlık süresi";
                case ESetupTimePolicy.stpOnlyProductChange:
                    return "Ürün değişimi hazırlık süresi";
                case ESetupTimePolicy.stpOnlyProdResourceChange:
                    return "Kaynak değişimi hazırlık süresi";
                case ESetupTimePolicy.stpOnlyOperationChange:
                    return "Operasyon değişimi hazırlık süresi";
                case ESetupTimePolicy.sptOnlyScript:
                    return "Script hazırlık süresi";
                default:
                    return "";
            }
        }
        
        /// <summary>
        /// Saves the current SetupTimePolicy in tmpSetupTimePolicy and then switches it to
        /// ESetupTimePolicy.H. Call ResetSetuptimeControlFromCache afterwards to put it back.
        /// Calling this twice before resetting overwrites the saved value with H, so the first
        /// value is lost.
        /// </summary>
        public static void CacheSetuptimeControl()
        {
            tmpSetupTimePolicy = SetupTimePolicy;
            SetupTimePolicy = ESetupTimePolicy.H;
        }
        /// <summary>
        /// Restores whatever the last CacheSetuptimeControl call saved. Without a prior cache call,
        /// it assigns whatever tmpSetupTimePolicy already holds.
        /// </summary>
        public static void ResetSetuptimeControlFromCache()
        {
            SetupTimePolicy = tmpSetupTimePolicy;
        }

        /// <summary>
        /// Returns true as soon as any job's JobItem is not scheduled. An empty dictionary gives
        /// false.
        /// </summary>
        public static bool ContainsUnScheduledJob(Dictionary<string, Job> JobList)
        {
            for (int i = 0; i < JobList.Values.Count; i++)
            {
                if (!JobList.Values.ElementAt(i).JobItem.IsScheduled)
                {                    
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the prerequisite check on each machine's own oprmi list, in MachineList order,
        /// passing controlAgain through.
        /// </summary>
        public static void isPreRequirementDoneControl(List<Machine> MachineList, bool controlAgain = false)
        {
            foreach (var machine in MachineList)
            {
                isPreRequirementDoneControl(machine.OperationProdResourceMachineInfos, controlAgain);
            }
        }
        /// <summary>
        /// Checks prerequisites and finds the earliest start for each oprmi that still needs it, or
        /// for all of them when controlAgain is true. A BaseAlgorithmWarnings drops every oprmi of
        /// the failing work center and restarts the pass. Any other exception is wrapped and
        /// rethrown.
        /// </summary>
        public static void isPreRequirementDoneControl(List<OperationProdResourceMachineInfo> OperationProdResourceMachineInfos, bool controlAgain = false)
        {            
            try
            {
                ProfilerStart("isPreRequirementDoneControl", false);
                // The loop repeats only after a warning. A pass that completes without a warning
                // sets done and ends it.
                bool done = false;
                while (!done)
                {
                    try
                    {
                        // checkedList is rebuilt on every pass, so results are reused only within
                        // a single pass.
                        var checkedList = new List<OperationProdResourceMachineInfo>();
                        
                        foreach (OperationProdResourceMachineInfo oprmi in OperationProdResourceMachineInfos)
                        {
                            // Entries already marked done are skipped unless controlAgain forces a
                            // fresh check.
                            if (!oprmi.isPreRequirementDone || controlAgain)
                            {
                                // Looks for an entry already checked in this pass that has the
                                // same AvailableMachine and the same Job.
                                var findSameOprmi = checkedList.FirstOrDefault(x => x.AvailableMachine == oprmi.AvailableMachine && x.Job == oprmi.Job);
                                // When such an entry exists and Utils.canLotSizeControlAuto
                                // returns false for the current LotValuePolicy, the earlier result
                                // is copied instead of checking again. Otherwise every entry gets
                                // its own check.
                                if (findSameOprmi != null && !Utils.canLotSizeControlAuto(LotValuePolicy))
                                {
                                    oprmi.isPreRequirementDone = findSameOprmi.isPreRequirementDone;
                                    oprmi.MinStartTimeForPreRequirements.UpdateValue(findSameOprmi.MinStartTimeForPreRequirements.value, false);
                                }
                                else
                                {
                                    // The full check runs here, and its entry becomes the reusable
                                    // reference for later entries with the same machine and job.
                                    oprmi.CheckPreRequrimentsFindCandidateJobUsageAndAvailableTimes(true, false);
                                    checkedList.Add(oprmi);
                                }
                            }                            
                        }
                        // Reached only if the foreach finished without throwing.
                        done = true;

                    }
                    catch (BaseAlgorithmWarnings e)
                    {
                        // Snapshots the matching entries with ToList, so they can be removed from
                        // OperationProdResourceMachineInfos without breaking this enumeration.
                        // Each one is also detached from its machine's fix list and main list.
                        foreach (var removedOprmi in OperationProdResourceMachineInfos.Where(oprmi => oprmi.WorkCenter.Code == e.WorkCenterCode).ToList())
                        {
                            removedOprmi.AvailableMachine.FixOperationProdResourceMachineInfos.Remove(removedOprmi);
                            removedOprmi.AvailableMachine.OperationProdResourceMachineInfos.Remove(removedOprmi);
                            OperationProdResourceMachineInfos.Remove(removedOprmi);
                        }
                        // The warning is recorded and the while loop goes round again on the
                        // reduced list.
                        ErrorList.Add(e);
                    }
                    catch (Exception e)
                    {
                        // Unexpected exceptions leave the loop by being wrapped with this method's
                        // name as context.
                        throw new BaseAlgorithmException("İşlerin ön ihtiyaçlarının karşılanıp karşılanmadığının kontrolu ve en erken başlayabileceği zamanın belirlenmesi işleminde hata", "isPreRequirementDoneControl", e);
                    }
                }
            }
            finally
            {
                // Stops the profiler on every exit path, including the rethrow above.
                ProfilerStop("isPreRequirementDoneControl");
            }
        }
        
        /// <summary>
        /// Girilen veri setine uygun olarak çizelgeleme yapılabilecek varlıkları tespit eder
        /// Bu işlem sırasında varlıkların karşılayabileceği is-operasyon işlerini listeler
        /// </summary>
        public static List<Machine> PrepareMachineList(ScheduleDataModel.IScheduleData ScheduleData, Dictionary<string, Job> JobList, Dictionary<string, List<Machine>> InlineMachineDic)
        {
            // The inner try/catch blocks turn per-machine, per-operation and per-job failures into
            // warnings. This outer catch only wraps errors that escape them, such as a failure in
            // the final removal loop.
            try
            {
                ProfilerStart("PrepareMachineList",true);
                OperationProdResourceMachineInfo workOPRMI;
                var MachineList = new List<Machine>();
                // Failed jobs are collected here and removed from JobList only after the loop,
                // because the loop indexes into JobList.Values.
                var toBeRemovedJobs = new List<Job>();
                for (int i = 0; i < JobList.Values.Count; i++)
                {
                    Job tmpJob = JobList.Values.ElementAt(i);
                    if (tmpJob != null)
                    {
                        try
                        {
                            List<Operation> tmpOperationList = tmpJob.OperationList;
                            // calismaSuresi sums the representative run times of this job's
                            // unscheduled operations plus all later operations. sonrakiOpSuresi
                            // holds only the later-operation part. Both are in milliseconds.
                            double calismaSuresi = 0, sonrakiOpSuresi = 0;
                            // sonTarih starts at the schedule start day and is pushed forward to
                            // the latest completion time among the job's already-scheduled
                            // operations.
                            DateTime sonTarih = ScheduleData.StartDate.Date;
                            Operation tmpOperation = null;
                            for (int j = 0; j < tmpOperationList.Count; j++)
                            {
                                tmpOperation = tmpOperationList[j];
                                if (tmpOperation != null)
                                {
                                    try
                                    {
                                        // Only unscheduled operations produce oprmi entries.
                                        // Scheduled ones feed only sonTarih.
                                        if (!tmpOperation.OperationItem.IsScheduled)
                                        {
                                            ScheduleDataModel.IMachineList workOperationMacList = tmpOperation.OperationItem.MachineList;

                                            // An operation with a null machine list adds no
                                            // candidates and no run time.
                                            if (workOperationMacList != null)
                                            {
                                                for (int k = 0; k < workOperationMacList.MachineCount; k++)
                                                {
                                                    ScheduleDataModel.IMachine machine = workOperationMacList.GetMachine(k);
                                                    if (machine != null)
                                                    {
                                                        try
                                                        {
                                                            // A fixed operation accepts only the machines in its
                                                            // FixMachineCodeList. An unfixed operation accepts
                                                            // every machine in its list.
                                                            if (!tmpOperation.isFixed || tmpOperation.isFixed && tmpOperation.FixMachineCodeList.Contains(machine.Code))
                                                            {
                                                                var machineWorkCenter = machine.WorkCenter;
                                                                if (machineWorkCenter != null)
                                                                {
                                                                    // In a flow-shop work center, placement depends on
                                                                    // whether this is the work center's first machine
                                                                    // and on FlowShopStartMachineCode. Other machines go
                                                                    // straight into MachineList.
                                                                    if (machineWorkCenter.FlowShopWorkCenter)
                                                                    {
                                                                        // The first machine goes into MachineList and
                                                                        // reserves an InlineMachineDic key equal to its own
                                                                        // code. That key receives later machines whose work
                                                                        // center names that code as
                                                                        // FlowShopStartMachineCode.
                                                                        if (Utils.IsFirstMachineOfWorkCenter(machine, machineWorkCenter))
                                                                        {
                                                                            CreateOrFindMachineAndPrepareOprmiList(ScheduleData, MachineList, machine, tmpJob, tmpOperation);
                                                                            if (!InlineMachineDic.ContainsKey(machine.Code))
                                                                            {
                                                                                InlineMachineDic.Add(machine.Code, new List<Machine>());
                                                                            }
                                                                        }
                                                                        else if (machineWorkCenter.FlowShopStartMachineCode == 0)
                                                                        {
                                                                            // With a start machine code of 0, the machine also
                                                                            // goes into MachineList. The "I##"+work center code
                                                                            // entry then gets every MachineList object with this
                                                                            // machine's code, replacing any earlier ones with
                                                                            // that code.
                                                                            CreateOrFindMachineAndPrepareOprmiList(ScheduleData, MachineList, machine, tmpJob, tmpOperation);
                                                                            if (InlineMachineDic.ContainsKey("I##" + machineWorkCenter.Code))
                                                                            {
                                                                                // Filtering by code before AddRange keeps at most
                                                                                // one group of objects per machine code under the
                                                                                // "I##" key.
                                                                                var tmpSameCodeMachines = MachineList.Where(x => x.code == machine.Code).ToList();
                                                                                var tmpInlineMachines = InlineMachineDic["I##" + machineWorkCenter.Code].Where(x=>x.code != machine.Code).ToList();
                                                                                tmpInlineMachines.AddRange(tmpSameCodeMachines);
                                                                                InlineMachineDic["I##" + machineWorkCenter.Code] = tmpInlineMachines;
                                                                            }
                                                                            else
                                                                            {
                                                                                var tmpSameCodeMachines = MachineList.Where(x => x.code == machine.Code).ToList();
                                                                                InlineMachineDic.Add("I##" + machineWorkCenter.Code, tmpSameCodeMachines);
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // The dictionary key is the start machine code as
                                                                            // text. It matches the entry created by the first
                                                                            // machine only when that machine's Code string is
                                                                            // the same text.
                                                                            string startMachineStr = machineWorkCenter.FlowShopStartMachineCode.ToString();
                                                                            if (InlineMachineDic.ContainsKey(startMachineStr))
                                                                            {
                                                                                var tmpList = InlineMachineDic[startMachineStr];
                                                                                // Here the Machine is created or found in the inline
                                                                                // list, not in MachineList, so this machine does not
                                                                                // appear in the returned list.
                                                                                CreateOrFindMachineAndPrepareOprmiList(ScheduleData, tmpList, machine, tmpJob, tmpOperation);
                                                                            }
                                                                            else
                                                                            {
                                                                                // If no first machine has registered the key yet, a
                                                                                // new inline list is started and stored under it.
                                                                                var tmpList = new List<Machine>();
                                                                                CreateOrFindMachineAndPrepareOprmiList(ScheduleData, tmpList, machine, tmpJob, tmpOperation);
                                                                                InlineMachineDic.Add(startMachineStr, tmpList);
                                                                            }
                                                                        }                                                                        
                                                                    }
                                                                    else
                                                                    {
                                                                        CreateOrFindMachineAndPrepareOprmiList(ScheduleData, MachineList, machine, tmpJob, tmpOperation);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Thrown inside the per-machine try, so it becomes a
                                                                    // warning for this operation on this machine.
                                                                    throw new BaseAlgorithmException(machine.MachineInfo.Code + " makinesinin istasyon bilgisine erişimde hata", "PrepareMachineList");
                                                                }
                                                            }
                                                        }
                                                        catch (Exception e)
                                                        {
                                                            // Undoes only this operation's entries on the
                                                            // machine with this code in MachineList, then
                                                            // records the warning and goes on to the next
                                                            // machine.
                                                            RemoveOprmiItemsFromMachine(MachineList, machine.Code, tmpOperation);
                                                            ErrorList.Add(new BaseAlgorithmWarnings(tmpJob.ProductionOrder.Number, tmpOperation.OperationItem.Code,
                                                                                                    tmpJob.ProductionOrder.Number + " numaralı işemrinin " + tmpOperation.OperationItem.Code + " kodlu operasyonuyla ilgili operasyon-makine-kaynak kartezyenlerinin oluşturulması ve  yapılabileceği makinelerin çizelgeleyebileği işler listesine eklenmesi işleminde hata", "PrepareMachineList", e));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Thrown inside the per-operation try. It is caught
                                                        // below and drops this operation's entries from
                                                        // every machine in MachineList.
                                                        throw new BaseAlgorithmException("macList.GetMachine(" + k.ToString() + ") nesnesine erişilemiyor", "PrepareMachineList");
                                                    }
                                                }
                                                // The run time of the first sibling oprmi stands in
                                                // for the whole operation in the due-date spread
                                                // below.
                                                workOPRMI = tmpOperation.siblingOprmiList.FirstOrDefault();
                                                if (workOPRMI != null)
                                                {
                                                    calismaSuresi += workOPRMI.RunTimeAsMilliSecond;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Tracks the latest completion time among scheduled
                                            // operations. For example, if the schedule starts on
                                            // day 1 and a scheduled operation finished at day 3
                                            // 10:00, sonTarih becomes day 3 10:00.
                                            DateTime opCompTime = tmpOperation.OperationItem.CompletionTime;
                                            if (DateTime.Compare(sonTarih, opCompTime) == -1)
                                            {
                                                sonTarih = opCompTime;
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // Removes this operation's entries from all machines in
                                        // MachineList, logs a warning and continues with the next
                                        // operation of the same job.
                                        RemoveOprmiItemsFromOperationOnMachines(MachineList, tmpOperation);
                                        ErrorList.Add(new BaseAlgorithmWarnings(tmpJob.ProductionOrder.Number, tmpOperation.OperationItem.Code, tmpJob.ProductionOrder.Number + " numaralı işemrinin " + tmpOperation.OperationItem.Code + " kodlu operasyonuyla ilgili çizelgelenebileceği makinelerin testipi işleminde hata", "PrepareMachineList", e));
                                    }
                                }
                            }
                            // tmpOperation is now the last element of OperationList. Operations
                            // linked after it via GetNextOperation add their run time on their
                            // first listed machine.
                            if (tmpOperation != null)
                            {
                                for (var nextOp = tmpOperation.OperationItem.GetNextOperation(); nextOp != null; nextOp = nextOp.GetNextOperation())
                                {
                                    var nextMach = nextOp.MachineList.GetMachine(0);
                                    if (nextMach != null)
                                    {
                                        sonrakiOpSuresi += Utils.GetJobOperationRunTimeForQuantityAsMilliSeconds(tmpJob.JobItem, nextOp, nextMach, tmpJob.Product, nextOp.OperationQuantity, 1);
                                    }                                    
                                }
                                calismaSuresi += sonrakiOpSuresi;
                            }
                            // The end of the delivery day, teslimTarihi plus one day, is the
                            // limit. fark is the slack left after subtracting calismaSuresi from
                            // the time between sonTarih and that limit.
                            DateTime teslimTarihi = tmpJob.JobItem.ProductionOrder.Clc_DeliveryDate.Date;
                            TimeSpan bitisFarki = teslimTarihi.AddDays(1) - sonTarih;
                            // Example: sonTarih is day 0 00:00 and the delivery date is day 2, so
                            // bitisFarki is 72h. With run times of 4h and 8h and no later
                            // operations, calismaSuresi is 12h and fark is 60h.
                            double fark = bitisFarki.TotalMilliseconds - calismaSuresi;
                            // Positive slack is spread forward in proportion to run time. Zero or
                            // negative slack makes the due dates be derived backward from the
                            // delivery day.
                            if (fark > 0)
                            {
                                DateTime operasyonelBitisTarihi = sonTarih;
                                foreach (var op in tmpJob.OperationList)
                                {
                                    workOPRMI = op.siblingOprmiList.FirstOrDefault();
                                    if (workOPRMI != null)
                                    {
                                        if (calismaSuresi > 0)
                                        {
                                            // Each operation's end advances by its run time scaled
                                            // by (1 + fark/calismaSuresi). In the example, the
                                            // first operation gets 4h + 60/12 × 4h = 24h, so its
                                            // due date is day 1. When calismaSuresi is 0, the date
                                            // does not move.
                                            operasyonelBitisTarihi = operasyonelBitisTarihi.AddMilliseconds(workOPRMI.RunTimeAsMilliSecond + fark / calismaSuresi * workOPRMI.RunTimeAsMilliSecond);
                                        }
                                        foreach (var oprmi in op.siblingOprmiList)
                                        {
                                            oprmi.OperationItem.OperationalDueDate = operasyonelBitisTarihi.Date;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Starts at the end of the delivery day minus the time of the
                                // later operations. Each operation gets the current date, and then
                                // the pointer moves back by its run time.
                                DateTime operasyonelBaslamaTarihi = tmpJob.ProductionOrder.Clc_DeliveryDate.Date.AddDays(1).AddMilliseconds(-1 * sonrakiOpSuresi);
                                // Walks backward so that the last operation gets the latest due
                                // date. Example: delivery day 5, no later operations, and a last
                                // operation of 8h gives day 6 00:00, so the due date is day 6. The
                                // pointer then becomes day 5, which the previous operation gets.
                                for (int j = tmpJob.OperationList.Count - 1; j >= 0; j--)
                                {
                                    var op = tmpJob.OperationList.ElementAt(j);
                                    workOPRMI = op.siblingOprmiList.FirstOrDefault();
                                    if (workOPRMI != null)
                                    {
                                        foreach (var oprmi in op.siblingOprmiList)
                                        {
                                            oprmi.OperationItem.OperationalDueDate = operasyonelBaslamaTarihi.Date;
                                        }

                                        // Truncating to the date after each step makes every
                                        // earlier operation start from midnight of the day just
                                        // computed.
                                        operasyonelBaslamaTarihi = operasyonelBaslamaTarihi.AddMilliseconds(-1 * workOPRMI.RunTimeAsMilliSecond).Date;
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure anywhere in the job's processing discards all of its
                            // entries on every machine in MachineList. The job itself is removed
                            // from JobList after the loop.
                            toBeRemovedJobs.Add(tmpJob);
                            RemoveOprmiItemsFromJobOnMachines(MachineList, tmpJob);
                            ErrorList.Add(new BaseAlgorithmWarnings(tmpJob.ProductionOrder.Number, tmpJob.ProductionOrder.Number + " numaralı işemri ve operasyonlarıyla ilgili operasyon-makine-kaynak kartezyenlerinin oluşturulması ve  yapılabileceği makinelerin çizelgeleyebileği işler listesine eklenmesi işleminde hata", "PrepareMachineList", e));
                        }
                    }
                }
                // Jobs are removed by their GetListKey value, so this key must match the key they
                // were stored under.
                foreach (Job job in toBeRemovedJobs)
                {
                    JobList.Remove(job.GetListKey());
                }

                return MachineList;
            }
            catch (Exception e)
            {
                throw new BaseAlgorithmException("Makine ve bu makineler üzerinde çizelgelenebilecek iş listelerinin oluşturulması işleminde hata", "PrepareMachineList", e);
            }
            finally
            {
                ProfilerStop("PrepareMachineList");
            }
        }

        /// <summary>
        /// Finds the Machine with this code in the given list, or creates one and adds it. Entries
        /// for this job and operation are added to it, and they are appended to the operation's
        /// siblingOprmiList. Failures are wrapped with the machine code.
        /// </summary>
        private static void CreateOrFindMachineAndPrepareOprmiList(ScheduleDataModel.IScheduleData ScheduleData, List<Machine> MachineList, ScheduleDataModel.IMachine machine, Job job, Operation operation)
        {
            try
            {
                ProfilerStart("CreateOrFindMachineAndPrepareOprmiList", false);
                // Matching is by code only, so each code appears at most once in a list built
                // through this method.
                var findedMachine = MachineList.FirstOrDefault(p => p.code == machine.Code);
                if (findedMachine == null)
                {
                    Machine newMachine = YeniMachineOlustur(ScheduleData, machine);
                    newMachine.AddOperationProdResourceMachineInfoList(job, operation, machine);
                    MachineList.Add(newMachine);

                    // A new machine holds only the entries just added, so all of them belong to
                    // this operation.
                    operation.siblingOprmiList.AddRange(newMachine.OperationProdResourceMachineInfos.ToList());
                }
                else
                {
                    findedMachine.AddOperationProdResourceMachineInfoList(job, operation, machine);
                    // An existing machine holds entries for other operations too, so only this
                    // operation's entries are taken.
                    operation.siblingOprmiList.AddRange(findedMachine.OperationProdResourceMachineInfos.Where(x => x.OperationItem == operation).ToList());
                }
            }
            catch (Exception e)
            {
                throw new BaseAlgorithmException(machine.MachineInfo.Code + " makinesine ilişkin operasyon-makine-kaynak kartezyenlerinin oluşturulması,  çizelgelenebilecek işler listesine eklenmesi ve operasyonun tüm kartezyenlerinin tek listeye eklenmesi işleminde hata", "CreateOrFindMachineAndPrepareOprmiList", e);
            }
            finally
            {
                ProfilerStop("CreateOrFindMachineAndPrepareOprmiList");
            }
        }

        /// <summary>
        /// For each machine in the list, removes the entries of every operation in the job. Each
        /// call looks the machine up again by its code.
        /// </summary>
        public static void RemoveOprmiItemsFromJobOnMachines(List<Machine> MachineList, Job job)
        {
            foreach (var m in MachineList)
            {
                foreach (var op in job.OperationList)
                {
                    RemoveOprmiItemsFromMachine(MachineList, m.code, op);
                }
            }
        }
        /// <summary>
        /// Removes the operation's entries from every machine in MachineList, looked up by code.
        /// </summary>
        public static void RemoveOprmiItemsFromOperationOnMachines(List<Machine> MachineList, Operation operation)
        {
            foreach (var m in MachineList)
            {                
                RemoveOprmiItemsFromMachine(MachineList, m.code, operation);
            }
        }

        /// <summary>
        /// Removes the operation's entries from the fix, main and scheduled lists of the first
        /// machine with this code. An unknown code does nothing.
        /// </summary>
        public static void RemoveOprmiItemsFromMachine(List<Machine> MachineList, string machineCode, Operation operation)
        {
            var findedMachine = MachineList.FirstOrDefault(m => m.code == machineCode);
            if (findedMachine != null)
            {
                // ToList takes a snapshot, so removing from OperationProdResourceMachineInfos does
                // not disturb the enumeration.
                foreach (var oprmi in findedMachine.OperationProdResourceMachineInfos.Where(x => x.OperationItem == operation).ToList())
                {
                    findedMachine.FixOperationProdResourceMachineInfos.Remove(oprmi);
                    findedMachine.OperationProdResourceMachineInfos.Remove(oprmi);
                    findedMachine.ScheduledOperationProdResourceMachineInfos.Remove(oprmi);                    
                }
            }
        }
        
        /// <summary>
        /// Builds a new Machine from the schedule data and the data-model machine.
        /// CreateOrFindMachineAndPrepareOprmiList calls it for codes not yet in its list.
        /// </summary>
        public static Machine YeniMachineOlustur(ScheduleDataModel.IScheduleData ScheduleData, ScheduleDataModel.IMachine machine)
        {
            return new Machine(ScheduleData, machine);            
        }        
    }
}
