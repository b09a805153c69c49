/*
 * Gives typed access to an XML Signature signature-value element whose text content is base64
 * binary and which carries an Id attribute typed xs:ID. It builds no validation automaton and no
 * element dictionary. Its IXMetaData content model is the library default, because the value lives
 * in the element's text rather than in child elements.
 */
using System;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using Xml.Schema.Linq;
using System.Xml.Serialization;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;


namespace FM.Common.DataModel.XmlDsig.V2000_09
{
    using VALMEBEX = global::FM;
    public class SignatureValueType : XTypedElement, IXMetaData
    {
            public static explicit operator SignatureValueType(XElement xe)
            {
                return xe.ToXTypedElement<SignatureValueType>(
                    LinqToXsdTypeManager.Instance);
            }

            public SignatureValueType() : base() {}
            public System.Byte[] TypedValue {
                get{
                    // Reads the wrapped element's text through Untyped and decodes it as
                    // xs:base64Binary into a byte array.
                    return Untyped.ParseValue<System.Byte[]>(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
                }
                set
                {
                    // Encodes the bytes back into base64 text and stores it as the element's
                    // value, replacing the previous signature bytes.
                    SetValue(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
                }
            }
            public System.String Id {
                get{
                    // Id has no namespace and is typed xs:ID, so under XML Schema its value must
                    // be a valid name that is unique within the document.
                    return Attribute(XName.Get("Id", "")).ParseValue<System.String>(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
                }
                set
                {
                    SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
                }
            }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName
            {
				get
                {
					return XName.Get("SignatureValueType", "http://www.w3.org/2000/09/xmldsig#");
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
                return this.CloneXTypedElement<SignatureValueType>();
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
            /// Returns the default entity because there is no sequence of child elements to
            /// enforce, only text.
            /// </summary>
            ContentModelEntity IXMetaData.GetContentModel()
            {
                return ContentModelEntity.Default;
            }
    }
}
