namespace FM.Core.Framework
{
    using System.Xml.Linq;

    using FM.Common.DataModel;

    /// <summary>
    /// The extension form of ObjectRepositoryCastingSupport.TypeCastXElementToT, as the document
    /// entity and the schema migrations call it.
    /// </summary>
    public static class XElementCastingExtensions
    {
        public static T TypeCastXElementToT<T>(this XElement element)
        {
            return ObjectRepositoryCastingSupport.TypeCastXElementToT<T>(element);
        }
    }
}
