// Stand-in for the CAD program's application object (SolidWorks.Interop.sldworks.SldWorks) and its task
// pane views (TaskpaneView): holds the documents of a JSON model file and the active one, creates task pane
// tabs whose control is made from its ProgId, and runs command 604 (copy the graphics area to the clipboard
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
        public readonly TabControl TaskPanes = new TabControl { Dock = DockStyle.Fill, ImageList = new ImageList { ImageSize = new Size(16, 16) } };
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
            var lPage = new TabPage(ToolTip);
            if (File.Exists(Bitmap))
            {
                TaskPanes.ImageList.Images.Add(Bitmap, Image.FromFile(Bitmap));
                lPage.ImageKey = Bitmap;
            }
            TaskPanes.TabPages.Add(lPage);
            return new CadTaskpaneView(TaskPanes, lPage);
        }

        public int GetProcessID() => Process.GetCurrentProcess().Id;

        public bool RunCommand(int CommandID, string NewTitle)
        {
            if (CommandID != CopyToClipboardCommand || ImagePath == null || !File.Exists(ImagePath))
                return false;
            // As a bitmap (Windows) and as "image/png", the form X11 programs offer a picture in.
            using (var lImage = Image.FromFile(ImagePath))
            {
                var lData = new DataObject(DataFormats.Bitmap, new Bitmap(lImage));
                lData.SetData("image/png", new MemoryStream(File.ReadAllBytes(ImagePath)));
                Clipboard.SetDataObject(lData, true);
            }
            return true;
        }
        #endregion
    }

    public class CadTaskpaneView : TaskpaneView
    {
        readonly TabControl fTabs;
        readonly TabPage fPage;

        public CadTaskpaneView(TabControl pTabs, TabPage pPage) { fTabs = pTabs; fPage = pPage; }

        /// <summary>Creates the control of the type that carries the ProgId (as the COM registry would) and docks it in the tab.</summary>
        public object AddControl(string ProgId, string LicenseKey)
        {
            var lType = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(Types)
                .FirstOrDefault(t => t.GetCustomAttributes(typeof(ProgIdAttribute), false).Cast<ProgIdAttribute>().Any(p => p.Value == ProgId));
            if (lType == null)
                return null;
            var lControl = (Control)Activator.CreateInstance(lType);
            lControl.Dock = DockStyle.Fill;
            fPage.Controls.Add(lControl);
            return lControl;
        }

        static Type[] Types(Assembly pAssembly)
        {
            try { return pAssembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        public bool DeleteView()
        {
            fTabs.TabPages.Remove(fPage);
            fPage.Dispose();
            return true;
        }
    }
}
