using System.Collections.Generic;

namespace BaseAlgorithm
{
    /// <summary>
    /// Planlamaya başlanılan ve bitirilmeyen UAK kayıtlarını tutar.
    /// </summary>
    public class StartedAndNotFinishedUakRecord
    {
        public string UakMachineCode;
        public List<string> UakProdResourceUsageCodeList;

        public StartedAndNotFinishedUakRecord(string pMachineCode)
        {
            UakMachineCode = pMachineCode;
            // The list starts empty, never null, so callers can add usage codes right away.
            UakProdResourceUsageCodeList = new List<string>();
        }
    }
}
