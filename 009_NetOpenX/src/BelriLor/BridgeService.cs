using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using ElveTor.CustomExtractors.DorlevelBOM;
using NetOpenX50;
using Newtonsoft.Json.Linq;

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
            return Rehber("SELECT STOK_KODU, STOK_ADI, GRUP_KODU, KOD_1, KOD_2, KOD_3, KOD_4, KOD_5, URETICI_KODU, BARKOD1, BARKOD2, BARKOD3 FROM TBLSTSABIT ORDER BY STOK_KODU", null);
        }

        public string YapKodRehberi(string pStokKodu)
        {
            return Rehber("SELECT YAPKOD, YAPACIK, YPLNDRSTOKKOD FROM TBLESNYAPMAS ORDER BY YAPKOD", pStokKodu);
        }

        /// <summary>
        /// Shows the query's rows in ElveTor's code picker (configurations: only those of
        /// pStokKodu) and returns the code picked, or "" when none is. The remoting call comes on
        /// a pool thread, so the window is shown on the bridge's main thread.
        /// </summary>
        private string Rehber(string pSql, string pStokKodu)
        {
            List<JObject> lRows = new List<JObject>();
            NetRS lNetRS = GetNetRS();
            lNetRS.Ac(pSql);
            while (!lNetRS.EOF)
            {
                JObject lRow = new JObject();
                for (int i = 0; i < lNetRS.FieldCount; i++)
                    lRow.Add(lNetRS.Fields(i).FieldName.ToUpperInvariant(), lNetRS.Fields(i).AsString);
                if (pStokKodu == null || (string)lRow["YPLNDRSTOKKOD"] == pStokKodu)
                    lRows.Add(lRow);
                lNetRS.SonrakiK();
            }

            string lResult = "";
            fUI.Send(_ =>
            {
                using (DorlevelBOMStokKoduRhb lForm = new DorlevelBOMStokKoduRhb(lRows, pStokKodu != null))
                {
                    lForm.ShowDialog();
                    lResult = lForm.SelectedKod;
                }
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
