/*
 * Gives typed access to an XML Signature signed-info element: a CanonicalizationMethod child, a
 * SignatureMethod child, a list of Reference children and an Id attribute. Single children are
 * read and replaced through GetElement and SetElement. The Reference list is a lazily created
 * XTypedList bound to this element. The static constructor maps each child name to its typed class
 * and then fixes a sequence content model in that order, which the runtime reads through the
 * explicit IXMetaData members.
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
    public class SignedInfoType : XTypedElement, IXMetaData
    {
            /// <summary>
            /// Caches the Reference list view. It is null until the first read or assignment, and
            /// assigning null resets it to null.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XTypedList<Reference> ReferenceField;

            public static explicit operator SignedInfoType(XElement xe)
            {
                return xe.ToXTypedElement<SignedInfoType>(
                    LinqToXsdTypeManager.Instance);
            }

            public SignedInfoType() : base() {}
            public CanonicalizationMethod CanonicalizationMethod  
	        {
                get
                {
			        return (CanonicalizationMethod)GetElement(XName.Get("CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#"));
                }
                set
                {
                    SetElement(XName.Get("CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#"), value);
                }
            }

            public SignatureMethod SignatureMethod  
	        {
                get
                {
			        return (SignatureMethod)GetElement(XName.Get("SignatureMethod", "http://www.w3.org/2000/09/xmldsig#"));
                }
                set
                {
                    SetElement(XName.Get("SignatureMethod", "http://www.w3.org/2000/09/xmldsig#"), value);
                }
            }

            public IList<Reference> Reference
            {
                get {
                    // Created on first access, so reading Reference on an element with no
                    // Reference children still gives a list bound to this element under the
                    // Reference name.
                    if(ReferenceField == null)
                    {
                        ReferenceField = new XTypedList<Reference>(
                            this, LinqToXsdTypeManager.Instance, 
                            XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    return ReferenceField;
                }
                set
                {
                    // Assigning null only drops the cached view; the next get builds a new view
                    // bound to this element.
                    if (value == null)
                    {
                        ReferenceField = null;
                    }
                    else
                    {
                        if(ReferenceField == null)
                        {
                            // With no cached view yet, Initialize builds one from the supplied
                            // items. The early return stops SetList from applying the same items a
                            // second time.
                            ReferenceField = XTypedList<Reference>.Initialize(
                                this, LinqToXsdTypeManager.Instance, value, 
                                XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"));
                            return;
                        }
                        // An existing view is kept and its contents are replaced from value
                        // through FmTypedServices.SetList.
                        FmTypedServices.SetList(ReferenceField, value);
                    }
                }
            }

            public System.String Id {
                get{
                    // Id has no namespace and is parsed as xs:ID, the same attribute shape the
                    // signature-value type uses.
                    return Attribute(XName.Get("Id", "")).ParseValue<System.String>(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
                }
                set
                {
                    SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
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
					return XName.Get("SignedInfoType", "http://www.w3.org/2000/09/xmldsig#");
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
                return this.CloneXTypedElement<SignedInfoType>();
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
            /// BuildElementDictionary depends on localElementDictionary's field initializer having
            /// already run, which C# guarantees before the static constructor body. The sequence
            /// lists CanonicalizationMethod, SignatureMethod and Reference in that order, which is
            /// the child order the runtime checks against.
            /// </summary>
            static SignedInfoType()
            {
                BuildElementDictionary();
                contentModel = new SequenceContentModelEntity(new ContentModelEntity []{
						new NamedContentModelEntity( XName.Get( "CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#" )),
						new NamedContentModelEntity( XName.Get( "SignatureMethod", "http://www.w3.org/2000/09/xmldsig#" )),
						new NamedContentModelEntity( XName.Get( "Reference", "http://www.w3.org/2000/09/xmldsig#" ))});
            }

            /// <summary>
            /// Assigned only in the static constructor and shared by all instances; GetContentModel
            /// returns this same object every time.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            static private ContentModelEntity contentModel;

            /// <summary>
            /// Maps each child name to its typed class. Add would throw on a repeated name, but
            /// this method runs only once, from the static constructor.
            /// </summary>
            private static void BuildElementDictionary()
            {
				localElementDictionary.Add(XName.Get("CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(CanonicalizationMethod));
				localElementDictionary.Add(XName.Get("SignatureMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(SignatureMethod));
				localElementDictionary.Add(XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"), typeof(Reference));
			}

            ContentModelEntity IXMetaData.GetContentModel()
            {
                return contentModel;
            }
    }
}
