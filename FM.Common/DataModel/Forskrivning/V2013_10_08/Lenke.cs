/*
 * Wraps an XML element holding a Beskrivelse string followed by a Www child of the URL type as a
 * typed LINQ to XSD object. Callers read and write the children as properties, while the data
 * itself stays in the underlying XElement. The static constructor builds metadata shared by all
 * instances: a map from child name to type, and a sequence content model. The IXMetaData members
 * hand that metadata to the framework, and FmTypedServices does the casting, loading, parsing,
 * saving and cloning. A second partial part turns an instance of the DEPRECATED.V2010_04_01 Lenke
 * into this type by copying both children.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using System.IO;
using System.Diagnostics;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;

namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
	#pragma warning disable 1591

	/// <remarks/>
	[Xml.Schema.Linq.XmlSchemaProviderAttribute("schema", IsAny=false)]
	public  partial class Lenke : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// Maps the qualified name of each child element to the CLR type used for it; all instances
		/// share it, and it is filled once in the static constructor.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;
		
    /// <remarks/>
		public static explicit operator Lenke(System.Xml.Linq.XElement xe)
		{
		  // Wraps the given element instead of building new XML, resolving types through the
		  // MsgHead V2006_05_24 type manager, the same one TypeManager reports.
		  return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Lenke>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance); 
		}
		
    /// <remarks/>
		static Lenke()
		{
			// The dictionary has to exist before BuildElementDictionary runs, because that method
			// calls Add on it.
			localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
			BuildElementDictionary();
			contentModel = new Xml.Schema.Linq.SequenceContentModelEntity
			(
				new Xml.Schema.Linq.ContentModelEntity[]
				{
					new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
					new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Www", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))
				}
			);
		}
		
    /// <remarks/>
		public Lenke()
		{
		}
		
		/// <remarks/>
		public string Beskrivelse
		{
			get
			{
				// Finds the Beskrivelse child and converts its text with the built-in xs:string
				// datatype.
				return  FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				// Writes the value into the Beskrivelse child, typed as xs:string.
				SetElement(System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}

		/// <remarks/>
		public FM.Common.DataModel.Stds.URL Www
		{
			get
			{
				// Casts the raw Www child to URL through that type's own conversion.
				return  (FM.Common.DataModel.Stds.URL)GetElement(System.Xml.Linq.XName.Get("Www", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
			}
			set
			{
				SetElement(System.Xml.Linq.XName.Get("Www", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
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
				// Qualified name the framework expects for an element of this type.
				return System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
			}
		}
		
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				// Reports CurrentSchema, whereas StyrkeFormStoff reports Fragment.
				return Xml.Schema.Linq.SchemaOrigin.CurrentSchema;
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
		  // Writes Untyped, the underlying XElement, so every value set through the properties is
		  // in the output.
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
		public static Lenke Load(string xmlFile)
		{
		  // Load and Parse build the typed wrapper through FmTypedServices, with Lenke as the
		  // target type.
		  return FmTypedServices.Load<Lenke>(xmlFile);
		}

   	  /// <remarks/>
		public static Lenke Load(System.IO.TextReader xmlFile)
		{
		  return FmTypedServices.Load<Lenke>(xmlFile);
		}
		
   	  /// <remarks/>
		public static Lenke Parse(string xml)
		{
		  return FmTypedServices.Parse<Lenke>(xml);
		}
		
   	  /// <remarks/>
		public override Xml.Schema.Linq.XTypedElement Clone()
		{
		  // Cloning goes through FmTypedServices, which returns a new XTypedElement.
		  return FmTypedServices.CloneXTypedElement(this);
		}
		
		private static void BuildElementDictionary()
		{
			 // Dictionary.Add throws on a duplicate key, so listing a name twice here would make
			 // the static constructor fail and leave the type unusable.
			 localElementDictionary.Add(System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
			 localElementDictionary.Add(System.Xml.Linq.XName.Get("Www", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.URL));
		}
		
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
}
#pragma warning restore 1591

namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
	public partial class Lenke 
	{
		/// <summary>
		/// Copies both children; a null lenke throws NullReferenceException on the first line,
		/// which is why the implicit operator checks for null before calling this.
		/// </summary>
		public Lenke (DEPRECATED.V2010_04_01.Lenke lenke)
		{
			Beskrivelse = lenke.Beskrivelse;
			Www = lenke.Www;
		}

		public static implicit operator Lenke(DEPRECATED.V2010_04_01.Lenke lenke)
		{
			if (lenke != null)
				return new Lenke(lenke);
			// default(Lenke) is null, so a null old-version instance converts to null instead of
			// throwing.
			return default(Lenke);
		}
	}
}
