/*
 * Wraps an xmldsig DigestMethod-style element as a typed object, with the Algorithm attribute read
 * and written as a URI and any child content reached only as wildcard elements. Validation uses
 * one static finite-state machine, built once by the static constructor and shared by every
 * instance. The explicit conversion from XElement and IXMetaData.TypeManager both use the type
 * manager from the MsgHead V2006_05_24 namespace.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.XmlDsig.V2000_09
{
    using VALMEBEX = global::FM;
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    
    
    /// <summary>
    ///Linq to Xsd representation of DigestMethodType.
    ///</summary>
    public class DigestMethodType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared by all instances and set once, by InitFSM, from the static constructor;
        /// GetValidationStates returns this same object to every caller.
        /// </summary>
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static FSM validationStates;
        
        /// <summary>
        ///Explicit conversion from XElement to DigestMethodType.
        ///</summary>
        public static explicit operator DigestMethodType(XElement xe)
        {
            // Uses the same type manager instance that IXMetaData.TypeManager reports, so
            // converted objects and new ones share one manager.
            return FmTypedServices.ToXTypedElement<DigestMethodType>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Static constructor that initializes the FSM
        ///</summary>
        static DigestMethodType()
        {
            InitFSM();
        }
        
        /// <summary>
        ///Initializes a new instance of the VALMEBEX.Common.DataModel.XmlDsig.V2000_09.DigestMethodType class.
        ///</summary>
        public DigestMethodType()
        {
        }
        
        public IEnumerable<XElement> Any
        {
            get
            {
                return base.GetWildCards(WildCard.DefaultWildCard);
            }
        }
        
        public System.Uri Algorithm
        {
            get 
            {
                // The attribute name has an empty namespace, so only an unqualified Algorithm
                // attribute matches; its text is parsed as xs:anyURI into a System.Uri, and the
                // setter writes it back with that same datatype.
                return FmTypedServices.ParseValue<System.Uri>(base.Attribute(XName.Get("Algorithm", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set 
            {
                base.SetAttribute(XName.Get("Algorithm", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("DigestMethodType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XmlDsig;
            }
        }
        
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Creates a deep copy of the current VALMEBEX.Common.DataModel.XmlDsig.V2000_09.DigestMethodType object.
        ///</summary>
        public override XTypedElement Clone()
        {
            // The result is typed as the base XTypedElement, so callers must cast it back to
            // DigestMethodType.
            return FmTypedServices.CloneXTypedElement(this);
        }

        FSM IXMetaData.GetValidationStates()
        {
            return validationStates;
        }
        
        private static void InitFSM()
        {
            // State 1 is both the start state and the only accepting state, and its only
            // transition loops back to itself on an element from a namespace other than xmldsig.
            // So zero, one or many foreign children validate, for example two elements from two
            // other namespaces, while an xmldsig-namespace child has no transition.
            Dictionary<int, Transitions> transitions = new Dictionary<int, Transitions>();
            transitions.Add(1, new Transitions(new SingleTransition[] {
                        new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 1)}));
            validationStates = new FSM(1, new Set<int>(1), transitions);
        }
    }
}
#pragma warning restore 1591
