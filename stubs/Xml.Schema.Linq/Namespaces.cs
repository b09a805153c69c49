// Stand-in for an outside library (the LinqToXsd typed-XML runtime), which no package registry serves.
// Some generated files name more namespaces of the library in using lines but take nothing from them;
// each namespace holds one marker so that those lines resolve.

namespace Xml.Schema.Linq.CodeGen
{
    public static class NamespaceMarker
    {
    }
}

namespace Xml.Schema.Linq.Extensions
{
    public static class NamespaceMarker
    {
    }
}

namespace Xml.Schema.Linq.RuntimeHelpers
{
    public static class NamespaceMarker
    {
    }
}

namespace Xml.Schema.Linq.Wrappers
{
    public static class NamespaceMarker
    {
    }
}

namespace Xml.Schema.Linq.CustomTypes
{
    public static class NamespaceMarker
    {
    }
}

namespace Xml.Schema.Linq.RuntimeTypes
{
    public static class NamespaceMarker
    {
    }
}

namespace Xml.Schema.Linq.Validation
{
    public static class NamespaceMarker
    {
    }
}
