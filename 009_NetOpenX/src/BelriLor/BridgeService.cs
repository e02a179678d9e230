using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NetOpenX50;

namespace ElveTorNetOpenXBridge
{
    /// <summary>
    /// The object the bridge publishes: one ERP session (Kernel and Sirket) in this process, its
    /// record sets, and the ERP's stock and configuration code lookups.
    /// </summary>
    public class BridgeService : MarshalByRefObject, IElveTorNetOpenXBridgeService
    {
        private readonly SynchronizationContext fUI = SynchronizationContext.Current;
        private Kernel fKernel;
        private Sirket fSirket;

        /// <summary>
        /// The add-in may stay idle for long, so the object is never disconnected.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Opens the company anew. A failure leaves the bridge unconnected (Bagli false); the
        /// reason is written to the error output.
        /// </summary>
        public void NetsiseBaglan(int pDBType, string pDBName, string pUserName, string pPassword, int pBranchCode)
        {
            Dispose();
            try
            {
                fKernel = (Kernel)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("65EB3876-89FF-459F-BF24-02E8DD7F2DB2")));
                fSirket = fKernel.yeniSirketWithToken(pDBType == 0 ? TVTTipi.vtMSSQL : TVTTipi.vtOracle, pDBName, "", "", pUserName, pPassword, "", pBranchCode, true);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("NetOpenX bağlantısı sağlanamadı: " + ex.Message);
                Dispose();
            }
        }

        public bool Bagli()
        {
            return fSirket != null;
        }

        public NetRS GetNetRS()
        {
            return fKernel.yeniNetRS(fSirket);
        }

        public string StokRehberi()
        {
            return Rehber("Stok Rehberi", "SELECT STOK_KODU, STOK_ADI FROM TBLSTSABIT ORDER BY STOK_KODU", null);
        }

        /// <summary>
        /// The configurations of the given stock code.
        /// </summary>
        public string YapKodRehberi(string pStokKodu)
        {
            return Rehber("Yapılandırma Kodu Rehberi", "SELECT YAPKOD, YAPACIK, YPLNDRSTOKKOD FROM TBLESNYAPMAS ORDER BY YAPKOD", pStokKodu);
        }

        /// <summary>
        /// Lists the query's rows (those whose third field is pOwner, when given) and returns the
        /// first field of the row picked, or "" when none is. The remoting call comes on a pool
        /// thread, so the window is shown on the bridge's main thread.
        /// </summary>
        private string Rehber(string pTitle, string pSql, string pOwner)
        {
            List<string[]> lRows = new List<string[]>();
            NetRS lNetRS = GetNetRS();
            lNetRS.Ac(pSql);
            while (!lNetRS.EOF)
            {
                if (pOwner == null || lNetRS.Fields(2).AsString == pOwner)
                    lRows.Add(new[] { lNetRS.Fields(0).AsString, lNetRS.Fields(1).AsString });
                lNetRS.SonrakiK();
            }

            string lResult = "";
            fUI.Send(_ =>
            {
                using (RehberForm lForm = new RehberForm(pTitle, lRows))
                    if (lForm.ShowDialog() == DialogResult.OK)
                        lResult = lForm.Secilen;
            }, null);
            return lResult;
        }

        public void Dispose()
        {
            if (fKernel != null)
                fKernel.FreeDorlevelLibrary();
            fSirket = null;
            fKernel = null;
        }
    }
}
