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
    /// Holds arbitrary content under three optional attributes: Id, MimeType and Encoding. There is
    /// no named child, so it has no local element dictionary. All children are reached through Any.
    /// </summary>
    public class ObjectType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Single-state machine: any element from any namespace is accepted, any number of times.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static FSM validationStates;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectType"/> class from an existing <see cref="XElement"/>.
        /// </summary>
        /// <remarks>NOTE TO INHERITORS: When overriding this class, this operator must be redefined </remarks>
        /// <param name="xe">The <see cref="XElement"/> that will own this content.</param>
        public static explicit operator ObjectType(XElement xe) {
            // Subclasses must redefine this operator, or casting yields this base type.
            return FmTypedServices.ToXTypedElement<ObjectType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Only the FSM is needed here, because there are no named children to register.
        /// </summary>
        static ObjectType() {
            InitFSM();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectType"/> class.
        /// </summary>
        public ObjectType() : 
                base() {
        }
        
        /// <summary>
        /// The wildcard element representing any top level element that does not match a distinct named particle.
        /// </summary>
        /// <remarks>
        /// Maps to a <see cref="System.Collections.Generic.IEnumerable{T}"/> of type <see cref="System.Xml.Linq.XElement"/> and contains 
        /// all <see cref="System.Xml.Linq.XElement"/> that are not matched to named particles on the associated type.
        /// </remarks>
        public IEnumerable<XElement> Any {
            get {
                // Returns every child element, because no named particle exists to match.
                return this.GetWildCards(WildCard.DefaultWildCard);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the <see cref="System.String"/> attribute named <c>Id</c>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> representation of the underlying value or <see langword="null"/> if no attribute exists.</returns>
        /// <remarks>This property corresponds to an attribute named <c>Id</c>.</remarks>
        public string Id {
            get {
                // Typed as xs:ID, so the value must be an NCName and unique among IDs in the
                // document for XSD validity. Returns null when the attribute is absent.
                return FmTypedServices.ParseValue<string>(this.Attribute(XName.Get("Id", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the <see cref="System.String"/> attribute named <c>MimeType</c>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> representation of the underlying value or <see langword="null"/> if no attribute exists.</returns>
        /// <remarks>This property corresponds to an attribute named <c>MimeType</c>.</remarks>
        public string MimeType {
            get {
                // Free-form string with no format check here. Null means the attribute is missing.
                return FmTypedServices.ParseValue<string>(this.Attribute(XName.Get("MimeType", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("MimeType", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the <see cref="System.Uri"/> attribute named <c>Encoding</c>.
        /// </summary>
        /// <returns>A <see cref="System.Uri"/> representation of the underlying value or <see langword="null"/> if no attribute exists.</returns>
        /// <remarks>This property corresponds to an attribute named <c>Encoding</c>.</remarks>
        public System.Uri Encoding {
            get {
                // Parsed as anyURI into System.Uri. An absent attribute yields null.
                return FmTypedServices.ParseValue<System.Uri>(this.Attribute(XName.Get("Encoding", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("Encoding", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        /// <summary>
        /// Gets the <see cref="System.Xml.Linq.XName"/> of the current class on the schema origin. 
        /// </summary>
        /// <returns>A <see cref="System.Xml.Linq.XName"/> refering to ObjectType</returns>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ObjectType", "http://www.w3.org/2000/09/xmldsig#");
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
            return FmTypedServices.CloneXTypedElement<ObjectType>(this);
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
        /// <returns>Returns the <see cref="FSM"/> of 
        /// the <see cref="XTypedElement"/></returns>
        FSM IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        private static void InitFSM() {
            Dictionary<int, Transitions> dict = new Dictionary<int, Transitions>();
            // "##any" loops back to state 1, so every child element keeps the machine in the same
            // state.
            dict.Add(1, new Transitions(new SingleTransition[] {
                        new SingleTransition(new WildCard("##any", "http://www.w3.org/2000/09/xmldsig#"), 1)}));
            // The start state is also accepting, so an Object with no children is valid.
            validationStates = new FSM(1, new Set<int>(1), dict);
        }
    }
}
