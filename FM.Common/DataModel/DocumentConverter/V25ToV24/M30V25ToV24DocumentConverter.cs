namespace FM.Common.DataModel.DocumentConverter.V25ToV24
{
    using Framework;
    using Xml.Schema.Linq;
    using Xsd;

    /// <summary>
    /// The document converter for identifikasjonsgrunnlag documents.
    /// </summary>
    /// <seealso cref="DocumentConverterBase" />
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public partial class M30V25ToV24DocumentConverter : DocumentConverterBase
    {
        /// <inheritdoc cref="IDocumentConverter"/>
        /// <summary>
        /// Initializes a new instance of the <see cref="M30V25ToV24DocumentConverter"/> class.
        /// </summary>
        public M30V25ToV24DocumentConverter(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }
    }
}
