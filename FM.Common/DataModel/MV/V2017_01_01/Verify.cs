/*
 * Typed root element Verify in the mv 2017-01-01 namespace. It holds a list of SystemInfo
 * children, one OperationSupplierInfo child typed as ServiceVendorInfo, and a list of KeyValuePair
 * AdditionalInfo children. The two lists are wrapped lazily in XTypedList objects that are cached
 * in private fields and bound to this element. The single child goes through the base GetElement
 * and SetElement. Unlike the two fragment types, it reports origin Element and adds file, reader,
 * writer and string entry points that delegate to FmTypedServices.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Xml.Serialization;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;


namespace FM.Common.DataModel.MV.V2017_01_01
{
	public class Verify: XTypedElement, IXMetaData, IMessage
	{
		#region Construction
		public Verify()
		{
		}

		public static explicit operator Verify(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<Verify>(xe, LinqToXsdTypeManager.Instance);
		}
		#endregion

		#region XSD content
		#region Children 
		/// <summary>
		/// Cached list wrappers, null until the first read or assignment. Each one is tied to this
		/// element and to a single child name.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private XTypedList<SystemInfo> SystemInfoField;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private XTypedList<KeyValuePair> AdditionalInfoField;
		#endregion


		#region Properties 
		public IList<SystemInfo> SystemInfo
		{
			get
			{
				// Created on first access, so reading the property never returns null.
				if (SystemInfoField == null) SystemInfoField = new XTypedList<SystemInfo>(this, LinqToXsdTypeManager.Instance, XName.Get("SystemInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"));
				return SystemInfoField; 
			}
			set
			{
				// Assigning null only drops the cached wrapper; the next read creates a new one.
				if (value == null) SystemInfoField = null;
				else
				{
					// The first assignment builds the wrapper from the given items via Initialize.
					// Later assignments keep the existing wrapper and pass the items to
					// FmTypedServices.SetList.
					if (SystemInfoField == null) SystemInfoField = XTypedList<SystemInfo>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("SystemInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"));
					else FmTypedServices.SetList(SystemInfoField, value);
				}
			}
		}

		/// <summary>
		/// The element is named OperationSupplierInfo but its content type is ServiceVendorInfo.
		/// Both the cast on read and the typeof(ServiceVendorInfo) entry in the element dictionary
		/// rely on that mapping.
		/// </summary>
		public ServiceVendorInfo OperationSupplierInfo
		{
			get { return (ServiceVendorInfo) GetElement(XName.Get("OperationSupplierInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")); }
			set { SetElement(XName.Get("OperationSupplierInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), value); }
		}

		/// <summary>
		/// Follows the same lazy-wrapper and null-reset pattern as SystemInfo, for the
		/// AdditionalInfo children.
		/// </summary>
		public IList<KeyValuePair> AdditionalInfo
		{
			get
			{
				if (AdditionalInfoField == null) AdditionalInfoField = new XTypedList<KeyValuePair>(this, LinqToXsdTypeManager.Instance, XName.Get("AdditionalInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"));
				return AdditionalInfoField; 
			}
			set
			{
				if (value == null) AdditionalInfoField = null;
				else
				{
					if (AdditionalInfoField == null) AdditionalInfoField = XTypedList<KeyValuePair>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("AdditionalInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"));
					else FmTypedServices.SetList(AdditionalInfoField, value);
				}
			}
		}
		#endregion

		#region IXMetaData implementation
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{get {return localElementDictionary;}}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{get {return XName.Get("Verify", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01");}}

		/// <summary>
		/// Reports Element, whereas the SystemInfo and ServiceVendorInfo types it contains report
		/// Fragment.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{get {return SchemaOrigin.Element;}}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{get {return LinqToXsdTypeManager.Instance;}}
		#endregion

		#region Static ContenModel initialization
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static Dictionary<XName, Type> localElementDictionary;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static ContentModelEntity contentModel;

		/// <summary>
		/// The dictionary is assigned before BuildElementDictionary adds to it. The sequence fixes
		/// the order SystemInfo, OperationSupplierInfo, AdditionalInfo.
		/// </summary>
		static Verify()
		{
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(
				new NamedContentModelEntity(XName.Get("SystemInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")),
				new NamedContentModelEntity(XName.Get("OperationSupplierInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")),
				new NamedContentModelEntity(XName.Get("AdditionalInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")));
		}
		#endregion
		#endregion


		#region Load
		/// <summary>
		/// Each Save overload writes Untyped, the underlying XElement, through FmTypedServices. The
		/// region is labelled Load but also holds these Save overloads.
		/// </summary>
		public void Save(string xmlFile)
		{
			FmTypedServices.Save(xmlFile, Untyped);
		}

		public void Save(TextWriter tw)
		{
			FmTypedServices.Save(tw, Untyped);
		}

		public void Save(XmlWriter xmlWriter)
		{
			FmTypedServices.Save(xmlWriter, Untyped);
		}

		/// <summary>
		/// Load and Parse are generic FmTypedServices calls with Verify as the type argument.
		/// </summary>
		public static Verify Load(string xmlFile)
		{
			return FmTypedServices.Load<Verify>(xmlFile);
		}

		public static Verify Load(TextReader xmlFile)
		{
			return FmTypedServices.Load<Verify>(xmlFile);
		}
		#endregion


		#region Parse
		public static Verify Parse(string xml)
		{
			return FmTypedServices.Parse<Verify>(xml);
		}
		#endregion


		#region Clone
		/// <summary>Returns a deep copy of this element.</summary>
		/// <returns>An independent copy of this instance: a new element with new parent = null and the same data content as this object.</returns>
		public override XTypedElement Clone()
		{
			// Copies through FmTypedServices with Verify as the type argument.
			return FmTypedServices.CloneXTypedElement<Verify>(this);
		}
		#endregion
		
		#region Helpers
		/// <summary>
		/// Maps each child name to its typed class. A duplicate key would throw and fail the type
		/// initializer.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("SystemInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(SystemInfo));
			localElementDictionary.Add(XName.Get("OperationSupplierInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(ServiceVendorInfo));
			localElementDictionary.Add(XName.Get("AdditionalInfo", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(KeyValuePair));
		}

		/// <summary>
		/// Returns the sequence shared by all instances.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return contentModel;
		}
		#endregion
	}
}
