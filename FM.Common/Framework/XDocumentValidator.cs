/*
 * Checks a document against the factory's schema set, returning pass or fail plus the collected
 * messages.
 */
using System;
using System.Xml.Linq;
using System.Xml.Schema;

namespace FM.Common.Framework
{
    public class XDocumentValidator : IXDocumentValidator
    {
        public Tuple<bool, string> IsValid(XDocument document)
        {
            var schemaSet = XmlSchemaSetFactory.GetInstance();

            var validationMessages = String.Empty;
            var valid = true;

            // Every reported event is appended on its own line and marks the result invalid,
            // whatever its severity.
            document.Validate(schemaSet, (s, e) =>
            {
                validationMessages += e.Message + "\n";
                valid = false;
            });

            return new Tuple<bool, string>(valid, validationMessages);
        }
    }
}
