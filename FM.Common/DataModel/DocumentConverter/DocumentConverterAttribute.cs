namespace FM.Common.DataModel.DocumentConverter
{
    using System;
    using System.Xml.Linq;

    /// <summary>
    /// Document converter attribute annotation for indicating the namespace for the converter
    /// </summary>
    /// <seealso cref="System.Attribute" />
    [AttributeUsage(AttributeTargets.Class)]
    public class DocumentConverterAttribute : Attribute
    {
        /// <summary>
        /// The converter name
        /// </summary>
        private readonly string converterName;

        /// <summary>
        /// Gets the name of the converter.
        /// </summary>
        /// <value>The name of the converter.</value>
        public string ConverterName => this.converterName;

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentConverterAttribute"/> class.
        /// </summary>
        /// <param name="nameSpaceName">The name space.</param>
        public DocumentConverterAttribute(string nameSpaceName)
        {
            // The name is built through GetConverterName so that registration and lookup produce
            // the same key for the same namespace.
            this.converterName = DocumentConverterBase.GetConverterName(XNamespace.Get(nameSpaceName));
        }
    }
}
