/*
 * Wraps an XML-DSig KeyInfoType element (2000/09 namespace) as a typed LINQ-to-XSD object, so each
 * known child element kind is reached through a list property and the Id attribute through a
 * string property. The lists are created lazily, each bound to this element and to the child's
 * qualified name. A static constructor builds a child-name-to-type map and a validation state
 * machine once; every instance shares them and hands them out through the IXMetaData members.
 * Conversion from XElement and cloning both go through FmTypedServices with the MsgHead
 * V2006_05_24 type manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;

namespace FM.Common.DataModel.XmlDsig.V2000_09
{
    using VALMEBEX = global::FM;
    /// <summary>
    /// There are no comments for KeyInfoType in the schema.
    /// </summary>
    public class KeyInfoType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list for KeyName children; it stays null until the KeyName getter or setter first
        /// creates it. The other list fields below follow the same rule.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<KeyName> KeyNameField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<KeyValue> KeyValueField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<RetrievalMethod> RetrievalMethodField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<X509Data> X509DataField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PGPData> PGPDataField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<SPKIData> SPKIDataField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<MgmtData> MgmtDataField;
        /// <summary>
        /// Shared by all instances and filled once by BuildElementDictionary from the static
        /// constructor; maps each known child element name to the CLR type used for it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        /// <summary>
        /// Shared state machine built once by InitFSM and returned unchanged by GetValidationStates
        /// for every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static FSM validationStates;

        public static explicit operator KeyInfoType(XElement xe)
        {
            // Wraps the given element through FmTypedServices using the MsgHead V2006_05_24 type
            // manager, the same manager the typed list properties and TypeManager use.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KeyInfoType>(xe, (ILinqToXsdTypeManager)VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static KeyInfoType()
        {
            // The dictionary must exist before BuildElementDictionary adds to it; reversing these
            // two lines would throw a NullReferenceException while the type initializes.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            InitFSM();
        }

        public KeyInfoType()
        {
        }

        /// <summary>
        /// KeyName and MgmtData use simple lists checked against the built-in xs:string datatype,
        /// while the other child lists are typed lists resolved through the type manager.
        /// </summary>
        public IList<KeyName> KeyName
        {
            get
            {
                if (KeyNameField == null)
                {
                    // The first read creates an empty list tied to this element, so callers always
                    // get a non-null list to add to.
                    KeyNameField = new XSimpleList<KeyName>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return KeyNameField;
            }
            set
            {
                // Assigning null only drops the cached list object; the next read builds a new
                // one.
                if (value == null)
                {
                    KeyNameField = null;
                }
                else if (KeyNameField == null)
                {
                    // When no list is cached yet, Initialize builds it from the supplied items in
                    // one step.
                    KeyNameField = XSimpleList<KeyName>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"));
                }
                else
                {
                    // When a list is already cached, the items are copied into it through
                    // FmTypedServices.SetList rather than replacing the list object.
                    VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<KeyName>(KeyNameField, value);
                }
            }
        }

        public IList<KeyValue> KeyValue
        {
            get
            {
                if (KeyValueField == null)
                {
                    // Typed lists take the type manager instead of a datatype, so each KeyValue
                    // child is read and written as a typed element.
                    KeyValueField = new XTypedList<KeyValue>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return KeyValueField;
            }
            set
            {
                if (value == null)
                {
                    KeyValueField = null;
                }
                else if (KeyValueField == null)
                {
                    KeyValueField = XTypedList<KeyValue>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"));
                }
                else
                {
                    VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<KeyValue>(KeyValueField, value);
                }
            }
        }

        public IList<RetrievalMethod> RetrievalMethod
        {
            get
            {
                if (RetrievalMethodField == null)
                {
                    RetrievalMethodField = new XTypedList<RetrievalMethod>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return RetrievalMethodField;
            }
            set
            {
                if (value == null)
                {
                    RetrievalMethodField = null;
                }
                else if (RetrievalMethodField == null)
                {
                    RetrievalMethodField = XTypedList<RetrievalMethod>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"));
                }
                else
                {
                    VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<RetrievalMethod>(RetrievalMethodField, value);
                }
            }
        }

        public IList<X509Data> X509Data
        {
            get
            {
                if (X509DataField == null)
                {
                    X509DataField = new XTypedList<X509Data>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return X509DataField;
            }
            set
            {
                if (value == null)
                {
                    X509DataField = null;
                }
                else if (X509DataField == null)
                {
                    X509DataField = XTypedList<X509Data>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"));
                }
                else
                {
                    VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<X509Data>(X509DataField, value);
                }
            }
        }

        public IList<PGPData> PGPData
        {
            get
            {
                if (PGPDataField == null)
                {
                    PGPDataField = new XTypedList<PGPData>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return PGPDataField;
            }
            set
            {
                if (value == null)
                {
                    PGPDataField = null;
                }
                else if (PGPDataField == null)
                {
                    PGPDataField = XTypedList<PGPData>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"));
                }
                else
                {
                    VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<PGPData>(PGPDataField, value);
                }
            }
        }

        public IList<SPKIData> SPKIData
        {
            get
            {
                if (SPKIDataField == null)
                {
                    SPKIDataField = new XTypedList<SPKIData>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return SPKIDataField;
            }
            set
            {
                if (value == null)
                {
                    SPKIDataField = null;
                }
                else if (SPKIDataField == null)
                {
                    SPKIDataField = XTypedList<SPKIData>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"));
                }
                else
                {
                    VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<SPKIData>(SPKIDataField, value);
                }
            }
        }

        public IList<MgmtData> MgmtData
        {
            get
            {
                if (MgmtDataField == null)
                {
                    MgmtDataField = new XSimpleList<MgmtData>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return MgmtDataField;
            }
            set
            {
                if (value == null)
                {
                    MgmtDataField = null;
                }
                else if (MgmtDataField == null)
                {
                    MgmtDataField = XSimpleList<MgmtData>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"));
                }
                else
                {
                    VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<MgmtData>(MgmtDataField, value);
                }
            }
        }

        public IEnumerable<XElement> Any
        {
            get
            {
                // Returns the children that match the default wildcard instead of a named child
                // element; there is no setter, so this is read-only here.
                return base.GetWildCards(WildCard.DefaultWildCard);
            }
        }

        public string Id
        {
            get
            {
                // Reads the unqualified Id attribute and parses it with the built-in xs:ID
                // datatype.
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.Attribute(XName.Get("Id", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set
            {
                // Writes the attribute through the same xs:ID datatype used for reading.
                base.SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }

        /// <summary>
        /// The IXMetaData members are implemented explicitly, so they are reachable only through
        /// that interface; they return static or constant values and never depend on instance
        /// state.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("KeyInfoType", "http://www.w3.org/2000/09/xmldsig#"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.NativelyGenerated; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// Builds a copy through FmTypedServices.CloneXTypedElement and returns it typed as the
        /// base XTypedElement.
        /// </summary>
        public override XTypedElement Clone()
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<KeyInfoType>(this);
        }

        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a duplicate key, so a
        /// second call on the same dictionary would fail on the first name. The seven names here
        /// match the seven named transitions in CreateTransitions.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"), typeof(KeyName));
            localElementDictionary.Add(XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(KeyValue));
            localElementDictionary.Add(XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(RetrievalMethod));
            localElementDictionary.Add(XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), typeof(X509Data));
            localElementDictionary.Add(XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), typeof(PGPData));
            localElementDictionary.Add(XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), typeof(SPKIData));
            localElementDictionary.Add(XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"), typeof(MgmtData));
        }

        FSM IXMetaData.GetValidationStates()
        {
            return validationStates;
        }

        /// <summary>
        /// Each call returns a new transition set. Each named child leads to its own even state,
        /// and any element from a namespace other than the target namespace leads to state 16. For
        /// example, reading KeyName leads to state 2 and reading PGPData leads to state 10.
        /// </summary>
        private static Transitions CreateTransitions()
        {
            return new Transitions(new SingleTransition[]
            {
                new SingleTransition(XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"), 2),
                new SingleTransition(XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), 4),
                new SingleTransition(XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), 6),
                new SingleTransition(XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), 8),
                new SingleTransition(XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), 10),
                new SingleTransition(XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), 12),
                new SingleTransition(XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"), 14),
                new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 16)
            });
        }

        private static void InitFSM()
        {
            // State 1 is passed to the FSM as its first argument and is the only state that no
            // transition leads to.
            Dictionary<int, Transitions> transitions = new Dictionary<int, Transitions>();
            // Every state gets the same transitions, including state 1, so any listed child may
            // follow any other, in any order and as many times as it appears.
            foreach (int state in new int[] { 1, 2, 4, 6, 8, 10, 12, 14, 16 })
            {
                // CreateTransitions is called once per state, so each state holds its own
                // Transitions object and none are shared.
                transitions.Add(state, CreateTransitions());
            }
            // All states except 1 are in the second-argument set. A trace shows the effect:
            // KeyName then X509Data then MgmtData goes 1 to 2 to 8 to 14 and ends in a listed
            // state, while an element with no children stays in state 1, which is not in the set.
            validationStates = new FSM(1, new Set<int>(new int[] { 2, 4, 6, 8, 10, 12, 14, 16 }), transitions);
        }
    }
}
