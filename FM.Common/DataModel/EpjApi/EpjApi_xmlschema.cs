/*
 * Three typed wrappers over XML elements in one schema namespace, built on the LINQ to XSD
 * runtime: ImportPasientInfo holds a repeating list of ImportPasient children, SystemInfo holds
 * three string fields and one dateTime, and Driftsleverandor holds four string fields. Each class
 * builds two static tables in its static constructor: a map from child element name to CLR type,
 * and a sequence content model listing the children in schema order. The runtime reads both
 * through the explicit IXMetaData members, together with the shared LinqToXsdTypeManager.Instance.
 * Property getters and setters read and write child elements of the wrapped XElement directly, so
 * the typed object and its Untyped tree stay one and the same data. Instances come from the
 * parameterless constructor, the explicit XElement conversion, Load or Parse, and go back out
 * through Save.
 */
namespace FM.Common.DataModel.EpjApi {
    
    
    /// <summary>
    /// Wraps an element whose only declared content is a sequence of ImportPasient children,
    /// exposed as a live list rather than as copied values.
    /// </summary>
    public class ImportPasientInfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Caches the typed list view over the ImportPasient children; it stays null until the
        /// getter or setter first needs it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.EpjApi.ImportPasient> ImportPasientField;
        
        /// <summary>
        /// Static map from child element name to CLR type, shared by every instance; it is filled
        /// once by BuildElementDictionary and handed to the runtime through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Sequence content model, assigned in the static constructor and returned by
        /// IXMetaData.GetContentModel; it names the allowed children in order.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as this type by way of the shared type manager, so a caller
        /// can write (ImportPasientInfo)element.
        /// </summary>
        public static explicit operator ImportPasientInfo(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ImportPasientInfo>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary field initializer has already run before this body, so
        /// BuildElementDictionary can Add into it; the static constructor runs once per type, which
        /// keeps the Add calls from meeting a duplicate key.
        /// </summary>
        static ImportPasientInfo() {
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ImportPasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public ImportPasientInfo() {
        }
        
        /// <summary>
        /// Returns a list bound to this element, so adding or removing items goes through the
        /// XTypedList into the underlying XML; assigning a whole collection goes through the setter
        /// branches below.
        /// </summary>
        public System.Collections.Generic.IList<ImportPasient> ImportPasient {
            get {
                // Lazy creation: the first read builds the list view over children named
                // ImportPasient, and later reads return the same cached object.
                if ((this.ImportPasientField == null)) {
                    this.ImportPasientField = new Xml.Schema.Linq.XTypedList<ImportPasient>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("ImportPasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.ImportPasientField;
            }
            set {
                // Assigning null only drops the cached view; the next get then builds a fresh view
                // over whatever ImportPasient children the element still holds.
                if ((value == null)) {
                    this.ImportPasientField = null;
                }
                else {
                    // With no view cached yet, Initialize builds one from the supplied items;
                    // otherwise SetList replaces the contents of the existing view, so references
                    // to it that other code holds stay valid.
                    if ((this.ImportPasientField == null)) {
                        this.ImportPasientField = Xml.Schema.Linq.XTypedList<ImportPasient>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("ImportPasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.ImportPasientField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Lets the runtime look up the CLR type of a child by its XName; for this class the single
        /// entry maps ImportPasient to the ImportPasient class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema name of this type; its local part, ImportPasientInfo, matches the class
        /// name, and it uses the same namespace as the child names.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ImportPasientInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        /// <summary>
        /// Reports that this type's layout comes from an XSD schema.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Xsd;
            }
        }
        
        /// <summary>
        /// Every member here uses the same shared type manager instance as the conversion operator
        /// and the list view.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the Untyped XElement, so the output is exactly the tree that
        /// the property setters have changed.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load reads a file path or text reader and returns the root element typed as
        /// ImportPasientInfo; Parse does the same from an XML string.
        /// </summary>
        public static ImportPasientInfo Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<ImportPasientInfo>(xmlFile);
        }

        public static ImportPasientInfo Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<ImportPasientInfo>(xmlFile);
        }

        public static ImportPasientInfo Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<ImportPasientInfo>(xml);
        }

        /// <summary>
        /// Deep-copies through the runtime and returns the base type, so callers cast the result
        /// back to ImportPasientInfo.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Registers the one child type; any element added to the content model in the static
        /// constructor needs a matching entry here.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ImportPasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(ImportPasient));
        }
       
        /// <summary>
        /// Hands the runtime the sequence built in the static constructor, which it uses to check
        /// and order the child elements.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Wraps an element with four ordered simple children: Kode, Navn and Versjon as xs:string, and
    /// SisteOppdatering as xs:dateTime.
    /// </summary>
    public class SystemInfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator SystemInfo(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SystemInfo>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds the name map first, then the sequence; the order of the four entries is the
        /// schema order the runtime uses when it places children, so setting Versjon before Kode
        /// still yields Kode, Navn, Versjon, SisteOppdatering.
        /// </summary>
        static SystemInfo() {
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Versjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SisteOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public SystemInfo() {
        }
        
        /// <summary>
        /// The getter parses the Kode child's text as xs:string; the setter writes the value back
        /// through SetElement with the same datatype, and the content model decides where the child
        /// goes.
        /// </summary>
        public string Kode {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Works the same way as Kode but on the Navn child.
        /// </summary>
        public string Navn {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Works the same way as Kode but on the Versjon child.
        /// </summary>
        public string Versjon {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Versjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Versjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Parses the child text with the xs:dateTime datatype into a DateTime, and the setter
        /// formats the value with that datatype, so the text in the XML follows the XSD dateTime
        /// lexical form rather than the current culture.
        /// </summary>
        public System.DateTime SisteOppdatering {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(this.GetElement(System.Xml.Linq.XName.Get("SisteOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("SisteOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }

        /// <summary>
        /// Maps each of the four child names to its CLR type; the SisteOppdatering entry is
        /// DateTime, which matches its property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema name, local part SystemInfo, in the namespace shared by all three
        /// classes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SystemInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Xsd;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the Untyped tree, so the output holds the children in the order the content model
        /// gave them when they were set.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Reads a file path and returns the root element typed as SystemInfo; the TextReader
        /// overload and Parse below do the same from a reader or a string.
        /// </summary>
        public static SystemInfo Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<SystemInfo>(xmlFile);
        }

        public static SystemInfo Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<SystemInfo>(xmlFile);
        }

        public static SystemInfo Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<SystemInfo>(xml);
        }

        /// <summary>
        /// Deep copy through the runtime, returned as the base type, so a caller casts it back to
        /// SystemInfo.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Keys match the four names in the static constructor's sequence; string for the first
        /// three and DateTime for the last, matching the property types.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Versjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SisteOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
        }
       
        /// <summary>
        /// Returns the four-entry sequence used to order children.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Wraps an element with four ordered xs:string children: LeverandorNavn, KontaktNavn,
    /// KontaktTelefon and KontaktEpost.
    /// </summary>
    public class Driftsleverandor : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator Driftsleverandor(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Driftsleverandor>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds the name map, then the sequence; the listed order is the one the children follow
        /// in the XML, whatever order the setters run in.
        /// </summary>
        static Driftsleverandor() {
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LeverandorNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("KontaktNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("KontaktTelefon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("KontaktEpost", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public Driftsleverandor() {
        }
        
        /// <summary>
        /// Reads and writes the LeverandorNavn child as xs:string through GetElement and
        /// SetElement; the other three properties below work the same way on their own child names.
        /// </summary>
        public string LeverandorNavn {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("LeverandorNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("LeverandorNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string KontaktNavn {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("KontaktNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("KontaktNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The phone number is kept as plain xs:string, so the code applies no numeric parsing or
        /// format check to it.
        /// </summary>
        public string KontaktTelefon {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("KontaktTelefon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("KontaktTelefon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The e-mail address is also plain xs:string with no format check in this code.
        /// </summary>
        public string KontaktEpost {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("KontaktEpost", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("KontaktEpost", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Maps all four child names to string.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified schema name, local part Driftsleverandor, in the namespace shared by all three
        /// classes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Driftsleverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Xsd;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the same Untyped XElement that the properties edit.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load reads a file path or reader and returns the root element typed as Driftsleverandor;
        /// Parse does the same from an XML string.
        /// </summary>
        public static Driftsleverandor Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Driftsleverandor>(xmlFile);
        }

        public static Driftsleverandor Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Driftsleverandor>(xmlFile);
        }

        public static Driftsleverandor Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Driftsleverandor>(xml);
        }

        /// <summary>
        /// Deep copy through the runtime, returned as XTypedElement and cast back by the caller.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Keeps one entry per name in the content model; a child added to the sequence needs an
        /// entry here and a property above.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LeverandorNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KontaktNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KontaktTelefon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KontaktEpost", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }
       
        /// <summary>
        /// Returns the sequence of the four contact fields, built once in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
