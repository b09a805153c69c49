// Stand-in for an outside library (the LinqToXsd typed-XML runtime), which no package registry serves.
// The extension-method forms of XTypedServices that some generated classes call on XElement, XAttribute and typed elements.
using System.Xml.Linq;
using System.Xml.Schema;

namespace Xml.Schema.Linq
{
    public static class XObjectExtensions
    {
        public static T ToXTypedElement<T>(this XElement xe, ILinqToXsdTypeManager typeManager) where T : XTypedElement
        {
            return XTypedServices.ToXTypedElement<T>(xe, typeManager);
        }

        public static T CloneXTypedElement<T>(this T element) where T : XTypedElement, new()
        {
            return XTypedServices.CloneXTypedElement(element);
        }

        public static T ParseValue<T>(this XAttribute attribute, XmlSchemaDatatype datatype)
        {
            return XTypedServices.ParseValue<T>(attribute, datatype);
        }

        public static T ParseValue<T>(this XElement element, XmlSchemaDatatype datatype)
        {
            return XTypedServices.ParseValue<T>(element, datatype);
        }
    }
}
