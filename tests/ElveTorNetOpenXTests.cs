/*
 * Runs the same pane checks against ElveTor's NetOpenX connection, where the pane reaches the ERP
 * through the ElveTorNetOpenXBridge rather than REST. ElveTorNetOpenXFixture reuses
 * ElveTorPaneFixture with the NBOMX prefix, port 9191 and company erp, and shuts the bridge down
 * before the window closes. Each test instance rereads the BOM first; the tests check the bridge's
 * connection state after saving settings and logging in, the companies it lists, its lookups, and
 * that an export ends in the same database rows the REST tests check.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElveTor;
using ElveTor.CustomExtractors;
using ElveTor.CustomExtractors.DorlevelBOM;
using ElveTor.CustomExtractors.DorlevelBOMNetOpenX;
using ElveTorNetOpenXBridge;
using LogoBOMExtractor.Interfaces;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// ElveTor's NetOpenX connection: saving the settings starts the bridge (BelriLor.exe), which
    /// opens the company on the SQL Server stand-in through the ERP's COM stand-in.
    /// </summary>
    public sealed class ElveTorNetOpenXFixture : ElveTorPaneFixture
    {
        public DorlevelBOMExtractorUINetOpenX Ext => (DorlevelBOMExtractorUINetOpenX)Pane;

        /// <summary>
        /// The general options give the bridge's connection port and select the company erp.
        /// </summary>
        public ElveTorNetOpenXFixture() : base(() => new DorlevelBOMExtractorUINetOpenX(), "NBOMX", ("NBOMXConnectionPort", "9191"), ("NBOMXDBName", "erp"))
        {
        }

        public override void Dispose()
        {
            // The extractor is destroyed before base.Dispose closes the window.
            Ext.DestroyExtractor();
            base.Dispose();
        }
    }

    public class ElveTorNetOpenXTests : IClassFixture<ElveTorNetOpenXFixture>
    {
        readonly ElveTorNetOpenXFixture f;

        public ElveTorNetOpenXTests(ElveTorNetOpenXFixture fixture)
        {
            // The same per-test reset as the REST tests: no renames, a freshly read tree.
            f = fixture;
            LBOMMainUI.SingleInstance.EditedStokKoduValues.Clear();
            f.Run(() => ElveTorPaneFixture.Find<Button>(LBOMMainUI.SingleInstance, "btnGetBOM").PerformClick());
        }

        [Fact]
        public void SavedSettingsAreCheckedByTheRunningBridge()
        {
            // The bridge process before both saves, to show that the same process keeps running
            // through them.
            var bridge = f.Ext.BridgeProcess;
            void Save(string company) => f.Run(() =>
            {
                f.Ext.ChangeExtractorUI(TExtractorActiveUIType.eautSetting, TLoadUISource.lusMain);
                ElveTorPaneFixture.Option(f.Ext.ExtractorSettingUI.SettingOptionList, "NBOMXDBName").Value = company;
                ElveTorPaneFixture.Find<Button>(f.Ext.ExtractorSettingUI, "btnSave").PerformClick();
            });

            // An unknown company is refused; the fixture's timer catches the message box that says
            // so.
            Save("nosuch");
            Assert.Contains(f.Messages, m => m.Contains("NetOpenX bağlantısı sağlanamadı!"));
            Assert.False(f.Ext.Bridge.Bagli());
            Save("erp");
            Assert.True(f.Ext.Bridge.Bagli());
            // After a good save the main screen is in front again, at index 0 among its parent's
            // controls.
            Assert.True(f.Run(() => LBOMMainUI.SingleInstance.Parent.Controls.GetChildIndex(LBOMMainUI.SingleInstance) == 0));
            Assert.Same(bridge, f.Ext.BridgeProcess);
            Assert.False(bridge.HasExited);
        }

        [Fact]
        public void LogIn_ListsTheCompaniesAndReadsTheStockParametersThroughTheBridge()
        {
            // The ERP refuses a password that is not the user's.
            f.LogIn("2");
            // The wrong password leaves the bridge disconnected; the correct one connects it
            // again.
            Assert.False(f.Ext.Bridge.Bagli());
            f.LogIn("1");

            var companies = ElveTorPaneFixture.Option(f.Ext.ExtractorLoginUI.SettingOptionList, "NBOMXDBName").OptionValueList.Select(v => v.Name);
            // The ordinal sort puts uppercase ERPDB before erp.
            Assert.Equal(new[] { "ERPDB", "erp" }, companies.OrderBy(c => c, StringComparer.Ordinal));
            Assert.True(f.Ext.Bridge.Bagli());
            Assert.True(f.Ext.EsnekYapVar);
            Assert.Equal("1", f.Ext.IsletmeKodu);
        }

        /// <summary>
        /// The lookups (ElveTor's code picker) are the bridge's windows; here the bridge's service
        /// runs in this process, so the picker is answered like the other windows. It shows them
        /// through the context it is made in (Mono's WindowsFormsSynchronizationContext goes to the
        /// process's first UI thread), so here the pane's thread shows them itself.
        /// </summary>
        [Fact]
        public void TheBridgesLookupsFillTheStockAndConfigurationCodes()
        {
            var remote = f.Ext.Bridge;
            // The service is made on the window thread with a plain SynchronizationContext
            // current, then the window's context is put back.
            var local = f.Run(() =>
            {
                var ui = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
                var service = new BridgeService();
                SynchronizationContext.SetSynchronizationContext(ui);
                return service;
            });
            // The in-process service is connected to the company erp before the pane uses it.
            local.NetsiseBaglan(0, "erp", "DORLEVEL", "1", 0);
            // Sets Dialog to pick the row with the given code and returns every code shown; Single
            // fails if that code is missing or listed twice.
            string[] Pick(string code, string button)
            {
                string[] shown = null;
                f.Dialog = form =>
                {
                    if (!(form is DorlevelBOMStokKoduRhb)) return false;
                    var grid = form.Controls.OfType<DataGridView>().Single();
                    var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                    shown = rows.Select(r => (string)r.Cells[0].Value).ToArray();
                    grid.CurrentCell = rows.Single(r => (string)r.Cells[0].Value == code).Cells[0];
                    typeof(DorlevelBOMStokKoduRhb).GetMethod("dataGridView1_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, null });
                    return true;
                };
                f.Run(() => f.Main(button).ButtonClickImp(null, EventArgs.Empty));
                return shown;
            }
            try
            {
                // The pane uses the in-process service for now; finally restores the remote bridge
                // and disposes the local one even when an assertion fails.
                f.Ext.Bridge = local;
                f.Click(f.Node("HAM-002"), MouseButtons.Left);
                // All five stock codes are listed, and MAM-001 is picked into the code field.
                Assert.Equal(new[] { "HAM-001", "HAM-002", "KONFIG", "MAM-001", "YM-001" }, Pick("MAM-001", "NBOMXStokKodu"));
                Assert.Equal("MAM-001", f.Main("NBOMXStokKodu").Value);
                Assert.Equal(new[] { "Y-001", "Y-002" }, Pick("Y-002", "NBOMXYapKod"));
                Assert.Equal("Y-002", f.Main("NBOMXYapKod").Value);
            }
            finally
            {
                f.Ext.Bridge = remote;
                local.Dispose();
            }
        }

        [Fact]
        public void Aktar_SendsTheBomThroughTheBridgeAsADraftWithThePicture()
        {
            f.Run(() => ElveTorPaneFixture.Find<Button>(LBOMMainUI.SingleInstance, "btnExtractBOM").PerformClick());

            // The export through the bridge must leave the same draft rows as the REST Kaydet
            // test.
            ElveTorBomTests.AssertTheDraft(f.Messages);
        }
    }
}
