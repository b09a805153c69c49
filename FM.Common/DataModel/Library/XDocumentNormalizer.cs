using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using StructureMap;

namespace FM.Common.DataModel.Library
{
    public class XDocumentNormalizer : IXDocumentNormalizer
    {
        private static readonly XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";

        private static readonly XName XsiSchemaLocation = xsi + "schemaLocation";
        private static readonly XName XsiNoNamespaceSchemaLocation = xsi + "noNamespaceSchemaLocation";

        public bool DeepEqualsWithNormalization(XDocument doc1, XDocument doc2)
        {
            // Both sides go through the same normalisation, so differences in comments, namespace
            // declarations, schema location or attribute order do not make them unequal.
            XDocument normalizedDoc1 = Normalize(doc1);
            XDocument normalizedDoc2 = Normalize(doc2);
            return XNode.DeepEquals(normalizedDoc1, normalizedDoc2);
        }

        public XDocument Normalize(XDocument source)
        {
            // Top-level text nodes are dropped together with comments and PIs; the declaration is
            // kept as is.
            return new XDocument(source.Declaration,
                                 source.Nodes().Select(n =>
                                                       {
                                                           // Trim comments, processing instructions and text nodes.
                                                           if (n is XComment || n is XProcessingInstruction || n is XText)
                                                               return null;

                                                           // Normalize child elements of any other node (there should only be element nodes, 
                                                           // anyway, except for the root which could conceivably have comments and PIs).
                                                           var element = n as XElement;
                                                           return element != null ? NormalizeElement(element) : n;
                                                       }));
        }

        public XElement Normalize(XElement source)
        {
            // Reloading through a reader detaches the element into its own document before
            // normalising, and only the new root comes back.
            return Normalize(XDocument.Load(source.CreateReader())).Root;
        }

        public string CreateNormalizedHash(XElement source)
        {
            // The hash covers the normalised text, so documents differing only in removed parts
            // hash the same.
            string normalized = Normalize(source).ToString();

            byte[] bytes = Encoding.UTF8.GetBytes(normalized);
            byte[] normBytes = MD5.Create().ComputeHash(bytes);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < normBytes.Length; ++i)
            {
                // Upper-case hex, two characters per byte, giving 32 characters for the 16-byte
                // MD5 digest.
                sb.Append(normBytes[i].ToString("X2"));
            }

            return sb.ToString();
        }

        #region StaticMethods

        private static IEnumerable<XAttribute> NormalizeAttributes(XElement element)
        {
            // Namespace declarations are removed, so two elements whose names resolve to the same
            // namespace compare equal however the prefixes were declared.
            IEnumerable<XAttribute> attributes = element.Attributes()
                                                        // Purge namespace declarations.
                                                        // XML namespaces make it almost impossible to normalize an XML document 
                                                        // so we need to work with namespace declarations from a byte-by-byte
                                                        // standpoint, which isn't very normalized.
                                                        .Where(a => !a.IsNamespaceDeclaration)
                    // Purge schemaLocation attributes.
                    // These declarations are proprietary and shouldn't interfere with
                    // the XML
                    .Where(a => a.Name != XsiSchemaLocation && a.Name != XsiNoNamespaceSchemaLocation)
                    // Sort other attributes by name and namespace.
                    .OrderBy(a => a.Name.NamespaceName)
                    .ThenBy(a => a.Name.LocalName)
                .Select(a => a);

            return attributes;
        }

        private static XNode NormalizeNode(XNode node)
        {
            // trim comments and processing instructions
            if (node is XComment || node is XProcessingInstruction)
                return null;

            // only other node to consider is XElement
            var element = node as XElement;
            if (element == null)
                return node;

            return NormalizeElement(element);
        }

        private static XElement NormalizeElement(XElement element)
        {
            // recursive implementation
            return new XElement(element.Name,
                                            NormalizeAttributes(element),
                                            element.Nodes()
                                                .Select(NormalizeNode));
        }
        #endregion
    }
}
