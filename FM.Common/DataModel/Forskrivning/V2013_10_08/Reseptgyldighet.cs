/*
 * Gives a typed view of an element describing prescription validity, with a coded Kjonn child
 * followed by a Varighet duration. The static constructor builds the name-to-type map and a
 * two-entry sequence content model once, and the IXMetaData members expose them to the LINQ to XSD
 * runtime. Kjonn is returned as the shared CS type through its own conversion from XElement.
 * Varighet is parsed from xs:duration text into a TimeSpan. Conversion, loading, parsing, saving
 * and cloning are delegated to FmTypedServices with the MsgHead type manager.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
	#pragma warning disable 1591
	
	/// <summary>
	///  Data om reseptgyldighet
	/// </summary>
	public class Reseptgyldighet : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		
		/// <summary>
		/// Static and shared. It maps Kjonn and Varighet to the types their contents are read as,
		/// and is filled once during static construction.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;
		
        /// <summary>
        /// Builds a Reseptgyldighet from an untyped element. It uses the same MsgHead type manager
        /// instance that TypeManager returns.
        /// </summary>
        public static explicit operator Reseptgyldighet(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Reseptgyldighet>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
		
		/// <summary>
		/// The dictionary is created first because BuildElementDictionary only adds to it. The
		/// content model then fixes the child order as Kjonn, then Varighet.
		/// </summary>
		static Reseptgyldighet()
		{
			localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
			BuildElementDictionary();
			contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Kjonn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
		}
		
		public Reseptgyldighet()
		{
		}
		
		public FM.Common.DataModel.Stds.CS Kjonn
		{
			get
			{
				// The cast uses CS's explicit conversion from XElement, giving a typed object over
				// the Kjonn child.
				return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Kjonn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
			}
			set
			{
				base.SetElement(System.Xml.Linq.XName.Get("Kjonn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
			}
		}
		
		public System.TimeSpan Varighet
		{
			get
			{
				// The child text is read against xs:duration, so P30D stands for a TimeSpan of
				// thirty days. Unlike the nullable properties in this namespace, there is no null
				// check, so an absent Varighet is left to ParseValue.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.TimeSpan>(base.GetElement(System.Xml.Linq.XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Duration).Datatype);
			}
			set
			{
                // Writes the TimeSpan back through the xs:duration datatype, so the element text
                // takes duration form, such as P30D for thirty days.
                base.SetElement(System.Xml.Linq.XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Duration).Datatype);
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
				return System.Xml.Linq.XName.Get("Reseptgyldighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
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
        /// Each Save overload serializes Untyped, the wrapped element. Whatever the tree currently
        /// holds is written.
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
        /// Load and Parse name only the target type for FmTypedServices. No type manager is passed
        /// here.
        /// </summary>
        public static Reseptgyldighet Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Reseptgyldighet>(xmlFile);
        }

        public static Reseptgyldighet Load(System.IO.TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Reseptgyldighet>(xmlFile);
        }

        public static Reseptgyldighet Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Reseptgyldighet>(xml);
        }
		
        /// <summary>
        /// Produces a copy typed as Reseptgyldighet through FmTypedServices, returned as the base
        /// XTypedElement.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Reseptgyldighet>(this);
        }
		
		/// <summary>
		/// Registers Varighet as TimeSpan and Kjonn as CS. A duplicate name would make Add throw
		/// during static construction.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Kjonn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Varighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.TimeSpan));
		}
		
		/// <summary>
		/// Returns the two-entry sequence built in the static constructor. Every instance shares
		/// it.
		/// </summary>
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return contentModel;
		}
	}
	
	#pragma warning restore 1591
}
