using System.Xml.Linq;
using System.Xml.Schema;
using FM.Common.DataModel.FmTypedParsing;
using Xml.Schema.Linq;

// The KITH data types as the MsgHead schema declares them in its own namespace. Their generated file was not
// among the sources; they are written here in the form of the Stds types, from what the callers use.
namespace FM.Common.DataModel.MsgHead.V2006_05_24
{
	/// <summary>
	/// A simple code: value V and its display name DN.
	/// </summary>
	public class CS : XTypedElement, IXMetaData, global::FM.Common.DataModel.ICodedString
	{
		public static explicit operator CS(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<CS>(xe, LinqToXsdTypeManager.Instance);
		}

		/// <summary>
		/// Copies the values of the project's plain CodedString; null stays null.
		/// </summary>
		public static implicit operator CS(global::FM.Common.DataModel.CodedString value)
		{
			if (ReferenceEquals(value, null))
				return null;
			return new CS
			{
				V = value.V,
				DN = value.DN,
			};
		}

		/// <summary>
		/// Copies the values of the same data type from the Stds schema; null stays null.
		/// </summary>
		public static explicit operator CS(global::FM.Common.DataModel.Stds.CS value)
		{
			if (ReferenceEquals(value, null))
				return null;
			return new CS
			{
				V = value.V,
				DN = value.DN,
			};
		}

		/// <summary>
		/// Copies the values of the same data type from the AppRec schema; null stays null.
		/// </summary>
		public static implicit operator CS(global::FM.Common.DataModel.AppRec.V2004_11_20.CS value)
		{
			if (ReferenceEquals(value, null))
				return null;
			return new CS
			{
				V = value.V,
				DN = value.DN,
			};
		}

		public string V
		{
			get
			{
				return FmTypedServices.ParseValue<string>(this.Attribute(XName.Get("V", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("V", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
			}
		}

		public string DN
		{
			get
			{
				return FmTypedServices.ParseValue<string>(this.Attribute(XName.Get("DN", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("DN", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("CS", "http://www.kith.no/xmlstds/msghead/2006-05-24");
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Fragment;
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
			return FmTypedServices.CloneXTypedElement<CS>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}

	/// <summary>
	/// A coded value: value V in code system S (an OID), display name DN and original text OT.
	/// </summary>
	public class CV : XTypedElement, IXMetaData, global::FM.Common.DataModel.ICodedValue
	{
		public static explicit operator CV(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<CV>(xe, LinqToXsdTypeManager.Instance);
		}

		/// <summary>
		/// Copies the values of the project's plain CodedValue; null stays null.
		/// </summary>
		public static implicit operator CV(global::FM.Common.DataModel.CodedValue value)
		{
			if (ReferenceEquals(value, null))
				return null;
			return new CV
			{
				V = value.V,
				S = value.S,
				DN = value.DN,
				OT = value.OT,
			};
		}

		/// <summary>
		/// Copies the values of the same data type from the Stds schema; null stays null.
		/// </summary>
		public static implicit operator CV(global::FM.Common.DataModel.Stds.CV value)
		{
			if (ReferenceEquals(value, null))
				return null;
			return new CV
			{
				V = value.V,
				S = value.S,
				DN = value.DN,
				OT = value.OT,
			};
		}

		/// <summary>
		/// Copies the values of the same data type from the AppRec schema; null stays null.
		/// </summary>
		public static implicit operator CV(global::FM.Common.DataModel.AppRec.V2004_11_20.CV value)
		{
			if (ReferenceEquals(value, null))
				return null;
			return new CV
			{
				V = value.V,
				S = value.S,
				DN = value.DN,
				OT = value.OT,
			};
		}

		public string V
		{
			get
			{
				return FmTypedServices.ParseValue<string>(this.Attribute(XName.Get("V", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("V", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
			}
		}

		public string S
		{
			get
			{
				return FmTypedServices.ParseValue<string>(this.Attribute(XName.Get("S", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("S", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
			}
		}

		public string DN
		{
			get
			{
				return FmTypedServices.ParseValue<string>(this.Attribute(XName.Get("DN", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("DN", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}

		public string OT
		{
			get
			{
				return FmTypedServices.ParseValue<string>(this.Attribute(XName.Get("OT", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("OT", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("CV", "http://www.kith.no/xmlstds/msghead/2006-05-24");
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Fragment;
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
			return FmTypedServices.CloneXTypedElement<CV>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}

	/// <summary>
	/// A point in time, as the date or date-time text in the V attribute.
	/// </summary>
	public class TS : XTypedElement, IXMetaData
	{
		public static explicit operator TS(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<TS>(xe, LinqToXsdTypeManager.Instance);
		}

		public string V
		{
			get
			{
				return FmTypedServices.ParseValue<string>(this.Attribute(XName.Get("V", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("V", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("TS", "http://www.kith.no/xmlstds/msghead/2006-05-24");
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Fragment;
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
			return FmTypedServices.CloneXTypedElement<TS>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}

	/// <summary>
	/// The KITH oid simple type (an object identifier as a token); holds only its validator.
	/// </summary>
	public sealed class oid
	{
		private oid()
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token), null);
	}
}
