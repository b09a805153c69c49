/*
 * Validates an XDocument against three loose schemas that are read from resources embedded in the
 * executing assembly and built into a new schema set on every call. Each validation event during
 * document checking appends its message and a newline to a string, and the result pairs a validity
 * flag with that text. Events raised while reading the schemas go to a separate static handler,
 * which records them in shared state outside the returned result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Schema;

namespace FM.Common.Utilities
{
    /// <summary>
    /// Validate Loose M30
    /// </summary>
    public class ValidateLooseM30 : IValidateLooseM30
    {
        /// <summary>
        /// Static, so schema-reading messages from every instance and call accumulate in one list.
        /// </summary>
        private static readonly List<string> messages = new List<string>();
        /// <summary>
        /// Once an Error-severity schema event sets this, it stays true, because the handler only
        /// ORs into it.
        /// </summary>
        private static bool hasErrorMessage;

        /// <summary>
        /// Is the Valid
        /// </summary>
        /// <param name="document">Document to be checked</param>
        /// <returns>Returns true if Document is valid else returns false</returns>
        public Tuple<bool, string> IsValid(XDocument document)
        {
            var xss = new XmlSchemaSet();
            var executingAssembly = Assembly.GetExecutingAssembly();
            var stream = executingAssembly.GetManifestResourceStream("FM.Common.DataModel.Xsd.eResept_v2._5.R1808_eResept_M30_2013_10_08.ER-M30-2013-10-08-loose.xsd");
            xss.Add(XmlSchema.Read(stream, SchemaValidationEventHandler));
            stream = executingAssembly.GetManifestResourceStream("FM.Common.DataModel.Xsd.eResept_v2._5.felles.Forskrivning-2013-10-08-loose.xsd");
            xss.Add(XmlSchema.Read(stream, SchemaValidationEventHandler));
            stream = executingAssembly.GetManifestResourceStream("FM.Common.DataModel.Xsd.eResept_v2._4.felles.kith.xsd");
            xss.Add(XmlSchema.Read(stream, SchemaValidationEventHandler));
            var validationMessages = string.Empty;
            var valid = true;
            // With a handler supplied, events go to it instead of being thrown, so validation
            // continues past the first problem, and any event, whether warning or error, marks the
            // document invalid.
            document.Validate(
                xss,
                (s, e) =>
                    {
                        validationMessages = $"{validationMessages}{e.Message}\n";
                        valid = false;
                    });

            // When the document is valid the message is the empty string; two events give
            // "first\nsecond\n".
            return new Tuple<bool, string>(valid, validationMessages);
        }

        private static void SchemaValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Produces entries such as "Error: message (file.xsd:12)" from the schema source file
            // name and line.
            messages.Add($"{e.Severity}: {e.Message} ({Path.GetFileName(e.Exception.SourceUri)}:{e.Exception.LineNumber})");
            hasErrorMessage |= e.Severity == XmlSeverityType.Error;
        }
    }
}
