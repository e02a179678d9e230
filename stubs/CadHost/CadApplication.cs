// Stand-in for the CAD program's application object (SolidWorks.Interop.sldworks.SldWorks) and its task
// pane views (TaskpaneView): holds the documents of a JSON model file and the active one, creates task pane
// views whose control is made from its ProgId, and runs command 604 (copy the graphics area to the clipboard
// as an image: the model's picture file).
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace CadHost
{
    public class CadApplication : SldWorks
    {
        public const int CopyToClipboardCommand = 604;

        public readonly CadModelFile Model;
        /// <summary>The folder of the model file; document paths and the picture are in it.</summary>
        public readonly string Folder;
        public readonly CadDocument[] Documents;
        /// <summary>The task pane; the window docks it.</summary>
        public readonly Panel TaskPanes = new Panel { Dock = DockStyle.Fill };
        public object AddinCallbacks { get; private set; }

        public CadApplication(string pModelFile)
        {
            Folder = Path.GetDirectoryName(Path.GetFullPath(pModelFile));
            Model = JsonConvert.DeserializeObject<CadModelFile>(File.ReadAllText(pModelFile));
            Documents = Model.Documents.Select(d => d.File.ToUpperInvariant().EndsWith(".SLDPRT") ? new CadPart(this, d) : new CadDocument(this, d)).ToArray();
            ActiveDocument = Find(Model.Active);
        }

        /// <summary>The document of the active window; the window's document list changes it.</summary>
        public CadDocument ActiveDocument { get; set; }

        public CadDocument Find(string pFile) => Documents.FirstOrDefault(d => string.Equals(d.Data.File, pFile, StringComparison.OrdinalIgnoreCase));

        public string ImagePath => Model.Image == null ? null : Path.Combine(Folder, Model.Image);

        internal CadTreeItem CreateNode(CadNodeData pNode)
        {
            if (pNode.Component == null)
                return new CadTreeItem((int)swTreeControlItemType_e.swTreeControlItemType_Feature, new CadFeature(pNode.Feature), pNode.Tree.Select(CreateNode).ToList());
            var lDoc = Find(pNode.Component) ?? throw new InvalidDataException("Belge yok: " + pNode.Component);
            return new CadTreeItem((int)swTreeControlItemType_e.swTreeControlItemType_Component, new CadComponent(lDoc, pNode), lDoc.Data.Tree.Select(CreateNode).ToList());
        }

        #region SldWorks
        public object ActiveDoc => ActiveDocument;

        public bool SetAddinCallbackInfo2(int ModuleHandle, object AddinCallbacks, int Cookie)
        {
            this.AddinCallbacks = AddinCallbacks;
            return true;
        }

        public TaskpaneView CreateTaskpaneView2(string Bitmap, string ToolTip)
        {
            var lPage = new Panel { Dock = DockStyle.Fill };
            var lHeader = new Label { Text = ToolTip, Dock = DockStyle.Top, Height = 36, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle };
            if (File.Exists(Bitmap))
                lHeader.Image = Image.FromFile(Bitmap);
            lPage.Controls.Add(lHeader);
            TaskPanes.Controls.Add(lPage);
            return new CadTaskpaneView(TaskPanes, lPage);
        }

        public int GetProcessID() => Process.GetCurrentProcess().Id;

        public bool RunCommand(int CommandID, string NewTitle)
        {
            if (CommandID != CopyToClipboardCommand || ImagePath == null || !File.Exists(ImagePath))
                return false;
            // As a Bitmap and, as many Windows programs add, as "PNG" (the bytes of a PNG file), which
            // Mono's clipboard carries; the clipboard keeps the image, so it is not disposed here.
            var lData = new DataObject();
            lData.SetImage(Image.FromFile(ImagePath));
            lData.SetData("PNG", false, new MemoryStream(File.ReadAllBytes(ImagePath)));
            Clipboard.SetDataObject(lData, true);
            return true;
        }
        #endregion
    }

    public class CadTaskpaneView : TaskpaneView
    {
        readonly Panel fPane;
        readonly Panel fPage;

        public CadTaskpaneView(Panel pPane, Panel pPage) { fPane = pPane; fPage = pPage; }

        /// <summary>Creates the control of the type that carries the ProgId (as the COM registry would) and docks it in the view's page.</summary>
        public object AddControl(string ProgId, string LicenseKey)
        {
            var lType = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(Types)
                .FirstOrDefault(t => t.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(p => p.Value == ProgId));
            if (lType == null)
                return null;
            var lControl = (Control)Activator.CreateInstance(lType);
            lControl.Dock = DockStyle.Fill;
            fPage.Controls.Add(lControl);
            lControl.BringToFront();
            return lControl;
        }

        static Type[] Types(Assembly pAssembly)
        {
            try { return pAssembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        public bool DeleteView()
        {
            fPane.Controls.Remove(fPage);
            fPage.Dispose();
            return true;
        }
    }
}
