/*
 * Provides a static validator for the built-in XML Schema integer type; the class itself cannot be
 * instantiated.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.XmlDsig.V2000_09 {
    using System.Diagnostics;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    
    
    /// <summary>
    ///<para>
    /// schema="xmldsig-core-schema.xsd"
    ///</para>
    ///<para>
    /// targetNamespace="http://www.w3.org/2000/09/xmldsig#"
    ///</para>
    ///<para>
    /// elementFormDefault="qualified"
    ///</para>
    ///<para>
    /// attributeFormDefault="unqualified"
    ///</para></summary>
    public sealed class HMACOutputLengthType {
        
        /// <summary>
        /// Built from the xs:integer built-in type, with null as the second argument, and created
        /// once when the class is first used.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer), null);
        
        /// <summary>
        /// Private, so the type serves only as a holder for TypeDefinition.
        /// </summary>
        private HMACOutputLengthType() {
        }
    }
}

#pragma warning restore 1591
