/*
 * Holds the working state of one operation during scheduling. The constructor copies the
 * operation's valid schedule entries and records any started but unfinished UAK runs per machine.
 * It then strips invalid production entries from the source list itself. Reference-count
 * dictionaries track which production orders, items and documents the operation currently uses.
 * Add and remove calls must be paired, because an entry is dropped once its count returns to zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ScheduleDataModel;
using Dorlevel.Schedule;

namespace BaseAlgorithm
{
    public class Operation
    {
        public IOperation OperationItem;
        /// <summary>
        /// Set to true only when PrepareUakInfoList finds at least one continuing UAK record.
        /// </summary>
        public bool HasStartedAndNotFinishedUakRecord;
        public List<StartedAndNotFinishedUakRecord> UakInfoList;
        public List<IJobScheduleInfo> ScheduleInfoList;
        public bool isFixed;
        public List<string> FixMachineCodeList;
        public Dictionary<string, List<ProdResourceClass>> FixMachineProdResourceItemList;
        public Dictionary<string, DateTime> FixMachineStartTime;
        public Dictionary<string, DateTime> FixMachineOrginalStartTime;
        public List<OperationProdResourceMachineInfo> siblingOprmiList;
        public DateTime OperationalDueDate;
        /// <summary>
        /// Not assigned by this class.
        /// </summary>
        public double ScheduledQuantity;

        /// <summary>
        /// Key from Utils.GetListKey mapped to how many times it has been added but not yet
        /// removed.
        /// </summary>
        public Dictionary<string, int> UsedProdOrderKeyAndRefCount;
        public Dictionary<string, UsedDocumentRef> UsedDocumentKeyAndRefCount;
        public Dictionary<string, int> UsedItemCodeAndRefCount;
        public List<LotValueSetInfoForContinuousOven> LotValueSetInfoForContinuousOvenList {get; set;}

        private double fQuantityToSchedule;
        public double QuantityToSchedule
        {
            get
            {
                return fQuantityToSchedule;
            }
            set
            {
                fQuantityToSchedule = value;
            }
        }


        public Operation(IOperation pOperation)
        {
            try
            {
                OperationItem = pOperation;
                // The quantity to schedule starts as the full operation quantity.
                fQuantityToSchedule = pOperation.OperationQuantity;
                ScheduleInfoList = new List<IJobScheduleInfo>();
                UakInfoList = new List<StartedAndNotFinishedUakRecord>();
                FixMachineProdResourceItemList = new Dictionary<string, List<ProdResourceClass>>();
                siblingOprmiList = new List<OperationProdResourceMachineInfo>();

                IJobScheduleInfoList jsiList = pOperation.ScheduleInfoList;
                FixMachineCodeList = new List<string>();
                FixMachineStartTime = new Dictionary<string, DateTime>();
                FixMachineOrginalStartTime = new Dictionary<string, DateTime>();
                LotValueSetInfoForContinuousOvenList = new List<LotValueSetInfoForContinuousOven>();

                // The order matters. PrepareUakInfoList runs before RemoveInvalidjobScheduleInfos,
                // so it sees the source list as received. The removal then changes pOperation's
                // own list, not only this object's copy.
                if (jsiList != null)
                {
                    PrepareScheduleInfoList(jsiList);
                    PrepareUakInfoList(jsiList);
                    RemoveInvalidjobScheduleInfos(jsiList);
                }
                else
                    throw new BaseAlgorithmException("pOperation.ScheduleInfoList nesnesine erişilemiyor", "Operation(IOperation pOperation)");

                OperationalDueDate = pOperation.DueDate;

                // These dictionaries are created after the schedule lists are prepared; nothing
                // before this point uses them.
                UsedProdOrderKeyAndRefCount = new Dictionary<string, int>();
                UsedDocumentKeyAndRefCount = new Dictionary<string, UsedDocumentRef>();
                UsedItemCodeAndRefCount = new Dictionary<string, int>();
            }
            catch(Exception x)
            {
                throw new BaseAlgorithmException(OperationItem.Code + " operasyonuna ait Operation nesnesi oluşturma işleminde hata", "Operation(IOperation pOperation)", x);
            }
        }

        /// <summary>
        /// Removes production entries from the caller's list if their quantity is zero or their end
        /// is not after their start. Setup entries are left in place.
        /// </summary>
        private void RemoveInvalidjobScheduleInfos(IJobScheduleInfoList jsiList)
        {
            try
            {
                int i = 0;
                while (i < jsiList.JobScheduleInfoCount)
                {
                    IJobScheduleInfo jsiItem = jsiList.GetScheduleInfo(i);
                    if (jsiItem != null)
                    {
                        // DateTime.Compare(end, start) < 1 means the end is equal to or earlier
                        // than the start.
                        if (jsiItem.ScheduleInfoType == TScheduleInfoType.sitSchedule && (jsiItem.OperationQuantity == 0 || DateTime.Compare(jsiItem.EndDate, jsiItem.StartDate) < 1))
                        {
                            jsiList.RemoveScheduleInfoAt(i);
                            // i is not advanced, so after the removal index i is read again and
                            // JobScheduleInfoCount is re-read on the next pass.
                            continue;
                        }
                        i++;
                    }
                    else
                        throw new BaseAlgorithmException("jsiList.GetScheduleInfo(" + i.ToString() + ") nesnesine erişilemiyor", "RemoveInvalidjobScheduleInfos");
                }


            }
            catch (Exception x)
            {
                throw new BaseAlgorithmException(OperationItem.Code + " operasyonuna ait geçersiz uak yerleştirmelerinin silinmesi işleminde hata", "RemoveInvalidjobScheduleInfos", x);
            }
        }

        /// <summary>
        /// For each machine this operation is scheduled on, looks at the last schedule entry there.
        /// If that entry is a UAK record that still continues, it builds a
        /// StartedAndNotFinishedUakRecord holding the machine code, whether a UAK setup entry
        /// exists on that machine, and the codes of the production resources the entry uses.
        /// </summary>
        private void PrepareUakInfoList(IJobScheduleInfoList jsiList)
        {
            try
            {

                IJobScheduleInfo lastJsi = null;

                IScheduledMachineCodeList siblingMachineCodeList = OperationItem.GetScheduledMachineCodeList();
                if (siblingMachineCodeList != null)
                {
                    int siblingMachineCodeCount = siblingMachineCodeList.ScheduledMachineCodeCount;

                    for (int i = 0; i < siblingMachineCodeCount; i++)
                    {
                        string pMachineCode = siblingMachineCodeList.GetScheduledMachineCode(i);
                        // An empty machine code is treated as an unreadable entry and throws.
                        if (pMachineCode != string.Empty)
                        {
                            lastJsi = Utils.GetLastScheduleInfoOnMachine(jsiList, pMachineCode, false);

                            if (lastJsi != null && lastJsi.MachineCode != string.Empty && lastJsi.IsUAKRecord && lastJsi.UakContinues)
                            {
                                HasStartedAndNotFinishedUakRecord = true;
                                StartedAndNotFinishedUakRecord pUak = new StartedAndNotFinishedUakRecord(lastJsi.MachineCode);
                                // Scans the whole list, not just the last entry: any UAK setup
                                // entry on the same machine marks the run as including setup time.
                                pUak.includesSetupTime = jsiList.ToList().Any(x => x.IsUAKRecord && x.MachineCode == pMachineCode && x.ScheduleInfoType == TScheduleInfoType.sitSetupTime);

                                IProdResourceUsageList pruList = lastJsi.ProdResourceUsageList;
                                if (pruList != null)
                                {
                                    // j caches the usage count before the loop. Any null usage,
                                    // resource or resource info aborts with an exception rather
                                    // than being skipped.
                                    for (int j = pruList.ProdResourceUsageCount, k = 0; k < j; k++)
                                    {
                                        IProdResourceUsage pru = pruList.GetProdResourceUsage(k);
                                        if (pru != null)
                                        {
                                            IProdResource pr = pru.ProdResource;
                                            if (pr != null)
                                            {
                                                IProductionResourceInfo prInfo = pr.ProductionResourceInfo;
                                                if (prInfo != null)
                                                    pUak.UakProdResourceUsageCodeList.Add(prInfo.Code);
                                                else
                                                    throw new BaseAlgorithmException("pr.ProductionResourceInfo nesnesine erişilemiyor", "PrepareUakInfoList");
                                            }
                                            else
                                                throw new BaseAlgorithmException("pru.ProdResource nesnesine erişilemiyor", "PrepareUakInfoList");
                                        }
                                        else
                                            throw new BaseAlgorithmException("pruList.GetProdResourceUsage(" + k.ToString() + ") nesnesine erişilemiyor", "PrepareUakInfoList");
                                    }
                                }
                                else
                                    throw new BaseAlgorithmException("lastJsi.ProdResourceUsageList nesnesine erişilemiyor", "PrepareUakInfoList");

                                UakInfoList.Add(pUak);
                            }
                        }
                        else
                            throw new BaseAlgorithmException("smcl.GetScheduledMachineCode(" + i.ToString() + ") nesnesine erişilemiyor", "PrepareUakInfoList");
                    }
                }
                else
                    throw new BaseAlgorithmException("OperationItem.GetScheduledMachineCodeList() nesnesine erişilemiyor", "PrepareUakInfoList");
            }
            catch (Exception x)
            {
                throw new BaseAlgorithmException(OperationItem.Code + " operasyonuna ait uak kayıtlarına ilişkin entegrasyon işleminde hata", "PrepareUakInfoList", x);
            }
        }

        /// <summary>
        /// Copies into ScheduleInfoList every setup entry, plus each production entry with a
        /// positive quantity and an end strictly after its start. The source list is left unchanged
        /// here.
        /// </summary>
        private void PrepareScheduleInfoList(IJobScheduleInfoList jsiList)
        {
            try
            {
                int jsiCount = jsiList.JobScheduleInfoCount;
                for (int i = 0; i < jsiCount; i++)
                {
                    IJobScheduleInfo jobScheduleInfo = jsiList.GetScheduleInfo(i);
                    if (jobScheduleInfo != null)
                    {
                        // Compare(...) == 1 means EndDate is strictly later than StartDate.
                        if (jobScheduleInfo.ScheduleInfoType == TScheduleInfoType.sitSetupTime || (jobScheduleInfo.ScheduleInfoType == TScheduleInfoType.sitSchedule && jobScheduleInfo.OperationQuantity > 0 && DateTime.Compare(jobScheduleInfo.EndDate, jobScheduleInfo.StartDate) == 1))
                            ScheduleInfoList.Add(jobScheduleInfo);
                    }
                    else
                        throw new BaseAlgorithmException("jsiList.GetScheduleInfo(" + i.ToString() + ") nesnesine erişilemiyor", "PrepareScheduleInfoList");
                }
            }
            catch (Exception x)
            {
                throw new BaseAlgorithmException(OperationItem.Code + " operasyonuna ait uak dahil mevcut çizelgelenmiş parçalarının entagrasonunda hata", "PrepareScheduleInfoList", x);
            }
        }

        /// <summary>
        /// The three Add methods and three Remove methods share one key scheme from
        /// Utils.GetListKey, so an add and its matching remove must pass the same kind of object.
        /// </summary>
        internal void AddUsedProdOrder(IJob iJob)
        {
            string key = BaseAlgorithm.Utils.GetListKey(iJob);

            AddUsedDic(key, UsedProdOrderKeyAndRefCount);
        }

        internal void AddUsedItemCode(IProduct item)
        {
            string key = BaseAlgorithm.Utils.GetListKey(item);

            AddUsedDic(key, UsedItemCodeAndRefCount);
        }

        internal void AddUsedDocument(IDocument iDoc)
        {
            string key = BaseAlgorithm.Utils.GetListKey(iDoc);

            // A document already present gets its Count raised. A new one is stored as a fresh
            // UsedDocumentRef, whose starting count comes from that class.
            if (UsedDocumentKeyAndRefCount.ContainsKey(key))
                UsedDocumentKeyAndRefCount[key].Count++;
            else
                UsedDocumentKeyAndRefCount.Add(key, new UsedDocumentRef(iDoc));
        }

        /// <summary>
        /// Inserts the key with count 1, or adds 1 to it; adding the same key twice leaves it at 2.
        /// </summary>
        private void AddUsedDic(string key, Dictionary<string, int> UsedDic)
        {
            if (UsedDic.ContainsKey(key))
                UsedDic[key] = UsedDic[key] + 1;
            else
                UsedDic.Add(key, 1);
        }


        internal void RemoveUsedProdOrder(IJob iJob)
        {
            string key = BaseAlgorithm.Utils.GetListKey(iJob);

            RemoveUsedDic(key, UsedProdOrderKeyAndRefCount);
        }

        internal void RemoveUsedItemCode(IProduct item)
        {
            string key = BaseAlgorithm.Utils.GetListKey(item);

            RemoveUsedDic(key, UsedItemCodeAndRefCount);
        }

        internal void RemoveUsedDocument(IDocument iDoc)
        {
            string key = BaseAlgorithm.Utils.GetListKey(iDoc);

            // Removing a document that was never added does nothing.
            if (UsedDocumentKeyAndRefCount.ContainsKey(key))
            {
                UsedDocumentRef udr = UsedDocumentKeyAndRefCount[key];
                udr.Count = udr.Count - 1;
                // The entry disappears exactly when its count reaches zero, so ContainsKey means
                // the document is still in use.
                if (udr.Count == 0)
                    UsedDocumentKeyAndRefCount.Remove(key);
            }
        }

        /// <summary>
        /// An unknown key is ignored. Otherwise the count drops by one and the key is deleted at
        /// zero, so 2 → 1 keeps it and 1 → 0 removes it.
        /// </summary>
        private void RemoveUsedDic(string key, Dictionary<string, int> UsedDic)
        {
            if (UsedDic.ContainsKey(key))
            {
                UsedDic[key] = UsedDic[key] - 1;

                if (UsedDic[key] == 0)
                    UsedDic.Remove(key);
            }
        }
    }
}
