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
        /// <summary>
        /// True for a record that ends its operation. Records are made only for UAK pieces that
        /// continue, so it stays false.
        /// </summary>
        public bool isTerminatorUak;
        /// <summary>
        /// The started work already holds its setup (a UAK setup piece on this machine), so the
        /// continuation is placed without a new setup time.
        /// </summary>
        public bool includesSetupTime;

        public StartedAndNotFinishedUakRecord(string pMachineCode)
        {
            UakMachineCode = pMachineCode;
            // The list starts empty, never null, so callers can add usage codes right away.
            UakProdResourceUsageCodeList = new List<string>();
        }
    }
}
