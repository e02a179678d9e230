// Stand-in for SolidWorks.Interop.swconst, the constants of the CAD program's API that ElveTor uses.
namespace SolidWorks.Interop.swconst
{
    public enum swTreeControlItemType_e
    {
        swTreeControlItemType_Feature = 1,
        swTreeControlItemType_Component = 2
    }

    public enum swComponentVisibilityOptions_e
    {
        swComponentHidden = 0,
        swComponentVisible = 1
    }

    public enum swFeatMgrPane_e
    {
        swFeatMgrPaneTop = 0,
        swFeatMgrPaneBottom = 1
    }
}
