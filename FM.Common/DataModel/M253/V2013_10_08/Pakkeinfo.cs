/*
 * Wraps a Pakkeinfo element in the m253 2013-10-08 namespace as a typed object with three date
 * children: a required Bestillingsfrist and optional ForsteDoseringsdato and SisteDoseringsdato.
 * Getters look up the qualified child through the base class GetElement and convert its text with
 * FmTypedServices.ParseValue. Setters pass the value together with an XML Schema datatype to
 * SetElement. Bestillingsfrist uses xs:dateTime while the two dosing dates use xs:date, so only
 * Bestillingsfrist keeps a time of day in the XML. A static constructor builds the name-to-type
 * dictionary and the sequence content model that the IXMetaData members expose, and the remaining
 * members delegate to FmTypedServices.
 */
namespace FM.Common.DataModel.M253.V2013_10_08
{
	///<summary>
	///<para>Target namespace = "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"</para> 
	///</summary>
	public class Pakkeinfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		#region Constructors and Destructors
		/// <summary>
		/// Creating an instance triggers the static constructor first, so the shared dictionary and
		/// content model exist before any property is used.
		/// </summary>
		public Pakkeinfo() : 
				base()
		{
		}
		#endregion
		
		#region Public Properties
		///<summary>
		///	<para type="element">XML Schema Particle Information: {{http://www.kith.no/xmlstds/eresept/m253/2013-10-08}Bestillingsfrist, minOccurs=1, maxOccurs=1}{IsQualifiedFormBySchema}.</para>
		///</summary>
		public System.DateTime Bestillingsfrist
		{
			// Returns a plain DateTime parsed as xs:dateTime, so there is no null case here and
			// the element is expected to be present.
			get
			{
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(base.GetElement(System.Xml.Linq.XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
			}
			set
			{
				// Writes with the xs:dateTime datatype, which keeps the time of day; the two
				// dosing-date setters use xs:date and do not.
				base.SetElement(System.Xml.Linq.XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
			}
		}
		
		///<summary>
		///	<para type="element">XML Schema Particle Information: {{http://www.kith.no/xmlstds/eresept/m253/2013-10-08}ForsteDoseringsdato, minOccurs=0, maxOccurs=1}{IsQualifiedFormBySchema}.</para>
		///</summary>
		public System.Nullable<System.DateTime> ForsteDoseringsdato
		{
			get
			{
				// Fetches the optional child first so that its absence can be detected before any
				// parsing.
				System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("ForsteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"));
				// A missing element yields a null DateTime? without calling ParseValue. For
				// example, a Pakkeinfo holding only Bestillingsfrist returns null here.
				if ((value == null))
				{
					return default(System.Nullable<System.DateTime>);
				}
				else
				{
					// Parses with xs:date, the same datatype the setter writes with, and wraps the
					// result in a non-null DateTime?.
					return new System.Nullable<System.DateTime>(FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype));
				}
			}
			set
			{
				// Passes the nullable value straight to SetElement with xs:date, a datatype that
				// carries no time part.
				base.SetElement(System.Xml.Linq.XName.Get("ForsteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
		}
		
		///<summary>
		///	<para type="element">XML Schema Particle Information: {{http://www.kith.no/xmlstds/eresept/m253/2013-10-08}SisteDoseringsdato, minOccurs=0, maxOccurs=1}{IsQualifiedFormBySchema}.</para>
		///</summary>
		public System.Nullable<System.DateTime> SisteDoseringsdato
		{
			get
			{
				// Follows the same pattern as ForsteDoseringsdato: a missing element gives null,
				// and a present one is parsed as xs:date.
				System.Xml.Linq.XElement value = base.GetElement(System.Xml.Linq.XName.Get("SisteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"));
				if ((value == null))
				{
					return default(System.Nullable<System.DateTime>);
				}
				else
				{
					return new System.Nullable<System.DateTime>(FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype));
				}
			}
			set
			{
				// Uses xs:date, like the getter, so a value written here reads back through the
				// same datatype.
				base.SetElement(System.Xml.Linq.XName.Get("SisteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
		}
		#endregion
		
		#region IXMetaData Members
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Returns the static dictionary that all Pakkeinfo instances share.
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				return System.Xml.Linq.XName.Get("Pakkeinfo", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08");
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
				// XElement conversion passes in.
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
			
			public static Pakkeinfo Load(string xmlFile)
			{
				// Load and Parse build new instances, while Save writes an existing one.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Pakkeinfo>(xmlFile);
			}
			
			public static Pakkeinfo Load(System.IO.TextReader xmlFile)
			{
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Pakkeinfo>(xmlFile);
			}
			
			public static Pakkeinfo Parse(string xml)
			{
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Pakkeinfo>(xml);
			}
			#endregion
			
		#region Public Operators
		public static explicit operator Pakkeinfo(System.Xml.Linq.XElement xe)
		{
			// Wraps an existing XElement through ToXTypedElement with the shared type manager;
			// callers must write the cast out.
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Pakkeinfo>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		#endregion
		
		#region Public and Overriden Methods
		public override Xml.Schema.Linq.XTypedElement Clone()
		{
			// Returns the copy typed as the base XTypedElement, so callers cast it back to
			// Pakkeinfo.
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
		}
		#endregion
		
		#region Private Static Methods
		/// <summary>
		/// Maps each child name to a .NET type. The two optional dates are registered as DateTime
		/// even though their properties are DateTime?. Dictionary.Add throws on a repeated key, so
		/// a duplicate entry would break type initialization.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(System.DateTime));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("ForsteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(System.DateTime));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("SisteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"), typeof(System.DateTime));
		}
		#endregion
		
		#region Private and Internal Static Fields and Associated Constant Properties
		/// <summary>
		/// The initializer runs before the static constructor body, so the dictionary already
		/// exists when BuildElementDictionary adds to it.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();

		/// <summary>
		/// Runs once per type: it fills the dictionary first, then builds the content model.
		/// </summary>
		static Pakkeinfo()
		{
			BuildElementDictionary();
			// The sequence order is Bestillingsfrist, ForsteDoseringsdato, SisteDoseringsdato.
			// GetContentModel hands this object to the base class, so this order is the child
			// order the type describes.
			contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
						new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
						new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ForsteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08")),
						new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SisteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m253/2013-10-08"))});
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
