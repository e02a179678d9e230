/*
 * Wraps one scheduling machine with its priority, its available time windows and its job-splitting
 * flag. The windows are read once in the constructor and reused by the working-time sum, which
 * adds up window lengths between two dates. Failures are rethrown as BaseAlgorithmException with
 * the machine code in the message.
 */
using System;
using ScheduleDataModel;
using Dorlevel.Schedule;

namespace BaseAlgorithm
{
    public class MachineClass
    {
        public int Priority;
        public IMachine Machine;
        public IAvailableTimeList AvailableTimeList;
        public bool AvailbleForJobSplittingPolicy;

        public MachineClass(IMachine pMachine, int pPriority)
        {
            Machine = pMachine;
            Priority = pPriority;
            // Machine must already be set here, because GetMachineAvailabletimeForQuantity reads
            // it.
            AvailableTimeList = GetMachineAvailabletimeForQuantity();
            AvailbleForJobSplittingPolicy = Utility.IsAvailbleForJobSplittingPolicy(pMachine.MachineInfo);
        }

        public IAvailableTimeList GetMachineAvailabletimeForQuantity()
        {
            if (Machine != null)
            {
                try
                {
                    // Errors from reading AvailableTimes are wrapped together with the machine
                    // code.
                    return Machine.AvailableTimes;
                }
                catch (Exception x)
                {
                    throw new BaseAlgorithmException(Machine.MachineInfo.Code + " makinesinin uygun zaman listesinin oluşturulmasında hata", "IntersectAvailableTimeOfMachineAndProdResources", x);
                }
            }
            else
                return null;
        }

        public double GetUsingProcessorCount()
        {
            // Only multiple-processor machines report their ProcessorCount; every other type
            // counts as one processor.
            return Machine.Type == TMachineType.mtMultipleProcessor ? Machine.ProcessorCount : 1.0;
        }

        /// <summary>
        /// Returns milliseconds. Each window that ends before pEndTime adds its full length, and
        /// the following window adds only the part before pEndTime. With windows 08-12 and 13-17
        /// and pEndTime 15, the result is 4h + 2h = 21,600,000 ms. If no window is found, it
        /// returns 0.
        /// </summary>
        public double GetTotalWorkingTimeBetweenDates(DateTime pStartTime, DateTime pEndTime)
        {
            try
            {
                double rslt = 0;
                IAvailableTime at = AvailableTimeList.GetNextAvailableTimeAfterTime(pStartTime);

                if (at != null)
                {
                    while (at.EndTime < pEndTime)
                    {
                        rslt = rslt + (at.EndTime - at.StartTime).TotalMilliseconds;
                        at = AvailableTimeList.GetNextAvailableTimeAfterTime(at.EndTime);
                        // Stops when no window follows, so the tail check below is skipped.
                        if (at == null) break;
                    }

                    // A window that starts at or after pEndTime adds nothing.
                    if (at != null)
                        if (at.StartTime < pEndTime)
                            rslt = rslt + (pEndTime - at.StartTime).TotalMilliseconds;
                }

                return rslt;
            }
            catch (Exception x)
            {
                throw new BaseAlgorithmException(Machine.MachineInfo.Code + " makinesinde " + pStartTime.ToString() + " - " + pEndTime.ToString() + " tarihleri arasındaki toplam çalışma zamanının bulunması sırasında hata", "GetTotalWorkingTimeBetweenDates", x);
            }
        }
    }
}
