/*
 * Holds shared scheduling settings as static fields and collects edited operations that are not
 * yet scheduled into a caller-supplied dictionary, grouped by the production order number of their
 * job. The caller owns the dictionary and sees whatever was added, even if an error stops the loop
 * partway.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Schedule;
using System.Collections.Concurrent;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    public static partial class Utility
    {
        public static double MSecsPerSec = 1000;

        public static int floatingPointDecimal = 8;

        static ESetupTimePolicy tmpSetupTimePolicy = ESetupTimePolicy.H;

        public static int RangeDayCount = 365;
        public static int EndlessLoopDayRange = 30;

        public static bool AnyCanNotProducedTogetherRule = false;
        public static bool AnyCanNotProducedConsecutiveRule = false;
        #region Geçiş mik parçalarını birleştir
        public static bool GecisMikParcalariBirlestir = false;
        #endregion
        #region Sabitlenmiş işleri dikkate al
        public static int ScheduledJobCount = -1;
        #endregion

        /// <summary>
        /// Walks the edited operations in index order and appends each eligible one, paired with
        /// its edit record, to the list of its job. Each list therefore keeps the order in which
        /// the operations were read.
        /// </summary>
        private static void PrepareEditedJobDic(IScheduleData ScheduleData,
            Dictionary<IJob, List<KeyValuePair<IOperation, IEditedOperation>>> editedJobDic)
        {
            try
            {
                // When the data is not marked as edited, the dictionary is left exactly as passed
                // in.
                if (ScheduleData.IsEdited)
                {
                    var editedOpList = ScheduleData.EditedJobOperationList;
                    if (editedOpList != null)
                    {
                        var count = editedOpList.EditedOperationCount;
                        for (int i = 0; i < count; i++)
                        {
                            var item = editedOpList.GetEditedOperation(i);
                            // Entries missing a job or an operation are skipped without any error.
                            if (item != null && item.Job != null && item.Operation != null)
                            {
                                var activeJob = item.Job;
                                var activeOperation = item.Operation;
                                if (!activeOperation.IsScheduled)
                                {
                                    // Keys are matched by order number rather than by reference,
                                    // so separate job objects sharing one number share one list.
                                    // For example, jobs A and A' both with number 100 leave only A
                                    // as the key, and the operations of A' go into its list.
                                    var tmpActiveJob = editedJobDic.Keys.FirstOrDefault(x => x.ProductionOrder.Number == activeJob.ProductionOrder.Number);
                                    if (tmpActiveJob != null)
                                    {
                                        var editedItemList = editedJobDic[tmpActiveJob];
                                        editedItemList.Add(new KeyValuePair<IOperation, IEditedOperation>(activeOperation, item));
                                    }
                                    else
                                    {
                                        KeyValuePair<IOperation, IEditedOperation> editedItem = new KeyValuePair<IOperation, IEditedOperation>(activeOperation, item);
                                        List<KeyValuePair<IOperation, IEditedOperation>> editedItemList = new List<KeyValuePair<IOperation, IEditedOperation>>();
                                        editedItemList.Add(editedItem);
                                        // No existing key has this order number, so the new job
                                        // becomes the key for its group.
                                        editedJobDic.Add(activeJob, editedItemList);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as one from a job with a null ProductionOrder, stops the
                // loop and is recorded in ErrorList instead of being rethrown. Entries added
                // before it stay in the dictionary.
                ErrorList.Add(new BaseAlgorithmWarnings("Sabitlenmiş işlerin hazırlanması işleminde hata", "PrepareEditedJobDic", ex));
            }
        }
    }
}
