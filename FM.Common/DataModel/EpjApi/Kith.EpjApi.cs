/*
 * Wraps four XML message elements from one schema namespace in typed LINQ to XSD classes, so
 * callers read and write child elements through properties instead of querying raw XElement trees.
 * Each class builds two static tables once, in its static constructor: a map from child element
 * name to CLR type, and a sequence content model that fixes the order of the children. The library
 * reaches both tables through the explicit IXMetaData members. Every getter, setter, dictionary
 * entry and model entry uses the same qualified child name, so these must stay in step. Load,
 * Parse and the cast operator produce typed instances, and Save writes the underlying element back
 * out.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.EpjApi {
    
    
    /// <summary>
    ///Kall for å starte kommunikasjon med innboks og sending av kvittering for innlest resept</summary>
    public partial class StartInboxFerdig : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Static map from each child's qualified name to the CLR type used for it. It is shared by
        /// every StartInboxFerdig instance and filled once by BuildElementDictionary during static
        /// construction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Static sequence model listing Brukernavn, SessionId and PasientXxxIds in that order. The
        /// library reads it through GetContentModel to keep children in this order when they are
        /// set.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        ///Explicit cast from System.Xml.Linq.XElement to this typed XElement</summary>
        /// <param name="xe">An instance of the base XML type that is cast to this typed XElement</param>
        public static explicit operator StartInboxFerdig(System.Xml.Linq.XElement xe) {
            // Wraps an already parsed XElement instead of reading text. The shared type manager is
            // passed so the library resolves names with the same mappings that the TypeManager
            // property reports.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<StartInboxFerdig>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the type is first used. Neither table depends on instance state, so
        /// every instance shares the same dictionary and model.
        /// </summary>
        static StartInboxFerdig() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on this field; in the other order the field would be null and type
            // initialization would fail.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            // Fills the name-to-type map with the three children declared in the sequence below,
            // so both tables describe the same set of elements.
            BuildElementDictionary();
            // The array order is the required XML order. If Brukernavn is set after PasientXxxIds,
            // it is still placed first among the children.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("PasientXxxIds", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        ///Default constructor of StartInboxFerdig</summary>
        public StartInboxFerdig() {
        }
        
        /// <summary>
        ///Attribute Brukernavn
        ///Wrapper property for child &lt;xs:element name="Brukernavn" type="xs:string"&gt;</summary>
        public string Brukernavn {
            // Finds the Brukernavn child by its qualified name and converts its text with the
            // built-in xs:string datatype. The value is returned as text and not re-typed.
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Writes value as the text of the Brukernavn child, using the same xs:string datatype
            // the getter reads with, so a value set here reads back unchanged.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Attribute SessionId
        ///Wrapper property for child &lt;xs:element name="SessionId" type="xs:string"&gt;</summary>
        public string SessionId {
            // Same lookup and xs:string conversion as Brukernavn, applied to the SessionId child.
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Stores value as the SessionId child's text. The content model keeps it between
            // Brukernavn and PasientXxxIds whatever order the setters run in.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Attribute PasientXxxIds
        ///Wrapper property for child &lt;xs:element name="PasientXxxIds" type="PasientXxxIds"&gt;</summary>
        public PasientXxxIds PasientXxxIds {
            // Fetches the PasientXxxIds child and casts it to its typed wrapper. There is no
            // ParseValue step, because this child is a complex element rather than a simple value.
            get {
                return ((PasientXxxIds)(base.GetElement(System.Xml.Linq.XName.Get("PasientXxxIds", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            // Stores a typed element, not text, which is why no datatype argument is passed,
            // unlike the two string setters.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("PasientXxxIds", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Explicit IXMetaData member that gives the library the static name-to-type map, so it
        /// knows which CLR type belongs to each child.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name the library pairs with this class. It shares the namespace used by
        /// every child name in the class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("StartInboxFerdig", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        /// <summary>
        /// Tells the library this class stands for an element declaration, reported as
        /// SchemaOrigin.Element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the same shared type manager that the cast operator passes, so metadata lookups
        /// and casts agree.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Save to file</summary>
        /// <param name="xmlFile">Name of file</param>
        public void Save(string xmlFile) {
            // Writes Untyped, the XElement this wrapper sits on, to the given file path; the saved
            // XML is that element.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        ///Save to TextWriter</summary>
        /// <param name="tw">TextWriter to save to</param>
        public void Save(System.IO.TextWriter tw) {
            // Same as the file overload, but writes Untyped to a caller-supplied TextWriter.
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        ///Save to XmlWriter</summary>
        /// <param name="xmlWriter">XmlWriter to save to</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            // Writes Untyped through the given XmlWriter, whose own settings control the output
            // format.
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        ///Load from file</summary>
        /// <param name="xmlFile">Name of file</param>
        public static StartInboxFerdig Load(string xmlFile) {
            // Reads the file and wraps its root as StartInboxFerdig; the generic argument selects
            // the wrapper type.
            return Xml.Schema.Linq.XTypedServices.Load<StartInboxFerdig>(xmlFile);
        }
        
        /// <summary>
        ///Load from TextReader</summary>
        /// <param name="xmlFile">TextReader to load from</param>
        public static StartInboxFerdig Load(System.IO.TextReader xmlFile) {
            // Same as the file overload, but the XML comes from an open TextReader.
            return Xml.Schema.Linq.XTypedServices.Load<StartInboxFerdig>(xmlFile);
        }
        
        /// <summary>
        ///Load from string</summary>
        /// <param name="xml">string containing Xml to load from</param>
        public static StartInboxFerdig Parse(string xml) {
            // Parses an XML string and wraps its root as StartInboxFerdig.
            return Xml.Schema.Linq.XTypedServices.Parse<StartInboxFerdig>(xml);
        }
        
        /// <summary>
        ///Creates a deep copy of the current System.Xml.Linq.XElement node</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Passes this type as the generic argument so the copy comes back as a
            // StartInboxFerdig, even though the declared return type is the base XTypedElement.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<StartInboxFerdig>(this);
        }

        /// <summary>
        /// Registers one entry per child. Dictionary.Add throws on a repeated key, so listing a
        /// name twice would make the static constructor fail.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PasientXxxIds", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(PasientXxxIds));
        }
        /// <summary>
        /// Returns the sequence built once in the static constructor; every instance gets the same
        /// object.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
namespace FM.Common.DataModel.EpjApi {
    
    
    /// <summary>
    ///Slår sammen pasientopplysninger</summary>
    public partial class SlaSammenPasienter : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Static name-to-type map for the four children. Primaer and Sekundaer both map to
        /// MergePasient but stay separate keys because their names differ.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Static sequence model fixing the child order as LoginInfo, Primaer, Sekundaer, then
        /// AnsvarligLegeHprId.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        ///Explicit cast from System.Xml.Linq.XElement to this typed XElement</summary>
        /// <param name="xe">An instance of the base XML type that is cast to this typed XElement</param>
        public static explicit operator SlaSammenPasienter(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as SlaSammenPasienter, using the same shared type manager
            // as every class here.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SlaSammenPasienter>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once per type. It builds this class's own tables, separate from those of
        /// StartInboxFerdig despite the identical field names.
        /// </summary>
        static SlaSammenPasienter() {
            // Created before BuildElementDictionary is called, because that method adds directly
            // to this field.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The positions matter: Primaer comes before Sekundaer. Swapping the two names here
            // would change where each child is written, though both have the same type.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Primaer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Sekundaer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AnsvarligLegeHprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        ///Default constructor of SlaSammenPasienter</summary>
        public SlaSammenPasienter() {
        }
        
        /// <summary>
        ///Attribute LoginInfo
        ///Wrapper property for child &lt;xs:element name="LoginInfo" type="LoginInfo"&gt;</summary>
        public LoginInfo LoginInfo {
            // Returns the LoginInfo child cast to its typed wrapper; it is read as an element, not
            // parsed as text.
            get {
                return ((LoginInfo)(base.GetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            // Stores a whole LoginInfo element as the first child in the sequence.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        ///Attribute Primaer
        ///Wrapper property for child &lt;xs:element name="Primaer" type="MergePasient"&gt;</summary>
        public MergePasient Primaer {
            // Reads the child named Primaer and casts it to MergePasient. The element name alone
            // separates it from Sekundaer, since both have the same type.
            get {
                return ((MergePasient)(base.GetElement(System.Xml.Linq.XName.Get("Primaer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            // Writes value under the name Primaer. Assigning the same MergePasient to Sekundaer as
            // well fills a second, separately named slot.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Primaer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        ///Attribute Sekundaer
        ///Wrapper property for child &lt;xs:element name="Sekundaer" type="MergePasient"&gt;</summary>
        public MergePasient Sekundaer {
            // Same as Primaer, but for the child named Sekundaer, which the content model places
            // after it.
            get {
                return ((MergePasient)(base.GetElement(System.Xml.Linq.XName.Get("Sekundaer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            // Stores value as the Sekundaer child, whose position follows the content model.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Sekundaer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        ///Attribute AnsvarligLegeHprId
        ///Wrapper property for child &lt;xs:element name="AnsvarligLegeHprId" type="xs:string" minOccurs="0"&gt;</summary>
        public string AnsvarligLegeHprId {
            // Reads the AnsvarligLegeHprId child as xs:string text. It is the only simple-valued
            // child in this class.
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("AnsvarligLegeHprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Writes the value as text with the xs:string datatype, in the last position of the
            // sequence.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("AnsvarligLegeHprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Exposes the four-entry name-to-type map to the library through the explicit interface.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name the library pairs with SlaSammenPasienter, in the same namespace as its
        /// children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SlaSammenPasienter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        /// <summary>
        /// Marks this class as standing for an element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The shared type manager, the same one the cast operator uses.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Save to file</summary>
        /// <param name="xmlFile">Name of file</param>
        public void Save(string xmlFile) {
            // Writes the underlying element, Untyped, to the file path.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        ///Save to TextWriter</summary>
        /// <param name="tw">TextWriter to save to</param>
        public void Save(System.IO.TextWriter tw) {
            // Writes Untyped to the given TextWriter.
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        ///Save to XmlWriter</summary>
        /// <param name="xmlWriter">XmlWriter to save to</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            // Writes Untyped through the given XmlWriter.
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        ///Load from file</summary>
        /// <param name="xmlFile">Name of file</param>
        public static SlaSammenPasienter Load(string xmlFile) {
            // Loads the file and wraps its root as SlaSammenPasienter.
            return Xml.Schema.Linq.XTypedServices.Load<SlaSammenPasienter>(xmlFile);
        }
        
        /// <summary>
        ///Load from TextReader</summary>
        /// <param name="xmlFile">TextReader to load from</param>
        public static SlaSammenPasienter Load(System.IO.TextReader xmlFile) {
            // Loads from a TextReader and wraps the root as SlaSammenPasienter.
            return Xml.Schema.Linq.XTypedServices.Load<SlaSammenPasienter>(xmlFile);
        }
        
        /// <summary>
        ///Load from string</summary>
        /// <param name="xml">string containing Xml to load from</param>
        public static SlaSammenPasienter Parse(string xml) {
            // Parses XML text and wraps the root as SlaSammenPasienter.
            return Xml.Schema.Linq.XTypedServices.Parse<SlaSammenPasienter>(xml);
        }
        
        /// <summary>
        ///Creates a deep copy of the current System.Xml.Linq.XElement node</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The copy keeps the SlaSammenPasienter type, so the caller can cast the base-typed
            // result back.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SlaSammenPasienter>(this);
        }

        /// <summary>
        /// Adds four entries. Two values are the same type, which is allowed, because only the
        /// keys, the names, must be unique for Add to succeed.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Primaer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(MergePasient));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Sekundaer", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(MergePasient));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AnsvarligLegeHprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }
        /// <summary>
        /// Returns the shared four-entry sequence built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
namespace FM.Common.DataModel.EpjApi {
    
    
    /// <summary>
    ///Svarmelding ved sammenslåing av pasienter</summary>
    public partial class SlaSammenPasienterSvar : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, IEpjApiSvar {
        
        /// <summary>
        /// Static name-to-type map for the reply's children. It holds typeof(int) for Returkode,
        /// not int?, because nullability lives only in the property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Static sequence model: Returkode, then Feilmelding, then InternFeilmelding.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        ///Explicit cast from System.Xml.Linq.XElement to this typed XElement</summary>
        /// <param name="xe">An instance of the base XML type that is cast to this typed XElement</param>
        public static explicit operator SlaSammenPasienterSvar(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as SlaSammenPasienterSvar. This class also implements
            // IEpjApiSvar, so the result can be handled through that interface.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SlaSammenPasienterSvar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds this reply type's tables once, on first use of the type.
        /// </summary>
        static SlaSammenPasienterSvar() {
            // Must come before BuildElementDictionary, which adds to this field.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The three entries set the write order of the reply's children.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        ///Default constructor of SlaSammenPasienterSvar</summary>
        public SlaSammenPasienterSvar() {
        }
        
        /// <summary>
        ///Attribute Returkode
        ///Wrapper property for child &lt;xs:element name="Returkode" type="xs:int" minOccurs="0"&gt;</summary>
        public int? Returkode {
            // Looks up the Returkode child first, so a missing child can be told apart from one
            // holding zero.
            get {
                System.Xml.Linq.XElement item = base.GetElement(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // With no Returkode child the result is null rather than 0; ParseValue is never
                // called on a missing element.
                if ((item == null)) {
                    return null;
                }
                // Converts the child's text with the built-in xs:int datatype. For example, text
                // "0" gives 0 and text "12" gives 12.
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(item, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                // Writes the nullable value through the xs:int datatype, so 12 is stored as the
                // child text "12".
                base.SetElement(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        ///Attribute Feilmelding
        ///Wrapper property for child &lt;xs:element name="Feilmelding" type="xs:string" minOccurs="0"&gt;</summary>
        public string Feilmelding {
            // Reads the Feilmelding child as xs:string text.
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Stores value as Feilmelding text, placed after Returkode by the content model.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Attribute InternFeilmelding
        ///Wrapper property for child &lt;xs:element name="InternFeilmelding" type="xs:string" minOccurs="0"&gt;</summary>
        public string InternFeilmelding {
            // Reads the InternFeilmelding child as xs:string text. It is a separate child from
            // Feilmelding, so each can be set without touching the other.
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Stores value as InternFeilmelding text, the last child in the sequence.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Gives the library the three-entry name-to-type map for this reply.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name the library pairs with SlaSammenPasienterSvar.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SlaSammenPasienterSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        /// <summary>
        /// Marks this class as standing for an element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the shared type manager used by the cast operator.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Save to file</summary>
        /// <param name="xmlFile">Name of file</param>
        public void Save(string xmlFile) {
            // Writes the underlying reply element to the file path.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        ///Save to TextWriter</summary>
        /// <param name="tw">TextWriter to save to</param>
        public void Save(System.IO.TextWriter tw) {
            // Writes the reply element to the given TextWriter.
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        ///Save to XmlWriter</summary>
        /// <param name="xmlWriter">XmlWriter to save to</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            // Writes the reply element through the given XmlWriter.
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        ///Load from file</summary>
        /// <param name="xmlFile">Name of file</param>
        public static SlaSammenPasienterSvar Load(string xmlFile) {
            // Loads a reply from a file and wraps its root as SlaSammenPasienterSvar.
            return Xml.Schema.Linq.XTypedServices.Load<SlaSammenPasienterSvar>(xmlFile);
        }
        
        /// <summary>
        ///Load from TextReader</summary>
        /// <param name="xmlFile">TextReader to load from</param>
        public static SlaSammenPasienterSvar Load(System.IO.TextReader xmlFile) {
            // Loads a reply from a TextReader and wraps it as SlaSammenPasienterSvar.
            return Xml.Schema.Linq.XTypedServices.Load<SlaSammenPasienterSvar>(xmlFile);
        }
        
        /// <summary>
        ///Load from string</summary>
        /// <param name="xml">string containing Xml to load from</param>
        public static SlaSammenPasienterSvar Parse(string xml) {
            // Parses reply XML text and wraps it as SlaSammenPasienterSvar.
            return Xml.Schema.Linq.XTypedServices.Parse<SlaSammenPasienterSvar>(xml);
        }
        
        /// <summary>
        ///Creates a deep copy of the current System.Xml.Linq.XElement node</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Deep-copies the reply, keeping its SlaSammenPasienterSvar type.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SlaSammenPasienterSvar>(this);
        }

        /// <summary>
        /// Maps each reply child to its CLR type. Returkode is registered as int, matching the
        /// xs:int datatype its property uses.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }
        /// <summary>
        /// Returns the shared reply sequence built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
namespace FM.Common.DataModel.EpjApi {
    
    
    /// <summary>
    ///KALLES AV EKSTERN PART! Sjekk om resept har kommet i innboksen i elåsplattformen siden forrige kall til denne metoden</summary>
    public partial class SisteM25 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Static name-to-type map for the two children, Id and Timestamp.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Static sequence model placing Id before Timestamp.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        ///Explicit cast from System.Xml.Linq.XElement to this typed XElement</summary>
        /// <param name="xe">An instance of the base XML type that is cast to this typed XElement</param>
        public static explicit operator SisteM25(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as SisteM25 using the shared type manager.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SisteM25>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds this class's tables once, on first use of the type.
        /// </summary>
        static SisteM25() {
            // Must run before BuildElementDictionary, which adds to this field.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // With two entries, a Timestamp set before Id is still written after it.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Timestamp", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        ///Default constructor of SisteM25</summary>
        public SisteM25() {
        }
        
        /// <summary>
        ///Attribute Id
        ///Wrapper property for child &lt;xs:element name="Id" type="xs:string"&gt;</summary>
        public string Id {
            // Reads the Id child as xs:string text.
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Stores value as the Id child's text, placed first in the sequence.
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Attribute Timestamp
        ///Time of the last reference. If not supplied, get all references after EPJ System Last Read
        ///Wrapper property for child &lt;xs:element name="Timestamp" type="xs:dateTime" minOccurs="0"&gt;</summary>
        public System.Nullable<System.DateTime> Timestamp {
            // Looks up Timestamp before parsing, so that an absent child can be reported as null.
            get {
                System.Xml.Linq.XElement item = base.GetElement(System.Xml.Linq.XName.Get("Timestamp", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // With no Timestamp child the property yields null, which is how a request with no
                // Timestamp value shows up.
                if ((item == null)) {
                    return null;
                }
                // Parses the child's text with the built-in xs:dateTime datatype into a DateTime.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(item, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                // Writes the nullable DateTime through the xs:dateTime datatype, which the getter
                // reads back with the same type.
                base.SetElement(System.Xml.Linq.XName.Get("Timestamp", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// Gives the library the two-entry name-to-type map.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name the library pairs with SisteM25.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SisteM25", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        /// <summary>
        /// Marks this class as standing for an element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The shared type manager, the same one the cast operator uses.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Save to file</summary>
        /// <param name="xmlFile">Name of file</param>
        public void Save(string xmlFile) {
            // Writes the underlying SisteM25 element to the file path.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        ///Save to TextWriter</summary>
        /// <param name="tw">TextWriter to save to</param>
        public void Save(System.IO.TextWriter tw) {
            // Writes the element to the given TextWriter.
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        ///Save to XmlWriter</summary>
        /// <param name="xmlWriter">XmlWriter to save to</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            // Writes the element through the given XmlWriter.
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        ///Load from file</summary>
        /// <param name="xmlFile">Name of file</param>
        public static SisteM25 Load(string xmlFile) {
            // Loads from a file and wraps the root as SisteM25.
            return Xml.Schema.Linq.XTypedServices.Load<SisteM25>(xmlFile);
        }
        
        /// <summary>
        ///Load from TextReader</summary>
        /// <param name="xmlFile">TextReader to load from</param>
        public static SisteM25 Load(System.IO.TextReader xmlFile) {
            // Loads from a TextReader and wraps the root as SisteM25.
            return Xml.Schema.Linq.XTypedServices.Load<SisteM25>(xmlFile);
        }
        
        /// <summary>
        ///Load from string</summary>
        /// <param name="xml">string containing Xml to load from</param>
        public static SisteM25 Parse(string xml) {
            // Parses XML text and wraps the root as SisteM25.
            return Xml.Schema.Linq.XTypedServices.Parse<SisteM25>(xml);
        }
        
        /// <summary>
        ///Creates a deep copy of the current System.Xml.Linq.XElement node</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Deep-copies the element, keeping the SisteM25 type.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SisteM25>(this);
        }

        /// <summary>
        /// Registers Timestamp as DateTime, not as the nullable type the property exposes, matching
        /// the xs:dateTime datatype its getter and setter use.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Timestamp", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
        }
        /// <summary>
        /// Returns the shared two-entry sequence built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
