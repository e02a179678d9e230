using System;
using NetOpenX50;

namespace LogoBOMExtractorNetOpenXBridge
{
    /// <summary>
    /// The NetOpenX bridge process (LBOMConsts.NetOpenXBridgeFileName) publishes this object over IPC
    /// remoting; it holds the ERP's COM session (Kernel, Sirket) in its own process.
    /// </summary>
    public interface ILogoBOMExtractorNetOpenXBridgeService : IDisposable
    {
        /// <summary>
        /// Opens the company. pDBType: 0 MSSQL, 1 Oracle.
        /// </summary>
        void NetsiseBaglan(int pDBType, string pDBName, string pUserName, string pPassword, int pBranchCode);
        bool Bagli();
        NetRS GetNetRS();
        /// <summary>
        /// The ERP's stock-code lookup; returns the picked code ("" when none).
        /// </summary>
        string StokRehberi();
        string YapKodRehberi(string pStokKodu);
    }
}

namespace ElveTorNetOpenXBridge
{
    /// <summary>
    /// The same service under the add-in's new name.
    /// </summary>
    public interface IElveTorNetOpenXBridgeService : LogoBOMExtractorNetOpenXBridge.ILogoBOMExtractorNetOpenXBridgeService
    {
    }
}
