/*
 * Gives typed access to an XML Signature signature-method element: an Algorithm URI attribute, an
 * optional HMACOutputLength integer child read as a nullable decimal, and untyped wildcard
 * children. The static constructor first registers HMACOutputLength's type in a local element
 * dictionary and then builds a three-state validation automaton. The LinqToXsd runtime sees both
 * only through the explicit IXMetaData members, alongside the schema name and type manager.
 */
using System;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Xml.XPath;
using Xml.Schema.Linq;
using System.Xml.Serialization;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;


namespace FM.Common.DataModel.XmlDsig.V2000_09
{
    using VALMEBEX = global::FM;
    public class SignatureMethodType : XTypedElement, IXMetaData
    {
            public static explicit operator SignatureMethodType(XElement xe)
            {
                return xe.ToXTypedElement<SignatureMethodType>(
                    LinqToXsdTypeManager.Instance);
            }

            public SignatureMethodType() : base() {}
            public Nullable<System.Decimal> HMACOutputLength 
	        {
                get
                {
                    // GetElement can yield null when the child is missing, and the getter then
                    // returns null instead of parsing, so callers must check HasValue. Text that
                    // is present is parsed as xs:integer into a decimal.
                    var xe = GetElement(XName.Get("HMACOutputLength", "http://www.w3.org/2000/09/xmldsig#"));
			        return xe != null? xe.ParseValue<System.Decimal>(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype) : (decimal?)default(decimal?);
                }
                set
                {
                    SetElementWithValidation(XName.Get("HMACOutputLength", "http://www.w3.org/2000/09/xmldsig#"), value, "HMACOutputLength", HMACOutputLengthType.TypeDefinition);
                }
	        }

            public IEnumerable<XElement> Any 
	        {
	            get 
		        {
		            // Children other than HMACOutputLength are not typed here; this returns the
		            // elements that match the default wildcard.
		            return GetWildCards(WildCard.DefaultWildCard);
		        }
	        }

            public System.Uri Algorithm {
                get{
                    return Attribute(XName.Get("Algorithm", "")).ParseValue<System.Uri>(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
                }
                set
                {
                    SetAttribute(XName.Get("Algorithm", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
            {
				get
                {
					return localElementDictionary;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName
            {
				get
                {
					return XName.Get("SignatureMethodType", "http://www.w3.org/2000/09/xmldsig#");
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get
                {
                    return SchemaOrigin.Fragment;
                }
            }

            public override XTypedElement Clone()
            {
                return this.CloneXTypedElement<SignatureMethodType>();
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get
                {
                    return LinqToXsdTypeManager.Instance;
                }
            }

            /// <summary>
            /// The dictionary is built before the automaton. A static constructor runs once, so
            /// Dictionary.Add never meets a duplicate key here.
            /// </summary>
            static SignatureMethodType()
            {
                BuildElementDictionary();
                InitFSM();
            }

            private static void BuildElementDictionary()
            {
				localElementDictionary.Add(XName.Get("HMACOutputLength", "http://www.w3.org/2000/09/xmldsig#"), typeof(System.Decimal));
			}

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            static private FSM validationStates;

            /// <summary>
            /// State 1 is the start. HMACOutputLength moves to state 2, and an element from a
            /// namespace other than the XML Signature one moves to state 3; both of those states
            /// loop only on such foreign elements. All three states accept, so empty content is
            /// valid. Example: [HMACOutputLength, ext:a, ext:b] runs 1→2→2→2 and passes. [ext:a,
            /// HMACOutputLength] reaches state 3, which has no HMACOutputLength transition, so it
            /// fails, and so does a second HMACOutputLength.
            /// </summary>
            private static void InitFSM()
            {
                var d = new Dictionary<int, Transitions>();
                d.Add(1, new Transitions(new SingleTransition[] {
				new SingleTransition(XName.Get("HMACOutputLength", "http://www.w3.org/2000/09/xmldsig#"), 2),
				new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 3)}));
                d.Add(2, new Transitions(new SingleTransition[] {
				new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 2)}));
                d.Add(3, new Transitions(new SingleTransition[] {
				new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 3)}));
                validationStates = new FSM(1, new Set<int>(new [] { 2, 1, 3}), d);
			}

            FSM IXMetaData.GetValidationStates()
            {
                return validationStates;
            }
    }
}
