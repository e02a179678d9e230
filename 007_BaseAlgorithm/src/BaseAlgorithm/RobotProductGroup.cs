/*
 * Ties a robot product set to its detail rows, each linking a set detail to one pairing.
 * GetRobotProductGroupDetail matches rows by reference and returns null when none match.
 */
using System.Collections.Generic;
using System.Linq;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    public class RobotProductGroup
    {
        public IRobotProductSet RobotProductSet;
        public List<RobotProductGroupDetail> DetailList;
        public RobotProductGroup(IRobotProductSet pRobotProductSet)
        {
            RobotProductSet = pRobotProductSet;
            DetailList = new List<RobotProductGroupDetail>();
        }

        public RobotProductGroupDetail GetRobotProductGroupDetail(OperationProdResourceMachineInfo pOprmi)
        {
            return DetailList.Where(x => x.Oprmi == pOprmi).FirstOrDefault();
        }
    }
}
