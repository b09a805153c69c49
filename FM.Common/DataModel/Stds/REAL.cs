/*
 * Wraps an XML element whose only modeled data is an optional double held in the unqualified
 * attribute V. Casting from XElement and cloning go through FmTypedServices, and the metadata
 * members report the shared LinqToXsdTypeManager instance.
 */
using System.Xml.Linq;
using System.Xml.Schema;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.Stds
{
	public class REAL : XTypedElement, IXMetaData
	{
		public static explicit operator REAL(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<REAL>(xe, LinqToXsdTypeManager.Instance);
		}

		public REAL()
		{
		}

		public double? V
		{
			get
			{
				XAttribute XV = this.Attribute(XName.Get("V", ""));
				// A missing V attribute gives null; otherwise its text is parsed against the XML
				// Schema double datatype.
				return XV != null ? new double?(FmTypedServices.ParseValue<double>(XV, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Double).Datatype)) : default(double?);
			}
			set
			{
				// The value is written through SetAttribute with the same double datatype the
				// getter reads with.
				this.SetAttribute(XName.Get("V", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Double).Datatype);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("REAL", "http://www.kith.no/xmlstds");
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
			return FmTypedServices.CloneXTypedElement<REAL>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			// The default content model is reported because this type models no child elements.
			return ContentModelEntity.Default;
		}
	}
}
