/*
 * Validates XML documents against one XSD schema read from an embedded resource of this assembly.
 * LoadSchema must run first: it reads and compiles the schema, rejects it if any error was
 * reported, and records the namespace of its first global element. IsValid then checks the
 * document's root namespace against that namespace and validates, reporting the outcome as a flag
 * and message text rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using FM.Common.Framework.I18N;

namespace FM.Core.Utilities
{
    public class SchemaValidator : ISchemaValidator
    {
        private readonly List<string> messages = new List<string>();
        public string NamespaceName { get; private set; }
        private XmlSchemaSet schemaSet;
        private bool hasErrorMessage;

        /// <summary>
        /// Any exception, including the one for a missing schema, is caught and returned as false
        /// with its message. Each validation error adds one line to the text.
        /// </summary>
        public Tuple<bool, string> IsValid(XDocument document)
        {
            try
            {
                if (schemaSet == null)
                    throw new Exception("Schema has not been loaded. Schema must be loaded before XML can be validated.");

                var validationMessages = string.Empty;
                var valid = true;

                // A null root skips the namespace check and goes straight to schema validation.
                if (document.Root != null && document.Root.Name.NamespaceName != NamespaceName)
                {
                    valid = false;
                    validationMessages = I18NProperties.Instance.DbMergeMissingNamespace;
                }
                else
                {
                    document.Validate(schemaSet, (s, e) =>
                        {
                            validationMessages = validationMessages + e.Message + "\n";
                            valid = false;
                        });
                }
                return new Tuple<bool, string>(valid, validationMessages);
            }
            catch (Exception ex)
            {
                return new Tuple<bool, string>(false, ex.Message);
            }
        }

        public void LoadSchema(string resourceName)
        {
            // The error list and flag are reset so that errors from an earlier load do not make
            // this one fail.
            messages.Clear();
            hasErrorMessage = false;

            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
            if (stream == null)
                throw new Exception(string.Format("Cannot load xsd resource '{0}' from assembly.", resourceName));

            XmlSchemaSet xmlSchemaSet = new XmlSchemaSet();
            xmlSchemaSet.Add(XmlSchema.Read(stream, SchemaValidationEventHandler));
            xmlSchemaSet.Compile();

            // Warnings are collected, but only errors stop the load. On failure the previously
            // loaded schema stays in place.
            if (hasErrorMessage)
                throw new Exception(string.Format("Error(s) occurred while loading xsd resource '{0}':\n{1}", resourceName, string.Join("\n", messages)));

            schemaSet = xmlSchemaSet;

            NamespaceName = schemaSet.GlobalElements.Names.OfType<XmlQualifiedName>().First().Namespace;
        }

        private void SchemaValidationEventHandler(object sender, ValidationEventArgs e)
        {
            messages.Add(string.Format("{0}: {1} ({2}:{3})", e.Severity, e.Message,
                Path.GetFileName(e.Exception.SourceUri), e.Exception.LineNumber));
            hasErrorMessage |= (e.Severity == XmlSeverityType.Error);
        }
    }
}
