/*
 * Wraps one XML element of the export namespace as a typed object with six children: Atc,
 * NavnFormStyrke, Reseptgruppe, LegemiddelformKort, Id and Varenr. Each child is read and written
 * through a property that goes straight to the underlying XML through the XTypedElement base. The
 * static constructor fills a name-to-type dictionary and a sequence content model once per type.
 * The IXMetaData members hand both to the LinqToXsd type manager, so it knows which CLR type wraps
 * each child and in what order the children belong. Instances come from the constructor, the
 * explicit XElement conversion, Load, Parse, Clone or FromLegemiddelpakning, and leave through
 * Save.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
	/// <remarks/>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xml.Schema.Linq.XTypeGenerator", "4.0.1")]
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")]
	
	public class Legemiddelpakning : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// Shared by every instance, this maps each child element's qualified name to the CLR type
		/// used to wrap it. BuildElementDictionary fills it once from the static constructor, and
		/// no shown code changes it afterwards.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		/// <summary>Defines an explicit conversion of an <see cref="T:System.Xml.Linq.XElement"/> into a <see cref="T:dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Legemiddelpakning"/> instance.</summary>
		/// <param name="xe">The <see cref="T:System.Xml.Linq.XElement"/> that is to be converted to a <see cref="T:dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Legemiddelpakning"/> instance.</param>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static explicit operator  Legemiddelpakning (global::System.Xml.Linq.XElement xe)
		{
			return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Legemiddelpakning>(xe, LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Runs once, before the type is first used. The dictionary must be created before
		/// BuildElementDictionary runs, or its Add calls would throw NullReferenceException on the
		/// still-null field.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		static Legemiddelpakning ()
		{
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			BuildElementDictionary();
			// The sequence lists the six children in the order they must appear, which is also the
			// order of the properties and of the assignments in FromLegemiddelpakning. A child
			// added here also needs an entry in BuildElementDictionary and a property using the
			// same qualified name.
			contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
				new global::Xml.Schema.Linq.ContentModelEntity[]
				{
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
					new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))
				}
			);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public Legemiddelpakning()
		{
		}
		
		/// <summary>
		/// Complex child held as a CV object. The getter casts whatever GetElement returns for the
		/// qualified name Atc, so it depends on CV being the type registered for Atc in
		/// BuildElementDictionary.
		/// </summary>
		public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV Atc
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return ((global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				base.SetElement(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
	    /// <summary>
	    /// Simple child kept as text. The getter parses the NavnFormStyrke element's content with
	    /// the built-in xs:string datatype, and the setter writes with that same datatype, so
	    /// reading and writing treat the value the same way.
	    /// </summary>
	    public string NavnFormStyrke
	    {
	       [global::System.Diagnostics.DebuggerStepThroughAttribute()]
	       get
	       {
	          return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
	       }
	       [global::System.Diagnostics.DebuggerStepThroughAttribute()]
	       set
	       {
	          base.SetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
	       }
	    }
	
	    /// <summary>
	    /// Follows the same pattern as Atc but is typed as CS, matching the CS entry registered for
	    /// Reseptgruppe.
	    /// </summary>
	    public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS Reseptgruppe
	    {
	       [global::System.Diagnostics.DebuggerStepThroughAttribute()]
	       get
	       {
	          return ((global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
	       }
	       [global::System.Diagnostics.DebuggerStepThroughAttribute()]
	       set
	       {
	          base.SetElement(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
	       }
	    }
	
		/// <summary>
		/// A second CV child. It shares its type with Atc but is stored under its own qualified
		/// name, so setting one never replaces the other.
		/// </summary>
		public global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV LegemiddelformKort
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return ((global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
			}
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			set
			{
				base.SetElement(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
	    /// <summary>
	    /// A string child parsed and written like NavnFormStyrke. The name passed to GetElement and
	    /// SetElement must stay identical to the one in BuildElementDictionary and the content
	    /// model.
	    /// </summary>
	    public string Id
	    {
	       [global::System.Diagnostics.DebuggerStepThroughAttribute()]
	       get
	       {
	          return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
	       }
	       [global::System.Diagnostics.DebuggerStepThroughAttribute()]
	       set
	       {
	          base.SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
	       }
	    }
	
	    /// <summary>
	    /// The last child in the sequence, handled exactly like Id.
	    /// </summary>
	    public string Varenr
	    {
	       [global::System.Diagnostics.DebuggerStepThroughAttribute()]
	       get
	       {
	          return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
	       }
	       [global::System.Diagnostics.DebuggerStepThroughAttribute()]
	       set
	       {
	          base.SetElement(global::System.Xml.Linq.XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
	       }
	    }
	
		/// <summary>
		/// Hands the static dictionary to the library. It is one object shared by all instances, so
		/// changing it would affect every Legemiddelpakning.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return localElementDictionary;
			}
		}
		
		/// <summary>
		/// Qualified name of the element this type represents, in the same namespace as its
		/// children.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return global::System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return global::Xml.Schema.Linq.SchemaOrigin.FromLinqToXsd;
			}
		}
		
		/// <summary>
		/// Returns the same LinqToXsdTypeManager singleton that the explicit conversion passes, so
		/// both paths resolve child types through one manager.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
		{
			[global::System.Diagnostics.DebuggerStepThroughAttribute()]
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// All three Save overloads serialize Untyped, the underlying XElement. They differ only in
		/// the destination: a file path here, then a TextWriter and an XmlWriter.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public void Save(string xmlFile)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public void Save(global::System.IO.TextWriter tw)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public void Save(global::System.Xml.XmlWriter xmlWriter)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
		}
		
		/// <summary>
		/// The two Load overloads and Parse each produce a new instance of this class through
		/// XTypedServices. Load reads from a path or a TextReader, and Parse reads from an XML
		/// string.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Legemiddelpakning Load(string xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Legemiddelpakning>(xmlFile);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Legemiddelpakning Load(global::System.IO.TextReader xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Legemiddelpakning>(xmlFile);
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Legemiddelpakning Parse(string xml)
		{
			return global::Xml.Schema.Linq.XTypedServices.Parse<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Legemiddelpakning>(xml);
		}
		
		/// <summary>
		/// Copies through CloneXTypedElement but returns the base XTypedElement type, so callers
		/// cast the result back to Legemiddelpakning.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public override global::Xml.Schema.Linq.XTypedElement Clone()
		{
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Legemiddelpakning>(this);
		}
		
		/// <summary>
		/// Registers one entry per child. Dictionary.Add throws ArgumentException on a duplicate
		/// key, so each name may appear only once and the method must run only once, as the static
		/// constructor ensures.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
		}
		
		/// <summary>
		/// Every instance returns the one sequence built in the static constructor, which runs
		/// before any instance can exist.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return contentModel;
		}
		
		/// <summary>
		/// The sequence model shared by all instances, assigned only in the static constructor
		/// after the dictionary is filled.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

		/// <summary>
		/// Maps one package from the FM.Common.DataModel.Forskrivning.V2013_10_08 model onto a new
		/// export element. The strings NavnFormStyrke, Id and Varenr are copied as they are, while
		/// Atc and LegemiddelformKort pass through CV.FromCodedValue and Reseptgruppe through
		/// CS.FromCodedString.
		/// </summary>
		public static global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Legemiddelpakning FromLegemiddelpakning(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning legemiddelpakning)
		{
			// A null source yields null rather than an empty element, so callers can pass an
			// absent package straight through.
			if (legemiddelpakning == null)
			{
				return null;
			}

			// The initializer runs the setters in the order written, which matches the content
			// model sequence from Atc to Varenr.
			return new Legemiddelpakning
			{
				Atc = CV.FromCodedValue(legemiddelpakning.Atc),
				NavnFormStyrke = legemiddelpakning.NavnFormStyrke,
				Reseptgruppe = CS.FromCodedString(legemiddelpakning.Reseptgruppe),
				LegemiddelformKort = CV.FromCodedValue(legemiddelpakning.LegemiddelformKort),
				Id = legemiddelpakning.Id,
				Varenr = legemiddelpakning.Varenr,
			};
		}
	}
}
#pragma warning restore 1591
