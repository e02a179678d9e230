using System;
using ScheduleDataModel;

namespace BaseAlgorithm
{
    /// <summary>
    /// Maksimum operasyon doluluk sayisi bulundugunda, bu siniftan
    /// aktif ve en son available edilen makineyi bulacak.
    /// </summary>
    public class AvailableMachine
    {
        /// <summary>
        /// The parameterless constructor leaves AvailableTime at DateTime.MinValue and every code
        /// null, so callers must fill the fields themselves.
        /// </summary>
        public DateTime AvailableTime;
        public string MachineCode;

        public string MachineGroupCode;
        public string MachineCodeNotUnique;

        public AvailableMachine()
        {

        }

        /// <summary>
        /// Available makine eklemek için class constructor.
        /// </summary>
        /// <param name="pAvailableTime">Available edilen tarih.</param>
        /// <param name="pMachineCode">Available edilen makinenin kodu.</param>
        public AvailableMachine(DateTime pAvailableTime, string pMachineCode, string pMachineGroupCode)
        {
            // Values are stored exactly as given. Nothing checks that the machine code belongs to
            // the group code.
            AvailableTime = pAvailableTime;
            MachineCode = pMachineCode;
            MachineGroupCode = pMachineGroupCode;

            // Suanlik machine code notUnique olarak yollayalim 
            MachineCodeNotUnique = "";
        }
    }
}
