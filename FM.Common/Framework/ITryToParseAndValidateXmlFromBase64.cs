/*
 * Reads a byte array into a typed element T. The Convert variant also returns a string, and the
 * two forms differ in their convertDocument default: false for the first, true for the Convert
 * variant.
 */
using System;
using Xml.Schema.Linq;

namespace FM.Common.Framework
{
    public interface ITryToParseAndValidateXmlFromBase64
    {
        T TryParseAndValidateXml<T>(byte[] base64, bool convertDocument = false) where T : XTypedElement, new();

        Tuple<T, string> TryParseConvertAndValidateXml<T>(byte[] base64, bool convertDocument = true)
            where T : XTypedElement, new();
    }
}
