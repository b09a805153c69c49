/*
 * Typed wrapper over a ServiceVendorInfo element in the mv 2017-01-01 namespace, exposing four
 * string child elements as properties. Each property reads and writes its child through the base
 * GetElement and SetElement with the built-in XSD string datatype. The static dictionary and
 * sequence content model describe the same four names to the LinqToXsd type manager. The static
 * constructor builds both before the type is first used. Verify reuses this type for its
 * OperationSupplierInfo child.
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
	public class ServiceVendorInfo: XTypedElement, IXMetaData
	{
		#region Construction
		public ServiceVendorInfo()
		{
		}

		/// <summary>
		/// Converts an untyped element by delegating to FmTypedServices.ToXTypedElement with the
		/// shared type manager; because the operator is explicit, callers must write the cast.
		/// </summary>
		public static explicit operator ServiceVendorInfo(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<ServiceVendorInfo>(xe, LinqToXsdTypeManager.Instance);
		}
		#endregion

		#region XSD content
		#region Properties 
		public string ServiceVendorName
		{
			// Looks up the child by qualified name, which is the local name plus the mv namespace,
			// and parses its text with the XSD string datatype; the other three properties follow
			// the same pattern with their own names.
			get { return FmTypedServices.ParseValue<string>(GetElement(XName.Get("ServiceVendorName", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
			set { SetElement(XName.Get("ServiceVendorName", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
		}

		public string ContactName
		{
			get { return FmTypedServices.ParseValue<string>(GetElement(XName.Get("ContactName", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
			set { SetElement(XName.Get("ContactName", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
		}

		public string ContactMail
		{
			get { return FmTypedServices.ParseValue<string>(GetElement(XName.Get("ContactMail", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
			set { SetElement(XName.Get("ContactMail", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
		}

		public string ContactPhone
		{
			get { return FmTypedServices.ParseValue<string>(GetElement(XName.Get("ContactPhone", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
			set { SetElement(XName.Get("ContactPhone", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
		}
		#endregion

		#region IXMetaData implementation
		/// <summary>
		/// Maps each child element name to its CLR type. The metadata members are explicit
		/// interface implementations, so they are reachable only through an IXMetaData reference.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{get {return localElementDictionary;}}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{get {return XName.Get("ServiceVendorInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01");}}

		/// <summary>
		/// Reports Fragment, whereas Verify, which also offers Load, Parse and Save, reports
		/// Element.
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
		/// Static and shared by all instances; only the static constructor writes these fields.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static Dictionary<XName, Type> localElementDictionary;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static ContentModelEntity contentModel;

		/// <summary>
		/// The dictionary must be assigned before BuildElementDictionary runs, since that helper
		/// calls Add on it. The sequence fixes the child order as ServiceVendorName, ContactName,
		/// ContactMail, ContactPhone.
		/// </summary>
		static ServiceVendorInfo()
		{
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(
				new NamedContentModelEntity(XName.Get("ServiceVendorName", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")),
				new NamedContentModelEntity(XName.Get("ContactName", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")),
				new NamedContentModelEntity(XName.Get("ContactMail", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")),
				new NamedContentModelEntity(XName.Get("ContactPhone", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")));
		}
		#endregion
		#endregion
		
		#region Clone
		/// <summary>Returns a deep copy of this element.</summary>
		/// <returns>An independent copy of this instance: a new element with new parent = null and the same data content as this object.</returns>
		public override XTypedElement Clone()
		{
			// Delegates the copy to FmTypedServices, passing this class as the type argument.
			return FmTypedServices.CloneXTypedElement<ServiceVendorInfo>(this);
		}
		#endregion
		
		#region Helpers
		/// <summary>
		/// Dictionary.Add throws on a duplicate key. A name listed twice would make the static
		/// constructor fail, and with it every use of this type. Keep these four entries in step
		/// with the properties and the content model.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("ServiceVendorName", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(string));
			localElementDictionary.Add(XName.Get("ContactName", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(string));
			localElementDictionary.Add(XName.Get("ContactMail", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(string));
			localElementDictionary.Add(XName.Get("ContactPhone", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(string));
		}

		/// <summary>
		/// Returns the sequence built once in the static constructor; every instance shares the
		/// same object.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
		#endregion
	}
}
