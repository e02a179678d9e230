// Stand-in for the ERP desktop's plug-in UI library: 001 fenmeLia opens these namespaces with
// using directives but calls none of their types; each marker only makes its namespace exist.
namespace NAF.Plugin.UI.Extensions { internal static class NamespaceMarker { } }
namespace NAF.Common { internal static class NamespaceMarker { } }
namespace NAF.Common.Entities { internal static class NamespaceMarker { } }
