/*
 * Runs the ElveTor pane inside a CAD window and drives it through its WinForms controls, reaching
 * each control by name with a depth-first search of the control tree. InCadHost builds a new
 * window on every call. A test that spans two starts calls it twice, so the only thing that links
 * the two runs is what the first one wrote through the registry helper. Bridge processes and the
 * log file are read back after the window has closed, to check what closing left behind.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CadHost;
using ElveTor;
using ElveTor.CustomExtractors;
using ElveTor.CustomExtractors.DorlevelBOM;
using ElveTor.CustomExtractors.DorlevelBOMNetOpenX;
using ElveTor.Models;
using ElveTor.Utils;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// 009 ElveTor in the CAD host stand-in's window with the sample model, over the REST stand-in:
    /// each test opens the window on its own STA thread, works the pane's controls as the user does
    /// and closes the window. The saved settings are empty before and after each test.
    /// </summary>
    public class ElveTorSettingsTests : IClassFixture<RestStandIn>, IDisposable
    {
        /// <summary>
        /// Every window opens this sample model, which is copied beside the test binaries.
        /// </summary>
        static readonly string Model = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample", "Masa.json");
        /// <summary>
        /// This is the class fixture, shared by all tests here; its Url is what FillAndSave types
        /// as the REST address.
        /// </summary>
        readonly RestStandIn rest;

        /// <summary>
        /// xunit builds a new instance for every test, so calling Dispose here blanks the saved
        /// values before each test as well as after it.
        /// </summary>
        public ElveTorSettingsTests(RestStandIn rest)
        {
            this.rest = rest;
            Dispose();
        }

        public void Dispose()
        {
            // The values are overwritten with empty strings, not removed. The tests read the two
            // option keys back as arrays of strings.
            LBOMRegistryHelper.WriteToRegistry("ExtractorSelection", "");
            LBOMRegistryHelper.WriteToRegistry("LBOMSettingOption0", "");
            LBOMRegistryHelper.WriteToRegistry("LBOMSettingOption1", "");
        }

        /// <summary>
        /// WinForms controls need a single-threaded apartment, so the window is built, shown and
        /// closed on a thread of its own. That thread's exception is carried back to the test
        /// thread.
        /// </summary>
        static void InCadHost(Action<CadWindow, TaskpaneHostUI> body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var window = new CadWindow(new CadApplication(Model), new TaskpaneIntegration()))
                    {
                        window.Show();
                        // Pumps pending window messages so the pane's load handlers have run
                        // before the body searches for controls.
                        Application.DoEvents();
                        body(window, Find<TaskpaneHostUI>(window));
                        // A body may close the window itself, as
                        // ClosingTheWindowDisconnectsTheAddIn does, so a second Close is skipped
                        // once the window is disposed.
                        if (!window.IsDisposed) window.Close();
                    }
                }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Wrapping with error.ToString() keeps the STA thread's stack trace in the message,
            // which a plain rethrow from another thread would not show.
            if (error != null) throw new Exception(error.ToString());
        }

        /// <summary>
        /// Preorder search: each child is returned if it is a T with a matching name (a null name
        /// matches any); otherwise its subtree is searched. The first non-null result in Controls
        /// order wins, and null means nothing matched.
        /// </summary>
        static T Find<T>(Control root, string name = null) where T : Control =>
            root.Controls.Cast<Control>().Select(c => c is T t && (name == null || c.Name == name) ? t : Find<T>(c, name)).FirstOrDefault(c => c != null);

        /// <summary>
        /// In WinForms, index 0 in the parent's Controls is the top of the z-order, so this tells
        /// which of the stacked pages is showing.
        /// </summary>
        static bool InFront(Control c) => c.Parent.Controls.GetChildIndex(c) == 0;

        /// <summary>
        /// A missing button yields null here, and PerformClick then throws.
        /// </summary>
        static void Click(Control root, string button) => Find<Button>(root, button).PerformClick();

        /// <summary>
        /// Setting SelectedItem makes the pane switch extractors. The extractor object held in the
        /// item is returned so tests can reach its setting and login pages. First throws if no item
        /// holds a DorlevelBOMExtractorUI.
        /// </summary>
        static DorlevelBOMExtractorUI SelectRest(TaskpaneHostUI host)
        {
            var combo = Find<ComboBox>(host, "cbERPSelection");
            combo.SelectedItem = combo.Items.Cast<LBOMExtractorSelectionItem>().First(i => i.Value is DorlevelBOMExtractorUI);
            return (DorlevelBOMExtractorUI)((LBOMExtractorSelectionItem)combo.SelectedItem).Value;
        }

        void FillAndSave(BaseBOMSettingUI settings)
        {
            // The trailing slash of the fixture's Url is cut before it is typed into the address
            // field.
            Find<TextBox>(settings, "NBOMRestUrl").Text = rest.Url.TrimEnd('/');
            Find<TextBox>(settings, "NBOMDBName").Text = "erp";
            Find<TextBox>(settings, "NBOMDorlevelUserPassword").Text = "1";
            Click(settings, "btnSave");
        }

        [Fact]
        public void ConnectToSW_ShowsThePaneInTheCadHostWindow() => InCadHost((window, host) =>
        {
            Assert.True(host.Visible);
            var extractors = Find<ComboBox>(host, "cbERPSelection").Items.Cast<LBOMExtractorSelectionItem>().Select(i => i.Value).ToList();
            // Both extractors must hold the very application object the window was built with.
            Assert.Equal(2, extractors.Count);
            Assert.All(extractors, e => Assert.Same(window.App, e.SolidWorksApplication));
        });

        [Fact]
        public void TheChosenRestConnectionIsRememberedForTheNextStart()
        {
            InCadHost((window, host) =>
            {
                var extractor = SelectRest(host);
                Assert.True(InFront(extractor) && InFront(extractor.ExtractorSettingUI));
                FillAndSave(extractor.ExtractorSettingUI);
            });
            // This is a new window with no state from the first run; the REST choice can only come
            // back from the saved ExtractorSelection value.
            InCadHost((window, host) =>
                Assert.IsType<DorlevelBOMExtractorUI>(((LBOMExtractorSelectionItem)Find<ComboBox>(host, "cbERPSelection").SelectedItem).Value));
        }

        [Fact]
        public void SaveChecksTheLoginAndTheNextStartChecksSilently()
        {
            InCadHost((window, host) =>
            {
                var extractor = SelectRest(host);
                // The branch code is set so the stored option string can be checked for it after
                // the window closes.
                Find<TextBox>(extractor.ExtractorSettingUI, "NBOMBrachCode").Text = "1";
                FillAndSave(extractor.ExtractorSettingUI);
                // A save that passes the login check leaves the login page in front rather than
                // the settings page.
                Assert.True(InFront(extractor.ExtractorLoginUI));
            });
            // The first stored option string must contain the branch code field with value 1 in
            // the helper's stored format.
            Assert.Contains("NBOMBrachCode#%%#1#$$#", LBOMRegistryHelper.ReadFromRegistry("LBOMSettingOption0")[0]);
            InCadHost((window, host) =>
            {
                var extractor = (DorlevelBOMExtractorUI)((LBOMExtractorSelectionItem)Find<ComboBox>(host, "cbERPSelection").SelectedItem).Value;
                // At the next start the pane checks the saved connection itself and goes straight
                // to the login page.
                Assert.True(InFront(extractor.ExtractorLoginUI));
            });
        }

        [Fact]
        public void TheNetOpenXConnectionStartsItsBridgeAtSaveAndAtTheNextStart_ClosingEndsIt()
        {
            var bridges = new List<Process>();
            InCadHost((window, host) =>
            {
                var combo = Find<ComboBox>(host, "cbERPSelection");
                combo.SelectedItem = combo.Items.Cast<LBOMExtractorSelectionItem>().First(i => i.Value is DorlevelBOMExtractorUINetOpenX);
                var extractor = (DorlevelBOMExtractorUINetOpenX)((LBOMExtractorSelectionItem)combo.SelectedItem).Value;
                // The NetOpenX settings take a port instead of a URL; saving starts the bridge,
                // and Bagli() must then return true.
                Find<TextBox>(extractor.ExtractorSettingUI, "NBOMXConnectionPort").Text = "9192";
                Find<TextBox>(extractor.ExtractorSettingUI, "NBOMXDBName").Text = "erp";
                Find<TextBox>(extractor.ExtractorSettingUI, "NBOMXDorlevelUserPassword").Text = "1";
                Click(extractor.ExtractorSettingUI, "btnSave");
                Assert.True(InFront(extractor.ExtractorLoginUI) && extractor.Bridge.Bagli());
                // The bridge process is kept so the test can check, after the window is gone, that
                // closing ended it.
                bridges.Add(extractor.BridgeProcess);
            });
            // Closing the first window must have ended the bridge started at save.
            Assert.True(bridges[0].HasExited);
            InCadHost((window, host) =>
            {
                var extractor = (DorlevelBOMExtractorUINetOpenX)((LBOMExtractorSelectionItem)Find<ComboBox>(host, "cbERPSelection").SelectedItem).Value;
                // The next start brings up a new bridge on its own from the saved settings.
                Assert.True(InFront(extractor.ExtractorLoginUI) && extractor.Bridge.Bagli());
                bridges.Add(extractor.BridgeProcess);
            });
            Assert.True(bridges[1].HasExited);
        }

        [Fact]
        public void CustomPropertyMappingsAreAddedUpdatedDeletedAndSaved()
        {
            InCadHost((window, host) =>
            {
                var settings = SelectRest(host).ExtractorSettingUI;
                ((ElveTor.CustomControls.LBOMExpander)Find<LBOMCustomPropertiesMatchAddUI>(settings).Parent).Expand();
                var field = Find<ComboBox>(settings, "cbField");
                // Items are matched by their ToString text; First throws if no item shows that
                // title.
                void Pick(string title) => field.SelectedItem = field.Items.Cast<object>().First(i => i.ToString() == title);
                Pick("Stok Kodu");
                Find<TextBox>(settings, "txtTitle").Text = "Kod";
                Click(settings, "btnAdd");
                Pick("Bileşen Açıklaması");
                Click(settings, "btnAdd");
                // Adding a field that is already mapped replaces its title, "Kod" becoming "Stok
                // Kartı", instead of adding a second entry.
                Pick("Stok Kodu");
                Find<TextBox>(settings, "txtTitle").Text = "Stok Kartı";
                Click(settings, "btnAdd");
                Pick("Bileşen Açıklaması");
                Click(settings, "btnDelete");
                // After the update and the delete, exactly one mapping is left.
                Assert.Equal("Stok Kartı", settings.CustomPropertyMatchSettingOptionList.Single().Title);
                // The text of the mapped field becomes the mapping's Value when saved, as the
                // second run checks.
                Find<TextBox>(settings, "NBOMStokKodu").Text = "StokKodu";
                FillAndSave(settings);
            });
            InCadHost((window, host) =>
            {
                var mapped = SelectRest(host).ExtractorSettingUI.CustomPropertyMatchSettingOptionList.Single();
                // The mapping read back at the next start keeps the field name, its text and the
                // updated title.
                Assert.Equal(("NBOMStokKodu", "StokKodu", "Stok Kartı"), (mapped.Name, mapped.Value, mapped.Title));
            });
        }

        [Fact]
        public void LogsWritesTheLogAndOpensItInNotepad()
        {
            // The directory gets a unique name so parallel or repeated runs do not share the fake
            // notepad.
            string bin = Path.Combine(Path.GetTempPath(), "elvetor-notepad-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            string opened = Path.Combine(bin, "opened");
            // The shell script named notepad.exe writes its first argument, the path the pane
            // asked it to open, to the "opened" file.
            File.WriteAllText(Path.Combine(bin, "notepad.exe"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "notepad.exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ElveTor_log.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(log));
            // Putting the script's directory first on PATH (with ':' as the separator) makes the
            // pane's notepad launch find the script before any real one.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                InCadHost((window, host) =>
                {
                    var settings = SelectRest(host).ExtractorSettingUI;
                    Find<CheckBox>(settings, "NBOMLogs").Checked = true;
                    Click(settings, "btnLogs");
                    Find<CheckBox>(settings, "NBOMLogs").Checked = false;
                });
                // The script runs on its own, so the test polls for its output: at most 50 tries
                // of 100 ms, about 5 seconds.
                for (int i = 0; i < 50 && !File.Exists(opened); i++) Thread.Sleep(100);
                // The argument passed to notepad must be the log file under LocalApplicationData.
                Assert.Equal(log, File.ReadAllText(opened).Trim());
                Assert.Contains("ERP bağlantısı değiştirildi", File.ReadAllText(log));
            }
            finally
            {
                // PATH is restored and the script deleted even when an assert fails, so later
                // tests see the normal PATH.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(bin, true);
            }
        }

        [Fact]
        public void SettingsFromTheMainScreenGoBackByCancelOrSave() => InCadHost((window, host) =>
        {
            var extractor = SelectRest(host);
            FillAndSave(extractor.ExtractorSettingUI);
            // Logging in from the login page brings up the single LBOMMainUI instance.
            Find<TextBox>(extractor.ExtractorLoginUI, "NBOMDorlevelUserPassword").Text = "1";
            Click(extractor.ExtractorLoginUI, "btnLogin");
            var main = LBOMMainUI.SingleInstance;
            Assert.True(InFront(main));

            Click(main, "btnSettings");
            // Opened from the main screen, the settings page shows a Cancel button.
            Assert.True(InFront(extractor.ExtractorSettingUI) && Find<Button>(extractor.ExtractorSettingUI, "btnCancel").Visible);
            Click(extractor.ExtractorSettingUI, "btnCancel");
            Assert.True(InFront(main));

            Click(main, "btnSettings");
            // Saving from the main screen returns to it and stores the hidden-components flag in
            // the second option string.
            Find<CheckBox>(extractor.ExtractorSettingUI, "NBOMGetHiddenComponents").Checked = true;
            Click(extractor.ExtractorSettingUI, "btnSave");
            Assert.True(InFront(main));
            Assert.Contains("NBOMGetHiddenComponents#%%#True", LBOMRegistryHelper.ReadFromRegistry("LBOMSettingOption0")[1]);
        });

        [Fact]
        public void ClosingTheWindowDisconnectsTheAddIn() => InCadHost((window, host) =>
        {
            window.Close();
            // Closing removes the pane from the application's task panes and disposes the host
            // control.
            Assert.Empty(window.App.TaskPanes.Controls);
            Assert.True(host.IsDisposed);
        });
    }
}
