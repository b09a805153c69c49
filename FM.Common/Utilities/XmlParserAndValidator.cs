using System;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using Xml.Schema.Linq;

namespace FM.Common.Utilities
{
    /// <summary>
    /// Class to parse and validate XML against XSD.
    /// </summary>
    public class XmlParserAndValidator : IParseAndValidateXml
    {
        private readonly IXDocumentValidator documentValidator;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="documentValidator">The XDocument Validator.</param>
        public XmlParserAndValidator(IXDocumentValidator documentValidator)
        {
            this.documentValidator = documentValidator;
        }

        /// <summary>
        /// Determines whether the svar is a valid response.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <param name="svar">The svar to update validation errors on.</param>
        /// <returns>True if valid, otherwise false.</returns>
        public bool IsResponseValid(XTypedElement response, dynamic svar)
        {
            // The untyped element is copied into a new document so it can be validated on its own
            // as the root.
            var doc = new XDocument(new XElement(response.Untyped));
            var validateResult = documentValidator.IsValid(doc);
            if (!validateResult.Item1)
            {
                // Return code 2 marks outgoing XML that failed validation; parsing failures on
                // incoming XML use 3.
                SetErrorCodeAndMessage(svar, 2, $"Outgoing XML did not validate: {validateResult.Item2}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Try to parse and validate xml.
        /// </summary>
        /// <typeparam name="T">They type of the Xml.</typeparam>
        /// <param name="xml">The Xml to parse from.</param>
        /// <param name="svar">The svar to update validation errors on.</param>
        /// <returns>The XElement.</returns>
        public XElement TryParseAndValidateXml<T>(string xml, dynamic svar) where T : XTypedElement
        {
            XDocument xmlResult = null;
            // Finds the root XName registered for T in the LINQ to XSD type manager; if T is not a
            // global element, the result is null.
            var xmlRootElement = ((ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance).GlobalElementDictionary
               .Where(el => el.Value == typeof(T))
               .Select(el => el.Key)
               .FirstOrDefault();

            if (xmlRootElement == null)
            {
                SetErrorCodeAndMessage(svar, 3, $"Internal error: could not find XName definition for type '{typeof(T).FullName}'");
                return null;
            }

            try
            {
                xmlResult = XDocument.Parse(xml);
                if (xmlResult.Root == null || xmlResult.Root.Name != xmlRootElement)
                {
                    SetErrorCodeAndMessage(svar, 3, $"XML root element is not correct: should be '{xmlRootElement}' but is '{(xmlResult.Root == null ? "null" : xmlResult.Root.Name.ToString())}'");
                    return null;
                }

                var validateResult = documentValidator.IsValid(xmlResult);
                if (!validateResult.Item1)
                {
                    SetErrorCodeAndMessage(svar, 3, $"XML did not validate: {validateResult.Item2}");
                    return null;
                }
            }
            catch (Exception e)
            {
                // A parse exception falls through to the return below; xmlResult is null when
                // Parse itself failed, so null is returned.
                SetErrorCodeAndMessage(svar, 3, $"Could not parse XML: {e.Message}");
            }

            return xmlResult?.Root;
        }

        /// <summary>
        /// svar is dynamic, so a missing Returkode or InternFeilmelding member only fails at run
        /// time.
        /// </summary>
        private static void SetErrorCodeAndMessage(dynamic svar, int errorCode, string errorMessage)
        {
            svar.Returkode = errorCode;
            svar.InternFeilmelding = errorMessage;
        }
    }
}
