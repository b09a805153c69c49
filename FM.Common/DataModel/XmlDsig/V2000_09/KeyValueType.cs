/*
 * Wraps an XML Digital Signature KeyValue element as a typed LINQ to XSD object whose content is a
 * DSAKeyValue, an RSAKeyValue or an element from another namespace. The static constructor builds
 * a name-to-type dictionary and a validation state machine once, before the type is first used,
 * and every instance shares them. The explicit IXMetaData members hand that shared metadata to the
 * LINQ to XSD runtime. The typed properties read and write child elements by their
 * xmldsig-qualified names on the underlying XML. Conversion from XElement and cloning go through
 * FmTypedServices with the shared MsgHead type manager.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
namespace FM.Common.DataModel.XmlDsig.V2000_09 {
    public class KeyValueType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// Conversion uses the same MsgHead type manager that IXMetaData.TypeManager returns, so
        /// the parsed object and its children resolve against one registry.
        /// </summary>
        public static explicit operator KeyValueType(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KeyValueType>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary adds to it. InitFSM does
        /// not use the dictionary and only fills the static state machine.
        /// </summary>
        static KeyValueType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        public KeyValueType() {
        }
        /// <summary>
        /// Each single-argument constructor sets only one of the two key children, which fits the
        /// state machine's rule of exactly one child.
        /// </summary>
        public KeyValueType(DSAKeyValue DSAKeyValue) {
            this.DSAKeyValue = DSAKeyValue;
        }
        public KeyValueType(RSAKeyValue RSAKeyValue) {
            this.RSAKeyValue = RSAKeyValue;
        }
        public DSAKeyValue DSAKeyValue {
            get {
                return ((DSAKeyValue)(base.GetElement(System.Xml.Linq.XName.Get("DSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"))));
            }
            set {
                // Setting both DSAKeyValue and RSAKeyValue writes two children. The state machine
                // has no transition out of state 2 or 4, so it does not allow that.
                base.SetElement(System.Xml.Linq.XName.Get("DSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), value);
            }
        }
        public RSAKeyValue RSAKeyValue {
            get {
                return ((RSAKeyValue)(base.GetElement(System.Xml.Linq.XName.Get("RSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("RSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), value);
            }
        }
        /// <summary>
        /// This is a read-only view of the children that LINQ to XSD matches with its default
        /// wildcard. It is computed on each read and is not cached.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return base.GetWildCards(Xml.Schema.Linq.WildCard.DefaultWildCard);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("KeyValueType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Local;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance));
            }
        }
        /// <summary>
        /// Perform a deep copy of the object tree.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<KeyValueType>(this);
        }
        private static void BuildElementDictionary() {
            // A duplicate name would make Dictionary.Add throw inside the static constructor, and
            // the type would then fail to initialize.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(DSAKeyValue));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(RSAKeyValue));
        }
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }
        /// <summary>
        /// State 1 is the start. DSAKeyValue leads to state 2, RSAKeyValue to state 4, and a
        /// wildcard element to state 6. None of those states has outgoing transitions, so a second
        /// child matches nothing.
        /// </summary>
        private static void InitFSM() {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> transitionTable = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            // The wildcard is ##other relative to the xmldsig namespace. It matches elements from
            // a different namespace, so an xmldsig element with any other local name matches none
            // of these transitions.
            transitionTable.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("DSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("RSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 6)}));
            // States 2, 4 and 6 are accepting. The start state 1 is not, so by this table an empty
            // KeyValue ends in a non-accepting state.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(new int[] {
                            2,
                            4,
                            6}), transitionTable);
        }
    }
}
