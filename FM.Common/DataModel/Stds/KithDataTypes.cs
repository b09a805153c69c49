/*
 * Wraps the standard's coded and quantity data types as typed views over XML elements, for use by
 * LinqToXsd-style message classes. Each value lives in an attribute with no namespace. Getters
 * read it through FmTypedServices.ParseValue with a built-in XSD datatype, and setters write it
 * through SetAttribute with that same datatype. The IXMetaData members give the shared type
 * manager each type's schema name, its fragment origin and a default content model. Explicit casts
 * wrap an existing XElement, Clone copies one, and the implicit operators on CS and CV build new
 * elements from values held by other classes.
 */
using System.Xml.Linq;
using System.Xml.Schema;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using Xml.Schema.Linq;

// The KITH standard data types (kith.xsd) that the generated message classes and the type manager name.
// Their generated file was not among the sources; they are written here in the same form as REAL and URL,
// from what the callers use: a coded value or quantity held in attributes.
namespace FM.Common.DataModel.Stds
{
	/// <summary>
	/// The abstract base type of the KITH data types.
	/// </summary>
	public abstract class @base : XTypedElement, IXMetaData
	{
		/// <summary>
		/// The IXMetaData members are explicit interface implementations, so they are reached only
		/// through an IXMetaData reference and never appear on the type's public surface.
		/// DebuggerBrowsable hides them from debugger views.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				// The local name and namespace together form the name this type reports; changing
				// either part makes the type report a different schema type.
				return XName.Get("base", "http://www.kith.no/xmlstds");
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				// Fragment marks the type as coming from a schema fragment, the same origin every
				// type in this file reports.
				return SchemaOrigin.Fragment;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				// Every type here returns the one LinqToXsdTypeManager.Instance, so metadata
				// lookups and the XElement casts below all go through the same registry.
				return LinqToXsdTypeManager.Instance;
			}
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			// The default content model declares no child-element structure, which fits types
			// whose values sit only in attributes.
			return ContentModelEntity.Default;
		}
	}

	/// <summary>
	/// A boolean value in the V attribute.
	/// </summary>
	public class BL : XTypedElement, IXMetaData
	{
		/// <summary>
		/// The cast is explicit because the element may not be a BL. It is wrapped through
		/// ToXTypedElement with the same type manager that IXMetaData.TypeManager returns.
		/// </summary>
		public static explicit operator BL(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<BL>(xe, LinqToXsdTypeManager.Instance);
		}

		public bool? V
		{
			get
			{
				// A missing V attribute gives null, not false, so callers can tell "not stated"
				// apart from "no".
				XAttribute x = this.Attribute(XName.Get("V", ""));
				// The text is parsed with the xs:boolean datatype, whose lexical forms are true,
				// false, 1 and 0. For example, V="1" reads as true.
				return x != null ? new bool?(FmTypedServices.ParseValue<bool>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype)) : default(bool?);
			}
			set
			{
				// The nullable value goes to SetAttribute together with the boolean datatype, so
				// it is written in the same xs:boolean form that the getter parses.
				this.SetAttribute(XName.Get("V", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("BL", "http://www.kith.no/xmlstds");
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

		/// <summary>
		/// Clone is declared to return XTypedElement, so callers that need a BL must cast the copy.
		/// </summary>
		public override XTypedElement Clone()
		{
			return FmTypedServices.CloneXTypedElement<BL>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}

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
			// ReferenceEquals is used so that any == overload on CodedString is not called just to
			// test for null.
			if (ReferenceEquals(value, null))
				return null;
			// A new element is built, and each initializer goes through a property setter that
			// writes the matching attribute. The result is a separate object, so editing it leaves
			// the source untouched.
			return new CS
			{
				V = value.V,
				DN = value.DN,
			};
		}

		/// <summary>
		/// Copies the code and display name of the project's plain CodedValue (a yes/no code list
		/// value filling a message's CS field); null stays null.
		/// </summary>
		public static implicit operator CS(global::FM.Common.DataModel.CodedValue value)
		{
			// CodedValue also carries S and OT, but CS has no attributes for them, so only V and
			// DN are copied. For example, a CodedValue with V "N", a code system and DN "Nei"
			// becomes a CS with V "N" and DN "Nei", and the code system is dropped.
			if (ReferenceEquals(value, null))
				return null;
			return new CS
			{
				V = value.V,
				DN = value.DN,
			};
		}

		/// <summary>
		/// Copies the values of the same data type from the MsgHead schema; null stays null.
		/// </summary>
		public static implicit operator CS(global::FM.Common.DataModel.MsgHead.V2006_05_24.CS value)
		{
			// The MsgHead and AppRec CS classes are distinct CLR types, so they cannot be assigned
			// here directly; these conversions copy their two values into a new instance of this
			// type.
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
				// V uses the xs:token datatype, while DN below uses xs:string, so the two
				// attributes are handled with different XSD datatypes.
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
				return XName.Get("CS", "http://www.kith.no/xmlstds");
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

		/// <summary>
		/// The copy is made through CloneXTypedElement with this class as the type argument.
		/// </summary>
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
			// All four values are copied, unlike the CodedValue-to-CS conversion, which keeps only
			// V and DN.
			return new CV
			{
				V = value.V,
				S = value.S,
				DN = value.DN,
				OT = value.OT,
			};
		}

		/// <summary>
		/// Copies the values of the same data type from the MsgHead schema; null stays null.
		/// </summary>
		public static implicit operator CV(global::FM.Common.DataModel.MsgHead.V2006_05_24.CV value)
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
				// S holds the code system identifier and uses the token datatype, the same as V.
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
				// OT is the original text, handled as xs:string like DN.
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
				return XName.Get("CV", "http://www.kith.no/xmlstds");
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
	/// Encapsulated data; the content is kept as it stands in the XML.
	/// </summary>
	public class ED : XTypedElement, IXMetaData
	{
		/// <summary>
		/// ED has no typed accessors, so callers reach its content through the XML of the element
		/// itself.
		/// </summary>
		public static explicit operator ED(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<ED>(xe, LinqToXsdTypeManager.Instance);
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("ED", "http://www.kith.no/xmlstds");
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
			return FmTypedServices.CloneXTypedElement<ED>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}

	/// <summary>
	/// An amount of money: value V in currency U.
	/// </summary>
	public class MO : XTypedElement, IXMetaData
	{
		public static explicit operator MO(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<MO>(xe, LinqToXsdTypeManager.Instance);
		}

		public decimal? V
		{
			get
			{
				XAttribute x = this.Attribute(XName.Get("V", ""));
				// A missing V gives null. A present one is parsed as xs:decimal into a decimal, so
				// "125.50" reads as 125.50m without any binary rounding, unlike the double used in
				// PQ.
				return x != null ? new decimal?(FmTypedServices.ParseValue<decimal>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype)) : default(decimal?);
			}
			set
			{
				this.SetAttribute(XName.Get("V", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
			}
		}

		public string U
		{
			get
			{
				// U names the currency as a token.
				return FmTypedServices.ParseValue<string>(this.Attribute(XName.Get("U", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("U", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("MO", "http://www.kith.no/xmlstds");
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
			return FmTypedServices.CloneXTypedElement<MO>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}

	/// <summary>
	/// A physical quantity: value V in unit U.
	/// </summary>
	public class PQ : XTypedElement, IXMetaData, global::FM.Common.DataModel.IPhysicalQuantity
	{
		public static explicit operator PQ(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<PQ>(xe, LinqToXsdTypeManager.Instance);
		}

		public double? V
		{
			get
			{
				XAttribute x = this.Attribute(XName.Get("V", ""));
				// A missing V gives null, which is distinct from 0. A present one is parsed as
				// xs:double, so an exponent form such as "1.5E2" reads as 150.0.
				return x != null ? new double?(FmTypedServices.ParseValue<double>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Double).Datatype)) : default(double?);
			}
			set
			{
				this.SetAttribute(XName.Get("V", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Double).Datatype);
			}
		}

		public string U
		{
			get
			{
				// U names the unit of the quantity as a token.
				return FmTypedServices.ParseValue<string>(this.Attribute(XName.Get("U", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("U", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("PQ", "http://www.kith.no/xmlstds");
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
			return FmTypedServices.CloneXTypedElement<PQ>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}

	/// <summary>
	/// Plain text; the content is kept as it stands in the XML.
	/// </summary>
	public class TN : XTypedElement, IXMetaData
	{
		/// <summary>
		/// Like ED, TN exposes no typed value, and its text is read from the underlying element.
		/// </summary>
		public static explicit operator TN(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<TN>(xe, LinqToXsdTypeManager.Instance);
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("TN", "http://www.kith.no/xmlstds");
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
			return FmTypedServices.CloneXTypedElement<TN>(this);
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
				// V is read with the xs:string datatype rather than as a date type, so no date
				// parsing happens here. Callers get the text as written, whether it holds a date
				// alone or a date and time.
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
				return XName.Get("TS", "http://www.kith.no/xmlstds");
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
		/// <summary>
		/// The private constructor prevents instances, so the class serves only as a holder for its
		/// static validator.
		/// </summary>
		private oid()
		{
		}

		/// <summary>
		/// The validator is built on the built-in token simple type alone, and oid values are
		/// checked as tokens with nothing further passed to it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token), null);
	}
}
