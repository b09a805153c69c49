/*
 * Wraps four XML elements of one namespace as typed objects over LINQ to XML. Two are requests
 * that carry a LoginInfo, and one of them also carries a Pasient. The other two are replies that
 * carry a return code, two error texts and either two counts or a list of CAVE children. Property
 * getters find a child by qualified name and cast or parse it, and setters write it back through
 * the base class, so the values live in the underlying XElement; the only field kept per instance
 * is a cached list wrapper. Each class fills a name-to-type dictionary and a sequence content
 * model once in its static constructor, and the library reads both through the explicit IXMetaData
 * members. Instances come in through Load, Parse or the explicit XElement cast and go out through
 * the Save overloads.
 */
namespace FM.Common.DataModel.EpjApi
{
    /// <summary>
    /// Request element whose only child is a LoginInfo. Its shape is fixed by the static
    /// constructor, and the library reads that shape through the IXMetaData members further down.
    /// </summary>
    public class LesAntallMeldingerForSignering : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
		/// <summary>
		/// Turns an XElement that is already in memory into this wrapper through ToXTypedElement,
		/// without going through a string or a file. It passes the same
		/// LinqToXsdTypeManager.Instance that the TypeManager property reports.
		/// </summary>
		public static explicit operator LesAntallMeldingerForSignering(System.Xml.Linq.XElement xe)
		{
		    return Xml.Schema.Linq.XTypedServices.ToXTypedElement<LesAntallMeldingerForSignering>(xe, LinqToXsdTypeManager.Instance);
		}
    
		/// <summary>
		/// This field is static, so every instance shares it. It is hidden from debugger views,
		/// which leaves only the XML-backed properties visible when inspecting an object.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	    private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

		/// <summary>
		/// Holds the child sequence that this element allows. It is built once in the static
		/// constructor and returned unchanged by GetContentModel.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    	private static Xml.Schema.Linq.ContentModelEntity contentModel;
    
		/// <summary>
		/// Runs once for the type, before its first use. The dictionary has to be created before
		/// BuildElementDictionary runs, because that method calls Add on the field and would throw
		/// a NullReferenceException if the field were still null.
		/// </summary>
		static LesAntallMeldingerForSignering()
		{
		    localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
		    BuildElementDictionary();
			
		    // This is a one-entry sequence: the only child declared is LoginInfo. The name here
		    // must equal the one used in the property and in the dictionary, because XName
		    // equality compares both the local name and the namespace string.
		    contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
		        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
		}
        /// <summary>
        /// Creates the element with no children. Until LoginInfo is set, the property reads back as
        /// null.
        /// </summary>
        public LesAntallMeldingerForSignering()
        {}

        #region Children
        /// <summary>
        /// Typed access to the single LoginInfo child.
        /// </summary>
        public FM.Common.DataModel.EpjApi.LoginInfo LoginInfo
        {
            get {
                // The result of base.GetElement is cast to LoginInfo. When the child is absent,
                // GetElement gives null and the cast keeps it null, so callers must check the
                // result before use.
                return (FM.Common.DataModel.EpjApi.LoginInfo) base.GetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")); 
            }
            set {
                // Hands the typed child to the base SetElement under the same qualified name that
                // the getter looks up.
                SetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        #endregion
        
        #region Xml Meta Properties

        /// <summary>
        /// Lets the library map child element names to CLR types. It returns the shared static
        /// dictionary, so a change to it would affect every instance of this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        { 
            get { return localElementDictionary; } 
        }
	    
        /// <summary>
        /// The qualified name of this element itself. It is built from the same namespace string as
        /// its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
	    { 
            get { return System.Xml.Linq.XName.Get("LesAntallMeldingerForSignering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); }
	    }
	    
    
        /// <summary>
        /// Every instance reports SchemaOrigin.FromSchema.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get { return Xml.Schema.Linq.SchemaOrigin.FromSchema; }
        }
        
        /// <summary>
        /// Returns the same type manager singleton that the explicit cast passes, so both routes
        /// use one manager.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        { 
            get { return LinqToXsdTypeManager.Instance; }
        }
        
        /// <summary>
        /// Writes Untyped, the underlying XElement, to a file path. Property setters have already
        /// changed that XElement, so no extra step is needed before saving.
        /// </summary>
        public void Save(string xmlFile)
        {
			Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Same as the file overload, but the target is a TextWriter that the caller supplies and
        /// still owns.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
			Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Same as the other overloads, with an XmlWriter whose settings the caller controls.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
			Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Static entry point that reads a file path and returns the root as this typed class.
        /// </summary>
        public static LesAntallMeldingerForSignering Load(string xmlFile)
        {
            return Xml.Schema.Linq.XTypedServices.Load<LesAntallMeldingerForSignering>(xmlFile);
        }

        /// <summary>
        /// Same as the path overload, but it reads from an open TextReader.
        /// </summary>
        public static LesAntallMeldingerForSignering Load(System.IO.TextReader xmlFile)
        {
            return Xml.Schema.Linq.XTypedServices.Load<LesAntallMeldingerForSignering>(xmlFile);
        }
        
        /// <summary>
        /// Builds the wrapper from an XML string held in memory, not from a file or stream.
        /// </summary>
        public static LesAntallMeldingerForSignering Parse(string xml)
        {
            return Xml.Schema.Linq.XTypedServices.Parse<LesAntallMeldingerForSignering>(xml);
        }


        /// <summary>
        /// Returns a copy made by CloneXTypedElement. The declared return type is the base
        /// XTypedElement, so callers cast it back to this class.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        #endregion
    
        #region Helper methods
        /// <summary>
        /// Called only from the static constructor. A second call would throw ArgumentException,
        /// because Dictionary.Add rejects a key that is already present.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.EpjApi.LoginInfo));
        }
        
        /// <summary>
        /// Returns the shared sequence model. It does not build a new one on each call.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
        #endregion
    }

    /// <summary>
    /// Reply to the request above. It holds a nullable Returkode, the texts Feilmelding and
    /// InternFeilmelding, and two non-nullable counts, AntallM1 and AntallM5. Like LesCaveSvar, it
    /// implements IEpjApiSvar, and both reply classes expose the same three leading members.
    /// </summary>
    public class LesAntallMeldingerForSigneringSvar : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, IEpjApiSvar
    {
		/// <summary>
		/// Wraps an in-memory XElement as this reply type through ToXTypedElement and the shared
		/// type manager, as the request classes do.
		/// </summary>
		public static explicit operator LesAntallMeldingerForSigneringSvar(System.Xml.Linq.XElement xe)
		{
		    return Xml.Schema.Linq.XTypedServices.ToXTypedElement<LesAntallMeldingerForSigneringSvar>(xe, LinqToXsdTypeManager.Instance);
		}
    
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	    private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    	private static Xml.Schema.Linq.ContentModelEntity contentModel;
    
		static LesAntallMeldingerForSigneringSvar()
		{
		    // The same ordering rule applies here: the dictionary must exist before
		    // BuildElementDictionary adds its five entries.
		    localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
		    BuildElementDictionary();
			
		    // Five-entry sequence: Returkode, then the two texts, then AntallM1 and AntallM5 last.
		    // Adding a child here also needs a matching property and a matching dictionary entry,
		    // or the three would disagree.
		    contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
		        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AntallM1", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AntallM5", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
		}

        /// <summary>
        /// Starts with no children. Returkode then reads as null, and the two string properties get
        /// whatever ParseValue returns for a missing element.
        /// </summary>
        public LesAntallMeldingerForSigneringSvar()
        {}

        #region Attributes

        
        /// <summary>
        /// Nullable so that a reply without a Returkode child can be told apart from one that
        /// carries 0.
        /// </summary>
        public System.Nullable<int> Returkode
        {
            get {
                System.Xml.Linq.XElement x = GetElement(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // A missing child returns null before parsing is tried. For example, a reply with
                // no Returkode gives null, while one containing the value 0 gives 0.
                if (x == null) return null;
                // Parses the text with the built-in xs:int datatype. The setter writes with the
                // same datatype, so a value that is written and then read back comes out
                // unchanged.
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                // Writes the nullable value with the same xs:int datatype that the getter parses
                // with.
                SetElement(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Unlike Returkode, this getter makes no null check of its own. The result of GetElement
        /// goes straight to ParseValue&lt;string&gt; with the xs:string datatype.
        /// </summary>
        public string Feilmelding
        {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same shape as Feilmelding, but bound to the InternFeilmelding child. The content model
        /// places this child between Feilmelding and AntallM1.
        /// </summary>
        public string InternFeilmelding
        {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// A plain int rather than a nullable one. There is no absence check like the one in
        /// Returkode, so a missing element is passed to ParseValue&lt;int&gt; as it is.
        /// </summary>
        public int AntallM1
        {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(GetElement(System.Xml.Linq.XName.Get("AntallM1", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                // Writes with the xs:int datatype, the same datatype the getter parses with.
                SetElement(System.Xml.Linq.XName.Get("AntallM1", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Follows the AntallM1 pattern, bound to the AntallM5 child, which is the last one in the
        /// sequence.
        /// </summary>
        public int AntallM5
        {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(GetElement(System.Xml.Linq.XName.Get("AntallM5", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("AntallM5", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        #endregion
        
        #region Xml Meta Properties

        /// <summary>
        /// Returns the shared dictionary of five entries filled by BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        { 
            get { return localElementDictionary; } 
        }
	    
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
	    { 
            // Names this reply element. It shares its namespace with the request and differs from
            // it only in the local name.
            get { return System.Xml.Linq.XName.Get("LesAntallMeldingerForSigneringSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); }
	    }
	    
    
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            // As in the request class, every instance reports FromSchema.
            get { return Xml.Schema.Linq.SchemaOrigin.FromSchema; }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        { 
            // The same type manager singleton that the explicit cast uses.
            get { return LinqToXsdTypeManager.Instance; }
        }
        
        public void Save(string xmlFile)
        {
			// Saves the underlying XElement, including any values set through the properties.
			Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
			Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
			Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static LesAntallMeldingerForSigneringSvar Load(string xmlFile)
        {
            // Reads a reply file and returns it as this type. The TextReader overload and Parse
            // differ from it only in the source they read.
            return Xml.Schema.Linq.XTypedServices.Load<LesAntallMeldingerForSigneringSvar>(xmlFile);
        }

        public static LesAntallMeldingerForSigneringSvar Load(System.IO.TextReader xmlFile)
        {
            return Xml.Schema.Linq.XTypedServices.Load<LesAntallMeldingerForSigneringSvar>(xmlFile);
        }
        
        public static LesAntallMeldingerForSigneringSvar Parse(string xml)
        {
            return Xml.Schema.Linq.XTypedServices.Parse<LesAntallMeldingerForSigneringSvar>(xml);
        }


        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Returns a copy made by CloneXTypedElement, typed as the base class.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        #endregion
    
        #region Helper methods
        /// <summary>
        /// The CLR types here match the property types: int for Returkode and for both counts, and
        /// string for the two texts. The Nullable wrapper on Returkode appears only in the
        /// property, not in this map.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AntallM1", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AntallM5", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
        }
        
        /// <summary>
        /// Returns the five-entry sequence built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
        #endregion
    }

    /// <summary>
    /// Request that carries LoginInfo followed by Pasient. Both are typed child elements, and
    /// neither is a simple value.
    /// </summary>
    public class LesSisteVibCaveOppdatering : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
		public static explicit operator LesSisteVibCaveOppdatering(System.Xml.Linq.XElement xe)
		{
		    // Same cast path as the other classes, through ToXTypedElement and the shared type
		    // manager.
		    return Xml.Schema.Linq.XTypedServices.ToXTypedElement<LesSisteVibCaveOppdatering>(xe, LinqToXsdTypeManager.Instance);
		}
    
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	    private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    	private static Xml.Schema.Linq.ContentModelEntity contentModel;
    
		static LesSisteVibCaveOppdatering()
		{
		    // The dictionary is created first, because BuildElementDictionary writes into it
		    // straight away.
		    localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
		    BuildElementDictionary();
			
		    // Two-entry sequence with LoginInfo before Pasient. Reordering these entries changes
		    // the declared child order.
		    contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
		        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
		}
        /// <summary>
        /// Empty element: both child properties read as null until they are set.
        /// </summary>
        public LesSisteVibCaveOppdatering()
        {}

        #region Children
        public FM.Common.DataModel.EpjApi.LoginInfo LoginInfo
        {
            get {
                // The cast of base.GetElement gives null when no LoginInfo child is present.
                return (FM.Common.DataModel.EpjApi.LoginInfo) base.GetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")); 
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// Typed access to the Pasient child, built the same way as the LoginInfo property.
        /// </summary>
        public FM.Common.DataModel.EpjApi.Pasient Pasient
        {
            get {
                // Gives null when the element has no Pasient child, so callers need to check
                // before reading fields from it.
                return (FM.Common.DataModel.EpjApi.Pasient) base.GetElement(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")); 
            }
            set {
                // Stores the typed Pasient under the same qualified name that the getter and the
                // dictionary use.
                SetElement(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        #endregion
        
        #region Xml Meta Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        { 
            get { return localElementDictionary; } 
        }
	    
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
	    { 
            // Local name of this request element, in the shared namespace.
            get { return System.Xml.Linq.XName.Get("LesSisteVibCaveOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); }
	    }
	    
    
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get { return Xml.Schema.Linq.SchemaOrigin.FromSchema; }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        { 
            get { return LinqToXsdTypeManager.Instance; }
        }
        
        public void Save(string xmlFile)
        {
			// Writes the underlying XElement to a file path.
			Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
			Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
			Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static LesSisteVibCaveOppdatering Load(string xmlFile)
        {
            // Static entry point that reads the request from a file path.
            return Xml.Schema.Linq.XTypedServices.Load<LesSisteVibCaveOppdatering>(xmlFile);
        }

        public static LesSisteVibCaveOppdatering Load(System.IO.TextReader xmlFile)
        {
            return Xml.Schema.Linq.XTypedServices.Load<LesSisteVibCaveOppdatering>(xmlFile);
        }
        
        public static LesSisteVibCaveOppdatering Parse(string xml)
        {
            return Xml.Schema.Linq.XTypedServices.Parse<LesSisteVibCaveOppdatering>(xml);
        }


        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Returns a copy made by CloneXTypedElement, typed as the base class.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        #endregion
    
        #region Helper methods
        /// <summary>
        /// Both entries map to typed child classes, not to int or string, so the library resolves
        /// these children as wrappers.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.EpjApi.LoginInfo));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.EpjApi.Pasient));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Returns the two-entry model built once for the type.
            return contentModel;
        }
        #endregion
    }

    /// <summary>
    /// Reply that carries the shared return code and error texts, plus any number of CAVE children
    /// exposed as a list.
    /// </summary>
    public class LesCaveSvar : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, IEpjApiSvar
    {
		public static explicit operator LesCaveSvar(System.Xml.Linq.XElement xe)
		{
		    return Xml.Schema.Linq.XTypedServices.ToXTypedElement<LesCaveSvar>(xe, LinqToXsdTypeManager.Instance);
		}
    
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	    private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    	private static Xml.Schema.Linq.ContentModelEntity contentModel;
    
		static LesCaveSvar()
		{
		    // The dictionary must exist before BuildElementDictionary adds the four entries.
		    localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
		    BuildElementDictionary();
			
		    // The sequence ends with CAVE. The list property reads and writes CAVE children under
		    // this same name.
		    contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
		        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
		        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
		}

        /// <summary>
        /// Starts empty: Returkode reads as null, and the CAVE list starts with no items.
        /// </summary>
        public LesCaveSvar()
        {}

        #region Attributes

        
        public System.Nullable<int> Returkode
        {
            get {
                System.Xml.Linq.XElement x = GetElement(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // A missing Returkode returns null before parsing, the same rule as in the other
                // reply class.
                if (x == null) return null;
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        public string Feilmelding
        {
            get {
                // The result of GetElement goes straight to ParseValue<string>, with no check of
                // its own.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string InternFeilmelding
        {
            get {
                // Same pattern as Feilmelding, bound to the InternFeilmelding child.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        #endregion

        #region Children
        /// <summary>
        /// Caches the list wrapper between reads. It starts as null and is created on first access
        /// by the getter or the setter.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.EpjApi.CAVE> CAVEField;

        /// <summary>
        /// Exposes every CAVE child as an IList. Items go through the list instead of one
        /// GetElement call per child.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.EpjApi.CAVE> CAVE
        {
            get {
                // The first read creates a wrapper bound to this element and the CAVE name. Later
                // reads return that same object.
                if ((this.CAVEField == null))
                {
                    this.CAVEField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.EpjApi.CAVE>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return CAVEField; 
            }
            set {
                // A null value clears only the cached field. No call touches the XML here, so the
                // next read binds a new wrapper to this element again.
                if ((value == null))
                {
                    CAVEField = null;
                    return;
                }
                // When no wrapper exists yet, Initialize builds one from the supplied items in a
                // single step and caches it.
                if ((this.CAVEField == null))
                {
                    this.CAVEField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.EpjApi.CAVE>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    return;
                }
                // When a wrapper already exists, SetList replaces its contents with the items in
                // value.
                Xml.Schema.Linq.XTypedServices.SetList<FM.Common.DataModel.EpjApi.CAVE>(this.CAVEField, value);
            }
        }
        #endregion
        
        #region Xml Meta Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        { 
            get { return localElementDictionary; } 
        }
	    
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
	    { 
            // Local name of this reply element, in the shared namespace.
            get { return System.Xml.Linq.XName.Get("LesCaveSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); }
	    }
	    
    
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get { return Xml.Schema.Linq.SchemaOrigin.FromSchema; }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        { 
            get { return LinqToXsdTypeManager.Instance; }
        }
        
        public void Save(string xmlFile)
        {
			// Writes the underlying XElement, including any CAVE children added through the list.
			Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
			Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
			Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static LesCaveSvar Load(string xmlFile)
        {
            // Static entry point that reads this reply from a file path.
            return Xml.Schema.Linq.XTypedServices.Load<LesCaveSvar>(xmlFile);
        }

        public static LesCaveSvar Load(System.IO.TextReader xmlFile)
        {
            return Xml.Schema.Linq.XTypedServices.Load<LesCaveSvar>(xmlFile);
        }
        
        public static LesCaveSvar Parse(string xml)
        {
            return Xml.Schema.Linq.XTypedServices.Parse<LesCaveSvar>(xml);
        }


        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Returns a copy made by CloneXTypedElement. The declared return type is
            // XTypedElement.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        #endregion
    
        #region Helper methods
        /// <summary>
        /// CAVE maps to the typed CAVE class. Its name here, in the content model and in the list
        /// property must all agree.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(global::FM.Common.DataModel.EpjApi.CAVE));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Returns the four-entry sequence built in the static constructor.
            return contentModel;
        }
        #endregion
    }
}
