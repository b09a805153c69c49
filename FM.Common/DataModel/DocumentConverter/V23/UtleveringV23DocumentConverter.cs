/*
 * Upgrades a dispensing element from the 2009-02-20 schema to 2010-05-01. ConvertDocument checks
 * the root namespace and passes the ReseptDokLegemiddel child to a converter from GetConverter. It
 * then points the root attribute that holds the old m1 namespace at 2010-05-01 and replaces the
 * dispensing namespace last.
 */
namespace FM.Common.DataModel.DocumentConverter.V23
{
    #region Using Directives

    using System;
    using System.Linq;

    using System.Xml;
    using System.Xml.Linq;

    using FM.Common.Framework;

    #endregion

    /// <summary>
    /// Document converter for Utlevering documents
    /// </summary>
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/utlevering/2009-02-20")]
    public class UtleveringV23DocumentConverter : DocumentConverterBase
    {
        /// <summary>
        /// The Namespace manager used in the XPath queries.
        /// </summary>
        private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

        /// <summary>
        /// Initializes a new instance of the <see cref="UtleveringV23DocumentConverter"/> class.
        /// </summary>
        /// <param name="serviceLocator">The service locator.</param>
        public UtleveringV23DocumentConverter(IServiceLocator serviceLocator) : base(serviceLocator)
        {
            // ul and m1 bind the 2009-02-20 namespaces, so lookups must run before any renaming.
            nsMgr.AddNamespace(
                "ul", "http://www.kith.no/xmlstds/eresept/utlevering/2009-02-20");
            nsMgr.AddNamespace(
                "m1", "http://www.kith.no/xmlstds/eresept/m1/2009-02-20");
        }

        /// <summary>
        /// Converts the document.
        /// </summary>
        /// <param name="document">The document to convert.</param>
        /// <returns></returns>
        public override XElement ConvertDocument(XElement document)
        {
            // Only the namespace is checked; a mismatch throws before Document is set.
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/utlevering/2009-02-20"))
            {
                throw new ArgumentException("Cannon convert element of type " + document.Name, "document");
            }

            Document = document;

            // The child sits in the 2009-02-20 m1 namespace that M1V23DocumentConverter accepts,
            // so that converter's namespace check passes.
            var reseptDokLegemiddel = FindElement(
                "m1:ReseptDokLegemiddel",
                nsMgr);

            if (reseptDokLegemiddel != null)
            {
                IDocumentConverter converter = GetConverter(reseptDokLegemiddel);
                converter.ConvertDocument(reseptDokLegemiddel);
            }

            // Only the root's attributes are searched, and only the first whose value equals the
            // old m1 URI is updated, such as an xmlns declaration for the nested element.
            var namespaceAttribute = document.Attributes().Where(
                attribute => attribute.Value == "http://www.kith.no/xmlstds/eresept/m1/2009-02-20").FirstOrDefault();

            if (namespaceAttribute != null)
            {
                namespaceAttribute.Value = "http://www.kith.no/xmlstds/eresept/m1/2010-05-01";
            }

            // Runs last, because the lookup above depends on the prefixes bound to the 2009-02-20
            // namespaces.
            ReplaceNamespace(
                "http://www.kith.no/xmlstds/eresept/utlevering/2009-02-20", "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01");

            return Document;
        }
    }
}
