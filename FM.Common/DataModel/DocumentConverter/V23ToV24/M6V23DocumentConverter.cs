namespace FM.Common.DataModel.DocumentConverter.V23ToV24
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using Framework;
    using Xsd;

    /// <summary>
    /// The document converter for deliverance confirmation documents.
    /// </summary>
    /// <seealso cref="DocumentConverterBase" />
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/m6/2009-02-20")]
    public class M6V23DocumentConverter : DocumentConverterBase
    {
        private readonly System.Xml.XmlNamespaceManager nsMgr =
            new System.Xml.XmlNamespaceManager(new System.Xml.NameTable());

        /// <inheritdoc cref="IDocumentConverter"/>
        /// <summary>
        /// Initializes a new instance of the <see cref="M6V23DocumentConverter"/> class.
        /// </summary>
        public M6V23DocumentConverter(IServiceLocator serviceLocator) : base(serviceLocator)
        {
            this.nsMgr.AddNamespace("m6", "http://www.kith.no/xmlstds/eresept/m6/2009-02-20");
            this.nsMgr.AddNamespace("ul", "http://www.kith.no/xmlstds/eresept/utlevering/2009-02-20");
        }

        public override XElement ConvertDocument(XElement document)
        {
            //Check if correct namespace
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/m6/2009-02-20"))
            {
                throw new ArgumentException($"Cannot convert element of type {document.Name}", nameof(document));
            }

            this.Document = document;

            // Convert utlevering
            var utlevering = this.FindElement("ul:Utlevering", this.nsMgr);
            if (utlevering != null)
            {
                // Get the actual converter in one step
                var converter = this.GetConverter(utlevering);
                // Use the actual converter to convert as it is not supported to chain conversion
                // i.e. convert result from one converter to another one
                converter.ConvertDocument(utlevering);
            }

            // Change namespace in 
            var namespaceAttribute = document.Attributes().Where(attribute =>
                attribute.Value == "http://www.kith.no/xmlstds/eresept/utlevering/2009-02-20").FirstOrDefault();
            if (namespaceAttribute != null)
            {
                // Without changing this declaration, prefixed names and values in the root would
                // still point to the old utlevering namespace.
                namespaceAttribute.Value = "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01";
            }

            // Change namespace corespondingly
            var oldNamespace = "http://www.kith.no/xmlstds/eresept/m6/2009-02-20";
            var newNamespace = "http://www.kith.no/xmlstds/eresept/m6/2010-05-01";
            this.ReplaceNamespace(oldNamespace, newNamespace);

            return this.Document;
        }
    }
}
