/*
 * Wraps an element whose only modeled data is the unqualified attribute V, read and written as a
 * System.Uri through the XML Schema anyURI datatype. Casting and cloning go through
 * FmTypedServices with the shared LinqToXsdTypeManager, and REF holds one of these as its content.
 */
using System;
using System.Xml.Linq;
using System.Xml.Schema;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.Stds
{
	public class URL : XTypedElement, IXMetaData
	{
		public static explicit operator URL(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<URL>(xe, LinqToXsdTypeManager.Instance);
		}

		public URL()
		{
		}

		public global::System.Uri V
		{
			get
			{
				// V is parsed with the anyURI datatype, the same one the setter writes with.
				return FmTypedServices.ParseValue<global::System.Uri>(this.Attribute(XName.Get("V", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("V", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("URL", "http://www.kith.no/xmlstds");
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Unknown;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}

		public override XTypedElement Clone()
		{
			return FmTypedServices.CloneXTypedElement<URL>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}
}
