/*
 * Normalizes an XML element and produces a hash string of its normalized form.
 */
using System.Xml.Linq;

namespace FM.Common.DataModel.Library
{
    public interface IXDocumentNormalizer
    {
        XElement Normalize( XElement source );
        string CreateNormalizedHash( XElement source );
    }
}
