/*
 * Maps three XML element types from one namespace onto typed C# classes, so callers read and write
 * child elements through properties instead of walking XElement trees by hand. Each class keeps
 * the actual XML in its XTypedElement base. Every property get or set becomes a lookup or update
 * of a named child, with values converted either by an XML Schema built-in datatype or by the
 * shared type manager from the M1 namespace. Each class's static constructor fills a name-to-type
 * dictionary once, and Info and Element also build an ordered sequence of child names; the library
 * receives both through the IXMetaData members. Instances come from the explicit XElement
 * conversion, Load, Parse or the parameterless constructor, and leave through Save, which writes
 * the underlying untyped element.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    /// <summary>
    /// Wraps an element with a single Type child and two repeating children: VerdiTekst holds
    /// strings and VerdiKodet holds CV values. Unlike Info and Element, it declares no child
    /// sequence and returns the default content model instead.
    /// </summary>
    public class StrukturertVilkar : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Cached list view over the VerdiTekst children. It stays null until the getter or a
        /// non-null set first needs it. It belongs to one instance, while the element dictionary
        /// below is shared by all instances.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XSimpleList<string> VerdiTekstField;
        
        /// <summary>
        /// Cached list view over the VerdiKodet children, created lazily in the same way as
        /// VerdiTekstField.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV> VerdiKodetField;
        
        /// <summary>
        /// Shared by every instance and filled once by the static constructor. It tells the library
        /// which CLR type each known child name maps to and is handed out through
        /// LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Converts an XElement into this typed class through the library, with the M1 type manager
        /// resolving the types involved.
        /// </summary>
        public static explicit operator StrukturertVilkar(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<StrukturertVilkar>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method only
        /// calls Add on it. Swapping the two lines would throw a NullReferenceException inside the
        /// type initializer, and the class would then fail on every use.
        /// </summary>
        static StrukturertVilkar() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
        }
        
        /// <summary>
        /// Leaves every child unset; the two list fields stay null until their properties are first
        /// read or given a non-null value.
        /// </summary>
        public StrukturertVilkar() {
        }
        
        /// <summary>
        /// Reads and writes the single Type child as a CV. Unlike the list properties it has no
        /// cached field, so every access goes through the base class lookup by child name.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV Type {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        /// <summary>
        /// Repeating VerdiTekst children exposed as a list of strings, converted with the built-in
        /// xs:string datatype and bound to this element and that child name.
        /// </summary>
        public global::System.Collections.Generic.IList<string> VerdiTekst {
            get {
                // Lazy creation: the first read on a fresh instance builds an empty list bound to
                // this element, and later reads return that same list object.
                if ((VerdiTekstField == null)) {
                    VerdiTekstField = new global::Xml.Schema.Linq.XSimpleList<string>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, global::System.Xml.Linq.XName.Get("VerdiTekst", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return VerdiTekstField;
            }
            set {
                // Setting null only drops the cached list. The next read builds a fresh list bound
                // to the same child name.
                if ((value == null)) {
                    VerdiTekstField = null;
                }
                else {
                    // The first non-null assignment builds the list from the given values; for
                    // example, assigning {"a","b"} yields a bound list holding those two strings.
                    // Later assignments keep the existing list object in the field and pass the
                    // new values to SetList, so a list reference taken earlier from the getter is
                    // still the one in use.
                    if ((VerdiTekstField == null)) {
                        VerdiTekstField = global::Xml.Schema.Linq.XSimpleList<string>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, value, global::System.Xml.Linq.XName.Get("VerdiTekst", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(VerdiTekstField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Follows the same lazy, cached list pattern as VerdiTekst, but its items are CV values
        /// converted through the M1 type manager rather than a built-in datatype.
        /// </summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Stds.CV> VerdiKodet {
            get {
                if ((VerdiKodetField == null)) {
                    VerdiKodetField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("VerdiKodet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return VerdiKodetField;
            }
            set {
                if ((value == null)) {
                    VerdiKodetField = null;
                }
                else {
                    // No cached list yet, so Initialize builds one from the assigned values and
                    // binds it to this element under the VerdiKodet name.
                    if ((VerdiKodetField == null)) {
                        VerdiKodetField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("VerdiKodet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        // A list already exists, so it stays in the field and SetList receives the
                        // assigned values.
                        global::Xml.Schema.Linq.XTypedServices.SetList(VerdiKodetField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Explicit IXMetaData members are hidden from ordinary callers and serve the library. This
        /// one returns the shared static dictionary itself, not a copy, so any change to it would
        /// affect every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Gives the library the qualified name of this type; its namespace string is the same one
        /// used for every child name in the class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("StrukturertVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        /// <summary>
        /// Reports SchemaOrigin.Fragment as where this type comes from; Info and Element report the
        /// same value.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Returns the same M1 type manager used by the conversion operator and the VerdiKodet
        /// list, so all type lookups for this class go through one manager.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes Untyped, the underlying XElement, so the output contains
        /// whatever that tree holds at the moment, including children set through the properties.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads XML from a file path and returns it as this class.
        /// </summary>
        public static StrukturertVilkar Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<StrukturertVilkar>(xmlFile);
        }
        
        /// <summary>
        /// Same as the path overload but reads from an already open TextReader.
        /// </summary>
        public static StrukturertVilkar Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<StrukturertVilkar>(xmlFile);
        }
        /// <summary>
        /// Takes the XML text itself rather than a path or reader.
        /// </summary>
        public static StrukturertVilkar Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<StrukturertVilkar>(xml);
        }
        
        /// <summary>
        /// Produces a new StrukturertVilkar through the library. The declared return type is the
        /// base XTypedElement, so callers need a cast to get this class back.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<StrukturertVilkar>(this);
        }
        
        /// <summary>
        /// Each child name is added exactly once. Dictionary.Add throws ArgumentException on a
        /// repeated key, which here would surface as a TypeInitializationException the first time
        /// the class is touched. VerdiTekst maps to string, and Type and VerdiKodet both map to CV.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("VerdiTekst", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("VerdiKodet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CV));
        }
        
        /// <summary>
        /// Returns the library default rather than a sequence, so no child order is declared for
        /// this type.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Wraps an element with five single string children, declared in the order Id, Betegnelse,
    /// Kortnavn, AnsvarligUtgiver, Merknad. None of them is a list, so this class needs no
    /// per-instance fields.
    /// </summary>
    public class Info : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered list of child names shared by all instances, built once in the static
        /// constructor and returned from GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator Info(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Info>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs in a fixed order: create the dictionary, fill it, then build the sequence. The
        /// sequence lists the same five names as the dictionary in schema order, so a child added
        /// to one must also be added to the other to keep them in step.
        /// </summary>
        static Info() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Betegnelse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kortnavn", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("AnsvarligUtgiver", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        public Info() {
        }
        
        /// <summary>
        /// The getter parses the text with the built-in token datatype. The setter instead goes
        /// through SetElementWithValidation, passing the property name "Id" and the oid type
        /// definition, so written values are checked against that definition while reads only apply
        /// the token datatype.
        /// </summary>
        public string Id {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Token).Datatype);
            }
            set {
                base.SetElementWithValidation(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, "Id", global::FM.Common.DataModel.Stds.oid.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Betegnelse, Kortnavn, AnsvarligUtgiver and Merknad share one pattern: each is read and
        /// written as plain xs:string through the base class under its own child name, with no
        /// extra validation step.
        /// </summary>
        public string Betegnelse {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Betegnelse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Betegnelse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Kortnavn {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Kortnavn", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Kortnavn", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string AnsvarligUtgiver {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("AnsvarligUtgiver", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("AnsvarligUtgiver", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Merknad {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Hands the library the shared dictionary, in which all five names map to string.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of this type in the same namespace as its children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Info", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            // Same M1 type manager as the conversion operator uses.
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Writes the underlying untyped element, so the output reflects every property set so far.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads XML from a file path and returns it as an Info.
        /// </summary>
        public static Info Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Info>(xmlFile);
        }
        
        public static Info Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Info>(xmlFile);
        }
        /// <summary>
        /// Parses XML text given directly as a string.
        /// </summary>
        public static Info Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Info>(xml);
        }
        
        /// <summary>
        /// Creates a new Info through the library, typed as the base class.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Info>(this);
        }
        
        /// <summary>
        /// All five children map to string, including Id, whose setter validates against the oid
        /// definition; this dictionary only records the CLR type for each name.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Betegnelse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kortnavn", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AnsvarligUtgiver", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
        }
        
        /// <summary>
        /// Returns the sequence built in the static constructor; every instance gets the same
        /// object.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Wraps an element holding an Id, a ParentId, a Kode string and a repeating list of Term
    /// children, declared in that order. Id and ParentId use the XML Schema ID and IDREF datatypes,
    /// so one Element can name another by its Id.
    /// </summary>
    public class Element : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Cached list view over the Term children, null until first used, following the same
        /// pattern as the lists in StrukturertVilkar.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<Term> TermField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator Element(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Element>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates and fills the dictionary first, then builds the sequence Id, ParentId, Kode,
        /// Term. That sequence must name the same children as BuildElementDictionary, in schema
        /// order.
        /// </summary>
        static Element() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ParentId", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        public Element() {
        }
        
        /// <summary>
        /// Converted with the built-in ID datatype. In XML Schema an ID value must be an NCName and
        /// unique within its document; for example, "e1" qualifies but "1e" does not, because it
        /// starts with a digit.
        /// </summary>
        public string Id {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Converted with the IDREF datatype, so it holds the Id of another element: an Element
        /// with ParentId "e1" refers to the one whose Id is "e1".
        /// </summary>
        public string ParentId {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("ParentId", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("ParentId", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype);
            }
        }
        
        /// <summary>
        /// Plain xs:string child read and written with no extra validation.
        /// </summary>
        public string Kode {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Items are Term values resolved through the M1 type manager. Setting null drops only the
        /// cached list. A later non-null set either initializes a new list from the values or
        /// passes them to SetList for the existing list.
        /// </summary>
        public global::System.Collections.Generic.IList<Term> Term {
            get {
                if ((TermField == null)) {
                    TermField = new global::Xml.Schema.Linq.XTypedList<Term>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return TermField;
            }
            set {
                if ((value == null)) {
                    TermField = null;
                }
                else {
                    if ((TermField == null)) {
                        TermField = global::Xml.Schema.Linq.XTypedList<Term>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(TermField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the shared dictionary filled once by BuildElementDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of this type in the same namespace as its children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Element", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Same M1 type manager used by the conversion operator and the Term list.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Writes the underlying untyped element, including all Term children currently in the
        /// tree.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads XML from a file path and returns it as an Element.
        /// </summary>
        public static Element Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Element>(xmlFile);
        }
        
        public static Element Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Element>(xmlFile);
        }
        /// <summary>
        /// Parses XML text given directly as a string.
        /// </summary>
        public static Element Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Element>(xml);
        }
        
        /// <summary>
        /// Creates a new Element through the library, typed as the base class, so callers cast it
        /// back.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Element>(this);
        }
        
        /// <summary>
        /// Term is the only child not mapped to string. Id and ParentId are recorded as string here
        /// even though their properties convert with the ID and IDREF datatypes. A repeated name
        /// would make Add throw during type initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ParentId", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Term", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Term));
        }
        
        /// <summary>
        /// Returns the Id, ParentId, Kode, Term sequence built once in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
