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
    ///         Simple Public Key Infrastructure (SPKI) data structure fragment,
    ///         only an S-expression based format defined.
    ///       
    /// </summary>
    public class SPKIDataType : XTypedElement, IXMetaData {
        
        /// <remarks>From the XSD Particle {Child}</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<byte[]> SPKISexpField;
        
        /// <summary>
        /// Holds the single named child, SPKISexp, mapped to byte[].
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Shared state machine built once by InitFSM in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static FSM validationStates;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SPKIDataType"/> class from an existing <see cref="XElement"/>.
        /// </summary>
        /// <remarks>NOTE TO INHERITORS: When overriding this class, this operator must be redefined </remarks>
        /// <param name="xe">The <see cref="XElement"/> that will own this content.</param>
        public static explicit operator SPKIDataType(XElement xe) {
            return FmTypedServices.ToXTypedElement<SPKIDataType>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creating the dictionary must precede BuildElementDictionary, because that method calls
        /// Add on the static field.
        /// </summary>
        static SPKIDataType() {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SPKIDataType"/> class.
        /// </summary>
        public SPKIDataType() : 
                base() {
        }
        
        /// <summary>
        /// Gets or sets the value of the <see cref="System.Collections.Generic.IList{T}"/> property, where <c>T</c> is of type <see cref="System.Byte[]"/>.
        /// </summary>
        /// <returns>A <see cref="System.Collections.Generic.IList{T}"/> that contains <see cref="System.Byte[]"/> objects that exist in the XML.</returns>
        /// <remarks>This property correspond to the sequence of &lt;SPKISexp&gt; child element(s).</remarks>
        public IList<byte[]> SPKISexp {
            get {
                // The wrapper is lazy and bound to this element. List edits add or remove the XML
                // children named SPKISexp.
                if ((this.SPKISexpField == null)) {
                    this.SPKISexpField = new XSimpleList<byte[]>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype, XName.Get("SPKISexp", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.SPKISexpField;
            }
            set {
                // Null clears only the cached wrapper. A later get rebuilds it from the current
                // XML.
                if ((value == null)) {
                    this.SPKISexpField = null;
                    return;
                }
                // The first assignment initializes a wrapper from the values. Later assignments
                // replace its contents through SetList.
                if ((this.SPKISexpField == null)) {
                    this.SPKISexpField = XSimpleList<byte[]>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype, value, XName.Get("SPKISexp", "http://www.w3.org/2000/09/xmldsig#"));
                    return;
                }
                FmTypedServices.SetList(this.SPKISexpField, value);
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
                // Exposes the foreign-namespace children that sit between SPKISexp entries.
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
        /// <returns>A <see cref="System.Xml.Linq.XName"/> refering to SPKIDataType</returns>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SPKIDataType", "http://www.w3.org/2000/09/xmldsig#");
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
            return FmTypedServices.CloneXTypedElement<SPKIDataType>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("SPKISexp", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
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
        /// The start state 1 is not accepting, so at least one SPKISexp is required, and it must
        /// come first.
        /// </summary>
        private static void InitFSM() {
            Dictionary<int, Transitions> dict = new Dictionary<int, Transitions>();
            dict.Add(1, new Transitions(new SingleTransition[] {
                        new SingleTransition(XName.Get("SPKISexp", "http://www.w3.org/2000/09/xmldsig#"), 2)}));
            // In state 2, more SPKISexp elements loop. A single element outside the xmldsig
            // namespace moves to 4.
            dict.Add(2, new Transitions(new SingleTransition[] {
                        new SingleTransition(XName.Get("SPKISexp", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 4)}));
            // State 4 only accepts another SPKISexp, so two foreign elements in a row are
            // rejected. Example: Sexp, foreign, Sexp is valid; Sexp, foreign, foreign is not.
            dict.Add(4, new Transitions(new SingleTransition[] {
                        new SingleTransition(XName.Get("SPKISexp", "http://www.w3.org/2000/09/xmldsig#"), 2)}));
            // Content may end after an SPKISexp (2) or after one trailing foreign element (4).
            validationStates = new FSM(1, new Set<int>(new int[] {
                            2,
                            4}), dict);
        }
    }
}
