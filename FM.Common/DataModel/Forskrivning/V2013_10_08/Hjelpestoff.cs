/*
 * Gives a typed view of a schema element whose only child is the string Navn, working on an
 * underlying XElement tree. The static constructor builds the type's metadata once: a map from
 * child names to value types and a one-entry sequence content model. The IXMetaData members hand
 * that metadata to the LINQ to XSD runtime. The Navn property reads and writes the child element
 * directly in the tree. Conversion from XElement, loading, parsing, saving and cloning are handed
 * to FmTypedServices.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
	#pragma warning disable 1591
	
	/// <summary>
	///  Forskrivning av hjelpestoff som ikke skal administreres til pasienten
	/// </summary>
	public class Hjelpestoff : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		
		/// <summary>
		/// Shared by every instance. It maps each child element name to the CLR type its value is
		/// read as, and only BuildElementDictionary fills it, during static construction.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;
		
        /// <summary>
        /// Builds this type from an untyped element through FmTypedServices. It passes the same
        /// MsgHead type manager instance that the TypeManager property returns, so conversion and
        /// metadata lookups use one manager.
        /// </summary>
        public static explicit operator Hjelpestoff(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Hjelpestoff>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
		
		/// <summary>
		/// Runs once, before the type is first used. The dictionary must exist before
		/// BuildElementDictionary adds to it, or the Add call would throw and the type would fail
		/// to initialize.
		/// </summary>
		static Hjelpestoff()
		{
			localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
			BuildElementDictionary();
			contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
		}
		
		public Hjelpestoff()
		{
		}
		
		public string Navn
		{
			get
			{
				// Looks up the Navn child in the wrapped tree and parses its text as xs:string.
				// The element is passed even when it is absent, so that case is left to
				// ParseValue.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
                base.SetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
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
				return System.Xml.Linq.XName.Get("Hjelpestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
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
        /// Every Save overload writes Untyped, the element this object wraps. The output therefore
        /// holds whatever the tree contains now, including values set through Navn.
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
        /// Load and Parse only name the target type. Unlike the explicit conversion, they pass no
        /// type manager themselves.
        /// </summary>
        public static Hjelpestoff Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Hjelpestoff>(xmlFile);
        }

        public static Hjelpestoff Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Hjelpestoff>(xmlFile);
        }

        public static Hjelpestoff Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Hjelpestoff>(xml);
        }
		
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Hjelpestoff>(this);
        }
		
		/// <summary>
		/// Dictionary.Add throws on a duplicate key. A repeated name here would therefore make the
		/// static constructor fail and leave the type unusable.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
		}
		
		/// <summary>
		/// Returns the single sequence model built in the static constructor. Every instance shares
		/// it.
		/// </summary>
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
	
	#pragma warning restore 1591
}
