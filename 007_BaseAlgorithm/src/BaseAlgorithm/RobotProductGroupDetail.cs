using ScheduleDataModel;
namespace BaseAlgorithm
{
    /// <summary>
    /// Links one robot product set detail to the oprmi it applies to.
    /// </summary>
    public class RobotProductGroupDetail
    {
        public IRobotProductSetDetail RobotProductSetDetail;
        public OperationProdResourceMachineInfo Oprmi;
        public RobotProductGroupDetail(IRobotProductSetDetail pRobotProductSetDetail, OperationProdResourceMachineInfo pOprmi)
        {
            RobotProductSetDetail = pRobotProductSetDetail;
            Oprmi = pOprmi;
        }
    }
}
