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
    ///         RFC2440 PGP data structure fragment .
    ///       
    /// </summary>
    public class PGPDataType : XTypedElement, IXMetaData {
        
        /// <remarks>From the XSD Particle {Child}</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<byte[]> PGPKeyPacketField;
        
        /// <summary>
        /// Maps each named child to its CLR type. Both PGP children map to byte[], carried as
        /// base64Binary in the XML.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// State machine shared by all instances. It is built once in InitFSM.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static FSM validationStates;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PGPDataType"/> class from an existing <see cref="XElement"/>.
        /// </summary>
        /// <remarks>NOTE TO INHERITORS: When overriding this class, this operator must be redefined </remarks>
        /// <param name="xe">The <see cref="XElement"/> that will own this content.</param>
        public static explicit operator PGPDataType(XElement xe) {
            return FmTypedServices.ToXTypedElement<PGPDataType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static PGPDataType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The FSM is built after the dictionary, but it does not read it. It only needs
            // validationStates to be set before the first validation.
            InitFSM();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PGPDataType"/> class.
        /// </summary>
        public PGPDataType() : 
                base() {
        }
        
        /// <summary>
        /// Gets or sets the value of the <see cref="System.Byte[]"/> property.
        /// </summary>
        /// <returns> A <see cref="System.Byte[]"/> representation of the underlying value.</returns>
        /// <remarks>This property corresponds to the value of the &lt;PGPKeyID&gt; child element.</remarks>
        public byte[] PGPKeyID {
            get {
                // PGPKeyID is base64Binary, so the text is decoded to raw bytes on read and
                // encoded again on write.
                return FmTypedServices.ParseValue<byte[]>(this.GetElement(XName.Get("PGPKeyID", "http://www.w3.org/2000/09/xmldsig#")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                this.SetElement(XName.Get("PGPKeyID", "http://www.w3.org/2000/09/xmldsig#"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the <see cref="System.Collections.Generic.IList{T}"/> property, where <c>T</c> is of type <see cref="System.Byte[]"/>.
        /// </summary>
        /// <returns>A <see cref="System.Collections.Generic.IList{T}"/> that contains <see cref="System.Byte[]"/> objects that exist in the XML.</returns>
        /// <remarks>This property correspond to the sequence of &lt;PGPKeyPacket&gt; child element(s).</remarks>
        public IList<byte[]> PGPKeyPacket {
            get {
                // The list wrapper is created lazily and cached. It is bound to this element, so
                // edits to it go into the XML children named PGPKeyPacket.
                if ((this.PGPKeyPacketField == null)) {
                    this.PGPKeyPacketField = new XSimpleList<byte[]>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype, XName.Get("PGPKeyPacket", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.PGPKeyPacketField;
            }
            set {
                // Null only drops the cached wrapper. The next get builds a fresh one over
                // whatever children are present then.
                if ((value == null)) {
                    this.PGPKeyPacketField = null;
                    return;
                }
                // With no cached wrapper, a new one is built from the given values. Otherwise the
                // existing wrapper's contents are replaced through SetList.
                if ((this.PGPKeyPacketField == null)) {
                    this.PGPKeyPacketField = XSimpleList<byte[]>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype, value, XName.Get("PGPKeyPacket", "http://www.w3.org/2000/09/xmldsig#"));
                    return;
                }
                FmTypedServices.SetList(this.PGPKeyPacketField, value);
            }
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
                // Returns child elements that match no named particle, such as the
                // foreign-namespace elements the FSM admits.
                return this.GetWildCards(WildCard.DefaultWildCard);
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
        /// <returns>A <see cref="System.Xml.Linq.XName"/> refering to PGPDataType</returns>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("PGPDataType", "http://www.w3.org/2000/09/xmldsig#");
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
            return FmTypedServices.CloneXTypedElement<PGPDataType>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("PGPKeyID", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(XName.Get("PGPKeyPacket", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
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
        
        /// <summary>
        /// State 1 is the start and is not accepting, so an empty PGPData is invalid. It needs
        /// PGPKeyID, PGPKeyPacket, or both.
        /// </summary>
        private static void InitFSM() {
            Dictionary<int, Transitions> dict = new Dictionary<int, Transitions>();
            // From the start, PGPKeyID leads to 2. PGPKeyPacket alone leads to 8, which allows
            // only foreign elements after it.
            dict.Add(1, new Transitions(new SingleTransition[] {
                        new SingleTransition(XName.Get("PGPKeyID", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new SingleTransition(XName.Get("PGPKeyPacket", "http://www.w3.org/2000/09/xmldsig#"), 8)}));
            // After PGPKeyID comes at most one PGPKeyPacket (to 4), or foreign elements directly
            // (to 5). A second PGPKeyPacket has no transition, even though the property exposes a
            // list.
            dict.Add(2, new Transitions(new SingleTransition[] {
                        new SingleTransition(XName.Get("PGPKeyPacket", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 5)}));
            dict.Add(4, new Transitions(new SingleTransition[] {
                        new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 4)}));
            dict.Add(5, new Transitions(new SingleTransition[] {
                        new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 5)}));
            dict.Add(8, new Transitions(new SingleTransition[] {
                        new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 8)}));
            // Accepting states: 2 (key ID only), 4 (ID then packet), 5 (ID then foreign elements)
            // and 8 (packet only). Example: PGPKeyID, PGPKeyPacket, foreign element ends in 4 and
            // is valid.
            validationStates = new FSM(1, new Set<int>(new int[] {
                            2,
                            4,
                            5,
                            8}), dict);
        }
    }
}
