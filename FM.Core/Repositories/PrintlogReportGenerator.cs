/*
 * Turns an XML report string into indented plain text. FormatReport parses the document and walks
 * it recursively from the root, writing one line per element with its translated name and text
 * into the shared StringBuilder field, which is reset on each call. If anything throws, it returns
 * the error message followed by the raw input.
 */
using System.Linq;
using System.Text;
using System.Xml.Linq;
using FM.Common.Framework.I18N;

namespace FM.Core.Repositories
{
    internal class PrintlogReportGenerator : IPrintlogReportGenerator
    {
        private StringBuilder result;

        /// <summary>
        /// Elements carrying xsi:nil are skipped together with all of their children.
        /// </summary>
        private readonly XName nilAttributeName = XName.Get("nil", "http://www.w3.org/2001/XMLSchema-instance");
        private readonly FM.Common.Framework.I18N.I18NProperties i18N = FM.Common.Framework.I18N.I18NProperties.Instance;

        private const string I18NGroup = "Printlog";

        public string FormatReport(string serializedReportData)
        {
            try
            {
                this.result = new StringBuilder();
                var reportData = XDocument.Parse(serializedReportData);
                this.GenerateFormattedText(reportData.Root, 0);
                return this.result.ToString();
            }
            catch (System.Exception ex)
            {
                // Gives the message, three line breaks, then the unformatted input.
                return string.Format("{0}{2}{2}{2}{1}", ex.Message, serializedReportData, System.Environment.NewLine);
            }
        }

        private void GenerateFormattedText(XElement element, int level)
        {
            if (element.Attribute(this.nilAttributeName) == null)
            {
                // Joins only the direct text nodes, each followed by a space, so "a" and "b" give
                // "a b ".
                var elementValue = element.Nodes().OfType<XText>().Aggregate("", (current, node) => string.Format("{0}{1} ", current, node.Value));

                if (!string.IsNullOrWhiteSpace(elementValue) || element.HasElements)
                {
                    // Indents five spaces per level, so depth 2 gets ten spaces.
                    this.result.AppendFormat("{0}{1}: {2}{3}", level == 0 ? "" : new string(' ', level * 5), this.GetTranslatedXmlElementName(element), elementValue, System.Environment.NewLine);
                }
                foreach (var nestedElement in element.Elements())
                {
                    this.GenerateFormattedText(nestedElement, level + 1);
                }
            }
        }

        private string GetTranslatedXmlElementName(XElement element)
        {
            try
            {
                // The key is the group name joined directly to the local name, so "Total" looks up
                // "PrintlogTotal". Namespaces are ignored, and any exception falls back to the
                // bare name.
                return this.i18N.Translate(I18NGroup + element.Name.LocalName);
            }
            catch (System.Exception)
            {
                return element.Name.LocalName;
            }
        }
    }
}
