/*
 * Wraps an xmldsig element with open content: child elements are accepted by a wildcard and read
 * back through Any. Target is an xs:anyURI attribute parsed to System.Uri, and Id is an xs:ID
 * attribute; both are in no namespace. Instead of a content model, the type supplies a small
 * finite-state machine, built once by the static constructor, which IXMetaData.GetValidationStates
 * hands to the validation code.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.XmlDsig.V2000_09 {
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using System.Collections.Generic;
    
    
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
    [DebuggerNonUserCodeAttribute()]
    [SchemaName("SignaturePropertyType", "http://www.w3.org/2000/09/xmldsig#")]
    [SchemaOrigin(SchemaOrigin.Global)]
    public class SignaturePropertyType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by all instances and assigned only in InitFSM.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static FSM validationStates;

        static SignaturePropertyType() {
            InitFSM();
        }
        
        public SignaturePropertyType() {
        }

        public static explicit operator SignaturePropertyType(XElement xe) {
            return FmTypedServices.ToXTypedElement<SignaturePropertyType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Returns the children matched by the default wildcard. The property has no setter.
        /// </summary>
        public IEnumerable<XElement> Any {
            get {
                return base.GetWildCards(WildCard.DefaultWildCard);
            }
        }
        
        public System.Uri Target {
            get {
        // Parsed with the xs:anyURI datatype into System.Uri, so the caller gets a Uri object
        // rather than the raw attribute text.
        return FmTypedServices.ParseValue<System.Uri>(Attribute(System.Xml.Linq.XName.Get("Target", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("Target", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        public string Id {
            get {
        return FmTypedServices.ParseValue<string>(Attribute(System.Xml.Linq.XName.Get("Id", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SignaturePropertyType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Global;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<SignaturePropertyType>(this);
        }
        
        FSM IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// State 1 is the start state, and state 2 is the only accepting state. From either state,
        /// an element matched by ##other against the xmldsig namespace, that is one from another
        /// namespace, moves the machine to state 2. Worked cases: no children leave it in state 1,
        /// which does not accept; one foreign child moves it to state 2, which accepts; three
        /// foreign children loop on state 2 and are still accepted. A child in the xmldsig
        /// namespace has no transition from either state.
        /// </summary>
        private static void InitFSM() {
            Dictionary<int, Transitions> transitionsTable = new Dictionary<int, Transitions>();
            transitionsTable.Add(1, new Transitions(new SingleTransition[] {
                        new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 2)}));
            transitionsTable.Add(2, new Transitions(new SingleTransition[] {
                        new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 2)}));
            validationStates = new FSM(1, new Set<int>(2), transitionsTable);
        }
    }
}

#pragma warning restore 1591
