/*
 * Links one robot product set detail to the pairing that fills it.
 * RowHasDefinedScheduleUsageDescList is read from the pairing's list on each access, so it follows
 * the pairing's current state and needs Oprmi to be set.
 */
using ScheduleDataModel;
namespace BaseAlgorithm
{
    public class RobotProductGroupDetail
    {
        public IRobotProductSetDetail RobotProductSetDetail;
        public OperationProdResourceMachineInfo Oprmi;
        /// <summary>
        /// The row's oprmi already has scheduled pieces.
        /// </summary>
        public bool RowHasDefinedScheduleUsageDescList
        {
            get { return Oprmi.ScheduleUsageDescList.Count > 0; }
        }
        public RobotProductGroupDetail(IRobotProductSetDetail pRobotProductSetDetail, OperationProdResourceMachineInfo pOprmi)
        {
            RobotProductSetDetail = pRobotProductSetDetail;
            Oprmi = pOprmi;
        }
    }
}
