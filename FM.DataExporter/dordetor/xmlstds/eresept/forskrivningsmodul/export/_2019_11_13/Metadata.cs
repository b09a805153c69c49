/*
 * Typed wrappers for elements of one prescription-export XML namespace, each class sitting over an
 * XElement and reading or writing its attributes and child elements through the Xml.Schema.Linq
 * services. The classes come in two groups. URL and PQ hold their data in attributes and
 * typeBestanddel has no accessors of its own, so these three report the default content model.
 * typeLegemiddel, typeDose and typeReseptDok hold child elements and keep two static tables, built
 * once per class, that map child names to CLR types and list the children in order. Every class
 * points at the same LinqToXsdTypeManager.Instance, and PQ.FromPQ converts a common data-model
 * quantity into this namespace's PQ.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    
    
    /// <summary>
    ///Nettadresse ref til http://en.wikipedia.org/wiki/Resource_Identifier#URI
    ///</summary>
    public class URL : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Wraps an existing XElement as a URL through the shared type manager, so a caller can
        /// write (URL)element. The same cast appears in every class here, each time with its own
        /// type argument.
        /// </summary>
        public static explicit operator URL(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<URL>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public URL() {
        }
        
        /// <summary>
        /// Reads and writes the unqualified attribute V. Getter and setter both use the built-in
        /// anyUri datatype, so a value written here reads back as a System.Uri through the same
        /// conversion.
        /// </summary>
        public System.Uri V {
            get {
                return ((System.Uri)(Xml.Schema.Linq.XTypedServices.ParseValue<System.Uri>(this.Attribute(System.Xml.Linq.XName.Get("V", "")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyUri).Datatype)));
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("V", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        /// <summary>
        ///The SchemaName property gets the XML qualified name for the class
        ///</summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            // The qualified name that identifies this class to the library. It uses the same
            // namespace string as the child-element names in the classes below, so a change to the
            // namespace has to be made in every one of these literals together.
            get {
                return System.Xml.Linq.XName.Get("URL", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Reports Fragment as this type's schema origin. The same value is returned by
                // each class in this namespace.
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Returns the same singleton that the explicit cast passes to ToXTypedElement, so
                // a URL made by the cast and one made by the constructor report the same type
                // manager.
                return LinqToXsdTypeManager.Instance;
            }
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Copies this wrapper through the library's typed clone helper. The type argument
            // keeps the result a URL, although the signature returns XTypedElement and callers
            // must cast it back.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<URL>(this);
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // URL has no child elements, only the V attribute, so it hands back the shared Default
            // model instead of building a static sequence as the element-bearing classes do.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    /// <summary>
    ///BestandelType brukes for en medisinsk sammensetning.
    ///</summary>
    public class typeBestanddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Casts an XElement to typeBestanddel. The class declares no typed properties, so any
        /// content of the wrapped element can only be reached through the base XTypedElement
        /// members.
        /// </summary>
        public static explicit operator typeBestanddel(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<typeBestanddel>(xe, LinqToXsdTypeManager.Instance);
        }
        public typeBestanddel() {
        }
        /// <summary>
        ///The SchemaName property gets the XML qualified name for the class
        ///</summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("typeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<typeBestanddel>(this);
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // With no children declared, the default content model is returned here as well.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    /// <summary>
    ///PhysicalQtyType brukes ved dataoverføring av fysiske kvantiteter. Den bruker PhysicalQuantityType som beskrevet i HL7.
    ///</summary>
    public class PQ : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        public static explicit operator PQ(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PQ>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public PQ() {
        }
        
        /// <summary>
        /// V is the unqualified attribute holding the numeric amount, read and written with the
        /// built-in double datatype. It is a plain double and not a nullable type, so the getter
        /// has no null case to return.
        /// </summary>
        public double V {
            get {
                return ((double)(Xml.Schema.Linq.XTypedServices.ParseValue<double>(this.Attribute(System.Xml.Linq.XName.Get("V", "")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Double).Datatype)));
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("V", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Double).Datatype);
            }
        }
        
        /// <summary>
        /// U is the unqualified attribute holding the unit, read and written with the built-in
        /// token datatype rather than string, so it follows xs:token rules and not free text.
        /// </summary>
        public string U {
            get {
                return ((string)(Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.Attribute(System.Xml.Linq.XName.Get("U", "")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Token).Datatype)));
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("U", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Token).Datatype);
            }
        }
        /// <summary>
        ///The SchemaName property gets the XML qualified name for the class
        ///</summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("PQ", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<PQ>(this);
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }

        /// <summary>
        /// Converts the common data-model PQ into this namespace's PQ. A null input gives null, so
        /// callers can pass an optional quantity straight through and assign the result to an
        /// optional element such as typeDose.Mengde.
        /// </summary>
        public static PQ FromPQ(FM.Common.DataModel.Stds.PQ pq) {
            if (pq == null)
                return null;
            // U is copied as given. A missing V becomes 0 through GetValueOrDefault(0); for
            // example, an input with U "mg" and V null yields an element with U "mg" and V 0,
            // while V 2.5 stays 2.5.
            return new PQ() { U = pq.U, V = pq.V.GetValueOrDefault(0) };
        }
    }
    /// <summary>
    ///Dataelement for legemiddel definert som ATC-kode, navn i form og styrke, reseptgruppe og legemiddelform i kort form.
    ///</summary>
    public class typeLegemiddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Maps the qualified name of each child element to the CLR type that holds it, for the
        /// library to look up through LocalElementsDictionary. It is static, so one table serves
        /// every typeLegemiddel instance, and it is filled only in the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Holds the ordered list of child names for this type. Like the dictionary, it is static,
        /// built once, and returned by GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        public static explicit operator typeLegemiddel(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<typeLegemiddel>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// calls Add on the field and would throw NullReferenceException on a null field. The
        /// content model is built last, and neither step depends on any instance.
        /// </summary>
        static typeLegemiddel() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Lists the four children as a sequence in the order Atc, NavnFormStyrke,
            // Reseptgruppe, LegemiddelformKort. This is the same set of names as in
            // BuildElementDictionary, so adding or renaming a child means changing both lists and
            // adding a property.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

        }
        public typeLegemiddel() {
        }
        
        /// <summary>
        /// Returns the Atc child cast to CV. The setter hands the CV to SetElement under the same
        /// qualified name, and that name must match the dictionary and content-model entries.
        /// </summary>
        public CV Atc {
            get {
                return ((CV)(this.GetElement(System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// NavnFormStyrke is stored as element text and read and written with the built-in string
        /// datatype, unlike the CV and CS children, which are whole typed elements.
        /// </summary>
        public string NavnFormStyrke {
            get {
                return ((string)(Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype)));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Reseptgruppe is a CS child element, accessed the same way as Atc but cast to CS.
        /// </summary>
        public CS Reseptgruppe {
            get {
                return ((CS)(this.GetElement(System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// LegemiddelformKort is a second CV child, kept apart from Atc by its own qualified name.
        /// </summary>
        public CV LegemiddelformKort {
            get {
                return ((CV)(this.GetElement(System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        /// <summary>
        ///The SchemaName property gets the XML qualified name for the class
        ///</summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("typeLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Clones through the library helper with typeLegemiddel as the type argument, so the copy
        /// is again a typeLegemiddel.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<typeLegemiddel>(this);
        }
        
        /// <summary>
        /// Fills the name-to-type table with one entry for each child. Dictionary.Add throws on a
        /// duplicate key, so each name may appear only once, and the method can run only from the
        /// static constructor, after the dictionary exists.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
        }

        /// <summary>
        /// Returns the sequence built in the static constructor; it is never rebuilt for each
        /// instance.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    /// <summary>
    ///Legemiddeldosering angitt som fysiske størrelser.
    ///</summary>
    public class typeDose : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Per-class name-to-type table for typeDose, shared by all its instances and filled once
        /// by the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Ordered child list for typeDose, returned by GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Casts an XElement to typeDose through the shared type manager.
        /// </summary>
        public static explicit operator typeDose(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<typeDose>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Same order as in typeLegemiddel: create the dictionary, fill it, then build the sequence
        /// Mengde, Intervall, Infusjonshastighet.
        /// </summary>
        static typeDose() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

        }
        public typeDose() {
        }
        
        /// <summary>
        /// Mengde is a PQ child, so PQ.FromPQ output can be assigned here directly, and a null from
        /// FromPQ is passed on to SetElement unchanged.
        /// </summary>
        public PQ Mengde {
            get {
                return ((PQ)(this.GetElement(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Intervall is another PQ child with its own qualified name. It shares the PQ type with
        /// Mengde but is a separate element.
        /// </summary>
        public PQ Intervall {
            get {
                return ((PQ)(this.GetElement(System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Infusjonshastighet is typed by a class of the same name, which the getter casts to and
        /// BuildElementDictionary registers.
        /// </summary>
        public Infusjonshastighet Infusjonshastighet {
            get {
                return ((Infusjonshastighet)(this.GetElement(System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        /// <summary>
        ///The SchemaName property gets the XML qualified name for the class
        ///</summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("typeDose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Clones as typeDose through the library helper.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<typeDose>(this);
        }
        
        /// <summary>
        /// Registers Mengde and Intervall as PQ and Infusjonshastighet as its own class. Keys must
        /// stay distinct, or Add throws while the static constructor runs.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Infusjonshastighet));
        }

        /// <summary>
        /// Returns the static three-child sequence.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    /// <summary>
    ///Reseptdokumenttype brukes for informasjon om legemiddelpakning til forskrivning og brukskommentar.
    ///</summary>
    public class typeReseptDok : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Name-to-type table for typeReseptDok. It is the only table here that maps a child to a
        /// value type, decimal for Antall.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Ordered child list for typeReseptDok.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Casts an XElement to typeReseptDok through the shared type manager.
        /// </summary>
        public static explicit operator typeReseptDok(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<typeReseptDok>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates the dictionary before filling it, then builds the sequence Varegruppekode,
        /// Antall, Merknad, RefHjemmel.
        /// </summary>
        static typeReseptDok() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});

        }
        public typeReseptDok() {
        }
        
        /// <summary>
        /// Varegruppekode is a CS child element read by casting the result of GetElement.
        /// </summary>
        public CS Varegruppekode {
            get {
                return ((CS)(this.GetElement(System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Antall is the one child exposed as a nullable value. The getter checks for the element
        /// before parsing, so a missing element reads as null and is not passed to the decimal
        /// parser.
        /// </summary>
        public System.Nullable<decimal> Antall {
            get {
                global::System.Xml.Linq.XElement content = this.GetElement(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                // When no Antall element exists, default(Nullable<decimal>) is returned, which is
                // null, so callers see absence and not 0.
                if ((content == null)) {
                    return default(System.Nullable<decimal>);
                }
                else {
                    // When the element exists, its text is parsed with the built-in decimal
                    // datatype; for example, text 2 yields 2m and 0.5 yields 0.5m.
                    return ((decimal)(Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(content, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype)));
                }
            }
            // The setter passes the nullable value to SetElement with the same decimal datatype
            // the getter parses with.
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// Merknad is element text read and written with the string datatype. Unlike Antall, the
        /// getter has no null check of its own before ParseValue.
        /// </summary>
        public string Merknad {
            get {
                return ((string)(Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype)));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// RefHjemmel is a CV child and the last entry in this type's sequence.
        /// </summary>
        public CV RefHjemmel {
            get {
                return ((CV)(this.GetElement(System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        /// <summary>
        ///The SchemaName property gets the XML qualified name for the class
        ///</summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("typeReseptDok", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Clones as typeReseptDok through the library helper.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<typeReseptDok>(this);
        }
        
        /// <summary>
        /// Registers the four children, with Antall mapped to decimal to match its parsed type.
        /// Each key must be unique for Add to succeed.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(decimal));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
        }

        /// <summary>
        /// Returns the static four-child sequence built once in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
