/*
 * Wraps an xmldsig Reference element in typed properties over the underlying XElement. Child
 * properties read and write named children through GetElement and SetElement and cast the result
 * to its wrapper class. Attribute properties parse and write their values through built-in XSD
 * datatypes. The static constructor fills a name-to-type dictionary and builds a sequence content
 * model once per type, and both are handed out through IXMetaData. C# runs that static constructor
 * before any instance is created, so the dictionary and model are ready before any property is
 * used.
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
    /// <summary>
    /// Typed wrapper for Reference: optional Transforms, a DigestMethod and a DigestValue in that
    /// order, with Id, URI and Type attributes.
    /// </summary>
    public class ReferenceType : XTypedElement, IXMetaData
    {
            /// <summary>
            /// Turns a raw XElement into a ReferenceType through the shared type manager, the same
            /// manager that IXMetaData.TypeManager reports.
            /// </summary>
            public static explicit operator ReferenceType(XElement xe)
            {
                return xe.ToXTypedElement<ReferenceType>(
                    LinqToXsdTypeManager.Instance);
            }

            public ReferenceType() : base() {}
            /// <summary>
            /// Returns null when there is no Transforms child; setting null removes it.
            /// </summary>
            public Transforms Transforms  
	        {
                get
                {
			        // The cast holds only because BuildElementDictionary maps this name to the
			        // Transforms class; without that entry the returned object would not be a
			        // Transforms.
			        return (Transforms)GetElement(XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"));
                }
                set
                {
                    SetElement(XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"), value);
                }
            }

            public DigestMethod DigestMethod  
	        {
                get
                {
			        return (DigestMethod)GetElement(XName.Get("DigestMethod", "http://www.w3.org/2000/09/xmldsig#"));
                }
                set
                {
                    // SetElement places DigestMethod between Transforms and DigestValue according
                    // to the static content model, whatever order the setters are called in.
                    SetElement(XName.Get("DigestMethod", "http://www.w3.org/2000/09/xmldsig#"), value);
                }
            }

            /// <summary>
            /// The digest of the referenced data; reading it as a typed wrapper depends on the
            /// dictionary entry for DigestValue below.
            /// </summary>
            public DigestValue DigestValue  
	        {
                get
                {
			        return (DigestValue)GetElement(XName.Get("DigestValue", "http://www.w3.org/2000/09/xmldsig#"));
                }
                set
                {
                    SetElement(XName.Get("DigestValue", "http://www.w3.org/2000/09/xmldsig#"), value);
                }
            }

            public System.String Id {
                get{
                    return Attribute(XName.Get("Id", "")).ParseValue<System.String>(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
                }
                set
                {
                    // The value is checked against xs:ID, so it must be a valid NCName; a value
                    // such as "1abc" is refused because an NCName cannot start with a digit.
                    SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
                }
            }

            public System.Uri URI {
                get{
                    // URI and Type are both read as anyUri; a missing attribute yields null rather
                    // than an empty URI.
                    return Attribute(XName.Get("URI", "")).ParseValue<System.Uri>(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
                }
                set
                {
                    SetAttribute(XName.Get("URI", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
                }
            }

            public System.Uri Type {
                get{
                    return Attribute(XName.Get("Type", "")).ParseValue<System.Uri>(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
                }
                set
                {
                    SetAttribute(XName.Get("Type", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
                }
            }

            /// <summary>
            /// This dictionary is static and shared by every instance, and only
            /// BuildElementDictionary fills it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
            {
				get
                {
					// Returns the shared dictionary itself rather than a copy, so any addition to
					// it changes child lookups for every ReferenceType.
					return localElementDictionary;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName
            {
				get
                {
					// This is the schema type name in the xmldsig namespace, not the element name
					// Reference.
					return XName.Get("ReferenceType", "http://www.w3.org/2000/09/xmldsig#");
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
                // Passing this type to CloneXTypedElement makes the copy come back as a
                // ReferenceType rather than only as the base type.
                return this.CloneXTypedElement<ReferenceType>();
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get
                {
                    return LinqToXsdTypeManager.Instance;
                }
            }

            static ReferenceType()
            {
                // The dictionary is filled first, and then the content model is built.
                BuildElementDictionary();
                // The sequence order decides where SetElement places a new child, so DigestValue
                // set before DigestMethod still ends up after it.
                contentModel = new SequenceContentModelEntity(new ContentModelEntity []{
						new NamedContentModelEntity( XName.Get( "Transforms", "http://www.w3.org/2000/09/xmldsig#" )),
						new NamedContentModelEntity( XName.Get( "DigestMethod", "http://www.w3.org/2000/09/xmldsig#" )),
						new NamedContentModelEntity( XName.Get( "DigestValue", "http://www.w3.org/2000/09/xmldsig#" ))});
            }

            /// <summary>
            /// This field is assigned only in the static constructor and is returned unchanged by
            /// GetContentModel.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            static private ContentModelEntity contentModel;

            /// <summary>
            /// Run once from the static constructor; calling it again would throw on the duplicate
            /// keys.
            /// </summary>
            private static void BuildElementDictionary()
            {
				// Each key must match the XName used by its property exactly, namespace included,
				// or lookups for that child miss the entry.
				localElementDictionary.Add(XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"), typeof(Transforms));
				localElementDictionary.Add(XName.Get("DigestMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(DigestMethod));
				localElementDictionary.Add(XName.Get("DigestValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(DigestValue));
			}

            ContentModelEntity IXMetaData.GetContentModel()
            {
                return contentModel;
            }
    }
}
