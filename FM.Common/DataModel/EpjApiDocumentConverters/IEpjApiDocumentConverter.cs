/*
 * Converts EPJ API XML documents, and converts a reply element (svar) into a given target XML
 * namespace.
 */
using System.Xml.Linq;

namespace FM.Common.DataModel.EpjApiDocumentConverters
{
    public interface IEpjApiDocumentConverter
    {
        XElement ConvertDocument(XElement document);
        XElement ConvertSvar(
            XElement svar,
            XNamespace requiredNamespace
            );
    }
}
