namespace FM.Common.DataModel.XmlDsig.V2000_09 {
    using System.Diagnostics;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using FM.Common.DataModel;
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    
    
    /// <summary>
    ///  
    ///                                                      
    ///         A key can be identified by using a distinguished name as specified
    ///          in [LDAP-DN] as well as a serial number. This fragment of an
    ///          X.509 certificate is capable of carrying this information.
    ///       
    /// </summary>
    public class X509IssuerSerialType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Filled once by the static constructor from the child names this type declares. The same
        /// table is shared by every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model, so validation expects X509IssuerName followed by X509SerialNumber, in
        /// that order.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="X509IssuerSerialType"/> class from an existing <see cref="XElement"/>.
        /// </summary>
        /// <remarks>NOTE TO INHERITORS: When overriding this class, this operator must be redefined </remarks>
        /// <param name="xe">The <see cref="XElement"/> that will own this content.</param>
        public static explicit operator X509IssuerSerialType(XElement xe) {
            // Wraps the given element as this type through the shared type manager. Subclasses
            // must redefine this operator to get their own type back.
            return FmTypedServices.ToXTypedElement<X509IssuerSerialType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method only
        /// calls Add on it.
        /// </summary>
        static X509IssuerSerialType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The order of entries here is the order validation expects: X509IssuerName first,
            // then X509SerialNumber.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("X509IssuerName", "http://www.w3.org/2000/09/xmldsig#")),
                        new NamedContentModelEntity(XName.Get("X509SerialNumber", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="X509IssuerSerialType"/> class.
        /// </summary>
        public X509IssuerSerialType() : 
                base() {
        }
        
        /// <summary>
        /// Gets or sets the value of the <see cref="System.String"/> property.
        /// </summary>
        /// <returns> A <see cref="System.String"/> representation of the underlying value.</returns>
        /// <remarks>This property corresponds to the value of the &lt;X509IssuerName&gt; child element.</remarks>
        public string X509IssuerName {
            get {
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("X509IssuerName", "http://www.w3.org/2000/09/xmldsig#")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("X509IssuerName", "http://www.w3.org/2000/09/xmldsig#"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the <see cref="System.Decimal"/> property.
        /// </summary>
        /// <returns> A <see cref="System.Decimal"/> representation of the underlying value.</returns>
        /// <remarks>This property corresponds to the value of the &lt;X509SerialNumber&gt; child element.</remarks>
        public decimal X509SerialNumber {
            get {
                // The schema type is xs:integer, but the value is read as System.Decimal. It
                // therefore holds at most about 28 to 29 significant digits (roughly ±7.9e28).
                // Larger serial texts cannot be represented by this property.
                return FmTypedServices.ParseValue<decimal>(this.GetElement(XName.Get("X509SerialNumber", "http://www.w3.org/2000/09/xmldsig#")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
            set {
                // The value is written out under the xs:integer datatype, so a decimal with a
                // fractional part does not match that type.
                this.SetElement(XName.Get("X509SerialNumber", "http://www.w3.org/2000/09/xmldsig#"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
        }
        
        /// <summary>
        /// Gets the <see cref="IXMetaData.LocalElementsDictionary"/> for the current class.
        /// </summary>
        /// <remarks>This list is to be used internally, and by implementers of derived logic</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="System.Xml.Linq.XName"/> of the current class on the schema origin. 
        /// </summary>
        /// <returns>A <see cref="System.Xml.Linq.XName"/> refering to X509IssuerSerialType</returns>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("X509IssuerSerialType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.FmData;
            }
        }
        
        /// <summary>
        /// Gets the version independent <see cref="IXMetaData"/> factory interface.
        /// </summary>
        /// <remarks>Use this to create instances outside of associations.</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <returns>An <see cref="XTypedElement"/></returns>
        /// <remarks>This initiates a deep clone of the underlying <see cref="XElement"/></remarks>
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<X509IssuerSerialType>(this);
        }
        
        private static void BuildElementDictionary() {
            // Keys must be unique, because Dictionary.Add throws on a duplicate name. A second
            // entry for the same child would fail type initialization.
            localElementDictionary.Add(XName.Get("X509IssuerName", "http://www.w3.org/2000/09/xmldsig#"), typeof(string));
            localElementDictionary.Add(XName.Get("X509SerialNumber", "http://www.w3.org/2000/09/xmldsig#"), typeof(decimal));
        }
        
        /// <summary>
        /// Validation of contents will commence on reaching the topmost element that implements this
        /// method in the validation chain of <see cref="XNode"/>'s ancestors.
        /// </summary>
        /// <remarks> 
        ///   <para>Elements not registered in the 
        ///    <see cref="IXMetaData.GetValidationStates"/> 
        ///    or <see cref="IXMetaData.GetContentModel"/> 
        ///    for their containing element 
        ///    will be flagged as Unexpected on XSD 
        ///    Validation. 
        ///  </para>
        ///    <para>If no implementation exists in any ancestor 
        ///     isValid will return true.
        ///   </para>
        /// </remarks>
        /// <seealso cref="FmTypedServices.IsValid"/>
        /// <returns>Returns the <see cref="ContentModelEntity"/> for 
        /// the <see cref="XTypedElement"/></returns>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
