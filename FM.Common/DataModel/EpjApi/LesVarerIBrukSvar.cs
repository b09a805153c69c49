/*
 * Wraps a LesVarerIBrukSvar element holding a nullable integer return code, two error texts, a
 * repeating list of Resept children, and two single complex children, and also implements
 * IEpjApiSvar. Scalar and single-child properties read and write children of the wrapped XElement
 * directly, while Resept goes through a lazily created XTypedList bound to this element, which is
 * the one per-instance field. The static constructor builds both a name-to-type map and a sequence
 * content model listing the six children in schema order; both are shared by all instances and
 * exposed to the LinqToXsd runtime through IXMetaData.
 */
namespace FM.Common.DataModel.EpjApi {
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// An object representation of the 'http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12':LesVarerIBrukSvar element.
    /// </summary>
    public class LesVarerIBrukSvar : XTypedElement, IXMetaData, IEpjApiSvar {
        
        /// <summary>
        /// Cached list wrapper for the Resept children; null until the Resept getter first runs or
        /// the setter assigns a non-null list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Resept> ReseptField;
        
        /// <summary>
        /// Shared name-to-type map for the six children, filled once in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered description of the allowed children, built once in the static constructor and
        /// returned by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator LesVarerIBrukSvar(System.Xml.Linq.XElement xe) {
            return XTypedServices.ToXTypedElement<LesVarerIBrukSvar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static LesVarerIBrukSvar() {
            // The dictionary is created before BuildElementDictionary fills it, since that method
            // only calls Add; reversing the order would throw inside the type initializer.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The sequence names the children in order Returkode, Feilmelding, InternFeilmelding,
            // Resept, SisteM25, Kladdgrunnlag; the runtime reads this order for the element, so it
            // must stay in step with the schema and with the names in BuildElementDictionary.
            contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("SisteM25", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("Kladdgrunnlag", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Default constructor of LesVarerIBrukSvar.
        /// </summary>
        public LesVarerIBrukSvar() {
        }
        
        /// <summary>
        /// Gets or sets value of Returkode child element.
        /// </summary>
        public System.Nullable<int> Returkode {
            get {
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // With no Returkode child the result is an empty Nullable; otherwise the text is
                // parsed as xs:int, so text 0 gives 0 and text 12 gives 12.
                if ((e == null)) {
                    return new System.Nullable<int>();
                }
                return XTypedServices.ParseValue<int>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                // Written with the same xs:int datatype the getter parses, so a stored value reads
                // back as the same int.
                SetElement(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets value of Feilmelding child element.
        /// </summary>
        public string Feilmelding {
            get {
                // Unlike Returkode, the GetElement result goes straight to ParseValue with no null
                // check, and the text is read with the xs:string datatype.
                return XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets value of InternFeilmelding child element.
        /// </summary>
        public string InternFeilmelding {
            get {
                // Same pattern as Feilmelding, reading a separate child named InternFeilmelding.
                return XTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets value of Resept child element(s).
        /// </summary>
        public System.Collections.Generic.IList<Resept> Resept {
            get {
                // The first read builds an XTypedList bound to this element and the Resept name,
                // so the getter always returns a list, empty when no Resept children exist, and
                // later reads return the same list object.
                if ((this.ReseptField == null)) {
                    this.ReseptField = new XTypedList<Resept>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.ReseptField;
            }
            set {
                if ((value == null)) {
                    // Assigning null only clears the cached wrapper; the next read of Resept
                    // builds a fresh one.
                    this.ReseptField = null;
                }
                else {
                    if ((this.ReseptField == null)) {
                        // With no wrapper yet, Initialize creates one bound to this element and
                        // fills it from the given items.
                        this.ReseptField = XTypedList<Resept>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        // An existing wrapper is kept and its contents replaced from value through
                        // SetList, so code already holding the list object keeps the same
                        // reference.
                        XTypedServices.SetList(this.ReseptField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets value of SisteM25 child element.
        /// </summary>
        public SisteM25 SisteM25 {
            get {
                // The cast yields null when no SisteM25 child is present.
                return ((SisteM25)(GetElement(System.Xml.Linq.XName.Get("SisteM25", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("SisteM25", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets value of Kladdgrunnlag child element.
        /// </summary>
        public Kladdgrunnlag Kladdgrunnlag {
            get {
                // Like SisteM25, an absent Kladdgrunnlag child gives null through the cast.
                return ((Kladdgrunnlag)(GetElement(System.Xml.Linq.XName.Get("Kladdgrunnlag", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Kladdgrunnlag", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // Returns the shared static map itself, so changes through this interface affect
                // every instance.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                // Pairs the local name LesVarerIBrukSvar with the namespace used by every child
                // name in this class.
                return System.Xml.Linq.XName.Get("LesVarerIBrukSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Element, since the class stands for a schema element rather than a named complex
                // type.
                return SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save to a file.
        /// </summary>
        public void Save(string xmlFile) {
            // Writes the underlying untyped XElement, including any Resept children added through
            // the list.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save to a text writer.
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save to a xml writer.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load an instance of LesVarerIBrukSvar from a file.
        /// </summary>
        public static LesVarerIBrukSvar Load(string xmlFile) {
            // Reads the file and returns it typed as LesVarerIBrukSvar through the generic
            // XTypedServices.Load.
            return XTypedServices.Load<LesVarerIBrukSvar>(xmlFile);
        }
        
        /// <summary>
        /// Load an instance of LesVarerIBrukSvar from a TextReader.
        /// </summary>
        public static LesVarerIBrukSvar Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<LesVarerIBrukSvar>(xmlFile);
        }
        
        /// <summary>
        /// Parse a string as an instance of LesVarerIBrukSvar.
        /// </summary>
        public static LesVarerIBrukSvar Parse(string xml) {
            // Parses XML text given directly into a LesVarerIBrukSvar.
            return XTypedServices.Parse<LesVarerIBrukSvar>(xml);
        }
        
        /// <summary>
        /// Creates a deep clone of this element.
        /// </summary>
        public override XTypedElement Clone() {
            // Copies through XTypedServices so the clone is again a LesVarerIBrukSvar; the clone's
            // Resept field starts null and builds its own list on first read.
            return XTypedServices.CloneXTypedElement<LesVarerIBrukSvar>(this);
        }
        
        private static void BuildElementDictionary() {
            // Returkode maps to int and the two message children to string, matching the datatypes
            // their properties use; each name may appear only once, as Dictionary.Add throws on a
            // duplicate key.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Resept));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SisteM25", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(SisteM25));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Kladdgrunnlag", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Kladdgrunnlag));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the sequence built in the static constructor, giving the runtime the child
            // order for this element.
            return contentModel;
        }
    }
}
