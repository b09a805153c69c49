/*
 * Defines two typed wrappers over XML elements, Utlevering with six children in fixed order and
 * Egenandel with two. It also defines XRootNamespace, which pairs an XDocument with the typed
 * wrapper made from its root element. Both wrappers follow one pattern: a static constructor
 * builds a name-to-type map and a sequence content model, properties get and set child elements of
 * the wrapped XML, and loading, parsing, saving and cloning go through FmTypedServices.
 * XRootNamespace is filled in one of two ways. A public constructor wraps an existing typed root
 * in a new document. A Load or Parse overload reads a document, types its root through the shared
 * type manager and throws when no typed element results.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using Xml.Schema.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.M9NA4.V2016_06_06
{
	/// <summary>
	/// Holds no separate copy of its values: every getter and setter goes straight to the child
	/// elements of the wrapped XML.
	/// </summary>
	public class Utlevering : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// Maps the names of all six children to their CLR types. It is filled once and shared by
		/// every Utlevering through IXMetaData.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
		/// <summary>
		/// Wraps the given element as Utlevering through FmTypedServices and the shared type
		/// manager.
		/// </summary>
		public static explicit operator Utlevering(global::System.Xml.Linq.XElement xe)
		{
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Utlevering>(xe, LinqToXsdTypeManager.Instance);
		}
		static Utlevering()
		{
			#pragma warning disable 612, 618
			// Created before BuildElementDictionary runs, since that method adds to it. The
			// reverse order would throw inside the type initializer.
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			#pragma warning restore 612, 618
			BuildElementDictionary();
			// The order is Nr, NavnFormStyrke, Pakningsstr, AntallPakningerUtlevertTotalt,
			// AntallPakningerUtlevertSiste, TidspunktSisteUtlevering. Keep it in step with
			// BuildElementDictionary and the properties when a child is added or renamed.
			contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity
			(
				new global::Xml.Schema.Linq.ContentModelEntity[]
				{
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")),
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")),
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")),
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("AntallPakningerUtlevertTotalt", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")),
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("AntallPakningerUtlevertSiste", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")),
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TidspunktSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"))
				}
			);
		}
		public Utlevering()
		{
		}
		
		public string Nr
		{
			get
			{
				// String children are converted with the built-in xs:string datatype in both
				// getter and setter. NavnFormStyrke below works the same way.
				return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public string NavnFormStyrke
		{
			get
			{
				return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public global::FM.Common.DataModel.Stds.PQ Pakningsstr
		{
			get
			{
				// Pakningsstr is a complex child. The getter casts the fetched element to PQ
				// instead of parsing text, and the setter stores the PQ object without a datatype.
				return (global::FM.Common.DataModel.Stds.PQ)GetElement(global::System.Xml.Linq.XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
			}
		}
		
		public decimal AntallPakningerUtlevertTotalt
		{
			get
			{
				// Counts are read and written with the xs:decimal datatype, so the getter and
				// setter use one conversion. AntallPakningerUtlevertSiste below is handled
				// identically.
				return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<decimal>(GetElement(global::System.Xml.Linq.XName.Get("AntallPakningerUtlevertTotalt", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("AntallPakningerUtlevertTotalt", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
			}
		}
		
		public decimal AntallPakningerUtlevertSiste
		{
			get
			{
				return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<decimal>(GetElement(global::System.Xml.Linq.XName.Get("AntallPakningerUtlevertSiste", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("AntallPakningerUtlevertSiste", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
			}
		}
		
		public global::System.DateTime TidspunktSisteUtlevering
		{
			get
			{
				// Uses xs:dateTime, so the time of day takes part in the conversion. By contrast,
				// StartEgenandelsperiode in Egenandel uses xs:date.
				return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(GetElement(global::System.Xml.Linq.XName.Get("TidspunktSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("TidspunktSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Returns the shared static map itself rather than a copy. A caller that modifies
				// it changes lookups for every Utlevering.
				return localElementDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				// Reports the qualified element name this type stands for. It must match the names
				// used in the content model's namespace.
				return global::System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.XSD;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// Save to file.
		/// </summary>
		public void Save(string xmlFile)
		{
			// Writes only the wrapped element, through FmTypedServices, not an enclosing
			// XDocument.
			global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
		}
		
		/// <summary>
		/// Save using TextWriter.
		/// </summary>
		public void Save(System.IO.TextWriter tw)
		{
			global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
		}
		
		/// <summary>
		/// Save using XmlWriter.
		/// </summary>
		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
		}
		
		public static global::FM.Common.DataModel.M9NA4.V2016_06_06.Utlevering Load(string xmlFile)
		{
			// Builds a new Utlevering from a file path. FmTypedServices decides how malformed or
			// mismatched input is handled.
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Utlevering>(xmlFile);
		}
		
		public static global::FM.Common.DataModel.M9NA4.V2016_06_06.Utlevering Load(System.IO.TextReader xmlFile)
		{
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Utlevering>(xmlFile);
		}
		
		public static global::FM.Common.DataModel.M9NA4.V2016_06_06.Utlevering Parse(string xml)
		{
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Utlevering>(xml);
		}
		public override global::Xml.Schema.Linq.XTypedElement Clone()
		{
			// Returns the base XTypedElement type, so callers cast the result back to Utlevering.
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Utlevering>(this);
		}
		#pragma warning disable 612, 618
		private static void BuildElementDictionary()
		{
			// One entry per child in the content model. A repeated name here would make Add throw
			// ArgumentException and fail the type initializer.
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(global::FM.Common.DataModel.Stds.PQ));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AntallPakningerUtlevertTotalt", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(decimal));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AntallPakningerUtlevertSiste", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(decimal));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TidspunktSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(global::System.DateTime));
		}
		#pragma warning restore 612, 618
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
}
namespace FM.Common.DataModel.M9NA4.V2016_06_06
{
	/// <summary>
	/// Wraps an Egenandel element with a start date and a paid amount as children. It uses the same
	/// static map and sequence model pattern as Utlevering.
	/// </summary>
	public class Egenandel : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
		public static explicit operator Egenandel(global::System.Xml.Linq.XElement xe)
		{
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Egenandel>(xe, LinqToXsdTypeManager.Instance);
		}
		static Egenandel()
		{
			#pragma warning disable 612, 618
			// Must exist before BuildElementDictionary fills it, for the same reason as in
			// Utlevering.
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			#pragma warning restore 612, 618
			BuildElementDictionary();
			// Records that StartEgenandelsperiode comes before BetaltEgenandel.
			contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity
			(
				new global::Xml.Schema.Linq.ContentModelEntity[]
				{
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")),
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"))
				}
			);
		}
		public Egenandel()
		{
		}
		
		public global::System.DateTime StartEgenandelsperiode
		{
			get
			{
				// Converts with the xs:date datatype rather than xs:dateTime, although the CLR
				// type is DateTime. The setter uses the same datatype, so reads and writes agree.
				return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(GetElement(global::System.Xml.Linq.XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}
		
		public global::FM.Common.DataModel.Stds.MO BetaltEgenandel
		{
			get
			{
				// BetaltEgenandel is a complex MO child. It is cast on read and stored as an
				// object on write, with no datatype.
				return (global::FM.Common.DataModel.Stds.MO)GetElement(global::System.Xml.Linq.XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
			}
			set
			{
				SetElement(global::System.Xml.Linq.XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				return global::System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.XSD;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// Save to file.
		/// </summary>
		public void Save(string xmlFile)
		{
			global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
		}
		
		/// <summary>
		/// Save using TextWriter.
		/// </summary>
		public void Save(System.IO.TextWriter tw)
		{
			global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
		}
		
		/// <summary>
		/// Save using XmlWriter.
		/// </summary>
		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
		}
		
		public static global::FM.Common.DataModel.M9NA4.V2016_06_06.Egenandel Load(string xmlFile)
		{
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Egenandel>(xmlFile);
		}
		
		public static global::FM.Common.DataModel.M9NA4.V2016_06_06.Egenandel Load(System.IO.TextReader xmlFile)
		{
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Egenandel>(xmlFile);
		}
		
		public static global::FM.Common.DataModel.M9NA4.V2016_06_06.Egenandel Parse(string xml)
		{
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Egenandel>(xml);
		}
		public override global::Xml.Schema.Linq.XTypedElement Clone()
		{
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Egenandel>(this);
		}
		#pragma warning disable 612, 618
		private static void BuildElementDictionary()
		{
			// Registers StartEgenandelsperiode as DateTime, although the property converts its
			// values through xs:date.
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(global::System.DateTime));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(global::FM.Common.DataModel.Stds.MO));
		}
		#pragma warning restore 612, 618
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
}
namespace FM.Common.DataModel.M9NA4.V2016_06_06
{
	/// <summary>Typed facade for the untyped XElement XML document.</summary>
	/// <exclude/>
	public class XRootNamespace
	{
		/// <summary>
		/// The document that owns the root element. It is set by a public constructor or a Load or
		/// Parse overload, and every Save overload writes it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private global::System.Xml.Linq.XDocument doc;
		/// <summary>
		/// Typed wrapper for the root. The M9NA4, Utlevering and Egenandel properties each cast it
		/// with as, returning null when it is of another type.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private global::Xml.Schema.Linq.XTypedElement rootObject;
		public global::FM.Common.DataModel.M9NA4.V2016_06_06.M9NA4 M9NA4
		{
			get
			{
				return rootObject as global::FM.Common.DataModel.M9NA4.V2016_06_06.M9NA4;
			}
		}
		public global::FM.Common.DataModel.M9NA4.V2016_06_06.Utlevering Utlevering
		{
			get
			{
				return rootObject as global::FM.Common.DataModel.M9NA4.V2016_06_06.Utlevering;
			}
		}
		public global::FM.Common.DataModel.M9NA4.V2016_06_06.Egenandel Egenandel
		{
			get
			{
				return rootObject as global::FM.Common.DataModel.M9NA4.V2016_06_06.Egenandel;
			}
		}
		/// <summary>
		/// Private, so only the Load and Parse overloads create an instance this way. Each fills
		/// doc and rootObject before returning it.
		/// </summary>
		private XRootNamespace()
		{
		}
		public XRootNamespace(global::FM.Common.DataModel.M9NA4.V2016_06_06.M9NA4 root)
		{
			// Puts root.Untyped into a new document. If that element already has a parent, LINQ to
			// XML adds a copy instead, and doc and rootObject then no longer share one tree. A
			// null root throws here.
			doc = new global::System.Xml.Linq.XDocument(new object[] { root.Untyped });
			rootObject = root;
		}
		public XRootNamespace(global::FM.Common.DataModel.M9NA4.V2016_06_06.Utlevering root)
		{
			doc = new global::System.Xml.Linq.XDocument(new object[] { root.Untyped });
			rootObject = root;
		}
		public XRootNamespace(global::FM.Common.DataModel.M9NA4.V2016_06_06.Egenandel root)
		{
			doc = new global::System.Xml.Linq.XDocument(new object[] { root.Untyped });
			rootObject = root;
		}
		public global::System.Xml.Linq.XDocument XDocument
		{
			get
			{
				return doc;
			}
		}
		
		public static global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace Load(string xmlFile)
		{
			global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace instance = new global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace();
			instance.doc = global::System.Xml.Linq.XDocument.Load(xmlFile);
			// Types the loaded root through the shared type manager. A null result is raised as
			// LinqToXsdException, so an instance returned from any Load or Parse overload has a
			// non-null rootObject.
			global::Xml.Schema.Linq.XTypedElement instanceObject = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			if (instanceObject == null)
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			
			instance.rootObject = instanceObject;
			return instance;
		}
		public static global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options)
		{
			global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace instance = new global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace();
			// Same steps as the path overload. LoadOptions are passed to XDocument.Load, for
			// example to keep whitespace or record line information.
			instance.doc = global::System.Xml.Linq.XDocument.Load(xmlFile, options);
			global::Xml.Schema.Linq.XTypedElement instanceObject = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			if (instanceObject == null)
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			
			instance.rootObject = instanceObject;
			return instance;
		}
		public static global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace Load(global::System.IO.TextReader textReader)
		{
			global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace instance = new global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace();
			// Reader variant. After reading, it applies the same typed-root check.
			instance.doc = global::System.Xml.Linq.XDocument.Load(textReader);
			global::Xml.Schema.Linq.XTypedElement instanceObject = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			if (instanceObject == null)
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			
			instance.rootObject = instanceObject;
			return instance;
		}
		public static global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace Load(global::System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options)
		{
			global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace instance = new global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace();
			instance.doc = global::System.Xml.Linq.XDocument.Load(textReader, options);
			global::Xml.Schema.Linq.XTypedElement instanceObject = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			if (instanceObject == null)
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			
			instance.rootObject = instanceObject;
			return instance;
		}
		public static global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace Load(global::System.Xml.XmlReader xmlReader)
		{
			global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace instance = new global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace();
			// Reads from the caller's XmlReader, whose settings govern parsing. The typed-root
			// check that follows is identical.
			instance.doc = global::System.Xml.Linq.XDocument.Load(xmlReader);
			global::Xml.Schema.Linq.XTypedElement instanceObject = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			if (instanceObject == null)
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			
			instance.rootObject = instanceObject;
			return instance;
		}
		public static global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace Parse(string text)
		{
			global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace instance = new global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace();
			// Malformed text fails here with the XmlException from XDocument.Parse, before the
			// typed-root check is reached.
			instance.doc = global::System.Xml.Linq.XDocument.Parse(text);
			global::Xml.Schema.Linq.XTypedElement instanceObject = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			if (instanceObject == null)
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			
			instance.rootObject = instanceObject;
			return instance;
		}
		public static global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options)
		{
			global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace instance = new global::FM.Common.DataModel.M9NA4.V2016_06_06.XRootNamespace();
			// Parse with LoadOptions, such as preserving whitespace, passed to XDocument.Parse.
			instance.doc = global::System.Xml.Linq.XDocument.Parse(text, options);
			global::Xml.Schema.Linq.XTypedElement instanceObject = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			if (instanceObject == null)
				throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
			
			instance.rootObject = instanceObject;
			return instance;
		}
		/// <summary>
		/// Save to file.
		/// This method is overloaded
		/// </summary>
		public virtual void Save(string fileName)
		{
			// Saves the whole document, unlike the wrapper classes' Save methods, which write only
			// their element. It is virtual, so a subclass can change how saving is done.
			doc.Save(fileName);
		}
		/// <summary>
		/// Save using System.IO.TextWriter
		/// This method is overloaded
		/// </summary>
		public virtual void Save(System.IO.TextWriter textWriter)
		{
			doc.Save(textWriter);
		}
		/// <summary>
		/// Save using System.XmlWriter
		/// This method is overloaded
		/// </summary>
		public virtual void Save(System.Xml.XmlWriter writer)
		{
			doc.Save(writer);
		}
		/// <summary>
		/// Save using System.IO.TextWriter and saving options.
		/// This method is overloaded
		/// </summary>
		public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options)
		{
			// SaveOptions controls formatting, for example DisableFormatting to write without
			// indentation.
			doc.Save(textWriter, options);
		}
		/// <summary>
		/// Save to file using saving options.
		/// This method is overloaded
		/// </summary>
		public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options)
		{
			// File variant of the SaveOptions overload. It writes the same document.
			doc.Save(fileName, options);
		}
	}
}
