namespace FM.Common.DataModel.DocumentConverter
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.XPath;
    using Xsd;

    /// <summary>
    /// The base class for all document converters
    /// </summary>
    public abstract class DocumentConverterBase : IDocumentConverter
    {
        /// <summary>
        /// The service locator.
        /// </summary>
        protected readonly Framework.IServiceLocator serviceLocator;

        /// <summary>
        /// The document being converted by this instance
        /// </summary>
        protected XElement Document { get; set; }

        /// <inheritdoc />
        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentConverterBase(Framework.IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        /// <inheritdoc/>
        public abstract XElement ConvertDocument(XElement document);

        /// <summary>
        /// Helper method for replacing older namespace with new namespace
        /// </summary>
        protected void ReplaceNamespace(XNamespace oldNamespace, XNamespace newNamespace)
        {
            // Every element is visited, not only the root, because a child can carry the old
            // namespace in its own name without inheriting it from the root.
            foreach (XElement element in this.Document.DescendantsAndSelf())
            {
                element.ReplaceNamespace(oldNamespace, newNamespace);
            }
        }

        /// <summary>
        /// Converts the specified <paramref name="document"/> non recursive.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>An <see cref="XElement"/>.</returns>
        protected XElement ConvertNonRecursive(XElement document)
        {
            // A converter is looked up by the namespace of the given element alone, so one element
            // in an unknown namespace stops the whole conversion with an exception.
            IDocumentConverter converter = this.GetConverter(document);
            if (converter == null)
            {
                throw new ArgumentException(
                    $"No document converter found for element {document.Name.LocalName} in namespace {document.Name.NamespaceName}");
            }

            return converter.ConvertDocument(document);
        }

        /// <summary>
        /// Gets the converter.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>An <see cref="IDocumentConverter"/>.</returns>
        protected IDocumentConverter GetConverter(XElement document)
        {
            // The lookup key is the namespace URI itself, so a converter is found only when its
            // registered name matches the element's namespace string exactly.
            return this.serviceLocator.TryGetNamed<IDocumentConverter>(GetConverterName(document));
        }

        /// <summary>
        /// Gets the name of the converter.
        /// </summary>
        /// <param name="xElement">The x element.</param>
        /// <returns>A <see cref="string"/>.</returns>
        public static string GetConverterName(XElement xElement)
        {
            return GetConverterName(xElement.Name.Namespace);
        }

        /// <summary>
        /// Gets the name of the converter.
        /// </summary>
        /// <param name="nameSpace">The name space.</param>
        /// <returns>A <see cref="string"/>.</returns>
        public static string GetConverterName(XNamespace nameSpace)
        {
            return nameSpace.NamespaceName;
        }

        /// <summary>
        /// Find the xml element with the specified <paramref name="xpath"/> specification.
        /// If not found and when <paramref name="elementLocalName"/> is specified and the document equals the <paramref name="elementLocalName"/> it will return the document element.
        /// </summary>
        /// <param name="xpath">The XPath.</param>
        /// <param name="nsMgr">The NSMGR.</param>
        /// <param name="elementLocalName">The element local name.</param>
        /// <returns>An <see cref="XElement"/>.</returns>
        public XElement FindElement(string xpath, IXmlNamespaceResolver nsMgr, string elementLocalName = null)
        {
            // The XPath is evaluated relative to Document, so a path such as
            // "fs:Legemiddelpakning" finds only children of the document element and never the
            // document element itself.
            XElement result = this.Document.XPathSelectElement(xpath, nsMgr);

            if (result == null && !string.IsNullOrEmpty(elementLocalName))
            {
                // This fallback covers the case where the converted document is itself the wanted
                // element, which a child-axis XPath cannot reach.
                result = this.Document.Name.LocalName.Equals(elementLocalName) ? this.Document : null;
            }

            return result;
        }

        /// <summary>
        /// Find the xml elements result with the specified <paramref name="xpath"/> specification.
        /// </summary>
        /// <param name="xpath">The XPath.</param>
        /// <param name="nsMgr">The NSMGR.</param>
        /// <returns>A <see cref="T:IEnumerable{XElement}"/>.</returns>
        public IEnumerable<XElement> FindElements(string xpath, IXmlNamespaceResolver nsMgr)
        {
            return this.Document.XPathSelectElements(xpath, nsMgr);
        }
    }
}
