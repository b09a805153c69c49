/*
 * Wraps the XML elements of one output schema namespace as typed objects built on
 * Xml.Schema.Linq's XTypedElement. The two container types, medicationLiB and medicationText,
 * expose each child element as a property that reads and writes the underlying XElement by
 * qualified name. Each container also records its name-to-type pairs in a static dictionary,
 * filled once by its static constructor, so the type manager can map child names to wrapper
 * classes. The leaf types hold a single text value that is parsed and written through a built-in
 * schema datatype, and ZeroTo100Type holds a standalone validator for an int from 0 to 100. Every
 * wrapper converts from a raw XElement and saves, loads, parses and clones by delegating to
 * FmTypedServices, and all of them report the same MsgHead type manager instance.
 */
namespace FM.Common.DataModel.Sybevel.Output
{
    using VALMEBEX = global::FM;
	using System;
	using System.IO;
	using System.Xml.Linq;
	using System.Xml.Schema;
	using System.Xml;
	using System.Diagnostics;
	using System.Collections.Generic;
	using Xml.Schema.Linq;
	using System.Resources;
	using FM.Common.DataModel;
	using FM.Common.DataModel.FmTypedParsing;
	
	
	/// <summary>
	/// Container element with atcCode, dosageUnit, dosageValue, frequency, medication and epjId
	/// children; each property maps onto the child XElement with the same local name in the output
	/// namespace.
	/// </summary>
	public class medicationLiB : XTypedElement, IXMetaData
	{
		
		/// <summary>
		/// Lets callers cast a raw XElement to this wrapper; the conversion goes through
		/// FmTypedServices with the same type manager that IXMetaData.TypeManager reports, so
		/// conversion and metadata agree.
		/// </summary>
		public static explicit operator medicationLiB(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<medicationLiB>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public medicationLiB()
		{
		}

		#region Children

		/// <summary>
		/// Each child property reads with GetElement and casts the result to the child wrapper
		/// type, and writes with SetElement under the same qualified name. The name in the getter,
		/// the setter and BuildElementDictionary must match exactly, or reads and writes would
		/// target different elements.
		/// </summary>
		public atcCode atcCode
		{
			get
			{
				// Unlike startPos and endPos in medicationText, this getter has no null check, so
				// an absent child is passed straight to the atcCode explicit conversion.
				return (atcCode) base.GetElement(XName.Get("atcCode", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"));
			}
			set
			{
				base.SetElement(XName.Get("atcCode", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
			}
		}
		
		public dosageUnit dosageUnit
		{
			get
			{
				return (dosageUnit) base.GetElement(XName.Get("dosageUnit", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"));
			}
			set
			{
				base.SetElement(XName.Get("dosageUnit", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
			}
		}
		
		public dosageValue dosageValue
		{
			get
			{
				return (dosageValue) base.GetElement(XName.Get("dosageValue", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"));
			}
			set
			{
				base.SetElement(XName.Get("dosageValue", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
			}
		}
		
		public frequency frequency
		{
			get
			{
				return (frequency) base.GetElement(XName.Get("frequency", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"));
			}
			set
			{
				base.SetElement(XName.Get("frequency", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
			}
		}
		
		public medication medication
		{
			get
			{
				return (medication) base.GetElement(XName.Get("medication", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"));
			}
			set
			{
				base.SetElement(XName.Get("medication", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
			}
		}
		
		public epjId epjId
		{
			get
			{
				return (epjId) base.GetElement(XName.Get("epjId", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"));
			}
			set
			{
				base.SetElement(XName.Get("epjId", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
			}
		}
		#endregion
		
		/// <summary>
		/// Reachable only through the interface, so the type manager can look up which wrapper
		/// class to build for each child name; it returns the static field, so all instances share
		/// one map.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
		/// <summary>
		/// Reports the qualified name this wrapper stands for, in the same namespace used by every
		/// child property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("medicationLiB", @"http://www.sybevel.no/epjloeftet/output/2012/10/10");
			}
		}
		
		/// <summary>
		/// Element origin marks this wrapper as a global element declaration rather than a named
		/// schema type.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Element;
			}
		}
		
		/// <summary>
		/// Returns the same singleton that the explicit conversion operator passes in.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// All three Save overloads hand the underlying Untyped XElement to FmTypedServices; they
		/// differ only in the destination, which is a file path, a TextWriter or an XmlWriter.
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
		/// Load and Parse are static factories that return a new medicationLiB built from a file
		/// path, a TextReader or an XML string.
		/// </summary>
		public static medicationLiB Load(string xmlFile)
		{
			return FmTypedServices.Load<medicationLiB>(xmlFile);
		}
		
		public static medicationLiB Load(TextReader xmlFile)
		{
			return FmTypedServices.Load<medicationLiB>(xmlFile);
		}
		
		public static medicationLiB Parse(string xml)
		{
			return FmTypedServices.Parse<medicationLiB>(xml);
		}

		/// <summary>
		/// The clone is returned as XTypedElement to match the base signature, so callers cast it
		/// back to medicationLiB.
		/// </summary>
		public override XTypedElement Clone()
		{
			return FmTypedServices.CloneXTypedElement<medicationLiB>(this);
		}

		/// <summary>
		/// Called once from the static constructor. Dictionary.Add throws on a repeated key, so
		/// listing a child name twice would make the type fail to initialize, raising
		/// TypeInitializationException on first use. Every new child property needs a matching
		/// entry here.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("atcCode", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(atcCode));
			localElementDictionary.Add(XName.Get("dosageUnit", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(dosageUnit));
			localElementDictionary.Add(XName.Get("dosageValue", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(dosageValue));
			localElementDictionary.Add(XName.Get("frequency", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(frequency));
			localElementDictionary.Add(XName.Get("medication", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(medication));
			localElementDictionary.Add(XName.Get("epjId", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(epjId));
		}
		
		/// <summary>
		/// Returns the default content model entity instead of describing a specific sequence or
		/// choice of children.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
		
		/// <summary>
		/// The dictionary must be created before BuildElementDictionary runs, because that method
		/// adds into the field and would throw on a null reference otherwise. The runtime executes
		/// this once, before the type is first used.
		/// </summary>
		static medicationLiB()
		{
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
		}
		
		#region Fields
		
		/// <summary>
		/// Shared by every medicationLiB instance and written only during static construction.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] 
		private static Dictionary<XName, Type> localElementDictionary;
		
		#endregion
	}
	
	
	/// <summary>
	/// Same first five children as medicationLiB, but with endPos and startPos in place of epjId.
	/// </summary>
	public class medicationText : XTypedElement, IXMetaData
	{
		
		public static explicit operator medicationText(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<medicationText>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public medicationText()
		{
		}

		#region Children

		public atcCode atcCode
		{
			get
			{
				return (atcCode) base.GetElement(XName.Get("atcCode", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"));
			}
			set
			{
				base.SetElement(XName.Get("atcCode", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
			}
		}
		
		public dosageUnit dosageUnit
		{
			get
			{
				return (dosageUnit) base.GetElement(XName.Get("dosageUnit", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"));
			}
			set
			{
				base.SetElement(XName.Get("dosageUnit", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
			}
		}
		
		public dosageValue dosageValue
		{
			get
			{
				return (dosageValue) base.GetElement(XName.Get("dosageValue", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"));
			}
			set
			{
				base.SetElement(XName.Get("dosageValue", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
			}
		}
		
		public frequency frequency
		{
			get
			{
				return (frequency) base.GetElement(XName.Get("frequency", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"));
			}
			set
			{
				base.SetElement(XName.Get("frequency", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
			}
		}
		
		public medication medication
		{
			get
			{
				return (medication) base.GetElement(XName.Get("medication", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"));
			}
			set
			{
				base.SetElement(XName.Get("medication", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
			}
		}
		
		public endPos endPos
		{
			get
			{
				// The element is read first and null is returned when it is absent, so the endPos
				// conversion operator only ever runs on an element that exists.
				XElement x = base.GetElement(XName.Get("endPos", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"));
				if (x == null)
					return null;
				return (endPos) x;
			}
			set
			{
				base.SetElement(XName.Get("endPos", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
			}
		}
		
		public startPos startPos
		{
			get
			{
				// Same null guard as endPos: a missing startPos child yields null without calling
				// the conversion.
				XElement x = base.GetElement(XName.Get("startPos", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"));
				if (x == null)
					return null;
				return (startPos) x;
			}
			set
			{
				base.SetElement(XName.Get("startPos", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), value);
			}
		}
		#endregion
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("medicationText", @"http://www.sybevel.no/epjloeftet/output/2012/10/10");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Element;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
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
		
		public static medicationText Load(string xmlFile)
		{
			return FmTypedServices.Load<medicationText>(xmlFile);
		}
		
		public static medicationText Load(TextReader xmlFile)
		{
			return FmTypedServices.Load<medicationText>(xmlFile);
		}
		
		public static medicationText Parse(string xml)
		{
			return FmTypedServices.Parse<medicationText>(xml);
		}

		public override XTypedElement Clone()
		{
			return FmTypedServices.CloneXTypedElement<medicationText>(this);
		}

		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(XName.Get("atcCode", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(atcCode));
			localElementDictionary.Add(XName.Get("dosageUnit", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(dosageUnit));
			localElementDictionary.Add(XName.Get("dosageValue", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(dosageValue));
			localElementDictionary.Add(XName.Get("frequency", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(frequency));
			localElementDictionary.Add(XName.Get("medication", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(medication));
			// endPos and startPos are registered here as well as in their properties, so the type
			// manager can map them to their wrapper classes.
			localElementDictionary.Add(XName.Get("endPos", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(endPos));
			localElementDictionary.Add(XName.Get("startPos", @"http://www.sybevel.no/epjloeftet/output/2012/10/10"), typeof(startPos));
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
		
		static medicationText()
		{
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
		}
		
		#region Fields
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] 
		private static Dictionary<XName, Type> localElementDictionary;
		
		#endregion
	}
	
	
	/// <summary>
	/// Holds only a static validator; the private constructor keeps the class from being
	/// instantiated.
	/// </summary>
	public sealed class ZeroTo100Type
	{
		private ZeroTo100Type() {}
		
		#region TypeDefinition
		/// <summary>
		/// Validator for xs:int with the MinInclusive and MaxInclusive flags set. Among the
		/// positional RestrictionFacets arguments, maxInclusive is 100 and minInclusive is 0, and
		/// whitespace is collapsed. Only the flagged facets apply, so the other zeros and nulls
		/// fill facet slots that are not set. For example, 0 and 100 pass, while -1 and 101 fall
		/// outside the range.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static SimpleTypeValidator TypeDefinition =
		new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int),
			new RestrictionFacets(RestrictionFlags.MinInclusive |RestrictionFlags.MaxInclusive, null, 0, 0, null,100, 0, null, 0, 0, null, 0, XmlSchemaWhiteSpace.Collapse));
		#endregion
	}
	
	/// <summary>
	/// Leaf element that holds a whole number as its text and has no children.
	/// </summary>
	public class endPos : XTypedElement, IXMetaData
	{
		
		public static explicit operator endPos(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<endPos>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public endPos()
		{
		}
		
		/// <summary>
		/// Sets the text content through the TypedValue setter, so it is written with the same
		/// datatype the getter parses with.
		/// </summary>
		public endPos(global::System.Decimal content)
		{
			this.TypedValue = content;
		}

		/// <summary>
		/// Typed as System.Decimal because the .NET datatype for xs:integer uses decimal, which
		/// covers integers beyond the range of long. The getter parses the current text of Untyped
		/// on each read, so it reflects any change made directly to the XML. The new modifier hides
		/// the base TypedValue.
		/// </summary>
		public new global::System.Decimal TypedValue
		{
			get{
				return FmTypedServices.ParseValue<global::System.Decimal>(Untyped, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
			}
			set
			{
				// Written with the xs:integer datatype, which matches the getter, so a value set
				// here reads back through the same type.
				base.SetValue(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
			}
		}
		#region Children
		#endregion
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("endPos", @"http://www.sybevel.no/epjloeftet/output/2012/10/10");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Element;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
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
		
		public static endPos Load(string xmlFile)
		{
			return FmTypedServices.Load<endPos>(xmlFile);
		}
		
		public static endPos Load(TextReader xmlFile)
		{
			return FmTypedServices.Load<endPos>(xmlFile);
		}
		
		public static endPos Parse(string xml)
		{
			return FmTypedServices.Parse<endPos>(xml);
		}

		public override XTypedElement Clone()
		{
			return FmTypedServices.CloneXTypedElement<endPos>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}
	
	/// <summary>
	/// Mirrors endPos for the start position: same integer value handling and metadata, with a
	/// different element name.
	/// </summary>
	public class startPos : XTypedElement, IXMetaData
	{
		
		public static explicit operator startPos(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<startPos>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public startPos()
		{
		}
		
		public startPos(global::System.Decimal content)
		{
			this.TypedValue = content;
		}

		/// <summary>
		/// As in endPos, the decimal value is read from and written to the text through the
		/// xs:integer datatype.
		/// </summary>
		public new global::System.Decimal TypedValue
		{
			get{
				return FmTypedServices.ParseValue<global::System.Decimal>(Untyped, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
			}
			set
			{
				base.SetValue(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
			}
		}
		#region Children
		#endregion
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("startPos", @"http://www.sybevel.no/epjloeftet/output/2012/10/10");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Element;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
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
		
		public static startPos Load(string xmlFile)
		{
			return FmTypedServices.Load<startPos>(xmlFile);
		}
		
		public static startPos Load(TextReader xmlFile)
		{
			return FmTypedServices.Load<startPos>(xmlFile);
		}
		
		public static startPos Parse(string xml)
		{
			return FmTypedServices.Parse<startPos>(xml);
		}

		public override XTypedElement Clone()
		{
			return FmTypedServices.CloneXTypedElement<startPos>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}
	
	/// <summary>
	/// Leaf element whose text is a plain xs:string, with no facet restriction applied in this
	/// class.
	/// </summary>
	public class medication : XTypedElement, IXMetaData
	{
		
		public static explicit operator medication(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<medication>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public medication()
		{
		}
		
		public medication(global::System.String content)
		{
			this.TypedValue = content;
		}

		public new global::System.String TypedValue
		{
			get{
				// Parses the text of Untyped with the xs:string datatype on every read; xs:string
				// preserves whitespace, so the stored text comes back as written.
				return FmTypedServices.ParseValue<global::System.String>(Untyped, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				base.SetValue(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		#region Children
		#endregion
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("medication", @"http://www.sybevel.no/epjloeftet/output/2012/10/10");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Element;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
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
		
		public static medication Load(string xmlFile)
		{
			return FmTypedServices.Load<medication>(xmlFile);
		}
		
		public static medication Load(TextReader xmlFile)
		{
			return FmTypedServices.Load<medication>(xmlFile);
		}
		
		public static medication Parse(string xml)
		{
			return FmTypedServices.Parse<medication>(xml);
		}

		public override XTypedElement Clone()
		{
			return FmTypedServices.CloneXTypedElement<medication>(this);
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}


	/// <summary>
	/// The dosage value is held as xs:string rather than a number, so text such as "2" or "1-2" is
	/// stored exactly as given.
	/// </summary>
	public class dosageValue : XTypedElement, IXMetaData
	{
		
		public static explicit operator dosageValue(XElement xe)
		{
			return FmTypedServices.ToXTypedElement<dosageValue>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		public dosageValue()
		{
		}
		
		public dosageValue(global::System.String content)
		{
			this.TypedValue = content;
		}

		/// <summary>
		/// Read and written through the xs:string datatype, the same way as medication.TypedValue.
		/// </summary>
		public new global::System.String TypedValue
		{
			get{
				return FmTypedServices.ParseValue<global::System.String>(Untyped, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				base.SetValue(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		#region Children
		#endregion
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("dosageValue", @"http://www.sybevel.no/epjloeftet/output/2012/10/10");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return SchemaOrigin.Element;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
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
		
		public static dosageValue Load(string xmlFile)
		{
			return FmTypedServices.Load<dosageValue>(xmlFile);
		}
		
		public static dosageValue Load(TextReader xmlFile)
		{
			return FmTypedServices.Load<dosageValue>(xmlFile);
		}
		
		public static dosageValue Parse(string xml)
		{
			return FmTypedServices.Parse<dosageValue>(xml);
		}

		public override XTypedElement Clone()
		{
			return FmTypedServices.CloneXTypedElement<dosageValue>(this);
		}

		/// <summary>
		/// As in the other leaf types, which carry only text content, the default content model is
		/// returned.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return ContentModelEntity.Default;
		}
	}
}
#pragma warning restore 1591
