/*
 * Turns UTF-8 bytes into a typed LINQ to XSD element, with optional conversion, a root-name check
 * and schema validation. TryParseConvertAndValidateXml does the work and also returns the decoded
 * text. TryParseAndValidateXml keeps only the element and defaults convertDocument to false, where
 * the other defaults to true. Failures surface as XmlSchemaValidationException, or as whatever
 * XDocument.Parse or the converter throws.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Schema;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using Xml.Schema.Linq;

namespace FM.Common.Framework
{
    public class TryToParseAndValidateXmlFromBase64 : ITryToParseAndValidateXmlFromBase64
    {
        private readonly IXDocumentValidator documentValidator;
        private readonly IRootDocumentConverter converter;

        public TryToParseAndValidateXmlFromBase64(IXDocumentValidator documentValidator, IRootDocumentConverter converter)
        {
            this.documentValidator = documentValidator;
            this.converter = converter;
        }

        public T TryParseAndValidateXml<T>(byte[] base64, bool convertDocument = false) where T : XTypedElement, new()
        {
            var result = this.TryParseConvertAndValidateXml<T>(base64, convertDocument);

            return result.Item1;
        }

        public Tuple<T, string> TryParseConvertAndValidateXml<T>(byte[] base64, bool convertDocument = true) where T : XTypedElement, new()
        {
            var xmlMessage = Encoding.UTF8.GetString(base64);

            // Looks up the global element name registered for T in the LINQ to XSD type manager.
            // If T is not a global element type, the next check throws.
            XName typeRootName = ((ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance).GlobalElementDictionary
                .Where(el => el.Value == typeof(T))
                .Select(el => el.Key)
                .FirstOrDefault();

            if (typeRootName == null)
                throw new XmlSchemaValidationException($"Internal error: could not find XName definition for type '{typeof(T).FullName}'");

            var xDoc = XDocument.Parse(xmlMessage);
            // The converter's output becomes the new root, so the name check and validation below
            // apply to the converted form.
            if (convertDocument)
            {
                XElement oldDocumentRoot = xDoc.Root;
                xDoc = new XDocument();
                xDoc.Add(converter.ConvertDocument(oldDocumentRoot));
            }
            if (xDoc.Root == null || xDoc.Root.Name != typeRootName)
            {
                throw new XmlSchemaValidationException($"XML root element is not correct: should be '{typeRootName}' but is '{xDoc.Root?.Name ?? "null"}'");
            }

            var messageValid = this.documentValidator.IsValid(xDoc);
            if (!messageValid.Item1)
            {
                throw new XmlSchemaValidationException($"XML did not validate: {messageValid.Item2}");
            }

            // The typed wrapper is bound to the already validated root instead of parsing again.
            var result = new T()
            {
                Untyped = xDoc.Root
            };
            return new Tuple<T, string>(result, xmlMessage);
        }
    }
}
