/*
 * Wraps XML elements as three typed classes whose properties read and write child elements,
 * parsing or formatting their text with built-in XSD datatypes. Each class builds two shared
 * structures once, in its static constructor: a dictionary from child element name to CLR type,
 * and a sequence content model giving the order of the children. The library reads both back
 * through the explicit IXMetaData members. All three classes use one schema namespace and resolve
 * nested types through the same type manager instance. Repeated children appear as IList<string>
 * views backed by lazily created XSimpleList fields, and instances move in and out through Load,
 * Parse, the explicit XElement cast, Save and Clone.
 */
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Collections.Generic;
using System;
using System.IO;
using System.Xml;
using System.Diagnostics;
using Xml.Schema.Linq;
using FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01;
using FM.Common.DataModel.M1.DEPRECATED.V2010_05_01;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    
    
    /// <summary>
    /// Typed view of an element with six children in a fixed sequence. Five children are single
    /// values and RefVilkar may repeat. The scalar getters read from the wrapped element on every
    /// call, so the object keeps no copy of those values.
    /// </summary>
    public class ProduktInfoVare : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list wrapper for the RefVilkar children. It is null until the RefVilkar getter or
        /// setter first creates it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> RefVilkarField;
        
        /// <summary>
        /// Shared by every instance. It maps each child element name to the CLR type the library
        /// uses for that child, and BuildElementDictionary fills it once.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence model of the children, built once and handed out by
        /// IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as this type using the shared type manager, so a parsed tree
        /// can be used through (ProduktInfoVare)element.
        /// </summary>
        public static explicit operator ProduktInfoVare(XElement xe) {
            return XTypedServices.ToXTypedElement<ProduktInfoVare>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the type is first used. The dictionary must be assigned before
        /// BuildElementDictionary runs, because that method adds to it directly and would hit a
        /// null reference otherwise.
        /// </summary>
        static ProduktInfoVare() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The entries follow the schema's child order, with ProduktNr first and
            // TillattMerMakspris last. Reordering them here changes the order the metadata
            // reports.
            contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("ProduktNr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new NamedContentModelEntity(XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new NamedContentModelEntity(XName.Get("EnhetStorrelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new NamedContentModelEntity(XName.Get("AntPerPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new NamedContentModelEntity(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new NamedContentModelEntity(XName.Get("TillattMerMakspris", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public ProduktInfoVare() {
        }
        
        public string ProduktNr {
            get {
                // Reads the child's text through the xs:string datatype, so the text comes back
                // without numeric or boolean conversion.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("ProduktNr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                // Writes value as the text of the ProduktNr child, formatted through the same
                // xs:string datatype the getter uses.
                base.SetElement(XName.Get("ProduktNr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        public string Volum {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                base.SetElement(XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <summary>
        /// This is a complex child, so there is no text parsing. The getter casts the typed element
        /// that GetElement returns to CV, and the setter passes the object with no datatype.
        /// </summary>
        public CV EnhetStorrelse {
            get {
                return ((CV)(base.GetElement(XName.Get("EnhetStorrelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("EnhetStorrelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public int AntPerPakning {
            get {
                // Parses the child's text with the xs:int datatype. For example, text "12" gives
                // 12, and only values that fit a 32-bit signed integer are valid xs:int.
                return XTypedServices.ParseValue<int>(base.GetElement(XName.Get("AntPerPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int))).Datatype);
            }
            set {
                // Formats the int through xs:int, so 12 is stored as the text "12".
                base.SetElement(XName.Get("AntPerPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int))).Datatype);
            }
        }
        
        /// <summary>
        /// Repeated child exposed as a list bound to this element and the RefVilkar name. Each item
        /// corresponds to one RefVilkar child.
        /// </summary>
        public IList<string> RefVilkar {
            get {
                // Lazy creation means repeated reads return the same wrapper instance.
                if ((this.RefVilkarField == null)) {
                    // Items use the xs:IDREF datatype, while the element dictionary records the
                    // child as string. In C# the values are plain strings.
                    this.RefVilkarField = new XSimpleList<string>(this, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref))).Datatype, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.RefVilkarField;
            }
            set {
                // Null only drops the cached wrapper. The next get builds a new one over the same
                // element and name.
                if ((value == null)) {
                    this.RefVilkarField = null;
                }
                else {
                    if ((this.RefVilkarField == null)) {
                        // First non-null assignment builds the wrapper from the supplied values in
                        // one call.
                        this.RefVilkarField = XSimpleList<string>.Initialize(this, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref))).Datatype, value, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        // Later assignments keep the existing wrapper and pass the new values to
                        // it through SetList.
                        XTypedServices.SetList(this.RefVilkarField, value);
                    }
                }
            }
        }
        
        public bool TillattMerMakspris {
            get {
                // xs:boolean accepts true, false, 1 and 0, so a child with the text "1" reads as
                // true.
                return XTypedServices.ParseValue<bool>(base.GetElement(XName.Get("TillattMerMakspris", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean))).Datatype);
            }
            set {
                // Formats the bool through xs:boolean before storing it as the child's text.
                base.SetElement(XName.Get("TillattMerMakspris", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean))).Datatype);
            }
        }
        
        /// <summary>
        /// The IXMetaData members are implemented explicitly, so they stay off the class's public
        /// surface. They are reached only through the interface.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Qualified name of the schema type this class represents, in the same namespace
                // as its children.
                return XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports the type's origin as SchemaOrigin.Fragment. Every class here reports the
                // same value.
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Type manager from the imported M1 namespace. The explicit cast operator uses the
                // same instance.
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Writes the underlying untyped element, so whatever children the tree holds are
            // written out, including ones added outside these properties.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static ProduktInfoVare Load(string xmlFile) {
            // Reads a file and returns its root as this type.
            return XTypedServices.Load<ProduktInfoVare>(xmlFile);
        }
        
        public static ProduktInfoVare Load(System.IO.TextReader xmlFile) {
            // Same as the file overload, but reads from an open TextReader.
            return XTypedServices.Load<ProduktInfoVare>(xmlFile);
        }
        
        public static ProduktInfoVare Parse(string xml) {
            // Parses an XML string in memory instead of reading a file or reader.
            return XTypedServices.Parse<ProduktInfoVare>(xml);
        }
        
        public override XTypedElement Clone() {
            // Copies through the library and returns the copy as the base type, so callers cast it
            // back to ProduktInfoVare.
            return XTypedServices.CloneXTypedElement<ProduktInfoVare>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a repeated key, so
        /// listing a name twice would make type initialization fail.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("ProduktNr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            // EnhetStorrelse is the one complex child here, mapped to CV rather than a primitive
            // type.
            localElementDictionary.Add(XName.Get("EnhetStorrelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(CV));
            localElementDictionary.Add(XName.Get("AntPerPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(int));
            // RefVilkar repeats, but its entry is the item type string rather than a list type.
            localElementDictionary.Add(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("TillattMerMakspris", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(bool));
        }
        
        /// <summary>
        /// Returns the shared sequence, so every instance reports the same object.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view of an element with three string children in a fixed sequence. It is built like
    /// ProduktInfoVare, but it has no list field, so its only fields are the two static ones.
    /// </summary>
    public class Leverandor : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator Leverandor(XElement xe) {
            return XTypedServices.ToXTypedElement<Leverandor>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Follows the same order as ProduktInfoVare: create the dictionary, fill it, then build
        /// the content model.
        /// </summary>
        static Leverandor() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The sequence order is Navn, Adresse, Telefon, matching the dictionary entries below.
            contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new NamedContentModelEntity(XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new NamedContentModelEntity(XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public Leverandor() {
        }
        
        public string Navn {
            get {
                // Each string getter here reads the child's text as xs:string. The setters write
                // it back through the same datatype.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                base.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        public string Adresse {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                base.SetElement(XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        public string Telefon {
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                base.SetElement(XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Schema type name reported to the library for this class.
                return XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Same fragment origin as the other two classes.
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Writes the untyped element to the given file path.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Leverandor Load(string xmlFile) {
            // Loads a file and returns its root typed as Leverandor.
            return XTypedServices.Load<Leverandor>(xmlFile);
        }
        
        public static Leverandor Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<Leverandor>(xmlFile);
        }
        
        public static Leverandor Parse(string xml) {
            // Parses an XML string into a Leverandor.
            return XTypedServices.Parse<Leverandor>(xml);
        }
        
        public override XTypedElement Clone() {
            // Library copy returned as the base type, so callers cast it back to Leverandor.
            return XTypedServices.CloneXTypedElement<Leverandor>(this);
        }
        
        /// <summary>
        /// Three entries, all string, one per property.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// Typed view with two single string children and one repeated string child, Stoff. Stoff is
    /// handled like RefVilkar in ProduktInfoVare.
    /// </summary>
    public class StyrkeFormStoff : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Lazily created wrapper for the Stoff children. It stays null until the Stoff getter or
        /// setter first creates it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> StoffField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator StyrkeFormStoff(XElement xe) {
            return XTypedServices.ToXTypedElement<StyrkeFormStoff>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static StyrkeFormStoff() {
            // The dictionary is created before BuildElementDictionary runs, for the same reason as
            // in the other two static constructors.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The sequence order is Styrke, Form, Stoff, so the repeated child comes last.
            contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new NamedContentModelEntity(XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new NamedContentModelEntity(XName.Get("Stoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public StyrkeFormStoff() {
        }
        
        public string Styrke {
            get {
                // Reads the Styrke text as xs:string, without converting it to a number.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                base.SetElement(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        public string Form {
            get {
                // Reads the Form text as xs:string, with no conversion.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
            set {
                base.SetElement(XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype);
            }
        }
        
        /// <summary>
        /// Unlike RefVilkar, the items use the xs:string datatype, which matches the string entry
        /// in the dictionary.
        /// </summary>
        public IList<string> Stoff {
            get {
                // The first read creates an empty wrapper, and later reads return that same
                // instance.
                if ((this.StoffField == null)) {
                    this.StoffField = new XSimpleList<string>(this, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype, XName.Get("Stoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.StoffField;
            }
            set {
                if ((value == null)) {
                    // Null clears only the cached wrapper, and the next get rebuilds it over the
                    // same element.
                    this.StoffField = null;
                }
                else {
                    if ((this.StoffField == null)) {
                        // First non-null assignment builds the wrapper directly from the given
                        // values.
                        this.StoffField = XSimpleList<string>.Initialize(this, ((XmlSchemaSimpleType)(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String))).Datatype, value, XName.Get("Stoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else {
                        // Otherwise the existing wrapper receives the new values through SetList.
                        XTypedServices.SetList(this.StoffField, value);
                    }
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // Schema type name StyrkeFormStoff, in the shared namespace.
                return XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                // Same shared type manager as the other two classes.
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Writes the untyped element to a file.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static StyrkeFormStoff Load(string xmlFile) {
            // Loads a file as StyrkeFormStoff.
            return XTypedServices.Load<StyrkeFormStoff>(xmlFile);
        }
        
        public static StyrkeFormStoff Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<StyrkeFormStoff>(xmlFile);
        }
        
        public static StyrkeFormStoff Parse(string xml) {
            return XTypedServices.Parse<StyrkeFormStoff>(xml);
        }
        
        public override XTypedElement Clone() {
            // Library copy returned as the base type.
            return XTypedServices.CloneXTypedElement<StyrkeFormStoff>(this);
        }
        
        /// <summary>
        /// Called once from the static constructor. The Stoff entry records the item type, string,
        /// not a list type.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Stoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the sequence model built in the static constructor.
            return contentModel;
        }
    }
}
