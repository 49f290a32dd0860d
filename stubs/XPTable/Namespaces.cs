// A small replacement for XPTable (the XPTable.Editors, XPTable.Renderers and XPTable.Sorting
// namespaces), written from LandMgr's calls. LandMgr's files import these namespaces but use
// nothing in them. A namespace exists in an assembly only through a type declared in it, so each
// holds one empty internal class and nothing else, just so that the using directives compile.
namespace XPTable.Editors
{
    internal static class NamespaceMarker
    {
    }
}

namespace XPTable.Renderers
{
    internal static class NamespaceMarker
    {
    }
}

namespace XPTable.Sorting
{
    internal static class NamespaceMarker
    {
    }
}
