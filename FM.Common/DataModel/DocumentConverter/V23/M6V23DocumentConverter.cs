/*
 * Upgrades an M6 element from the 2009-02-20 schema to 2010-05-01. ConvertDocument checks the root
 * namespace and passes the Utlevering child to a converter from GetConverter. It then points the
 * root attribute that holds the old dispensing namespace at 2010-05-01 and replaces the m6
 * namespace last.
 */
namespace FM.Common.DataModel.DocumentConverter.V23
{
    #region Using Directives

    using System;
    using System.Linq;

    using System.Xml;
    using System.Xml.Linq;

    #endregion

    /// <summary>
    /// Document converter for M6 documents
    /// </summary>
    
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/m6/2009-02-20")]
    public class M6V23DocumentConverter : DocumentConverterBase
    {
        /// <summary>
        /// The Namespace manager used in the XPath queries.
        /// </summary>
        private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

        /// <summary>
        /// Initializes a new instance of the <see cref="M6V23DocumentConverter"/> class.
        /// </summary>
        /// <param name="serviceLocator">The service locator.</param>
        public M6V23DocumentConverter(FM.Common.Framework.IServiceLocator serviceLocator) : base(serviceLocator)
        {
            // m6 and ul bind the 2009-02-20 namespaces, which must match the document before it is
            // renamed.
            nsMgr.AddNamespace(
                "m6", "http://www.kith.no/xmlstds/eresept/m6/2009-02-20");
            nsMgr.AddNamespace(
                "ul",
                "http://www.kith.no/xmlstds/eresept/utlevering/2009-02-20");
        }

        /// <summary>
        /// Converts the document.
        /// </summary>
        /// <param name="document">The document to convert.</param>
        /// <returns></returns>
        public override XElement ConvertDocument(XElement document)
        {
            // Only the namespace is checked; any other element throws before Document is set.
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/m6/2009-02-20"))
            {
                throw new ArgumentException("Cannon convert element of type " + document.Name, "document");
            }

            Document = document;

            // The child sits in the 2009-02-20 dispensing namespace that
            // UtleveringV23DocumentConverter accepts, and it is converted before the m6 swap.
            var utlevering = FindElement("ul:Utlevering", nsMgr);

            if (utlevering != null)
            {
                IDocumentConverter converter = GetConverter(utlevering);
                converter.ConvertDocument(utlevering);
            }

            // Only the root's attributes are searched, and only the first whose value equals the
            // old dispensing URI is changed, so a root declaration names the same URI as the
            // converted child.
            var namespaceAttribute = document.Attributes().Where(
                attribute => attribute.Value == "http://www.kith.no/xmlstds/eresept/utlevering/2009-02-20").
                                              FirstOrDefault();

            if (namespaceAttribute != null)
            {
                namespaceAttribute.Value = "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01";
            }

            // Last step, because the lookup above uses the m6 and ul prefixes bound to the
            // 2009-02-20 namespaces.
            ReplaceNamespace(
                "http://www.kith.no/xmlstds/eresept/m6/2009-02-20", "http://www.kith.no/xmlstds/eresept/m6/2010-05-01");

            return Document;
        }
    }
}
