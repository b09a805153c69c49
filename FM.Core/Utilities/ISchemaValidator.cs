/*
 * Loads a schema by resource name and checks XDocuments, returning a flag and a string.
 */
using System;
using System.Xml.Linq;

namespace FM.Core.Utilities
{
    public interface ISchemaValidator
    {
        void LoadSchema(string resourceName);
        string NamespaceName { get; }
        Tuple<bool, string> IsValid(XDocument document);
    }
}
