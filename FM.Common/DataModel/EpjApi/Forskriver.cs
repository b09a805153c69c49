/*
 * Gives typed access to an XML element with three string children, BrukerNavn, FullNavn and HprId,
 * each parsed and written with the XSD string datatype. The static constructor fills the
 * name-to-type dictionary and the sequence content model, and the IXMetaData members expose them
 * to the Xml.Schema.Linq library with the element's schema name and the shared type manager. Load,
 * Parse and the explicit XElement cast build instances, and Save writes the underlying element
 * out. The partial part at the end adds the same zero-padded Hpr view as AnsvarligLege.
 */
namespace FM.Common.DataModel.EpjApi {
    
    
    /// <remarks/>
    public partial class Forskriver : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Static and shared: every child name maps to typeof(string), and it is filled once by
        /// BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <remarks/>
        public static explicit operator Forskriver(System.Xml.Linq.XElement xe) {
            // An explicit conversion, so an XElement becomes a Forskriver only through a cast. It
            // uses the same LinqToXsdTypeManager instance that TypeManager returns.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Forskriver>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The order matters: creating the dictionary first keeps the Add calls in
        /// BuildElementDictionary from hitting a null field.
        /// </summary>
        static Forskriver() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Fixes the child order as BrukerNavn, FullNavn, HprId. This list must stay in step
            // with the dictionary entries and the properties.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("BrukerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("FullNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // XName.Get returns the same atomized XName for equal local name and namespace, so
                // building it again on each call still gives a reference-equal name.
                return System.Xml.Linq.XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.XsdGeneratedSource;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <remarks/>
        public Forskriver() {
        }
        
        /// <remarks/>
        public string BrukerNavn {
            get {
                // Each call looks up the child by name and parses its text as xs:string. The
                // setter writes through SetElement with that same datatype.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("BrukerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("BrukerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <remarks/>
        public string FullNavn {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("FullNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("FullNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <remarks/>
        public string HprId {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, ((System.Xml.Schema.XmlSchemaSimpleType)(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <remarks/>
        public void Save(string xmlFile) {
            // Saves Untyped, the wrapped XElement, to the given path. The TextWriter and XmlWriter
            // overloads differ only in target.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <remarks/>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <remarks/>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <remarks/>
        public static Forskriver Load(string xmlFile) {
            // Load from a path or a TextReader, like Parse from an XML string, returns the root as
            // a Forskriver through the generic XTypedServices helpers.
            return Xml.Schema.Linq.XTypedServices.Load<Forskriver>(xmlFile);
        }
        
        /// <remarks/>
        public static Forskriver Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Forskriver>(xmlFile);
        }
        
        /// <remarks/>
        public static Forskriver Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Forskriver>(xml);
        }
        
        /// <remarks/>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns the base XTypedElement type, so a cast is needed to use the Forskriver
            // properties on the result.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Forskriver>(this);
        }
        
        private static void BuildElementDictionary() {
            // Each name may be added only once: Add throws on duplicates, which would break the
            // static constructor and so every later use of the type.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("BrukerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("FullNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the one static content model, so all instances share it.
            return contentModel;
        }
    }
}
namespace FM.Common.DataModel.EpjApi {
    using FM.Common.DataModel.EpjApi;
    
    // Extended helper properties
    public partial class Forskriver {
        /// <summary>
        /// Stores and returns HprId zero-padded to nine characters, for example "4711" becomes
        /// "000004711", and longer values are left as they are. Reading pads only the returned
        /// string, while writing stores the padded text. A null value passes through as null.
        /// </summary>
        public string Hpr { get => this.HprId?.PadLeft(9, '0'); set => this.HprId = value?.PadLeft(9, '0'); }
    }
}
