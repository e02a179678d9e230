using System;
using System.Collections.Generic;
using Dorlevel.Schedule;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    /// <summary>
    /// Varyant bulmak icin yapilan checkler yerine bir interface olusturup methodlari birlestirdim
    /// </summary>
    public class ProdResourceReservationAvailablity : IAvailablityRestriction
    {
        /// <summary>
        /// Checks whether enough staff of one resource are free between the operation's earliest
        /// start and the schedule end for this production order.
        /// </summary>
        OperationProdResourceMachineInfo fOprmi;
        ProdResourceClass fProdResourceItem;
        bool fIsAvailAble;
        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="pOprmi"></param>
        public ProdResourceReservationAvailablity(OperationProdResourceMachineInfo pOprmi, ProdResourceClass pProdResourceItem)
        {
            this.fOprmi = pOprmi;
            this.fProdResourceItem = pProdResourceItem;

            // The constructor registers itself on the resource item, replacing any earlier checker
            // there. It then computes the first result so IsAvailable has a value immediately.
            pProdResourceItem.ProdResourceReservationAvailablity = this;
            UpdateIsAvailable();
        }

        /// <summary>
        /// Returns the cached flag. It stays stale until one of the UpdateIsAvailable overloads
        /// runs.
        /// </summary>
        public bool IsAvailable()
        {
            // update edilmisse direkt return deger yollanabilmesi icin
            return fIsAvailAble;
        }
        public void UpdateIsAvailable()
        {
            Utility.ProfilerStart("UpdateIsAvailable");
            try
            {
                DateTime endDate = fOprmi.ScheduleData.EndDate;

                // Yeterli eleman olmadigi icin gelemeyecek
                if (Utils.CompareValue(fProdResourceItem.ProdResource.HowManyAvailableBetween(fOprmi.MinStartTime, endDate, fOprmi.Job.ProductionOrder.Number), fProdResourceItem.RequiredProdResourceCount) == -1)
                {
                    fIsAvailAble = false;
                    return;
                }
                // bu varyant checkde problem yok oldugu icin true olarak geri donulur
                fIsAvailAble = true;
            }
            catch
            {
                // Any failure while counting counts as unavailable, so an error never lets a
                // placement through.
                fIsAvailAble = false;
            }
            finally
            {
                Utility.ProfilerStop("UpdateIsAvailable");
            }
        }
        /// <summary>
        /// Forces the flag without recounting. The given value holds until the next update.
        /// </summary>
        public void UpdateIsAvailable(bool pIsAvailable)
        {
            fIsAvailAble = pIsAvailable;
        }
    }

    /// <summary>
    /// Varyant bulmak icin yapilan checkler yerine bir interface olusturup methodlari birlestirdim
    /// </summary>
    public class AvailablityRestrictionList : List<IAvailablityRestriction>
    {
        /// <summary>
        /// Tum checkleri yapip sonucunu donar, false donebilir true donebilir.
        /// </summary>
        /// <returns></returns>
        internal bool IsAllAvailable()
        {
            // An empty list yields true.
            Utility.ProfilerStart("AvailablityRestrictionList.IsAllAvailable");
            try
            {
                bool result = true;
                foreach (IAvailablityRestriction ar in this)
                {
                    // Once a restriction reports false, && skips IsAvailable on the rest. The loop
                    // still walks the whole list.
                    result = result && ar.IsAvailable();
                }
                return result;
            }
            finally
            {
                Utility.ProfilerStop("AvailablityRestrictionList.IsAllAvailable");
            }
        }
    }
}
