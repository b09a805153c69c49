/*
 * Provides typed read and write access to three XML elements of one schema namespace, FastDose,
 * Seponering and ProduktInfoVare, each a wrapper over an underlying XElement. Each class's static
 * constructor first fills a shared child-name-to-type dictionary and then builds a sequence
 * content model, and the library reads both back through the explicit IXMetaData members. Property
 * getters look up the named child in the wrapped element and parse its text with a built-in XML
 * Schema datatype or cast it to a typed class. Setters write through the base class, and repeating
 * children are exposed as lazily built lists bound to the element and a child name. Instances come
 * from the explicit XElement cast, Load or Parse, and leave through the Save overloads, which
 * write the untyped element.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    
    /// <summary>
    /// Typed view of an element holding repeated FasteUkedager children of type CS followed by the
    /// integer children DagerPa and DagerAv; apart from the cached list field, every value is read
    /// from and written to the wrapped element.
    /// </summary>
    public class FastDose : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<CS> FasteUkedagerField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator FastDose(System.Xml.Linq.XElement xe) {
            // Converts an XElement obtained with plain LINQ to XML into FastDose through the type
            // manager singleton, used as (FastDose)element.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<FastDose>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once before the first use of FastDose. The dictionary must be created before
        /// BuildElementDictionary adds to it, or the Add calls would hit a null reference; the
        /// content model is built afterwards from the same three names.
        /// </summary>
        static FastDose() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The order FasteUkedager, DagerPa, DagerAv is the child sequence this class
            // describes; keep it in step with BuildElementDictionary and the properties when a
            // child is added or renamed.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("FasteUkedager", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DagerPa", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DagerAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        /// <summary>
        /// Repeating child: the list is constructed with this element and the FasteUkedager name,
        /// each item is a CS, and the list is the way those children are read and edited.
        /// </summary>
        public System.Collections.Generic.IList<CS> FasteUkedager {
            get {
                // Lazy creation: the first read builds the wrapper, and later reads return that
                // same object until a set replaces or clears it.
                if ((this.FasteUkedagerField == null)) {
                    this.FasteUkedagerField = new Xml.Schema.Linq.XTypedList<CS>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("FasteUkedager", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.FasteUkedagerField;
            }
            set {
                // Assigning null only drops the cached wrapper; the next read of the property
                // creates a new one.
                if ((value == null)) {
                    this.FasteUkedagerField = null;
                }
                else if ((this.FasteUkedagerField == null)) {
                    // With no cached wrapper, Initialize creates one from this element, the type
                    // manager, the items of value and the child name.
                    this.FasteUkedagerField = Xml.Schema.Linq.XTypedList<CS>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("FasteUkedager", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                else {
                    // A wrapper already exists, so SetList replaces its contents with the items of
                    // value instead of creating a second wrapper.
                    Xml.Schema.Linq.XTypedServices.SetList(this.FasteUkedagerField, value);
                }
            }
        }
        
        /// <summary>
        /// Optional integer child: null when no DagerPa child exists, otherwise its text parsed as
        /// xs:int, so &lt;DagerPa&gt;5&lt;/DagerPa&gt; reads as 5.
        /// </summary>
        public System.Nullable<int> DagerPa {
            get {
                System.Xml.Linq.XElement e = base.GetElement(System.Xml.Linq.XName.Get("DagerPa", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                // The absence check is what makes the result nullable; the non-nullable properties
                // in the other classes pass the looked-up element straight to ParseValue without
                // it.
                if ((e == null)) {
                    return default(System.Nullable<int>);
                }
                // ParseValue converts the element text with the built-in xs:int datatype, whose
                // range is that of Int32; text such as 3.5 is not a valid xs:int value.
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                // The value goes to SetElement together with the xs:int datatype, which is used to
                // write the DagerPa text.
                base.SetElement(System.Xml.Linq.XName.Get("DagerPa", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as DagerPa for DagerAv: null when the child is absent, otherwise parsed as
        /// xs:int; it is the last entry in the sequence model.
        /// </summary>
        public System.Nullable<int> DagerAv {
            get {
                System.Xml.Linq.XElement e = base.GetElement(System.Xml.Linq.XName.Get("DagerAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if ((e == null)) {
                    return default(System.Nullable<int>);
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("DagerAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Explicit IXMetaData member, reachable only through the interface; it returns the static
        /// map, so every instance reports the same table.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name FastDose in the schema namespace, the name under which the library
        /// associates an element with this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Reports that this class stands for a schema element, the same origin the other two
        /// classes give.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Answers with the same LinqToXsdTypeManager singleton used by the cast operator and the
        /// list wrapper.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the wrapped untyped XElement to a file path; the three Save overloads differ only
        /// in the destination.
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
        /// Loads an instance of FastDose from the supplied XML file.
        /// </summary>
        /// <param name="xmlFile">String containing the XML file path from which to load the document</param>
        /// <returns>Instance of FastDose which is loaded from the file</returns>
        public static FastDose Load(string xmlFile) {
            // Reads the document from the path and returns it typed as FastDose.
            return Xml.Schema.Linq.XTypedServices.Load<FastDose>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of FastDose from the supplied System.IO.TextReader.
        /// </summary>
        /// <param name="xmlFile">TextReader object containing the XML content from which to load the instance</param>
        /// <returns>Instance of FastDose which is loaded from the supplied System.IO.TextReader</returns>
        public static FastDose Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<FastDose>(xmlFile);
        }
        
        /// <summary>
        /// Parses an instance of FastDose from the supplied xml string.
        /// </summary>
        /// <param name="xml">String containing the XML content from which to load the instance</param>
        /// <returns>Instance of FastDose which is loaded from the supplied xml string</returns>
        public static FastDose Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<FastDose>(xml);
        }
        
        /// <summary>
        /// Overriding Xml.Schema.Linq.XTypedElement.Clone Method.
        /// </summary>
        /// <returns>Cloned instance of FastDose</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<FastDose>(this);
        }
        
        /// <summary>
        /// Registers each child name once with its value type; Dictionary.Add throws on a repeated
        /// key, so a duplicate entry would make the static constructor fail and the type unusable.
        /// FasteUkedager maps to CS, the item type, not to the list type.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("FasteUkedager", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DagerPa", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DagerAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(int));
        }
        
        /// <summary>
        /// Hands the shared sequence model to the library on request; it is never rebuilt after the
        /// static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of an element with a DateTime Tidspunkt, a CS-typed Arsak and the string children
    /// Merknad, BrukerId and Navn, in that order. It has no list members, so it keeps no
    /// per-instance fields and every read goes to the wrapped element.
    /// </summary>
    public class Seponering : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator Seponering(System.Xml.Linq.XElement xe) {
            // Converts an existing XElement into Seponering through the shared type manager, used
            // as (Seponering)element.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Seponering>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Same initialisation order as FastDose: create the map, fill it, then build the
        /// five-entry sequence model.
        /// </summary>
        static Seponering() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        /// <summary>
        /// Parsed on every read from the Tidspunkt child with the xs:dateTime datatype; unlike the
        /// nullable FastDose integers there is no absence check, so the child is expected to be
        /// present.
        /// </summary>
        public System.DateTime Tidspunkt {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(base.GetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// Complex child: the element found under Arsak is turned into CS by a cast rather than
        /// parsed from text, and the setter passes the CS object to SetElement with no datatype.
        /// </summary>
        public CS Arsak {
            get {
                return ((CS)(base.GetElement(System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Text child read and written with the xs:string datatype, which preserves whitespace;
        /// BrukerId and Navn follow the same pattern.
        /// </summary>
        public string Merknad {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string BrukerId {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Navn is the fifth and last entry in the sequence model, after BrukerId.
        /// </summary>
        public string Navn {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same shared static map for every Seponering instance, holding five entries.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Element name Seponering in the same schema namespace as the other two classes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the untyped element; the three overloads write the same content to different
        /// destinations.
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
        /// Loads an instance of Seponering from the supplied XML file.
        /// </summary>
        /// <param name="xmlFile">String containing the XML file path from which to load the document</param>
        /// <returns>Instance of Seponering which is loaded from the file</returns>
        public static Seponering Load(string xmlFile) {
            // Reads the document from the path and returns it typed as Seponering.
            return Xml.Schema.Linq.XTypedServices.Load<Seponering>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of Seponering from the supplied System.IO.TextReader.
        /// </summary>
        /// <param name="xmlFile">TextReader object containing the XML content from which to load the instance</param>
        /// <returns>Instance of Seponering which is loaded from the supplied System.IO.TextReader</returns>
        public static Seponering Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Seponering>(xmlFile);
        }
        
        /// <summary>
        /// Parses an instance of Seponering from the supplied xml string.
        /// </summary>
        /// <param name="xml">String containing the XML content from which to load the instance</param>
        /// <returns>Instance of Seponering which is loaded from the supplied xml string</returns>
        public static Seponering Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Seponering>(xml);
        }
        
        /// <summary>
        /// Overriding Xml.Schema.Linq.XTypedElement.Clone Method.
        /// </summary>
        /// <returns>Cloned instance of Seponering</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Seponering>(this);
        }
        
        /// <summary>
        /// Five entries, DateTime, CS and three strings, matching the property types; a new child
        /// needs an entry here, a property and a place in the content model.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
        }
        
        /// <summary>
        /// Returns the model built once in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of an element with string ProduktNr and Volum, a CV-typed EnhetStorrelse, an int
    /// AntPerPakning, repeated string RefVilkar children and a bool TillattMerMakspris. Only
    /// RefVilkar needs per-instance state, its cached list wrapper.
    /// </summary>
    public class ProduktInfoVare : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cache for the RefVilkar wrapper; an XSimpleList holds plain string values rather than
        /// typed element objects.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefVilkarField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator ProduktInfoVare(System.Xml.Linq.XElement xe) {
            // Converts an existing XElement into ProduktInfoVare through the shared type manager,
            // used as (ProduktInfoVare)element.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ProduktInfoVare>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds the map and then the six-entry sequence model, in which RefVilkar sits fifth,
        /// between AntPerPakning and TillattMerMakspris.
        /// </summary>
        static ProduktInfoVare() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ProduktNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EnhetStorrelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AntPerPakning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TillattMerMakspris", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        /// <summary>
        /// ProduktNr is kept as a string, so the text is returned as written with no numeric
        /// parsing, and leading zeros survive a read and write.
        /// </summary>
        public string ProduktNr {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("ProduktNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("ProduktNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Volum is also read as xs:string text; no numeric conversion is done.
        /// </summary>
        public string Volum {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Cast to CV in the way Arsak is cast to CS; the setter stores the CV object with no
        /// datatype.
        /// </summary>
        public CV EnhetStorrelse {
            get {
                return ((CV)(base.GetElement(System.Xml.Linq.XName.Get("EnhetStorrelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("EnhetStorrelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Parsed as xs:int with no absence check, unlike FastDose.DagerPa, and limited to the
        /// Int32 range; &lt;AntPerPakning&gt;28&lt;/AntPerPakning&gt; reads as 28.
        /// </summary>
        public int AntPerPakning {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(base.GetElement(System.Xml.Linq.XName.Get("AntPerPakning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("AntPerPakning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Repeating text child: each list entry is the text of one RefVilkar element, read and
        /// written with the xs:string datatype.
        /// </summary>
        public System.Collections.Generic.IList<string> RefVilkar {
            get {
                // Built on first read from this element, the string datatype and the child name;
                // later reads reuse the same wrapper.
                if ((this.RefVilkarField == null)) {
                    this.RefVilkarField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.RefVilkarField;
            }
            set {
                // Null clears the cache only; a non-null list either seeds a new wrapper through
                // Initialize or replaces the existing wrapper's entries through SetList.
                if ((value == null)) {
                    this.RefVilkarField = null;
                }
                else if ((this.RefVilkarField == null)) {
                    this.RefVilkarField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, value, System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                else {
                    Xml.Schema.Linq.XTypedServices.SetList(this.RefVilkarField, value);
                }
            }
        }
        
        /// <summary>
        /// Parsed as xs:boolean, whose lexical forms are true, false, 1 and 0, so
        /// &lt;TillattMerMakspris&gt;1&lt;/TillattMerMakspris&gt; reads as true.
        /// </summary>
        public bool TillattMerMakspris {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(base.GetElement(System.Xml.Linq.XName.Get("TillattMerMakspris", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("TillattMerMakspris", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Shared map with six entries, the same for every ProduktInfoVare instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Element name ProduktInfoVare in the schema namespace shared by all three classes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Element origin, as in the other two classes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the untyped element to the given path.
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
        /// Loads an instance of ProduktInfoVare from the supplied XML file.
        /// </summary>
        /// <param name="xmlFile">String containing the XML file path from which to load the document</param>
        /// <returns>Instance of ProduktInfoVare which is loaded from the file</returns>
        public static ProduktInfoVare Load(string xmlFile) {
            // Reads the document from the path and returns it typed as ProduktInfoVare.
            return Xml.Schema.Linq.XTypedServices.Load<ProduktInfoVare>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of ProduktInfoVare from the supplied System.IO.TextReader.
        /// </summary>
        /// <param name="xmlFile">TextReader object containing the XML content from which to load the instance</param>
        /// <returns>Instance of ProduktInfoVare which is loaded from the supplied System.IO.TextReader</returns>
        public static ProduktInfoVare Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<ProduktInfoVare>(xmlFile);
        }
        
        /// <summary>
        /// Parses an instance of ProduktInfoVare from the supplied xml string.
        /// </summary>
        /// <param name="xml">String containing the XML content from which to load the instance</param>
        /// <returns>Instance of ProduktInfoVare which is loaded from the supplied xml string</returns>
        public static ProduktInfoVare Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<ProduktInfoVare>(xml);
        }
        
        /// <summary>
        /// Overriding Xml.Schema.Linq.XTypedElement.Clone Method.
        /// </summary>
        /// <returns>Cloned instance of ProduktInfoVare</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ProduktInfoVare>(this);
        }
        
        /// <summary>
        /// RefVilkar maps to string, its item type, just as FasteUkedager maps to CS in FastDose;
        /// the map and the content model list the same six names.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ProduktNr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EnhetStorrelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AntPerPakning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TillattMerMakspris", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
        }
        
        /// <summary>
        /// Returns the model built once in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
