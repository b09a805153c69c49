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
    /// Holds a list of Reference children plus an optional Id attribute.
    /// </summary>
    public class ManifestType : XTypedElement, IXMetaData {
        
        /// <remarks>From the XSD Particle {Child}</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Reference> ReferenceField;
        
        /// <summary>
        /// Maps the Reference child name to the Reference type, so children are materialized as
        /// typed objects.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model containing only Reference. Other named children are flagged as unexpected
        /// on validation.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ManifestType"/> class from an existing <see cref="XElement"/>.
        /// </summary>
        /// <remarks>NOTE TO INHERITORS: When overriding this class, this operator must be redefined </remarks>
        /// <param name="xe">The <see cref="XElement"/> that will own this content.</param>
        public static explicit operator ManifestType(XElement xe) {
            return FmTypedServices.ToXTypedElement<ManifestType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static ManifestType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Built after the dictionary. Validation uses this model instead of an FSM for this
            // type.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ManifestType"/> class.
        /// </summary>
        public ManifestType() : 
                base() {
        }
        
        /// <summary>
        /// Gets or sets the value of the <see cref="System.Collections.Generic.IList{T}"/> property, where <c>T</c> is of type <see cref="FM.Common.DataModel.XmlDsig.V2000_09.Reference"/>.
        /// </summary>
        /// <returns>A <see cref="System.Collections.Generic.IList{T}"/> that contains <see cref="FM.Common.DataModel.XmlDsig.V2000_09.Reference"/> objects that exist in the XML.</returns>
        /// <remarks>This property correspond to the sequence of &lt;Reference&gt; child element(s).</remarks>
        public IList<Reference> Reference {
            get {
                // The typed list is created lazily through the type manager and cached. It reads
                // and writes the XML children named Reference directly.
                if ((this.ReferenceField == null)) {
                    this.ReferenceField = new XTypedList<Reference>(this, LinqToXsdTypeManager.Instance, XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.ReferenceField;
            }
            set {
                // Null drops only the cached list. The next get rebuilds it from the current
                // children.
                if ((value == null)) {
                    this.ReferenceField = null;
                    return;
                }
                // The first set builds the list from the given values. Later sets replace its
                // contents through SetList.
                if ((this.ReferenceField == null)) {
                    this.ReferenceField = XTypedList<Reference>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"));
                    return;
                }
                FmTypedServices.SetList(this.ReferenceField, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the <see cref="System.String"/> attribute named <c>Id</c>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> representation of the underlying value or <see langword="null"/> if no attribute exists.</returns>
        /// <remarks>This property corresponds to an attribute named <c>Id</c>.</remarks>
        public string Id {
            get {
                // xs:ID type: the value must be an NCName and unique among IDs in the document.
                // Null when absent.
                return FmTypedServices.ParseValue<string>(this.Attribute(XName.Get("Id", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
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
        /// <returns>A <see cref="System.Xml.Linq.XName"/> refering to ManifestType</returns>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ManifestType", "http://www.w3.org/2000/09/xmldsig#");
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
            // Deep clone: the copy does not share the underlying XElement tree with this instance.
            return FmTypedServices.CloneXTypedElement<ManifestType>(this);
        }
        
        private static void BuildElementDictionary() {
            // The entry maps to the Reference class, not a simple type, so reads yield typed
            // wrappers.
            localElementDictionary.Add(XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"), typeof(Reference));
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
