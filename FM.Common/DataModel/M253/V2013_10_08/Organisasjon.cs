/*
 * Wraps an Organisasjon XML element in the m253 2013-10-08 namespace as a typed object, so callers
 * read and write its four children (HerId, Inst, Dept, InstitusjonsID) through properties instead
 * of walking XElements. Each property builds the namespace-qualified child name and hands it to
 * the base class GetElement or SetElement. The string children go through
 * FmTypedServices.ParseValue with the built-in xs:string datatype, while HerId and InstitusjonsID
 * are cast to their own typed classes. A static constructor builds a name-to-type dictionary and a
 * sequence content model once, and the IXMetaData members expose these to the base class. Save,
 * Load, Parse, the explicit XElement conversion and Clone all delegate to FmTypedServices.
 */
namespace FM.Common.DataModel.M253.V2013_10_08
{
	///<summary>
	///<para>Target namespace = "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"</para> 
	///</summary>
	public class Organisasjon : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		#region Constructors and Destructors
		/// <summary>
		/// Creating an instance triggers the static constructor first, so the shared dictionary and
		/// content model already exist before any property is touched.
		/// </summary>
		public Organisasjon() : 
				base()
		{
		}
		#endregion
		
		#region Public Properties
		///<summary>
		///	<para type="element">XML Schema Particle Information: {{http://www.kith.no/xmlstds/eresept/m253/2013-10-08}HerId, minOccurs=1, maxOccurs=1}{IsQualifiedFormBySchema}.</para>
		///</summary>
		public FM.Common.DataModel.Felleskomponent.V1.Ident HerId
		{
			// Looks up HerId by its qualified name and casts the result to Ident; no default Ident
			// is substituted here when the child is absent.
			get
			{
				return ((FM.Common.DataModel.Felleskomponent.V1.Ident)(base.GetElement(System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))));
			}
			set
			{
				// Passes the Ident without a datatype, unlike the string setters, because Ident is
				// a typed element class rather than a simple value.
				base.SetElement(System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value);
			}
		}
		
		///<summary>
		///	<para type="element">XML Schema Particle Information: {{http://www.kith.no/xmlstds/eresept/m253/2013-10-08}Inst, minOccurs=1, maxOccurs=1}{IsQualifiedFormBySchema}.</para>
		///</summary>
		public string Inst
		{
			get
			{
				// Parses the Inst text as xs:string; the name and datatype here must stay in step
				// with the setter, or a value written would not be read back.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				// Stores the value as the Inst child, using the same xs:string datatype the getter
				// parses with.
				base.SetElement(System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		///<summary>
		///	<para type="element">XML Schema Particle Information: {{http://www.kith.no/xmlstds/eresept/m253/2013-10-08}Dept, minOccurs=0, maxOccurs=1}{IsQualifiedFormBySchema}.</para>
		///</summary>
		public string Dept
		{
			get
			{
				// Uses the same parsing as Inst, but Dept is optional, so readers must allow for
				// the child being absent; what ParseValue returns in that case is decided by
				// FmTypedServices.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				base.SetElement(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		///<summary>
		///	<para type="element">XML Schema Particle Information: {{http://www.kith.no/xmlstds/eresept/m253/2013-10-08}InstitusjonsID, minOccurs=0, maxOccurs=1}{IsQualifiedFormBySchema}.</para>
		///</summary>
		public FM.Common.DataModel.Stds.CV InstitusjonsID
		{
			get
			{
				// Casts the optional InstitusjonsID child to CV; callers should allow for an
				// absent child before using the result.
				return ((FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))));
			}
			set
			{
				base.SetElement(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value);
			}
		}
		#endregion
		
		#region IXMetaData Members
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Returns the single static dictionary, which every Organisasjon instance shares,
				// so any change made through this reference affects all of them.
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				// Names the schema type in the same namespace that every child name in this class
				// uses.
				return System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08");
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
				// Returns the MsgHead 2006-05-24 type manager, the same instance the explicit
				// XElement conversion passes to ToXTypedElement, so both paths resolve types
				// through one manager.
				return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		#endregion
		
			#region Public Static Parse Methods
			public void Save(string xmlFile)
			{
				// Writes the underlying XElement (Untyped) through FmTypedServices; the three Save
				// overloads differ only in where the output goes.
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
			
			public static Organisasjon Load(string xmlFile)
			{
				// Load and Parse are static and return a new instance, while Save works on an
				// existing one.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Organisasjon>(xmlFile);
			}
			
			public static Organisasjon Load(System.IO.TextReader xmlFile)
			{
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Organisasjon>(xmlFile);
			}
			
			public static Organisasjon Parse(string xml)
			{
				// Takes the XML text itself rather than a file path, for documents already held in
				// memory.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Organisasjon>(xml);
			}
			#endregion
			
		#region Public Operators
		public static explicit operator Organisasjon(System.Xml.Linq.XElement xe)
		{
			// Wraps an existing XElement as Organisasjon through ToXTypedElement with the shared
			// type manager; callers must write the cast out, as in (Organisasjon)element.
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Organisasjon>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		#endregion
		
		#region Public and Overriden Methods
		public override Xml.Schema.Linq.XTypedElement Clone()
		{
			// The copy comes back typed as the base XTypedElement, so callers need to cast it back
			// to Organisasjon.
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
		}
		#endregion
		
		#region Private Static Methods
		/// <summary>
		/// Registers each child name with its .NET type. Dictionary.Add throws on a repeated key,
		/// so a duplicate entry would make the static constructor fail and leave the type unusable.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(string));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(string));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
		}
		#endregion
		
		#region Private and Internal Static Fields and Associated Constant Properties
		/// <summary>
		/// The field initializer runs before the static constructor body, so BuildElementDictionary
		/// always has a dictionary to add to.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();

		/// <summary>
		/// Runs once, before the type is first used: the dictionary is filled first, then the
		/// content model is built.
		/// </summary>
		static Organisasjon()
		{
			BuildElementDictionary();
			// Lists the children in the order HerId, Inst, Dept, InstitusjonsID. GetContentModel
			// hands this object to the base class, so reordering these entries changes the element
			// order the type describes.
			contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
						new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
						new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
						new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
						new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))});
		}
		#endregion
		
		#region IXMetaData Members
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return contentModel;
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;
		#endregion
	}
}
