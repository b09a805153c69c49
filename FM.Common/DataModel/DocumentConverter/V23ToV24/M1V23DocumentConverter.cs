namespace FM.Common.DataModel.DocumentConverter.V23ToV24
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using Framework;
    using Xml.Schema.Linq;
    using Xsd;

    /// <summary>
    /// The document converter for medication list documents.
    /// </summary>
    /// <seealso cref="DocumentConverterBase" />
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/m1/2009-02-20")]
    public class M1V23DocumentConverter : DocumentConverterBase
    {
        private readonly System.Xml.XmlNamespaceManager nsMgr = new System.Xml.XmlNamespaceManager(new System.Xml.NameTable());

        /// <inheritdoc cref="IDocumentConverter"/>
        /// <summary>
        /// Initializes a new instance of the <see cref="M1V23DocumentConverter"/> class.
        /// </summary>
        public M1V23DocumentConverter(IServiceLocator serviceLocator) : base(serviceLocator)
        {
            this.nsMgr.AddNamespace("m1", "http://www.kith.no/xmlstds/eresept/m1/2009-02-20");
            this.nsMgr.AddNamespace("fs", "http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20");
        }

        public override XElement ConvertDocument(XElement document)
        {
            //Check if correct namespace
            if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/m1/2009-02-20"))
            {
                throw new ArgumentException($"Cannot convert element of type {document.Name}", nameof(document));
            }

            this.Document = document;

            // Add UtlevererNavn
            var ekspAnmElement = this.FindElement("m1:EkspAnm", nsMgr, "EkspAnm");
            if (ekspAnmElement != null)
            {
                // UtlevererNavn is created directly in the 2010-05-01 namespace, because the later
                // replacement only moves elements that are still in the old namespace.
                ekspAnmElement.Add(new XElement(XName.Get("UtlevererNavn", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), "Ukjent"));
            }

            // Convert forskrivning
            var forskrivning = this.FindElement(".//fs:Forskrivning", this.nsMgr);
            if (forskrivning != null)
            {
                // Get the actual converter in one step
                var converter = this.GetConverter(forskrivning);
                // Use the actual converter to convert as it is not supported to chain conversion
                // i.e. convert result from one converter to another one
                converter.ConvertDocument(forskrivning);
            }

            // Change namespace in 
            var namespaceAttribute = this.Document.Attributes().Where(attribute =>
                attribute.Value == "http://www.kith.no/xmlstds/eresept/forskrivning/2009-02-20").FirstOrDefault();
            if (namespaceAttribute != null)
            {
                namespaceAttribute.Value = "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01";
            }

            // Change namespace corespondingly
            var oldNamespace = "http://www.kith.no/xmlstds/eresept/m1/2009-02-20";
            var newNamespace = "http://www.kith.no/xmlstds/eresept/m1/2010-05-01";
            // This comes after the child conversion so that the "m1" prefix lookups above still
            // match elements in the old namespace.
            this.ReplaceNamespace(oldNamespace, newNamespace);

            return this.Document;
        }
    }
}
