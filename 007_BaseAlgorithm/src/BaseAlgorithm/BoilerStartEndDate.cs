/*
 * Holds one time window with its schedule info type and the variants placed in it, seeded with a
 * base variant; a separate small object keeps the owning variant for setup-time work.
 */
using System;
using System.Collections.Generic;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    //Varyant kisimlari olustururken boiler setup hesaplamalari icin kullanilacak class
    public class BoilerStartEndDateSetupTimeInfo
    {
        public OperationProdResourceMachineInfo OwnerOprmi;
        public BoilerStartEndDateSetupTimeInfo(OperationProdResourceMachineInfo pOwnerOprmi)
        {
            OwnerOprmi = pOwnerOprmi;
        }
    }

    //Varyant kisimlari olustururken boiler setup hesaplamalari icin kullanilacak class
    public class BoilerStartEndDate
    {
        public DateTime StartDate;
        public DateTime EndDate;
        public OperationProdResourceMachineInfo BaseOprmi;
        public TScheduleInfoType ScheduleInfoType;
        public List<OperationProdResourceMachineInfo> OprmiList;
        public BoilerStartEndDateSetupTimeInfo SetuptimeInfo;
        /// <summary>
        /// Returns the list size, so it is 1 right after construction; duplicates each count.
        /// </summary>
        public int Counter
        {
            get
            {
                return OprmiList.Count;
            }
        }

        public BoilerStartEndDate(DateTime pStartDate, DateTime pEndDate, OperationProdResourceMachineInfo pOprmi, TScheduleInfoType pScheduleInfoType, BoilerStartEndDateSetupTimeInfo pSetuptimeInfo)
        {
            // The list is created before the base variant is added, so BaseOprmi is also its first
            // entry.
            OprmiList = new List<OperationProdResourceMachineInfo>();
            StartDate = pStartDate;
            EndDate = pEndDate;
            BaseOprmi = pOprmi;
            ScheduleInfoType = pScheduleInfoType;
            OprmiList.Add(pOprmi);
            SetuptimeInfo = pSetuptimeInfo;
        }

    }
}
