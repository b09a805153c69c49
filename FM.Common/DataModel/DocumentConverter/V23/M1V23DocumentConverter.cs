/*
 * Upgrades an M1 element from the 2009-02-20 schema to 2010-05-01, together with the prescription
 * element nested inside it. ConvertDocument checks the root namespace and adds an UtlevererNavn of
 * "Ukjent" to EkspAnm. It then converts the nested Forskrivning through a converter from
 * GetConverter and points the root's old prescription namespace attribute at 2010-04-01. The m1
 * namespace is replaced last, after all lookups have run against the 2009-02-20 names.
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
    /// Document converter for M1 documents
    /// </summary>
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/m1/2009-02-20")]
    public class M1V23DocumentConverter : DocumentConverterBase
    {
        /// <summary>
        /// The Namespace manager used.
        /// </summary>
        private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

        /// <summary>
        /// Initializes a new instance of the <see cref="M1V23DocumentConverter"/> class.
        /// </summary>
        /// <param name="serviceLocator">The service locator.</param>
        public M1V23DocumentConverter(IServiceLocator serviceLocator) : base(serviceLocator)
        {
            // Both prefixes point at 2009-02-20 namespaces because every lookup runs before any
            // namespace is replaced.
            nsMgr.AddNamespace(
                "m1", "http://www.kith.no/xmlstds/eresept/m1/2009-02-20");
            nsMgr.AddNamespace(
                "fs",
                "http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20");
        }

        /// <summary>
        /// Converts the document.
        /// </summary>
        /// <param name="document">The document to convert.</param>
        /// <returns></returns>
        public override XElement ConvertDocument(XElement document)
        {
            // Only the namespace is checked; a mismatch throws before Document is set.
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/m1/2009-02-20"))
            {
                throw new ArgumentException("Cannon convert element of type " + document.Name, "document");
            }

            Document = document;

            var ekspAnm = FindElement(
                "m1:EkspAnm",
                nsMgr,
                "EkspAnm");
            
            if (ekspAnm != null)
            {
                // Created already in the 2010-05-01 m1 namespace and appended last under EkspAnm
                // with the fixed text Ukjent.
                ekspAnm.Add(new XElement(
                    XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), "Ukjent"));
            }

            // The .// form searches all descendants, not only direct children; only the one
            // element returned is converted.
            var forskrivning = FindElement(
                ".//fs:Forskrivning",
                nsMgr);

            if (forskrivning != null)
            {
                // The element found is in the 2009-02-20 prescription namespace, the one
                // ForskrivningV23DocumentConverter accepts.
                IDocumentConverter converter = GetConverter(forskrivning);
                converter.ConvertDocument(forskrivning);
            }

            // Matches by value among the root's own attributes, such as an xmlns declaration; only
            // the first match is updated, so that prefix names the converted prescription
            // namespace.
            var namespaceAttribute = document.Attributes().Where(
                attribute => attribute.Value == "http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20").
                FirstOrDefault();

            if (namespaceAttribute != null)
            {
                namespaceAttribute.Value = "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01";
            }

            // Runs after the lookups above, which depend on the m1 prefix bound to the 2009-02-20
            // namespace.
            ReplaceNamespace(
                "http://www.kith.no/xmlstds/eresept/m1/2009-02-20", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01");

            return Document;
        }
    }
}
