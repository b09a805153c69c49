/*
 * Six typed views over XML entries share one pattern. Each subclass of typeEnkeltoppforingFest
 * reads and writes its child elements by qualified name through the LINQ to XSD GetElement and
 * SetElement calls, and casts each child to its own typed wrapper. A static constructor fills a
 * per-class map from child element names to .NET types, which the library reads through IXMetaData
 * along with the schema name and a type manager shared from the MsgHead namespace. Id, Tidspunkt
 * and Status sit in the m30 namespace, while drug children sit in the forskrivning namespace. Two
 * classes also implement IOppfLegemiddel, exposing those inherited values and their drug child
 * under common property names.
 */
using global::System;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.M30.V2011_01_01
{
	/// <summary>
	///<para>targetNamespace="http://www.kith.no/xmlstds/eresept/m30/2011-01-01"</para>
	///<para>xmlns:tns="http://www.kith.no/xmlstds/eresept/m30/2011-01-01"</para>
	///<para>xmlns="http://www.w3.org/2001/XMLSchema"</para>
	///</summary>
	public class OppfVirkestoff : typeEnkeltoppforingFest, IXMetaData
	{
		/// <summary>
		/// One map per class, shared by every instance; the attribute hides it from debugger
		/// variable windows.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, Type> localElementDictionary;

		/// <summary>
		///<para>targetNamespace=&quot;http://www.kith.no/xmlstds/eresept/m30/2011-01-01&quot;</para>
		/// </summary>
		public static explicit operator OppfVirkestoff(global::System.Xml.Linq.XElement xe)
		{
			// Wraps an existing XElement as OppfVirkestoff and resolves nested child types through
			// the MsgHead type manager instance.
			return XTypedServices.ToXTypedElement<OppfVirkestoff>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Runs once before the type is first used, so the map is built once per type; because
		/// Dictionary.Add throws on a repeated key, a duplicate name here would surface as a
		/// TypeInitializationException on first use.
		/// </summary>
		static OppfVirkestoff()
		{
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			// Must follow the allocation above, since BuildElementDictionary adds straight into
			// the static field.
			BuildElementDictionary();
		}

		public OppfVirkestoff()
		{
		}

		/// <summary>
		///<para>tns:Virkestoff minOccurs=&quot;0&quot; maxOccurs=&quot;1&quot;</para>
		///</summary>
		public Forskrivning.V2010_04_01.Virkestoff Virkestoff
		{
			get
			{
				// Matches on local name plus the forskrivning namespace; a Virkestoff child
				// written in the m30 namespace would not be found.
				XElement localElement = GetElement(XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				// The explicit XElement conversion defined on the child type turns the located
				// element into its typed wrapper.
				return (Forskrivning.V2010_04_01.Virkestoff)localElement;
			}
			set
			{
				// Uses the same qualified name as the getter, so the getter and setter must change
				// together if the namespace changes.
				SetElement(XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}

		/// <summary>
		///<para>tns:VirkestoffMedStyrke minOccurs=&quot;0&quot; maxOccurs=&quot;1&quot;</para>
		///</summary>
		public Forskrivning.V2010_04_01.VirkestoffMedStyrke VirkestoffMedStyrke
		{
			get
			{
				// Same lookup as Virkestoff, but keyed on VirkestoffMedStyrke in the forskrivning
				// namespace.
				XElement localElement = GetElement(XName.Get("VirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				return (Forskrivning.V2010_04_01.VirkestoffMedStyrke)localElement;
			}
			set
			{
				// Writes only the VirkestoffMedStyrke child; the Virkestoff child is addressed
				// under a different name.
				SetElement(XName.Get("VirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Returns the static map, so every instance reports identical element names and
				// types.
				return OppfVirkestoff.localElementDictionary;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				// XNamespace plus a string yields an XName; here the m30 namespace combined with
				// the local name OppfVirkestoff.
				return XNamespace.Get("http://www.kith.no/xmlstds/eresept/m30/2011-01-01") + "OppfVirkestoff";
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				// Reports that the type was produced from an XSD schema.
				return SchemaOrigin.Xsd;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				// This is the same instance the explicit conversion passes, so casting and
				// metadata resolve child types through one manager.
				return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}

		public override XTypedElement Clone()
		{
			// The generic helper returns an OppfVirkestoff, although the override declares
			// XTypedElement.
			return XTypedServices.CloneXTypedElement<OppfVirkestoff>(this);
		}

		private static void BuildElementDictionary()
		{
			// Id, Tidspunkt and Status are registered here under the m30 namespace alongside this
			// class's own children; for example, the key Tidspunkt maps to DateTime.
			localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CS));
			// Drug children are keyed in the forskrivning namespace, matching the names the
			// properties use.
			localElementDictionary.Add(XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.V2010_04_01.Virkestoff));
			localElementDictionary.Add(XName.Get("VirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.V2010_04_01.VirkestoffMedStyrke));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Every instance reports the library's default content model entity.
			return ContentModelEntity.Default;
		}
	}
}
namespace FM.Common.DataModel.M30.V2011_01_01
{
	/// <summary>
	///<para>targetNamespace="http://www.kith.no/xmlstds/eresept/m30/2011-01-01"</para>
	///<para>xmlns:tns="http://www.kith.no/xmlstds/eresept/m30/2011-01-01"</para>
	///<para>xmlns="http://www.w3.org/2001/XMLSchema"</para>
	///</summary>
	public class OppfLegemiddelVirkestoff : typeEnkeltoppforingFest, IXMetaData, IOppfLegemiddel
	{
		/// <summary>
		/// Holds this class's own map, separate from the maps of the other entry classes.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, Type> localElementDictionary;

		/// <summary>
		///<para>targetNamespace=&quot;http://www.kith.no/xmlstds/eresept/m30/2011-01-01&quot;</para>
		/// </summary>
		public static explicit operator OppfLegemiddelVirkestoff(global::System.Xml.Linq.XElement xe)
		{
			// Converts a raw XElement into OppfLegemiddelVirkestoff using the shared MsgHead type
			// manager.
			return XTypedServices.ToXTypedElement<OppfLegemiddelVirkestoff>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Builds the map once per type before first use; a repeated key would make the type
		/// unusable.
		/// </summary>
		static OppfLegemiddelVirkestoff()
		{
			// The dictionary is allocated before BuildElementDictionary runs, because that method
			// adds to the static field directly.
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			BuildElementDictionary();
		}

		public OppfLegemiddelVirkestoff()
		{
		}

		/// <summary>
		///<para>tns:LegemiddelVirkestoff minOccurs=&quot;0&quot; maxOccurs=&quot;1&quot;</para>
		///</summary>
		public Forskrivning.V2010_04_01.LegemiddelVirkestoff LegemiddelVirkestoff
		{
			get
			{
				// Looks up LegemiddelVirkestoff in the forskrivning namespace on every call,
				// without caching the result.
				XElement localElement = GetElement(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				return (Forskrivning.V2010_04_01.LegemiddelVirkestoff)localElement;
			}
			set
			{
				// Stores the child under the same qualified name the getter reads.
				SetElement(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Every instance returns the static map.
				return OppfLegemiddelVirkestoff.localElementDictionary;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				// Combines the m30 namespace with the local name OppfLegemiddelVirkestoff.
				return XNamespace.Get("http://www.kith.no/xmlstds/eresept/m30/2011-01-01") + "OppfLegemiddelVirkestoff";
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Xsd;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				// Uses the same manager as the explicit conversion.
				return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}

		public override XTypedElement Clone()
		{
			// Clones through the generic helper, so the copy keeps the OppfLegemiddelVirkestoff
			// type.
			return XTypedServices.CloneXTypedElement<OppfLegemiddelVirkestoff>(this);
		}

		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CS));
			// This is the class's only child outside the three shared m30 entries, which makes
			// four keys in all.
			localElementDictionary.Add(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.V2010_04_01.LegemiddelVirkestoff));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Returns the default content model entity.
			return ContentModelEntity.Default;
		}

		public ILegemiddel Legemiddel
		{
			get{
				// Re-reads the child through the LegemiddelVirkestoff getter on each call and
				// hands it back as ILegemiddel, the same shape OppfLegemiddelpakning returns.
				return LegemiddelVirkestoff;
			}
		}

		public DateTime FestDate
		{
			get{
				// Exposes the inherited Tidspunkt under the interface name; because DateTime is a
				// value type, callers receive a copy of the value.
				return Tidspunkt;
			}
		}

		public Stds.CS FestStatus
		{
			get{
				// Maps the inherited Status onto the interface property FestStatus.
				return Status;
			}
		}

		public string FestId
		{
			get{
				// Maps the inherited Id onto the interface property FestId.
				return Id;
			}
		}
	}
}
namespace FM.Common.DataModel.M30.V2011_01_01
{
	/// <summary>
	///<para>targetNamespace="http://www.kith.no/xmlstds/eresept/m30/2011-01-01"</para>
	///<para>xmlns:tns="http://www.kith.no/xmlstds/eresept/m30/2011-01-01"</para>
	///<para>xmlns="http://www.w3.org/2001/XMLSchema"</para>
	///</summary>
	public class OppfLegemiddelpakning : typeEnkeltoppforingFest, IXMetaData, IOppfLegemiddel
	{
		/// <summary>
		/// Per-class map, separate from the other entry classes.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, Type> localElementDictionary;

		/// <summary>
		///<para>targetNamespace=&quot;http://www.kith.no/xmlstds/eresept/m30/2011-01-01&quot;</para>
		/// </summary>
		public static explicit operator OppfLegemiddelpakning(global::System.Xml.Linq.XElement xe)
		{
			// Wraps an XElement as OppfLegemiddelpakning through the shared MsgHead type manager.
			return XTypedServices.ToXTypedElement<OppfLegemiddelpakning>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		static OppfLegemiddelpakning()
		{
			// The map is allocated first so that BuildElementDictionary has a target to fill.
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			BuildElementDictionary();
		}

		public OppfLegemiddelpakning()
		{
		}

		/// <summary>
		///<para>tns:Legemiddelpakning minOccurs=&quot;0&quot; maxOccurs=&quot;1&quot;</para>
		///</summary>
		public Forskrivning.V2010_04_01.Legemiddelpakning Legemiddelpakning
		{
			get
			{
				// Finds the Legemiddelpakning child by its forskrivning-namespace name.
				XElement localElement = GetElement(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
				return (Forskrivning.V2010_04_01.Legemiddelpakning)localElement;
			}
			set
			{
				// Writes the child under the same name the getter reads.
				SetElement(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Returns the shared static map.
				return OppfLegemiddelpakning.localElementDictionary;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				// Gives the m30 namespace with the local name OppfLegemiddelpakning.
				return XNamespace.Get("http://www.kith.no/xmlstds/eresept/m30/2011-01-01") + "OppfLegemiddelpakning";
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Xsd;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}

		public override XTypedElement Clone()
		{
			// The clone keeps the OppfLegemiddelpakning runtime type.
			return XTypedServices.CloneXTypedElement<OppfLegemiddelpakning>(this);
		}

		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CS));
			// The pack child is registered in the forskrivning namespace, next to the three shared
			// m30 keys.
			localElementDictionary.Add(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(global::FM.Common.DataModel.Forskrivning.V2010_04_01.Legemiddelpakning));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}

		public ILegemiddel Legemiddel
		{
			get{
				// Returns the pack child as ILegemiddel; the other IOppfLegemiddel class returns
				// its virkestoff child here instead.
				return Legemiddelpakning;
			}
		}

		public DateTime FestDate
		{
			get{
				// Passes the inherited Tidspunkt through as FestDate.
				return Tidspunkt;
			}
		}

		public Stds.CS FestStatus
		{
			get{
				// Passes the inherited Status through as FestStatus.
				return Status;
			}
		}

		public string FestId
		{
			get{
				// Passes the inherited Id through as FestId.
				return Id;
			}
		}
	}
}
namespace FM.Common.DataModel.M30.V2011_01_01
{
	/// <summary>
	///<para>targetNamespace="http://www.kith.no/xmlstds/eresept/m30/2011-01-01"</para>
	///<para>xmlns:tns="http://www.kith.no/xmlstds/eresept/m30/2011-01-01"</para>
	///<para>xmlns="http://www.w3.org/2001/XMLSchema"</para>
	///</summary>
	public class OppfVarselSlv : typeEnkeltoppforingFest, IXMetaData
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, Type> localElementDictionary;

		/// <summary>
		///<para>targetNamespace=&quot;http://www.kith.no/xmlstds/eresept/m30/2011-01-01&quot;</para>
		/// </summary>
		public static explicit operator OppfVarselSlv(global::System.Xml.Linq.XElement xe)
		{
			// Wraps an XElement as OppfVarselSlv through the shared MsgHead type manager.
			return XTypedServices.ToXTypedElement<OppfVarselSlv>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		static OppfVarselSlv()
		{
			// Allocates the map before BuildElementDictionary fills it, once per type.
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			BuildElementDictionary();
		}

		public OppfVarselSlv()
		{
		}

		/// <summary>
		///<para>tns:VarselSlv minOccurs=&quot;0&quot; maxOccurs=&quot;1&quot;</para>
		///</summary>
		public VarselSlv VarselSlv
		{
			get
			{
				// Unlike the drug children, VarselSlv is looked up in the m30 namespace itself.
				XElement localElement = GetElement(XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
				return (VarselSlv)localElement;
			}
			set
			{
				// Sets the child under the m30-namespace name that the getter reads.
				SetElement(XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Returns the map shared by all OppfVarselSlv instances.
				return OppfVarselSlv.localElementDictionary;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				// Gives the m30 namespace with the local name OppfVarselSlv.
				return XNamespace.Get("http://www.kith.no/xmlstds/eresept/m30/2011-01-01") + "OppfVarselSlv";
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Xsd;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}

		public override XTypedElement Clone()
		{
			// The clone keeps the OppfVarselSlv type.
			return XTypedServices.CloneXTypedElement<OppfVarselSlv>(this);
		}

		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CS));
			// All four keys of this map use the m30 namespace, including the VarselSlv child.
			localElementDictionary.Add(XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.M30.V2011_01_01.VarselSlv));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Returns the default content model entity.
			return ContentModelEntity.Default;
		}
	}
}
namespace FM.Common.DataModel.M30.V2011_01_01
{
	/// <summary>
	///<para>targetNamespace="http://www.kith.no/xmlstds/eresept/m30/2011-01-01"</para>
	///<para>xmlns:tns="http://www.kith.no/xmlstds/eresept/m30/2011-01-01"</para>
	///<para>xmlns="http://www.w3.org/2001/XMLSchema"</para>
	///</summary>
	public class OppfRefusjon : typeEnkeltoppforingFest, IXMetaData
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, Type> localElementDictionary;

		/// <summary>
		///<para>targetNamespace=&quot;http://www.kith.no/xmlstds/eresept/m30/2011-01-01&quot;</para>
		/// </summary>
		public static explicit operator OppfRefusjon(global::System.Xml.Linq.XElement xe)
		{
			// Wraps an XElement as OppfRefusjon through the shared MsgHead type manager.
			return XTypedServices.ToXTypedElement<OppfRefusjon>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		static OppfRefusjon()
		{
			// Allocates the map before BuildElementDictionary fills it; this runs once per type.
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			BuildElementDictionary();
		}

		public OppfRefusjon()
		{
		}

		/// <summary>
		///<para>tns:Refusjonshjemmel minOccurs=&quot;0&quot; maxOccurs=&quot;1&quot;</para>
		///</summary>
		public Refusjonshjemmel Refusjonshjemmel
		{
			get
			{
				// Refusjonshjemmel is looked up in the m30 namespace.
				XElement localElement = GetElement(XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
				return (Refusjonshjemmel)localElement;
			}
			set
			{
				// Writes the child under the same m30 name the getter reads.
				SetElement(XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Returns the static map for OppfRefusjon.
				return OppfRefusjon.localElementDictionary;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				// Gives the m30 namespace with the local name OppfRefusjon.
				return XNamespace.Get("http://www.kith.no/xmlstds/eresept/m30/2011-01-01") + "OppfRefusjon";
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Xsd;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}

		public override XTypedElement Clone()
		{
			// The clone keeps the OppfRefusjon type.
			return XTypedServices.CloneXTypedElement<OppfRefusjon>(this);
		}

		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CS));
			// Registers the Refusjonshjemmel child in the m30 namespace after the three shared
			// keys.
			localElementDictionary.Add(XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.M30.V2011_01_01.Refusjonshjemmel));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}
}
namespace FM.Common.DataModel.M30.V2011_01_01
{
	/// <summary>
	///<para>targetNamespace="http://www.kith.no/xmlstds/eresept/m30/2011-01-01"</para>
	///<para>xmlns:tns="http://www.kith.no/xmlstds/eresept/m30/2011-01-01"</para>
	///<para>xmlns="http://www.w3.org/2001/XMLSchema"</para>
	///</summary>
	public class OppfVilkar : typeEnkeltoppforingFest, IXMetaData
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, Type> localElementDictionary;

		/// <summary>
		///<para>targetNamespace=&quot;http://www.kith.no/xmlstds/eresept/m30/2011-01-01&quot;</para>
		/// </summary>
		public static explicit operator OppfVilkar(global::System.Xml.Linq.XElement xe)
		{
			// Wraps an XElement as OppfVilkar through the shared MsgHead type manager.
			return XTypedServices.ToXTypedElement<OppfVilkar>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		static OppfVilkar()
		{
			// Allocates the map before BuildElementDictionary fills it, once per type.
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			BuildElementDictionary();
		}

		public OppfVilkar()
		{
		}

		/// <summary>
		///<para>tns:Vilkar minOccurs=&quot;0&quot; maxOccurs=&quot;1&quot;</para>
		///</summary>
		public Vilkar Vilkar
		{
			get
			{
				// Vilkar is looked up in the m30 namespace on each call.
				XElement localElement = GetElement(XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
				return (Vilkar)localElement;
			}
			set
			{
				// Writes the child under the same name the getter reads.
				SetElement(XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Returns the static map for OppfVilkar.
				return OppfVilkar.localElementDictionary;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				// Gives the m30 namespace with the local name OppfVilkar.
				return XNamespace.Get("http://www.kith.no/xmlstds/eresept/m30/2011-01-01") + "OppfVilkar";
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Xsd;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}

		public override XTypedElement Clone()
		{
			// The clone keeps the OppfVilkar type.
			return XTypedServices.CloneXTypedElement<OppfVilkar>(this);
		}

		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
			localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CS));
			// Registers the Vilkar child in the m30 namespace; a duplicate key here would throw
			// inside the static constructor.
			localElementDictionary.Add(XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.M30.V2011_01_01.Vilkar));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			// Returns the default content model entity, as every class here does.
			return ContentModelEntity.Default;
		}
	}
}
