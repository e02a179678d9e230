// Stand-in for DevExpress WinForms: 001 fenmeLia opens these namespaces with using directives but
// calls none of their types; each marker only makes its namespace exist.
namespace DevExpress.XtraSplashScreen { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceMarker { } }
