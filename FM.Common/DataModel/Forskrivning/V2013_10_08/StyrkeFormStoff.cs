/*
 * Wraps an XML element with Styrke and Form strings followed by repeated Stoff strings as a typed
 * LINQ to XSD object, keeping the data in the underlying XElement. The single children go through
 * GetElement and SetElement with the xs:string datatype. Stoff is exposed as a list view that is
 * created on demand and cached per instance. Metadata shared by all instances (a name-to-type map
 * and a sequence content model) is built once in the static constructor and returned through the
 * IXMetaData members. FmTypedServices handles casting, loading, parsing, saving and cloning, using
 * the same MsgHead type manager as Lenke.
 */
using FM.Common.DataModel.FmTypedParsing;

namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
	#pragma warning disable 1591

	/// <remarks/>
	[Xml.Schema.Linq.XmlSchemaProviderAttribute("schema", IsAny=false)]
	public  partial class StyrkeFormStoff : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// Cached list wrapper over the Stoff children. It stays null until the Stoff getter or
		/// setter creates it, and each instance has its own, unlike the static metadata.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Xml.Schema.Linq.XSimpleList<string> StoffField;
		
		/// <summary>
		/// All three children map to string; Stoff repeats, but each entry is a plain string.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
		
		/// <summary>
		/// Fixes the child order as Styrke, then Form, then any Stoff entries.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;
		
    /// <remarks/>
		public static explicit operator StyrkeFormStoff(System.Xml.Linq.XElement xe)
		{
		  // Wraps an existing element through the MsgHead V2006_05_24 type manager instead of
		  // copying it.
		  return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<StyrkeFormStoff>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance); 
		}
		
    /// <remarks/>
		static StyrkeFormStoff()
		{
			// The dictionary is created first because BuildElementDictionary adds to it.
			localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
			BuildElementDictionary();
			contentModel = new Xml.Schema.Linq.SequenceContentModelEntity
			(
				new Xml.Schema.Linq.ContentModelEntity[]
				{
					new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
					new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
					new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Stoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))
				}
			);
		}
		
    /// <remarks/>
		public StyrkeFormStoff()
		{
		}
		
		/// <remarks/>
		public string Styrke
		{
			get
			{
				// Finds the Styrke child and converts its text with xs:string.
				return  FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				// Stores the value in the Styrke child as xs:string.
				SetElement(System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <remarks/>
		public string Form
		{
			get
			{
				// Same pattern as Styrke, for the Form child.
				return  FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				SetElement(System.Xml.Linq.XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}

        
        /// <remarks/>
		public System.Collections.Generic.IList<string> Stoff
		{
			get
			{
				// The first read binds a new wrapper to this element and the Stoff name, and later
				// reads return that same object, so edits made through it reach the same children.
				if ((StoffField == null))
				{
					StoffField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, System.Xml.Linq.XName.Get("Stoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
				}
				return StoffField;
			}
			set
			{
				// A null value only drops the cached wrapper; the next get then builds a fresh
				// one.
				if ((value == null))
				{
					StoffField = null;
				}
				else
				
				{
					if ((StoffField == null))
					{
						// With no wrapper yet, Initialize creates one bound to this element and
						// built from the given values.
						StoffField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, value, System.Xml.Linq.XName.Get("Stoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
					}
					else
					{
					  // With a wrapper already in place, SetList replaces its contents; StoffField
					  // is not reassigned, so a list handed out earlier is still the one in use.
					  FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<string>(StoffField, value);
					}
				}
			}
		}

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				return System.Xml.Linq.XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
			}
		}
		
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				// Fragment, whereas Lenke reports CurrentSchema.
				return Xml.Schema.Linq.SchemaOrigin.Fragment;
			}
		}
		
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
   	  /// <remarks/>
		public void Save(string xmlFile)
		{
		  // Saves Untyped, the underlying XElement, to the named file.
		  FmTypedServices.Save(xmlFile, Untyped);
		}
		
   	  /// <remarks/>
		public void Save(System.IO.TextWriter tw)
		{
		  FmTypedServices.Save(tw, Untyped);
		}
		
   	  /// <remarks/>
		public void Save(System.Xml.XmlWriter xmlWriter)
		{
		  FmTypedServices.Save(xmlWriter, Untyped);
		}
		
   	  /// <remarks/>
		public static StyrkeFormStoff Load(string xmlFile)
		{
		  // Load and Parse produce the typed wrapper through FmTypedServices, with StyrkeFormStoff
		  // as the target type.
		  return FmTypedServices.Load<StyrkeFormStoff>(xmlFile);
		}

   	  /// <remarks/>
		public static StyrkeFormStoff Load(System.IO.TextReader xmlFile)
		{
		  return FmTypedServices.Load<StyrkeFormStoff>(xmlFile);
		}
		
   	  /// <remarks/>
		public static StyrkeFormStoff Parse(string xml)
		{
		  return FmTypedServices.Parse<StyrkeFormStoff>(xml);
		}
		
   	  /// <remarks/>
		public override Xml.Schema.Linq.XTypedElement Clone()
		{
		  // Returns a copy made by FmTypedServices.
		  return FmTypedServices.CloneXTypedElement(this);
		}
		
		private static void BuildElementDictionary()
		{
			 localElementDictionary.Add(System.Xml.Linq.XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
			 localElementDictionary.Add(System.Xml.Linq.XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
			 // Dictionary.Add throws on a repeated key, which would make the static constructor
			 // fail.
			 localElementDictionary.Add(System.Xml.Linq.XName.Get("Stoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
		}
		
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			// Returns the shared sequence model built in the static constructor.
			return contentModel;
		}
	}
}
#pragma warning restore 1591
