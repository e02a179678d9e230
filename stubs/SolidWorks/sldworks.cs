// Stand-in for SolidWorks.Interop.sldworks, the CAD program's COM API: the interfaces and members
// that ElveTor calls. The CAD host stand-in implements them; the member names, parameters and
// return types follow the interop assembly, so the add-in's calls stay as written.
namespace SolidWorks.Interop.sldworks
{
    /// <summary>
    /// The application object handed to ISwAddin.ConnectToSW.
    /// </summary>
    public interface SldWorks
    {
        /// <summary>
        /// The document in the active window, a ModelDoc2 (PartDoc or AssemblyDoc), or null.
        /// </summary>
        object ActiveDoc { get; }
        bool SetAddinCallbackInfo2(int ModuleHandle, object AddinCallbacks, int Cookie);
        /// <summary>
        /// Adds a task pane tab with the icon read from the file Bitmap.
        /// </summary>
        TaskpaneView CreateTaskpaneView2(string Bitmap, string ToolTip);
        int GetProcessID();
        /// <summary>
        /// Runs a menu command by id (604: copy the graphics area to the clipboard as an image).
        /// </summary>
        bool RunCommand(int CommandID, string NewTitle);
    }

    public interface TaskpaneView
    {
        /// <summary>
        /// Creates the control registered under ProgId and shows it in the tab; returns the control.
        /// </summary>
        object AddControl(string ProgId, string LicenseKey);
        bool DeleteView();
    }

    public interface ModelDoc2
    {
        ModelDocExtension Extension { get; }
        FeatureManager FeatureManager { get; }
        string MaterialIdName { get; }
        /// <summary>
        /// A Configuration, or null.
        /// </summary>
        object GetActiveConfiguration();
        string GetPathName();
        string GetTitle();
        /// <summary>
        /// double[]: centre of mass X, Y, Z, volume, surface area, mass, then the moments of inertia.
        /// </summary>
        object GetMassProperties();
    }

    public interface PartDoc
    {
        string GetMaterialPropertyName2(string ConfigName, out string Database);
    }

    public interface ModelDocExtension
    {
        /// <summary>
        /// An indexed property in the interop assembly, written as Extension.CustomPropertyManager[config];
        /// "" gives the document's own properties.
        /// </summary>
        CustomPropertyManagerIndex CustomPropertyManager { get; }
    }

    /// <summary>
    /// The index of ModelDocExtension.CustomPropertyManager (C# declares indexed properties through an indexer).
    /// </summary>
    public interface CustomPropertyManagerIndex
    {
        CustomPropertyManager this[string ConfigName] { get; }
    }

    public interface CustomPropertyManager
    {
        /// <summary>
        /// string[] of the property names, or null when there are none.
        /// </summary>
        object GetNames();
        bool Get4(string FieldName, bool UseCached, out string ValOut, out string ResolvedValOut);
    }

    public interface Configuration
    {
        string Name { get; }
    }

    public interface FeatureManager
    {
        /// <summary>
        /// The root of the FeatureManager design tree of the pane (swFeatMgrPane_e).
        /// </summary>
        TreeControlItem GetFeatureTreeRootItem2(int WhichPane);
    }

    /// <summary>
    /// A node of the design tree; Object is a Feature or a Component2 (ObjectType, swTreeControlItemType_e).
    /// </summary>
    public interface TreeControlItem
    {
        int ObjectType { get; }
        object Object { get; }
        TreeControlItem GetFirstChild();
        TreeControlItem GetNext();
    }

    public interface Feature
    {
    }

    public interface Component2
    {
        string ReferencedConfiguration { get; }
        /// <summary>
        /// swComponentVisibilityOptions_e.
        /// </summary>
        int Visible { get; }
        /// <summary>
        /// A ModelDoc2, or null when the component's document is not loaded.
        /// </summary>
        object GetModelDoc2();
        bool IsHidden(bool ConsiderSuppressed);
    }
}
