/*
 * Validates an XDocument and returns a bool together with a string.
 */
using System;
using System.Xml.Linq;

namespace FM.Common.Framework
{
    public interface IXDocumentValidator
    {
        Tuple<bool, string> IsValid(XDocument document);
    }
}
