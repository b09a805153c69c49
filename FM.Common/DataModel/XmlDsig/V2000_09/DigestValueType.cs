/*
 * Holds the schema validator for xmldsig digest values, which are checked as xs:base64Binary; the
 * class carries no instance data.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.XmlDsig.V2000_09
{
    using VALMEBEX = global::FM;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    
    
    /// <summary>
    ///Linq to Xsd representation of DigestValueType.
    ///</summary>
    public sealed class DigestValueType
    {
        /// <summary>
        /// Private, so the type can't be instantiated; only the static TypeDefinition is used.
        /// </summary>
        private DigestValueType()
        {
        }
        
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition =
            new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary),
                                          null);
    }
}
#pragma warning restore 1591
