/*
 * Parses and validates an XML string as typed element T, and checks a typed response, each
 * together with an untyped svar object.
 */
using System.Xml.Linq;
using Xml.Schema.Linq;

namespace FM.Common.Utilities
{
    public interface IParseAndValidateXml
    {
        XElement TryParseAndValidateXml<T>(string xml, object svar) where T : XTypedElement;
        bool IsResponseValid(XTypedElement response, object svar);
    }
}
