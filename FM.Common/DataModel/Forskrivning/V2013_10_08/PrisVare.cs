/*
 * Gives a typed view of a price entry element with four children in fixed sequence order: a coded
 * Type, a Pris amount, and two optional validity dates. The static constructor builds the
 * name-to-type map and the content model once, and the IXMetaData members expose them to the LINQ
 * to XSD runtime. The coded and amount children are exposed as typed element objects from the
 * shared Stds types. The dates are parsed from element text into nullable DateTime values.
 * Conversion, loading, parsing, saving and cloning are handed to FmTypedServices, and the MsgHead
 * type manager is the one registry named for conversion and metadata.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
	#pragma warning disable 1591
	
	/// <summary>
	///  Maksimalpris for vareoppføringer på A-lista
	/// </summary>
	public class PrisVare : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		
		/// <summary>
		/// Static and shared. It pairs each child name with the type its content is read as, and
		/// BuildElementDictionary fills it once.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;
		
        /// <summary>
        /// Builds a PrisVare from an untyped element through FmTypedServices. It uses the same
        /// MsgHead type manager instance that TypeManager returns.
        /// </summary>
        public static explicit operator PrisVare(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<PrisVare>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
		
		/// <summary>
		/// Creates the dictionary before filling it, since BuildElementDictionary calls Add on it
		/// and would throw on a null field. The content model lists Type, Pris, GyldigFraDato and
		/// GyldigTilDato in that order, which is the child order the sequence describes.
		/// </summary>
		static PrisVare()
		{
			localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
			BuildElementDictionary();
			contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Pris", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
		}
		
		public PrisVare()
		{
		}
		
		public FM.Common.DataModel.Stds.CV Type
		{
			get
			{
				// Casting the XElement to CV relies on CV's own explicit conversion from XElement,
				// so the result is a typed wrapper over the child rather than a copy of its text.
				return ((FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
			}
			set
			{
				base.SetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
			}
		}
		
		public FM.Common.DataModel.Stds.MO Pris
		{
			get
			{
				// Pris is read the same way as Type, through MO's explicit conversion from the
				// child element.
				return ((FM.Common.DataModel.Stds.MO)(base.GetElement(System.Xml.Linq.XName.Get("Pris", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
			}
			set
			{
				base.SetElement(System.Xml.Linq.XName.Get("Pris", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
			}
		}
		
		public System.Nullable<System.DateTime> GyldigFraDato
		{
			get
			{
				// An absent GyldigFraDato gives null instead of reaching the parser. A present one
				// is read against xs:date, so its text is expected in year-month-day form.
				System.Xml.Linq.XElement e = base.GetElement(System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
				if ((e == null))
				{
					return null;
				}
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
			set
			{
                // Writes the date using the xs:date datatype. Only the date part of the DateTime
                // is meant to appear in the element text.
                base.SetElement(System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
		}
		
		public System.Nullable<System.DateTime> GyldigTilDato
		{
			get
			{
				// Works like GyldigFraDato: a missing element yields null, and a present one is
				// parsed as xs:date.
				System.Xml.Linq.XElement e = base.GetElement(System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
				if ((e == null))
				{
					return null;
				}
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
			set
			{
                base.SetElement(System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
			}
		}
		
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				return System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
			}
		}
		
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				return Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
        /// <summary>
        /// Each Save overload serializes Untyped, the wrapped element. Changes made through the
        /// properties are therefore included in what is written.
        /// </summary>
        public void Save(string xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// The type argument tells FmTypedServices which typed class to produce from the file or
        /// reader. No type manager is passed here.
        /// </summary>
        public static PrisVare Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<PrisVare>(xmlFile);
        }

        public static PrisVare Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<PrisVare>(xmlFile);
        }

        public static PrisVare Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<PrisVare>(xml);
        }
		
        /// <summary>
        /// Cloning goes through FmTypedServices with this type as the argument. The copy is
        /// therefore typed as PrisVare, although the return type is the base XTypedElement.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<PrisVare>(this);
        }
		
		/// <summary>
		/// The dates are registered as DateTime, not DateTime?, even though the properties return
		/// nullable values. Nullability lives only in the getters. A repeated name would make Add
		/// throw during static construction.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Pris", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.MO));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.DateTime));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.DateTime));
		}
		
		/// <summary>
		/// Returns the four-entry sequence built once in the static constructor. Every instance
		/// shares it.
		/// </summary>
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
	
	#pragma warning restore 1591
}
