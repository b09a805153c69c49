/*
 * Wraps a SisteUtlevering element in the m253 2013-10-08 namespace as a typed object with six
 * children: an optional RefM10 string, an optional Ompakkingsgrunn code, two required dose dates,
 * an optional Bilderef and optional UtleveringB64 binary content. Simple children are read through
 * FmTypedServices.ParseValue and written through SetElement, both using the same built-in datatype
 * (xs:string, xs:date or xs:base64Binary). Ompakkingsgrunn and Bilderef are complex children, cast
 * to CS and URL. A static constructor fills the name-to-type dictionary and the sequence content
 * model, which the IXMetaData members return to the base class. Saving, loading, conversion from
 * XElement and cloning delegate to FmTypedServices.
 */
namespace FM.Common.DataModel.M253.V2013_10_08
{
	///<summary>
	///<para>Target namespace = "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"</para> 
	///</summary>
	public class SisteUtlevering : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		#region Constructors and Destructors
		/// <summary>
		/// Creating an instance triggers the static constructor first, so the shared dictionary and
		/// content model are ready before any property is used.
		/// </summary>
		public SisteUtlevering() : 
				base()
		{
		}
		#endregion
		
		#region Public Properties
		///<summary>
		///	<para type="element">XML Schema Particle Information: {{http://www.kith.no/xmlstds/eresept/m253/2013-10-08}RefM10, minOccurs=0, maxOccurs=1}{IsQualifiedFormBySchema}.</para>
		///</summary>
		public string RefM10
		{
			get
			{
				// RefM10 is optional, yet unlike the optional dates in Pakkeinfo there is no
				// explicit null check here, so the absent case is left to ParseValue.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("RefM10", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				// Stores the string with the xs:string datatype, matching the getter.
				base.SetElement(System.Xml.Linq.XName.Get("RefM10", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		///<summary>
		///	<para type="element">XML Schema Particle Information: {{http://www.kith.no/xmlstds/eresept/m253/2013-10-08}Ompakkingsgrunn, minOccurs=0, maxOccurs=1}{IsQualifiedFormBySchema}.</para>
		///</summary>
		public FM.Common.DataModel.Stds.CS Ompakkingsgrunn
		{
			get
			{
				// Casts the Ompakkingsgrunn child to CS; no datatype is involved because CS is its
				// own element type.
				return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))));
			}
			set
			{
				// Passes the CS element through as it is, with no datatype conversion.
				base.SetElement(System.Xml.Linq.XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value);
			}
		}
		
		///<summary>
		///	<para type="element">XML Schema Particle Information: {{http://www.kith.no/xmlstds/eresept/m253/2013-10-08}DatoForsteDose, minOccurs=1, maxOccurs=1}{IsQualifiedFormBySchema}.</para>
		///</summary>
		public System.DateTime DatoForsteDose
		{
			get
			{
				// Parses this required date as xs:date into a plain DateTime. There is no null
				// path, so this getter expects the element to exist.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(base.GetElement(System.Xml.Linq.XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
			set
			{
				// Writes with xs:date, so only the date part of the DateTime reaches the XML.
				base.SetElement(System.Xml.Linq.XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
		}
		
		///<summary>
		///	<para type="element">XML Schema Particle Information: {{http://www.kith.no/xmlstds/eresept/m253/2013-10-08}DatoSisteDose, minOccurs=1, maxOccurs=1}{IsQualifiedFormBySchema}.</para>
		///</summary>
		public System.DateTime DatoSisteDose
		{
			get
			{
				// DatoSisteDose follows the same rules as DatoForsteDose. The two are separate
				// elements, and neither getter compares one with the other.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(base.GetElement(System.Xml.Linq.XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
			set
			{
				// Uses xs:date, like DatoForsteDose, so any time of day on the DateTime is not
				// carried.
				base.SetElement(System.Xml.Linq.XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
		}
		
		///<summary>
		///	<para type="element">XML Schema Particle Information: {{http://www.kith.no/xmlstds/eresept/m253/2013-10-08}Bilderef, minOccurs=0, maxOccurs=1}{IsQualifiedFormBySchema}.</para>
		///</summary>
		public FM.Common.DataModel.Stds.URL Bilderef
		{
			get
			{
				// Casts the optional Bilderef child to URL; callers should allow for the child
				// being absent.
				return ((FM.Common.DataModel.Stds.URL)(base.GetElement(System.Xml.Linq.XName.Get("Bilderef", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))));
			}
			set
			{
				base.SetElement(System.Xml.Linq.XName.Get("Bilderef", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value);
			}
		}
		
		///<summary>
		///	<para type="element">XML Schema Particle Information: {{http://www.kith.no/xmlstds/eresept/m253/2013-10-08}UtleveringB64, minOccurs=0, maxOccurs=1}{IsQualifiedFormBySchema}.</para>
		///</summary>
		public byte[] UtleveringB64
		{
			get
			{
				// Decodes the element text through the xs:base64Binary datatype into a byte array,
				// so callers see raw bytes rather than the encoded text.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<byte[]>(base.GetElement(System.Xml.Linq.XName.Get("UtleveringB64", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
			}
			set
			{
				// Encodes the byte array as xs:base64Binary when storing it. For example, the
				// three bytes 0x01 0x02 0x03 become the four characters AQID.
				base.SetElement(System.Xml.Linq.XName.Get("UtleveringB64", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
			}
		}
		#endregion
		
		#region IXMetaData Members
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Returns the static dictionary that all SisteUtlevering instances share, so any
				// change made through it affects all of them.
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				// Names the schema type in the same namespace that the child element names use.
				return System.Xml.Linq.XName.Get("SisteUtlevering", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				return Xml.Schema.Linq.SchemaOrigin.XSDefault;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				// Uses the MsgHead 2006-05-24 type manager, the same instance the explicit
				// XElement conversion passes to ToXTypedElement.
				return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		#endregion
		
			#region Public Static Parse Methods
			public void Save(string xmlFile)
			{
				// Writes the underlying XElement through FmTypedServices; the three overloads
				// differ only in the destination.
				FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
			}
			
			public void Save(System.IO.TextWriter tw)
			{
				FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
			}
			
			public void Save(System.Xml.XmlWriter xmlWriter)
			{
				FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
			}
			
			public static SisteUtlevering Load(string xmlFile)
			{
				// Load and Parse create a new instance from a file, a reader or a string, while
				// Save writes an existing one.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<SisteUtlevering>(xmlFile);
			}
			
			public static SisteUtlevering Load(System.IO.TextReader xmlFile)
			{
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<SisteUtlevering>(xmlFile);
			}
			
			public static SisteUtlevering Parse(string xml)
			{
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<SisteUtlevering>(xml);
			}
			#endregion
			
		#region Public Operators
		public static explicit operator SisteUtlevering(System.Xml.Linq.XElement xe)
		{
			// Wraps an existing XElement through ToXTypedElement with the shared type manager;
			// callers must write the cast out, as in (SisteUtlevering)element.
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<SisteUtlevering>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		#endregion
		
		#region Public and Overriden Methods
		public override Xml.Schema.Linq.XTypedElement Clone()
		{
			// Returns the copy typed as the base XTypedElement, so callers cast it back to
			// SisteUtlevering.
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
		}
		#endregion
		
		#region Private Static Methods
		/// <summary>
		/// Registers all six child names with their .NET types, the base64 child as byte[].
		/// Dictionary.Add throws on a repeated key, so a duplicate entry would make type
		/// initialization fail.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(System.Xml.Linq.XName.Get("RefM10", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(string));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(System.DateTime));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(System.DateTime));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Bilderef", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(FM.Common.DataModel.Stds.URL));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("UtleveringB64", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(byte[]));
		}
		#endregion
		
		#region Private and Internal Static Fields and Associated Constant Properties
		/// <summary>
		/// The field initializer runs before the static constructor body, so the dictionary exists
		/// when BuildElementDictionary adds to it.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();

		/// <summary>
		/// Runs once per type: the dictionary is filled first, then the content model is built.
		/// </summary>
		static SisteUtlevering()
		{
			BuildElementDictionary();
			// The sequence order is RefM10, Ompakkingsgrunn, DatoForsteDose, DatoSisteDose,
			// Bilderef, UtleveringB64. GetContentModel hands this object to the base class, so
			// changing the order here changes the child order the type describes.
			contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
						new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefM10", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
						new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
						new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
						new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
						new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Bilderef", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
						new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("UtleveringB64", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))});
		}
		#endregion
		
		#region IXMetaData Members
		/// <summary>
		/// Returns the model built once in the static constructor and shared by every instance.
		/// </summary>
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return contentModel;
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;
		#endregion
	}
}
