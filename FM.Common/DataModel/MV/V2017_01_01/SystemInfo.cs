/*
 * Typed wrapper over a SystemInfo element in the mv 2017-01-01 namespace, with three string
 * children and one dateTime child. Reads and writes go through the base GetElement and SetElement
 * with the matching built-in XSD datatype. The static dictionary and sequence content model
 * describe the same four children to the type manager. The static constructor fills both before
 * the type is first used. Verify holds a list of these as its SystemInfo children.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;


namespace FM.Common.DataModel.MV.V2017_01_01
{
	public class SystemInfo: XTypedElement, IXMetaData
	{
		#region Construction
		public SystemInfo()
		{
		}

		/// <summary>
		/// Delegates to FmTypedServices.ToXTypedElement with the shared type manager; the operator
		/// is explicit, so a cast is required.
		/// </summary>
		public static explicit operator SystemInfo(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<SystemInfo>(xe, LinqToXsdTypeManager.Instance);
		}
		#endregion

		#region XSD content
		#region Properties 
		/// <summary>
		/// Reads the child named by local name plus the mv namespace and parses it with the XSD
		/// string datatype; SystemName and Version work the same way.
		/// </summary>
		public string SystemCode
		{
			get { return FmTypedServices.ParseValue<string>(GetElement(XName.Get("SystemCode", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
			set { SetElement(XName.Get("SystemCode", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
		}

		public string SystemName
		{
			get { return FmTypedServices.ParseValue<string>(GetElement(XName.Get("SystemName", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
			set { SetElement(XName.Get("SystemName", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
		}

		public string Version
		{
			get { return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Version", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
			set { SetElement(XName.Get("Version", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
		}

		/// <summary>
		/// Unlike the string properties, this is a non-nullable DateTime that is read and written
		/// with the XSD dateTime datatype. The CLR type here, that datatype and the
		/// typeof(DateTime) entry in the element dictionary are kept in step.
		/// </summary>
		public DateTime TimeLastUpdated
		{
			get { return FmTypedServices.ParseValue<DateTime>(GetElement(XName.Get("TimeLastUpdated", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype); }
			set { SetElement(XName.Get("TimeLastUpdated", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype); }
		}
		#endregion

		#region IXMetaData implementation
		/// <summary>
		/// Explicit interface members, so they are visible only through IXMetaData; they hand the
		/// type manager this type's element map.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{get {return localElementDictionary;}}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{get {return XName.Get("SystemInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01");}}

		/// <summary>
		/// Fragment origin, as for ServiceVendorInfo; only Verify reports Element.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{get {return SchemaOrigin.Fragment;}}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{get {return LinqToXsdTypeManager.Instance;}}
		#endregion

		#region Static ContenModel initialization
		/// <summary>
		/// Static state shared by all instances and set only by the static constructor.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static Dictionary<XName, Type> localElementDictionary;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static ContentModelEntity contentModel;

		/// <summary>
		/// Assigning the dictionary first matters because BuildElementDictionary adds to it. The
		/// sequence fixes the order SystemCode, SystemName, Version, TimeLastUpdated.
		/// </summary>
		static SystemInfo()
		{
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(
				new NamedContentModelEntity(XName.Get("SystemCode", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")),
				new NamedContentModelEntity(XName.Get("SystemName", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")),
				new NamedContentModelEntity(XName.Get("Version", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")),
				new NamedContentModelEntity(XName.Get("TimeLastUpdated", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")));
		}
		#endregion
		#endregion
		
		#region Clone
		/// <summary>Returns a deep copy of this element.</summary>
		/// <returns>An independent copy of this instance: a new element with new parent = null and the same data content as this object.</returns>
		public override XTypedElement Clone()
		{
			// Copies through FmTypedServices, with SystemInfo as the type argument.
			return FmTypedServices.CloneXTypedElement<SystemInfo>(this);
		}
		#endregion
		
		#region Helpers
		/// <summary>
		/// Add throws on a duplicate name, which would fail the type initializer. TimeLastUpdated
		/// is the one entry mapped to DateTime rather than string.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("SystemCode", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(string));
			localElementDictionary.Add(XName.Get("SystemName", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Version", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(string));
			localElementDictionary.Add(XName.Get("TimeLastUpdated", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(DateTime));
		}

		/// <summary>
		/// Returns the single sequence built in the static constructor.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
		#endregion
	}
}
