/*
 * Contract for turning one XML element into a converted XML element.
 */
using System.Xml.Linq;

namespace FM.Common.DataModel.DocumentConverter
{
    public interface IDocumentConverter
    {
        XElement ConvertDocument(XElement document);
    }
}
