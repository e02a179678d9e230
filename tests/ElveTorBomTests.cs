/*
 * Drives ElveTor's BOM pane end to end from xUnit. ElveTorPaneFixture builds a WinForms window on
 * its own STA thread, loads the sample Masa.json model into CadHost.CadApplication, connects the
 * pane, fills its settings and logs in, while a timer on that thread answers each modal form it
 * finds. Tests touch controls only through Run, which marshals a delegate onto the window thread
 * with Invoke and rethrows its exception on the caller. ElveTorBomFixture adds a RestStandIn whose
 * Url becomes the NBOMRestUrl option. Each ElveTorBomTests instance clears the edited stock codes
 * and presses btnGetBOM, so each test starts from a freshly read tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElveTor;
using ElveTor.CustomControls;
using ElveTor.CustomExtractors;
using ElveTor.CustomExtractors.DorlevelBOM;
using ElveTor.Models;
using ElveTor.Utils;
using LogoBOMExtractor.Interfaces;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// An ElveTor connection in a window on its own thread, on the CAD host stand-in's sample model:
    /// settings checked, logged in. Modal windows are answered as the user would (a message box with
    /// its default button, or Yes; a picker by Dialog).
    /// </summary>
    public abstract class ElveTorPaneFixture : IDisposable
    {
        /// <summary>
        /// Owns fWindow and runs its message loop; it is a background thread, so a loop that never
        /// ends does not hold the process open, and Dispose waits at most five seconds for it.
        /// </summary>
        readonly Thread fThread;
        /// <summary>
        /// Kept for LogIn, which builds the login screen's password option name from it.
        /// </summary>
        readonly string fPrefix;
        Form fWindow;
        /// <summary>
        /// Created on the window thread so its Tick runs there beside the modal forms it answers;
        /// Dispose disposes it on that thread too.
        /// </summary>
        System.Windows.Forms.Timer fAnswer;
        public CadHost.CadApplication Cad;
        public BaseBOMExtractorUI Pane;
        /// <summary>
        /// The text of each modal form the timer answered, in order; tests search it for expected
        /// message text. Entries are added under a lock on the list.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// A one-shot handler for the next modal form: when it returns true the timer clears it and
        /// leaves that form to it; when it returns false the form gets the default answer. It runs
        /// on the window thread.
        /// </summary>
        public Func<Form, bool> Dialog;

        /// <param name="prefix">The connection's option names begin with it (NBOM, NBOMX).</param>
        protected ElveTorPaneFixture(Func<BaseBOMExtractorUI> extractor, string prefix, params (string Name, string Value)[] general)
        {
            fPrefix = prefix;
            // The main screen is process-wide, so it is cleared before this pane is built rather
            // than reused after an earlier fixture's window disposed it.
            NewMainUI();
            // Set only once the window is shown, so the constructor calls Run, which needs fWindow
            // to exist, no sooner.
            var ready = new ManualResetEventSlim();
            fThread = new Thread(() =>
            {
                fWindow = new Form { Width = 520, Height = 860 };
                var answer = fAnswer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because answering a form closes it and changes
                    // Application.OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        // The continue skips the default answer, so a Dialog that returns true
                        // must close or answer the form itself.
                        if (Dialog != null && Dialog(form)) { Dialog = null; continue; }
                        // A form with a private instance field named msgbox_text is recorded by
                        // that field's value; any other form is recorded by its caption.
                        var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        lock (Messages) Messages.Add(text == null ? form.Text : (string)text.GetValue(form));
                        // The accepting button is found by a Yes or OK DialogResult or by the text
                        // Yes or OK; a form with no such button is simply closed.
                        var yes = form.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.DialogResult == DialogResult.OK || b.Text == "Yes" || b.Text == "OK");
                        if (yes != null) yes.PerformClick(); else form.Close();
                    }
                };
                answer.Start();
                fWindow.Show();
                ready.Set();
                // Blocks this thread in the window's message loop until fWindow closes, which
                // Dispose causes.
                Application.Run(fWindow);
            }) { IsBackground = true };
            // WinForms needs a single-threaded apartment, and the apartment must be chosen before
            // Start.
            fThread.SetApartmentState(ApartmentState.STA);
            fThread.Start();
            ready.Wait();
            // Four levels up from the test's output folder to the repository, then into
            // stubs/CadHost/sample.
            string model = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "CadHost", "sample", "Masa.json");
            // Everything below creates or changes controls, so it runs on the window thread.
            Run(() =>
            {
                Cad = new CadHost.CadApplication(model);
                Pane = extractor();
                Pane.Dock = DockStyle.Fill;
                // An empty subscriber, so a full-screen request from the pane changes nothing in
                // the test window.
                Pane.MakeExtFullScrn += f => { };
                Pane.Connect(Cad, 1);
                fWindow.Controls.Add(Pane);
                BaseBOMSettingUI settings = Pane.ExtractorSettingUI;
                // The settings screen is loaded as at login before the general options, the
                // password and the property mappings are written into its lists.
                settings.DoAfterLoadSettingUI(TLoadUISource.lusLogin);
                foreach (var (name, value) in general)
                    Option(settings.SettingOptionList, name).Value = value;
                // 1 is the password the tests log in with; LogIn at the end of the constructor
                // enters it again on the login screen.
                Option(settings.SettingOptionList, prefix + "DorlevelUserPassword").Value = "1";
                // The custom-property mappings of the settings screen: ElveTor field -> property in the model.
                foreach (var map in new[] { "StokKodu=StokKodu", "StokIsmi=StokAdi", "YapKod=YapKod", "BilesenAciklama=Aciklama", "OpNo=OpNo" })
                    if (!settings.CustomPropertyMatchSettingOptionList.Any(o => o.Name == prefix + map.Split('=')[0]))
                        settings.CustomPropertyMatchSettingOptionList.Add(new LBOMSettingOption { Name = prefix + map.Split('=')[0], Value = map.Split('=')[1], ShowOnMainScreen = true, Editable = true });
                // Loaded a second time, now as from the task pane, after every option above is
                // set.
                settings.DoAfterLoadSettingUI(TLoadUISource.lusTaskpane);
            });
            // Logging in comes last, once the pane is in the window and its settings are loaded;
            // LogIn does its own Run.
            LogIn("1");
        }

        /// <summary>
        /// First throws when no option has the name, so a renamed option fails the test at this
        /// lookup rather than later.
        /// </summary>
        public static ILBOMSettingOption Option(List<ILBOMSettingOption> list, string name) => list.First(o => o.Name == name);

        /// <summary>
        /// Reads options of the single main screen, where the selected node's fields are shown, not
        /// the pane's settings.
        /// </summary>
        public ILBOMSettingOption Main(string name) => Option(LBOMMainUI.SingleInstance.MainSettingOptionList, name);

        /// <summary>The login screen's password and its Giriş button.</summary>
        public void LogIn(string password) => Run(() =>
        {
            Option(Pane.ExtractorLoginUI.SettingOptionList, fPrefix + "DorlevelUserPassword").Value = password;
            Find<Button>(Pane.ExtractorLoginUI, "btnLogin").PerformClick();
        });

        /// <summary>
        /// Find with true searches all descendants; the first control of type T is taken, and none
        /// at all throws.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control =>
            parent.Controls.Find(name, true).OfType<T>().First();

        public TreeView Tree => Find<TreeView>(LBOMMainUI.SingleInstance, "twNodes");

        /// <summary>The first node of the tree, depth first, with this stock code.</summary>
        public TreeNode Node(string code) => Run(() => All(Tree.Nodes).First(n => ((LBOMComponent)n.Tag).StokKodu == code));

        /// <summary>
        /// Yields each node before its children, recursively, which gives the depth-first order
        /// that Node depends on.
        /// </summary>
        static IEnumerable<TreeNode> All(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));

        /// <summary>A mouse click on a node of the BOM tree (down and up, as the tree gets them).</summary>
        public void Click(TreeNode node, MouseButtons button) => Run(() =>
        {
            // Two pixels inside the node's bounds, so the point lands on the node itself; Bounds
            // is read on the window thread because Click runs inside Run.
            var at = new MouseEventArgs(button, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0);
            // OnMouseDown and OnMouseUp are protected on Control, so they are invoked by
            // reflection; this runs the tree's mouse handlers at once, without the message queue.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Tree, new object[] { at });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Tree, new object[] { at });
        });

        /// <summary>Types a value into a main-screen field and leaves it.</summary>
        public void Type(string option, string value) => Run(() => Main(option).LeaveImp(new TextBox { Text = value }, EventArgs.Empty));

        /// <summary>
        /// The action is wrapped as a function returning null so both overloads share one
        /// marshalling path.
        /// </summary>
        public void Run(Action action) => Run<object>(() => { action(); return null; });

        /// <summary>
        /// Invoke blocks until func has run on the window thread. An exception there is caught and
        /// rethrown here with the original as InnerException, so it fails the calling test instead
        /// of the window's loop.
        /// </summary>
        public T Run<T>(Func<T> func)
        {
            T result = default(T);
            Exception error = null;
            fWindow.Invoke((MethodInvoker)(() => { try { result = func(); } catch (Exception ex) { error = ex; } }));
            if (error != null)
                throw new Exception("On the window's thread: " + error.Message, error);
            return result;
        }

        /// <summary>The main screen is one instance for the process; a window that closed has disposed it.</summary>
        static void NewMainUI() => typeof(LBOMMainUI).GetField("fInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

        public virtual void Dispose()
        {
            // Under Mono, ExitThread ends only the first UI thread's loop; this loop ends with its main form.
            // Two threads reading the X display can take each other's events: the next window waits till it ends.
            Run(() => { fAnswer.Dispose(); fWindow.Close(); });
            // If the loop has not ended within five seconds the thread is left behind; being a
            // background thread, it does not keep the process alive.
            fThread.Join(5000);
            // Cleared again so the next fixture builds a new main screen.
            NewMainUI();
        }
    }

    /// <summary>
    /// ElveTor's REST connection on the REST stand-in.
    /// </summary>
    public sealed class ElveTorBomFixture : ElveTorPaneFixture
    {
        /// <summary>
        /// One instance is both handed to the base constructor, for its Url, and kept here for
        /// disposal.
        /// </summary>
        public readonly RestStandIn Rest;
        public DorlevelBOMExtractorUI Ext => (DorlevelBOMExtractorUI)Pane;

        /// <summary>
        /// Chains to the private constructor so the same RestStandIn can be passed to base and then
        /// stored, which a field initializer could not do.
        /// </summary>
        public ElveTorBomFixture() : this(new RestStandIn())
        {
        }

        /// <summary>
        /// The general options point the REST connection at the RestStandIn's Url and select the
        /// company erp.
        /// </summary>
        ElveTorBomFixture(RestStandIn rest) : base(() => new DorlevelBOMExtractorUI(), "NBOM", ("NBOMRestUrl", rest.Url), ("NBOMDBName", "erp"))
        {
            Rest = rest;
        }

        public override void Dispose()
        {
            // The window is closed first, then the REST service the pane was using.
            base.Dispose();
            Rest.Dispose();
        }
    }

    public class ElveTorBomTests : IClassFixture<ElveTorBomFixture>
    {
        readonly ElveTorBomFixture f;

        /// <summary>
        /// xUnit builds a new test class for each test while the fixture is shared, so each test
        /// clears the rename list and rereads the BOM, undoing renames and edits left by earlier
        /// tests.
        /// </summary>
        public ElveTorBomTests(ElveTorBomFixture fixture)
        {
            f = fixture;
            LBOMMainUI.SingleInstance.EditedStokKoduValues.Clear();
            f.Run(() => ElveTorBomFixture.Find<Button>(LBOMMainUI.SingleInstance, "btnGetBOM").PerformClick());
        }

        [Fact]
        public void LogIn_ListsTheCompaniesAndHandsTheSessionToTheExtractor()
        {
            // The session from the constructor's login, kept to show that logging in again
            // replaces it.
            var before = f.Ext.RestoAuth2;
            f.LogIn("1");

            var companies = ElveTorBomFixture.Option(f.Ext.ExtractorLoginUI.SettingOptionList, "NBOMDBName").OptionValueList.Select(v => v.Name);
            Assert.Contains("erp", companies);
            // A new session object with a valid token, and EsnekYapVar set, after the second
            // login.
            Assert.NotSame(before, f.Ext.RestoAuth2);
            Assert.True(f.Ext.RestoAuth2.TokenValid());
            Assert.True(f.Ext.EsnekYapVar);
        }

        [Fact]
        public void ReceteGetir_ReadsTheActiveAssemblyIntoTheTree()
        {
            // Single fails if the read tree has other than exactly one root.
            TreeNode root = f.Run(() => f.Tree.Nodes.Cast<TreeNode>().Single());
            Assert.Equal("MAM-001 [ Y-001 ]", root.Text);
            // Children are compared by node Name, in the model's order.
            Assert.Equal(new[] { "Tabla", "YM-001", "HAM-002" }, f.Run(() => root.Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray()));
            Assert.Equal(new[] { "HAM-001", "HAM-002" }, f.Run(() => f.Node("YM-001").Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray()));
            var legs = (LBOMComponent)f.Node("YM-001").Tag;
            // The tree keeps Miktar 4 and OpNo 0010 from the model.
            Assert.Equal(4, legs.Miktar);
            Assert.Equal("0010", legs.OpNo);
            Assert.True(f.Run(() => ElveTorBomFixture.Find<Button>(LBOMMainUI.SingleInstance, "btnExtractBOM").Enabled));
        }

        [Fact]
        public void EditTheSelectedNode_CodeNameUnitsAndAnOpNoUniqueAmongSiblings()
        {
            TreeNode tabla = f.Node("Tabla");
            // Selecting Tabla loads its fields onto the main screen, where its OpNo reads 0001.
            f.Click(tabla, MouseButtons.Left);
            Assert.Equal("0001", f.Main("NBOMOpNo").Value);

            f.Type("NBOMStokKodu", "HAM-001");
            f.Type("NBOMStokIsmi", "MASA TABLASI MEŞE");
            f.Type("NBOMBilesenAciklama", "Kenarları pahlı");
            // Entering a sibling's OpNo is refused: the old 0001 stays and a message names 0010
            // and YM-001.
            f.Type("NBOMOpNo", "0010");   // YM-001's
            // The unit option is set to 1 and then left with no sender, which commits it as
            // leaving the field does.
            f.Run(() => { f.Main("NBOMDorlevelOlcBr").Value = "1"; f.Main("NBOMDorlevelOlcBr").LeaveImp(null, EventArgs.Empty); });

            var part = (LBOMComponent)tabla.Tag;
            // Text is read on the window thread; the node now shows the new code.
            Assert.Equal("HAM-001", f.Run(() => tabla.Text));
            Assert.Equal("MASA TABLASI MEŞE", part.StokAdi);
            Assert.Equal("Kenarları pahlı", part.BilesenAciklamasi);
            Assert.Equal("0001", part.OpNo);
            Assert.Contains(f.Messages, m => m.Contains("Sıra No : 0010 - YM-001"));
            Assert.Equal("M2", f.Main("NBOMDorlevelOlcBr").OptionValueList[1].Title);
            // Compared to six decimal places; after the unit change Miktar is expected to be
            // 1/15.7.
            Assert.Equal(1 / 15.7, part.Miktar, 6);
            // The code change is also recorded in the main screen's list of edited stock codes,
            // old Tabla to new HAM-001.
            Assert.Contains(LBOMMainUI.SingleInstance.EditedStokKoduValues, v => v.EskiStokKodu == "Tabla" && v.YeniStokKodu == "HAM-001");
        }

        [Fact]
        public void StockCodePicker_FiltersSortsAndFillsCodeAndName()
        {
            f.Click(f.Node("HAM-002"), MouseButtons.Left);
            List<string> shown = null;
            // Answers the picker: filters and sorts through the grid's private methods, records
            // the rows left, then takes the second one by a double-click.
            f.Dialog = form =>
            {
                if (!(form is DorlevelBOMStokKoduRhb)) return false;
                var grid = form.Controls.OfType<LBOMDataGridView>().Single();
                var call = (Func<string, object[], object>)((name, args) => typeof(LBOMDataGridView).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, args));
                // The private fMenuColumn is set to the first column before SetColumnFilter and
                // SetSort are called.
                typeof(LBOMDataGridView).GetField("fMenuColumn", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(grid, grid.Columns[0]);
                // The LIKE pattern keeps codes starting with HAM; sorting descending then gives
                // HAM-002, HAM-001.
                call("SetColumnFilter", new object[] { grid.Columns[0], "[Stok Kodu] LIKE 'HAM%'" });
                call("SetSort", new object[] { SortOrder.Descending });
                shown = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value).ToList();
                // Row 1 after the descending sort is HAM-001, which should fill both the code and
                // the name fields.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // Called with null event args; the test expects the current cell's row to be
                // taken.
                typeof(DorlevelBOMStokKoduRhb).GetMethod("dataGridView1_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, null });
                return true;
            };
            // Pressing the field's button opens the picker, which Dialog answers on the window
            // thread.
            f.Run(() => f.Main("NBOMStokKodu").ButtonClickImp(null, EventArgs.Empty));

            Assert.Equal(new[] { "HAM-002", "HAM-001" }, shown);
            Assert.Equal("HAM-001", f.Main("NBOMStokKodu").Value);
            Assert.Equal("SAC LEVHA 2MM", f.Main("NBOMStokIsmi").Value);

            // The configuration-code picker is opened for MAM-001, and its second row, Y-002, is
            // taken.
            f.Click(f.Node("MAM-001"), MouseButtons.Left);
            f.Dialog = form =>
            {
                if (!(form is DorlevelBOMStokKoduRhb)) return false;
                var grid = form.Controls.OfType<LBOMDataGridView>().Single();
                grid.CurrentCell = grid.Rows[1].Cells[0];
                typeof(DorlevelBOMStokKoduRhb).GetMethod("dataGridView1_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, null });
                return true;
            };
            f.Run(() => f.Main("NBOMYapKod").ButtonClickImp(null, EventArgs.Empty));
            Assert.Equal("Y-002", f.Main("NBOMYapKod").Value);
        }

        [Fact]
        public void DoubleClickingAColumnHeaderPicksNothing()
        {
            f.Click(f.Node("HAM-002"), MouseButtons.Left);
            f.Dialog = form =>
            {
                if (!(form is DorlevelBOMStokKoduRhb)) return false;
                var grid = form.Controls.OfType<LBOMDataGridView>().Single();
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && (string)r.Cells[0].Value != "HAM-002").Cells[0];
                // RowIndex -1 is the header row: although another row is current, nothing may be
                // picked, so the handler closes the picker itself and the field keeps HAM-002.
                typeof(DorlevelBOMStokKoduRhb).GetMethod("dataGridView1_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(0, -1) });
                form.Close();
                return true;
            };
            f.Run(() => f.Main("NBOMStokKodu").ButtonClickImp(null, EventArgs.Empty));
            Assert.Equal("HAM-002", f.Main("NBOMStokKodu").Value);
        }

        [Fact]
        public void TreeMenu_ExcludeIncludeExpandCollapseAndTheEditedCodesList()
        {
            TreeNode legs = f.Node("YM-001");
            // Menu items are found by their localized text from LBOMResourceHelper, so the match
            // follows the current language.
            ToolStripItem Item(string key) => f.Tree.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == LBOMResourceHelper.GetString(key));

            f.Click(legs, MouseButtons.Right);
            // Excluding YM-001 clears NetsiseGonder on each of its children; including it sets
            // them all again.
            f.Run(() => Item("BMNodeEnableDisableButtonDisable").PerformClick());
            Assert.All(f.Run(() => legs.Nodes.Cast<TreeNode>().Select(n => (LBOMSemiComponent)n.Tag).ToList()), c => Assert.False(c.NetsiseGonder));
            f.Click(legs, MouseButtons.Right);
            f.Run(() => Item("BMNodeEnableDisableButtonEnable").PerformClick());
            Assert.All(f.Run(() => legs.Nodes.Cast<TreeNode>().Select(n => (LBOMSemiComponent)n.Tag).ToList()), c => Assert.True(c.NetsiseGonder));

            // Collapse all is checked on the root, expand all on YM-001.
            f.Run(() => Item("BMNodeCollapseAllButton").PerformClick());
            Assert.False(f.Run(() => f.Tree.Nodes[0].IsExpanded));
            f.Run(() => Item("BMNodeExpandAllButton").PerformClick());
            Assert.True(f.Run(() => legs.IsExpanded));

            f.Type("NBOMStokKodu", "HAM-001");   // renames YM-001, still selected
            f.Run(() => Item("BMNodeEditedStokKoduValuesButton").PerformClick());
            // The list form is not modal, so the timer leaves it alone; it is found among the open
            // forms instead.
            var list = f.Run(() => Application.OpenForms.OfType<LBOMEditedStokKoduValuesForm>().Single());
            f.Run(() =>
            {
                var grid = list.Controls.OfType<DataGridView>().Single();
                // Only the row whose old code is YM-001 is selected before the form's single
                // button is pressed.
                foreach (DataGridViewRow row in grid.Rows) row.Selected = ((LBOMEditedStokKoduValue)row.Tag).EskiStokKodu == "YM-001";
                list.Controls.OfType<Button>().Single().PerformClick();
                list.Close();
            });
            Assert.DoesNotContain(LBOMMainUI.SingleInstance.EditedStokKoduValues, v => v.EskiStokKodu == "YM-001");
            Assert.NotNull(f.Node("YM-001"));   // the tree read again without the rename
        }

        [Fact]
        public void Kaydet_SendsTheBomAsADraftWithThePicture()
        {
            f.Run(() => ElveTorBomFixture.Find<Button>(LBOMMainUI.SingleInstance, "btnExtractBOM").PerformClick());

            AssertTheDraft(f.Messages);
        }

        [Fact]
        public void RawMaterialsGoUnderPartsOnly()
        {
            // The material mapping and the static HammaddeYarimamDonus flag are shared by all
            // tests, so finally removes and resets them even when an assertion fails.
            var map = f.Ext.ExtractorSettingUI.CustomPropertyMatchSettingOptionList;
            var material = new LBOMSettingOption { Name = "NBOMMalzemeKodu", Value = "Aciklama" };
            map.Add(material);
            LBOMMainUIUtils.HammaddeYarimamDonus = true;
            try
            {
                // The BOM is read again with the changed settings.
                f.Run(() => ElveTorBomFixture.Find<Button>(LBOMMainUI.SingleInstance, "btnGetBOM").PerformClick());
                Assert.Equal(new[] { "HAM-001", "HAM-002" }, f.Run(() => f.Node("YM-001").Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray()));
                // Tabla keeps a single child.
                Assert.Single(f.Run(() => f.Node("Tabla").Nodes.Cast<TreeNode>().ToArray()));
            }
            finally
            {
                LBOMMainUIUtils.HammaddeYarimamDonus = false;
                map.Remove(material);
            }
        }

        [Fact]
        public void Kaydet_KeepsANullOperationCodeOfTheRecipeNull()
        {
            f.Run(() => ElveTorBomFixture.Find<Button>(LBOMMainUI.SingleInstance, "btnExtractBOM").PerformClick());

            // The newest draft is taken as the largest TASLAK_KODU; its id then finds HAM-001's
            // line.
            string draft = (string)SqlServerStandIn.Execute("SELECT MAX(TASLAK_KODU) FROM CONFIGMAS");
            int id = Convert.ToInt32(SqlServerStandIn.Execute("SELECT INCKEYNO FROM CONFIGMAS WHERE TASLAK_KODU = @t", ("@t", draft)));
            // DBNull shows that the column is stored as a database NULL.
            Assert.IsType<DBNull>(SqlServerStandIn.Execute("SELECT URM_OPKODU FROM CONFIGTRA WHERE CONFIGMAS_ID = @id AND HAM_KODU = 'HAM-001'", ("@id", id)));
        }

        /// <summary>The last draft: its message, head, component lines and picture.</summary>
        internal static void AssertTheDraft(List<string> messages)
        {
            // The newest draft is taken as the largest TASLAK_KODU.
            string draft = (string)SqlServerStandIn.Execute("SELECT MAX(TASLAK_KODU) FROM CONFIGMAS");
            // The saved message begins with that draft code.
            Assert.Contains(messages, m => m.StartsWith(draft + " taslak kodu ile MAM-001 [ Y-001 ] reçetesi kaydedildi."));
            int id = Convert.ToInt32(SqlServerStandIn.Execute("SELECT INCKEYNO FROM CONFIGMAS WHERE TASLAK_KODU = @t", ("@t", draft)));
            Assert.Equal("MAM-001|Y-001|MASALAR", (string)SqlServerStandIn.Execute("SELECT CONCAT(YENI_STOK_KODU, '|', YENI_STOKYAPKOD, '|', URUN_GRUBU) FROM CONFIGMAS WHERE INCKEYNO = @id", ("@id", id)));
            // The draft has five component lines.
            Assert.Equal(5, Convert.ToInt32(SqlServerStandIn.Execute("SELECT COUNT(*) FROM CONFIGTRA WHERE CONFIGMAS_ID = @id", ("@id", id))));
            // The line with RECETE_ID 4 is checked column by column.
            Assert.Equal("YM-001|HAM-002|E|VIDALAR", (string)SqlServerStandIn.Execute("SELECT CONCAT(MAMUL_KODU, '|', HAM_KODU, '|', CONFIGURABLE, '|', ALTERNATIFGRUP_KODU) FROM CONFIGTRA WHERE CONFIGMAS_ID = @id AND RECETE_ID = 4", ("@id", id)));
            // The picture is stored in EVRAK under CONFIGMAS_ plus the draft code, with a
            // BILGIBOYUT above zero.
            Assert.True(Convert.ToInt32(SqlServerStandIn.Execute("SELECT BILGIBOYUT FROM EVRAK WHERE KOD = @k", ("@k", "CONFIGMAS_" + draft))) > 0);
        }
    }
}
