/*
 * Gives a typed view of a product information element with four children in sequence: a boolean
 * warning-triangle flag, a reference product string, a coded vaccine standard and a producer
 * string. Metadata is built once per type in the static constructor and exposed to the LINQ to XSD
 * runtime through the IXMetaData members. Each property reads or writes its child directly in the
 * wrapped XElement tree. The simple-typed children are parsed against built-in XML Schema
 * datatypes, and the coded child is converted to the shared CV type. Conversion, loading, parsing,
 * saving and cloning are delegated to FmTypedServices with the MsgHead type manager.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
	#pragma warning disable 1591
	
	/// <summary>
	///  Eksplisitt angivelse av produktinfo ut over infomasjonen i unik 
	/// identifikasjon
	///  av varebeskrivelsen
	/// </summary>
	public class ProduktInfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		
		/// <summary>
		/// Static map from each child name to the type its value is read as. It is filled once by
		/// BuildElementDictionary and returned unchanged by LocalElementsDictionary.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;
		
        /// <summary>
        /// Builds a ProduktInfo from an untyped element. It passes the same MsgHead type manager
        /// instance that the TypeManager property returns.
        /// </summary>
        public static explicit operator ProduktInfo(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<ProduktInfo>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
		
		/// <summary>
		/// The dictionary has to be allocated before BuildElementDictionary runs, because that
		/// method only calls Add. The content model then lists the four children in their sequence
		/// order: Varseltrekant, Referanseprodukt, Vaksinestandard, Produsent.
		/// </summary>
		static ProduktInfo()
		{
			localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
			BuildElementDictionary();
			contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Varseltrekant", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Referanseprodukt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Vaksinestandard", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
		}
		
		public ProduktInfo()
		{
		}
		
		public System.Nullable<bool> Varseltrekant
		{
			get
			{
				// A missing Varseltrekant gives null rather than false, so callers can tell an
				// absent flag from a false one. A present one is parsed as xs:boolean, where the
				// text "1" or "true" gives true and "0" or "false" gives false.
				System.Xml.Linq.XElement e = base.GetElement(System.Xml.Linq.XName.Get("Varseltrekant", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
				if ((e == null))
				{
					return null;
				}
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
			set
			{
                // Writes the flag through the xs:boolean datatype, so the element text takes that
                // type's lexical form.
                base.SetElement(System.Xml.Linq.XName.Get("Varseltrekant", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}
		
		public string Referanseprodukt
		{
			get
			{
				// Passes the child element to ParseValue as xs:string without a null check, unlike
				// Varseltrekant. An absent element is handled by ParseValue.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Referanseprodukt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
                base.SetElement(System.Xml.Linq.XName.Get("Referanseprodukt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		public FM.Common.DataModel.Stds.CV Vaksinestandard
		{
			get
			{
				// The cast uses CV's explicit conversion from XElement, giving a typed object over
				// the child element.
				return ((FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("Vaksinestandard", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
			}
			set
			{
				base.SetElement(System.Xml.Linq.XName.Get("Vaksinestandard", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
			}
		}
		
		public string Produsent
		{
			get
			{
				// Read the same way as Referanseprodukt: the Produsent child parsed as xs:string,
				// with the absent case left to ParseValue.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
                base.SetElement(System.Xml.Linq.XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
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
				return System.Xml.Linq.XName.Get("ProduktInfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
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
        /// Every Save overload writes Untyped, the wrapped element. The output matches the current
        /// tree, including values set through the properties.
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
        /// Load and Parse pass only the target type to FmTypedServices. They name no type manager,
        /// unlike the explicit conversion.
        /// </summary>
        public static ProduktInfo Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<ProduktInfo>(xmlFile);
        }

        public static ProduktInfo Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<ProduktInfo>(xmlFile);
        }

        public static ProduktInfo Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<ProduktInfo>(xml);
        }
		
        /// <summary>
        /// The type argument makes FmTypedServices produce a ProduktInfo, which is returned as the
        /// base XTypedElement.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<ProduktInfo>(this);
        }
		
		/// <summary>
		/// The flag is registered as bool even though the property exposes bool?. Add throws on a
		/// repeated name, which would make the static constructor fail.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Varseltrekant", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(bool));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Referanseprodukt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Vaksinestandard", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Produsent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
		}
		
		/// <summary>
		/// Returns the sequence model built once in the static constructor. It is shared by every
		/// instance.
		/// </summary>
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
	
	#pragma warning restore 1591
}
