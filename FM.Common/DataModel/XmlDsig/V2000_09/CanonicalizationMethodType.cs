/*
 * Gives typed access to an XML Signature canonicalization-method element. The Algorithm attribute
 * is read and written as a URI, and child elements are exposed untyped through a wildcard. The
 * static constructor builds a validation automaton once. The LinqToXsd runtime reaches that
 * automaton, the schema type name and the type manager only through the explicitly implemented
 * IXMetaData members.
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
    public class CanonicalizationMethodType : XTypedElement, IXMetaData
    {
            /// <summary>
            /// Converts an existing XElement into this typed view through the shared type manager;
            /// use this cast when working from parsed XML.
            /// </summary>
            public static explicit operator CanonicalizationMethodType(XElement xe)
            {
                return xe.ToXTypedElement<CanonicalizationMethodType>(
                    LinqToXsdTypeManager.Instance);
            }

            public CanonicalizationMethodType() : base() {}
            public IEnumerable<XElement> Any 
	        {
	            get 
		        {
		            // Returns the child elements matched by the default wildcard. The automaton
		            // accepts any element, so no child has a typed property of its own and this is
		            // how the children are read.
		            return GetWildCards(WildCard.DefaultWildCard);
		        }
	        }

            public System.Uri Algorithm {
                get{
                    // The attribute has no namespace, so it is found by local name alone; its text
                    // is parsed with the xs:anyURI datatype, and the setter writes it back with
                    // the same datatype.
                    return Attribute(XName.Get("Algorithm", "")).ParseValue<System.Uri>(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
                }
                set
                {
                    SetAttribute(XName.Get("Algorithm", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName
            {
				get
                {
					return XName.Get("CanonicalizationMethodType", "http://www.w3.org/2000/09/xmldsig#");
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

            /// <summary>
            /// Returns a duplicate of the same typed class, so callers keep this API on the copy.
            /// </summary>
            public override XTypedElement Clone()
            {
                return this.CloneXTypedElement<CanonicalizationMethodType>();
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get
                {
                    return LinqToXsdTypeManager.Instance;
                }
            }

            static CanonicalizationMethodType()
            {
                InitFSM();
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            static private FSM validationStates;

            /// <summary>
            /// The automaton has one state: state 1 is both the start and an accepting state, and
            /// it loops on an element from any namespace. Content such as no children, or [a:x,
            /// b:y, c:z], stays in state 1 and is valid.
            /// </summary>
            private static void InitFSM()
            {
                var d = new Dictionary<int, Transitions>();
                d.Add(1, new Transitions(new SingleTransition[] {
				new SingleTransition(new WildCard("##any", "http://www.w3.org/2000/09/xmldsig#"), 1)}));
                validationStates = new FSM(1, new Set<int>(new [] { 1}), d);
			}

            FSM IXMetaData.GetValidationStates()
            {
                return validationStates;
            }
    }
}
