/*
 * Holds the pairings that need the same count of one resource under the same production order;
 * ProdResource creates these groups and removes them once empty.
 */
using System.Collections.Generic;

namespace BaseAlgorithm
{
    public class ProdResourceGroup
    {
        public double ProdResourceRequirementCount;
        public List<OperationProdResourceMachineInfo> OprmiList;
        public string ProdOrderNumber;
        public ProdResourceGroup()
        {
            OprmiList = new List<OperationProdResourceMachineInfo>();
        }
    }
}
