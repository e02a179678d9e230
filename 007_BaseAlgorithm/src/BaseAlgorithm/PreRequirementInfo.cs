/*
 * Describes a prerequisite either as a product prerequisite tagged prtJob or as a job's operation
 * tagged prtOperation. Each constructor fills only its own kind's fields and leaves the others
 * null.
 */
using ScheduleDataModel;
using Dorlevel.Schedule;
namespace BaseAlgorithm
{
    public class PreRequirementInfo
    {
        public IPreRequirement PreReq;
        public TPreReqType PreReqType;
        public IOperation Operation;
        public IJob Job;

        public PreRequirementInfo(IPreRequirement pPreReq)
        {
            PreReq = pPreReq;
            PreReqType = TPreReqType.prtJob;
        }

        public PreRequirementInfo(IOperation pOperation, IJob pJob)
        {
            Operation = pOperation;
            Job = pJob;

            PreReqType = TPreReqType.prtOperation;
        }

    }
}
