/*
 * Wraps an element with two optional child elements, NUM then DENOM. Each child is exposed as a
 * decimal but read and written with the XML Schema integer datatype. The static constructor builds
 * the shared element-to-type map and a sequence content model once, and the IXMetaData members
 * hand out both. Casting and cloning delegate to FmTypedServices with the shared
 * LinqToXsdTypeManager.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Schema;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.Stds
{
	public class RTO : XTypedElement, IXMetaData
	{

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, global::System.Type> localElementDictionary;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;

		public static explicit operator RTO(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<RTO>(xe, LinqToXsdTypeManager.Instance);
		}

		static RTO()
		{
			// The dictionary must exist before BuildElementDictionary runs, because that method
			// adds to it directly.
			localElementDictionary = new Dictionary<XName, global::System.Type>();
			BuildElementDictionary();
			// This sequence fixes the child order as NUM before DENOM.
			contentModel = new SequenceContentModelEntity(
					new ContentModelEntity[] 
                    {
                            new NamedContentModelEntity(XName.Get("NUM", "")),
                            new NamedContentModelEntity(XName.Get("DENOM", ""))
                    });
		}

		public RTO()
		{
		}

		public decimal? NUM
		{
			get
			{
				XElement XNUM = this.GetElement(XName.Get("NUM", ""));
				// A missing NUM child gives null; otherwise the element is parsed with the integer
				// schema datatype, even though the property type is decimal.
				return XNUM != null ? new decimal?(FmTypedServices.ParseValue<decimal>(XNUM, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype)) : default(decimal?);
			}
			set
			{
				this.SetElement(XName.Get("NUM", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
			}
		}

		public decimal? DENOM
		{
			get
			{
				XElement XDENOM = this.GetElement(XName.Get("DENOM", ""));
				// DENOM follows the same rule as NUM: null when the child is absent, parsed with
				// the integer datatype otherwise.
				return XDENOM != null ? new decimal?(FmTypedServices.ParseValue<decimal>(XDENOM, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype)) : default(decimal?);
			}
			set
			{
				this.SetElement(XName.Get("DENOM", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, global::System.Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("RTO", "http://www.kith.no/xmlstds");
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
			return FmTypedServices.CloneXTypedElement<RTO>(this);
		}

		private static void BuildElementDictionary()
		{
			// Both children map to decimal, matching the NUM and DENOM properties; Dictionary.Add
			// would throw if a name were listed twice.
			localElementDictionary.Add(XName.Get("NUM", ""), typeof(decimal));
			localElementDictionary.Add(XName.Get("DENOM", ""), typeof(decimal));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
}
