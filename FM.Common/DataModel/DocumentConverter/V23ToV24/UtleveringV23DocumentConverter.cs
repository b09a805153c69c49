namespace FM.Common.DataModel.DocumentConverter.V23ToV24
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using Framework;
    using Xsd;

    /// <summary>
    /// The document converter for deliverance documents.
    /// </summary>
    /// <seealso cref="DocumentConverterBase" />
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/utlevering/2009-02-20")]
    public class UtleveringV23DocumentConverter : DocumentConverterBase
    {
        private readonly System.Xml.XmlNamespaceManager nsMgr =
            new System.Xml.XmlNamespaceManager(new System.Xml.NameTable());

        /// <inheritdoc cref="IDocumentConverter"/>
        /// <summary>
        /// Initializes a new instance of the <see cref="UtleveringV23DocumentConverter"/> class.
        /// </summary>
        public UtleveringV23DocumentConverter(IServiceLocator serviceLocator) : base(serviceLocator)
        {
            this.nsMgr.AddNamespace("ul", "http://www.kith.no/xmlstds/eresept/utlevering/2009-02-20");
            this.nsMgr.AddNamespace("m1", "http://www.kith.no/xmlstds/eresept/m1/2009-02-20");
        }

        public override XElement ConvertDocument(XElement document)
        {
            //Check if correct namespace
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/utlevering/2009-02-20"))
            {
                throw new ArgumentException($"Cannot convert element of type {document.Name}", nameof(document));
            }

            this.Document = document;

            // Convert ReseptDokLegemiddel
            var m1ReseptDokLegemiddel = this.FindElement("m1:ReseptDokLegemiddel", this.nsMgr);
            if (m1ReseptDokLegemiddel != null)
            {
                // Get the actual converter in one step
                var converter = this.GetConverter(m1ReseptDokLegemiddel);
                // Use the actual converter to convert as it is not supported to chain conversion
                // i.e. convert result from one converter to another one
                converter.ConvertDocument(m1ReseptDokLegemiddel);
            }

            //Change namespace in 
            var namespaceAttribute = this.Document.Attributes().Where(attribute =>
                attribute.Value == "http://www.kith.no/xmlstds/eresept/m1/2009-02-20").FirstOrDefault();
            if (namespaceAttribute != null)
            {
                // This keeps the root's m1 prefix declaration in step with the namespace the M1
                // converter has just applied.
                namespaceAttribute.Value = "http://www.kith.no/xmlstds/eresept/m1/2010-05-01";
            }

            // Change namespace corespondingly
            var oldNamespace = "http://www.kith.no/xmlstds/eresept/utlevering/2009-02-20";
            var newNamespace = "http://www.kith.no/xmlstds/eresept/utlevering/2010-05-01";
            // The document's own namespace is changed last, after the child conversion has used
            // the "ul" and "m1" prefixes.
            this.ReplaceNamespace(oldNamespace, newNamespace);

            return this.Document;
        }
    }
}
