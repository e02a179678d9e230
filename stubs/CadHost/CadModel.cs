// Stand-in for the CAD program's documents as its API shows them (SolidWorks.Interop.sldworks: ModelDoc2,
// PartDoc, ModelDocExtension, CustomPropertyManager, Configuration, FeatureManager, TreeControlItem,
// Feature, Component2), over a model read from a JSON file: documents (assemblies *.SLDASM, parts
// *.SLDPRT) with configurations, custom properties, mass/volume/area, material and a design tree of
// features and components (hidden or suppressed ones too).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace CadHost
{
    /// <summary>The JSON file: the documents, the active one and the picture of the graphics area.</summary>
    public class CadModelFile
    {
        public string Image;
        public string Active;
        public List<CadDocumentData> Documents = new List<CadDocumentData>();
    }

    public class CadDocumentData
    {
        public string File;
        public string ActiveConfiguration;
        public string Material = "";
        public double Mass, Volume, Area;
        /// <summary>Custom properties per configuration name; "" holds the document's own.</summary>
        public Dictionary<string, Dictionary<string, string>> Properties = new Dictionary<string, Dictionary<string, string>>();
        public List<CadNodeData> Tree = new List<CadNodeData>();
    }

    /// <summary>A design-tree node: a Feature (a folder when it has a Tree) or a Component (a document in a configuration).</summary>
    public class CadNodeData
    {
        public string Feature;
        public string Component;
        public string Configuration;
        public bool Hidden, Suppressed;
        public List<CadNodeData> Tree = new List<CadNodeData>();
    }

    public class CadDocument : ModelDoc2, ModelDocExtension, CustomPropertyManagerIndex, FeatureManager
    {
        public readonly CadDocumentData Data;
        readonly CadApplication fApp;

        public CadDocument(CadApplication pApp, CadDocumentData pData) { fApp = pApp; Data = pData; }

        public ModelDocExtension Extension => this;
        public FeatureManager FeatureManager => this;
        public string MaterialIdName => Data.Material;
        public object GetActiveConfiguration() => Data.ActiveConfiguration == null ? null : new CadConfiguration(Data.ActiveConfiguration);
        public string GetPathName() => Path.Combine(fApp.Folder, Data.File);
        public string GetTitle() => Data.File;
        public object GetMassProperties() => new double[] { 0, 0, 0, Data.Volume, Data.Area, Data.Mass, 0, 0, 0, 0, 0, 0 };

        public CustomPropertyManagerIndex CustomPropertyManager => this;
        public CustomPropertyManager this[string ConfigName] => new CadPropertyManager(this, ConfigName ?? "");

        public TreeControlItem GetFeatureTreeRootItem2(int WhichPane) => new CadTreeItem(0, null, Data.Tree.Select(fApp.CreateNode).ToList());

        /// <summary>Resolves the CAD program's links such as "SW-Mass@Tabla.SLDPRT" in a property value.</summary>
        public string Resolve(string pValue, string pConfigName)
        {
            return Regex.Replace(pValue, "\"SW-([^@\"]+)@([^\"]+)\"", m =>
            {
                var lDoc = fApp.Find(m.Groups[2].Value) ?? this;
                switch (m.Groups[1].Value)
                {
                    case "Mass": return lDoc.Data.Mass.ToString(CultureInfo.CurrentCulture);
                    case "Volume": return lDoc.Data.Volume.ToString(CultureInfo.CurrentCulture);
                    case "SurfaceArea": return lDoc.Data.Area.ToString(CultureInfo.CurrentCulture);
                    case "Material": return lDoc.Data.Material;
                    case "Configuration Name": return pConfigName;
                    case "File Name": return Path.GetFileNameWithoutExtension(lDoc.Data.File);
                    default: return m.Value;
                }
            });
        }
    }

    public class CadPart : CadDocument, PartDoc
    {
        public CadPart(CadApplication pApp, CadDocumentData pData) : base(pApp, pData) { }

        public string GetMaterialPropertyName2(string ConfigName, out string Database)
        {
            Database = Data.Material == "" ? "" : "SOLIDWORKS Materials";
            return Data.Material;
        }
    }

    public class CadPropertyManager : CustomPropertyManager
    {
        readonly CadDocument fDoc;
        readonly string fConfigName;
        readonly Dictionary<string, string> fProperties;

        public CadPropertyManager(CadDocument pDoc, string pConfigName)
        {
            fDoc = pDoc;
            fConfigName = pConfigName;
            pDoc.Data.Properties.TryGetValue(pConfigName, out fProperties);
        }

        public object GetNames() => fProperties == null || fProperties.Count == 0 ? null : fProperties.Keys.ToArray();

        public bool Get4(string FieldName, bool UseCached, out string ValOut, out string ResolvedValOut)
        {
            ValOut = ResolvedValOut = "";
            if (fProperties == null || !fProperties.TryGetValue(FieldName, out ValOut)) { ValOut = ""; return false; }
            ResolvedValOut = fDoc.Resolve(ValOut, fConfigName);
            return ResolvedValOut != ValOut;
        }
    }

    public class CadConfiguration : Configuration
    {
        public CadConfiguration(string pName) { Name = pName; }
        public string Name { get; }
    }

    public class CadFeature : Feature
    {
        public CadFeature(string pName) { Name = pName; }
        public string Name { get; }
    }

    public class CadComponent : Component2
    {
        readonly CadDocument fDoc;
        readonly CadNodeData fNode;

        public CadComponent(CadDocument pDoc, CadNodeData pNode) { fDoc = pDoc; fNode = pNode; }

        public string ReferencedConfiguration => fNode.Configuration ?? fDoc?.Data.ActiveConfiguration ?? "";
        public int Visible => (int)(fNode.Hidden ? swComponentVisibilityOptions_e.swComponentHidden : swComponentVisibilityOptions_e.swComponentVisible);
        /// <summary>A suppressed component's document is not loaded.</summary>
        public object GetModelDoc2() => fNode.Suppressed ? null : fDoc;
        public bool IsHidden(bool ConsiderSuppressed) => fNode.Hidden || (ConsiderSuppressed && fNode.Suppressed);
    }

    /// <summary>A design-tree node with its children, built from the JSON tree (a component's children are its document's tree).</summary>
    public class CadTreeItem : TreeControlItem
    {
        readonly List<CadTreeItem> fChildren;
        CadTreeItem fNext;

        public CadTreeItem(int pObjectType, object pObject, List<CadTreeItem> pChildren)
        {
            ObjectType = pObjectType;
            Object = pObject;
            fChildren = pChildren;
            for (int i = 0; i + 1 < fChildren.Count; i++) fChildren[i].fNext = fChildren[i + 1];
        }

        public int ObjectType { get; }
        public object Object { get; }
        public TreeControlItem GetFirstChild() => fChildren.FirstOrDefault();
        public TreeControlItem GetNext() => fNext;
    }
}
