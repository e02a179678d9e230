/*
 * Holds a production resource and the pairings that use it, kept in unscheduled and scheduled
 * lists and in groups. AddToProdResourceGroupList and RemoveFromProdResourceGroupList find a group
 * by the same two keys: the count a pairing needs and its production order number.
 */
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Schedule;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    public class ProdResource
    {
        public IProductionResourceInfo ProductionResourceInfo;
        public string ProdResourceCode;
        public double Lifetime;
        public List<OperationProdResourceMachineInfo> UnScheduledOperationProdResourceMachineInfos;
        public List<OperationProdResourceMachineInfo> ScheduledOperationProdResourceMachineInfos;
        public List<ProdResourceGroup> ProdResourceGroupList;

        public ProdResource(IProductionResourceInfo pProdResourceInfo)
        {
            this.ProductionResourceInfo = pProdResourceInfo;
            this.ProdResourceCode = pProdResourceInfo.Code;
            UnScheduledOperationProdResourceMachineInfos = new List<OperationProdResourceMachineInfo>();
            ScheduledOperationProdResourceMachineInfos = new List<OperationProdResourceMachineInfo>();
            ProdResourceGroupList = new List<ProdResourceGroup>();
        }

        public void AddToProdResourceGroupList(OperationProdResourceMachineInfo p)
        {
            ProdResourceClass tmpProdRes = p.ProdResourceItems.FirstOrDefault(x => x.ProdResourceCode == this.ProdResourceCode);
            // A pairing that does not list this resource is grouped under a required count of 0.
            ProdResourceGroup tmpProdResGrpInf = ProdResourceGroupList.FirstOrDefault(x => x.ProdResourceRequirementCount == GetProdResourceRequirementCount(tmpProdRes) && x.ProdOrderNumber == p.Job.ProductionOrder.Number);
            if (tmpProdResGrpInf == null)
            {
                tmpProdResGrpInf = new ProdResourceGroup
                {
                    ProdResourceRequirementCount = GetProdResourceRequirementCount(tmpProdRes),
                    ProdOrderNumber = p.Job.ProductionOrder.Number
                };
                ProdResourceGroupList.Add(tmpProdResGrpInf);
            }
            // There is no duplicate check here; AfterUnSchedule guards the call with Contains on
            // the unscheduled list.
            tmpProdResGrpInf.OprmiList.Add(p);
        }

        public void RemoveFromProdResourceGroupList(OperationProdResourceMachineInfo p)
        {
            ProdResourceClass tmpProdRes = p.ProdResourceItems.FirstOrDefault(x => x.ProdResourceCode == this.ProdResourceCode);
            ProdResourceGroup tmpProdResGrpInf = ProdResourceGroupList.FirstOrDefault(x => x.ProdResourceRequirementCount == GetProdResourceRequirementCount(tmpProdRes) && x.ProdOrderNumber == p.Job.ProductionOrder.Number);
            if (tmpProdResGrpInf != null)
            {
                tmpProdResGrpInf.OprmiList.Remove(p);
                // A group is dropped when its last pairing leaves, so removals through this method
                // leave no empty groups.
                if (tmpProdResGrpInf.OprmiList.Count == 0)
                {
                    ProdResourceGroupList.Remove(tmpProdResGrpInf);
                }
            }
        }

        private static double GetProdResourceRequirementCount(ProdResourceClass tmpProdRes)
        {
            if (tmpProdRes != null)
            {
                return tmpProdRes.RequiredProdResourceCount;
            }
            return 0;
        }
    }
}
