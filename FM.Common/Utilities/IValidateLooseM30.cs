/*
 * Validates an XDocument as a loose M30, returning a bool and a string.
 */
using System;
using System.Xml.Linq;

namespace FM.Common.Utilities
{
    public interface IValidateLooseM30
    {
        Tuple<bool, string> IsValid(XDocument document);
    }
}
