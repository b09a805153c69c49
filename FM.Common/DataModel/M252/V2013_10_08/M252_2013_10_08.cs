/*
 * Typed wrappers over the XML elements EnkeltoppforingLIB, Rolle and Pakkeinfo of one message
 * namespace, each deriving from XTypedElement and reading and writing its children straight
 * through the underlying XElement instead of holding copies of scalar values. Each class fills a
 * static map from child element name to CLR type in its static constructor, and the two classes
 * with a sequence content model build that sequence there too. The IXMetaData members hand the
 * map, the sequence, the schema name and one shared LinqToXsdTypeManager instance to the LinqToXsd
 * runtime. Simple values go through FmTypedServices.ParseValue with a built-in XML Schema datatype
 * on read, and through SetElement with the same datatype on write. Repeated children are exposed
 * as lazily built XTypedList wrappers, and Load, Parse, Save and Clone all delegate to
 * FmTypedServices.
 */
namespace FM.Common.DataModel.M252.V2013_10_08 {
    /// <summary>
    /// Element with ten children in a fixed sequence: two strings, a coded Type, three date or
    /// date-time values, a flag, a list of Rolle entries, a base64 payload and a list of Sporsmal
    /// entries.
    /// </summary>
    public class EnkeltoppforingLIB : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Cached list wrapper behind the Rolle property; it stays null until the first read or
        /// non-null write, and that wrapper is reused afterwards.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M252.V2013_10_08.Rolle> RolleField;
        
        /// <summary>
        /// Cached list wrapper behind the Sporsmal property, created and reused in the same way as
        /// RolleField.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M252.V2013_10_08.Sporsmal> SporsmalField;
        
        /// <summary>
        /// Static, so one map serves every instance; it is filled once by the static constructor
        /// and only read after that, through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Static sequence of the ten child names, built once in the static constructor and
        /// returned by GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as this type through FmTypedServices with the shared type
        /// manager, so code holding a plain element can write (EnkeltoppforingLIB)element and use
        /// the typed properties on it.
        /// </summary>
        public static explicit operator EnkeltoppforingLIB(global::System.Xml.Linq.XElement xe) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<EnkeltoppforingLIB>
                (xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// Runs once per AppDomain before first use of the type, so the map and the sequence exist
        /// before any instance or IXMetaData member reads them.
        /// </summary>
        static EnkeltoppforingLIB() {
            // The map has to be created before BuildElementDictionary runs, because that method
            // only calls Add on this field; with the steps swapped the first Add would throw a
            // NullReferenceException.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Lists the ten child names in the same order as the properties and the map entries,
            // Id first and Sporsmal last; any added child has to be placed at its own position
            // here as well as added to the map.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
                new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Type", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ReseptId", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("UtlopsdatoResept", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SistEndret", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DatoOppstart", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("MedEndring", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Rolle", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Sporsmal", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"))});
        }
        
        /// <summary>
        /// Adds no children itself; each child element appears only once its property is assigned.
        /// </summary>
        public EnkeltoppforingLIB() {
        }
        
        /// <summary>
        /// Reads and writes the text of the Id child as an xs:string; no value is cached on the
        /// object.
        /// </summary>
        public string Id {
            get {
                // Fetches the Id child and converts its text with the built-in string datatype;
                // for a missing element the result is whatever ParseValue returns for it.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.String>
                    (base.GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Hands the string and the same string datatype to SetElement, which writes the Id
            // child of this element.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Complex child of type CS, so it is cast from the element GetElement returns instead of
        /// parsed, and the setter passes the object without a datatype.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Type {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Same string pattern as Id, on the ReseptId child.
        /// </summary>
        public string ReseptId {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.String>
                    (base.GetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Optional date: an absent child reads as null instead of a default DateTime, so callers
        /// can tell a missing date from one that is set.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> UtlopsdatoResept {
            get {
                global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"));
                // Checking for the missing element first keeps ParseValue from ever being called
                // with null on this path.
                if ((x == null)) {
                    return new global::System.Nullable<global::System.DateTime>();
                }
                // A present child is parsed with the xs:date datatype, so its text carries only a
                // date, for example 2014-01-31, with no time part.
                return new global::System.Nullable<global::System.DateTime>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            // The nullable value goes to SetElement together with the date datatype.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Required date-time: parsed with xs:dateTime, so the text carries a time as well as a
        /// date; unlike the optional dates there is no missing-element check, so reading it with
        /// the child absent depends on ParseValue.
        /// </summary>
        public global::System.DateTime SistEndret {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>
                    (base.GetElement(global::System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            // Written with the dateTime datatype, so a time part is kept when the value is stored,
            // unlike the xs:date fields.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// Optional date, handled like UtlopsdatoResept: null when the child is absent, otherwise
        /// parsed with xs:date.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> DatoOppstart {
            get {
                global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"));
                if ((x == null)) {
                    return new global::System.Nullable<global::System.DateTime>();
                }
                return new global::System.Nullable<global::System.DateTime>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            // Same write path as UtlopsdatoResept, with the date datatype.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Three states: null when the child is absent, otherwise the xs:boolean value, whose
        /// lexical forms are true, false, 1 and 0, so a child with text 1 reads as true.
        /// </summary>
        public global::System.Nullable<bool> MedEndring {
            get {
                global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"));
                // The null check keeps an absent flag apart from an explicit false.
                if ((x == null)) {
                    return new global::System.Nullable<bool>();
                }
                return new global::System.Nullable<bool>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.Boolean>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
            }
            // The nullable flag goes to SetElement with the boolean datatype.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Live list of Rolle children; items added or removed through the returned list change the
        /// XML children of this element.
        /// </summary>
        public global::System.Collections.Generic.IList<FM.Common.DataModel.M252.V2013_10_08.Rolle> Rolle {
            get {
                // The wrapper is built on first read and bound to this element, the shared type
                // manager and the Rolle child name, so it works on the matching children already
                // present.
                if ((this.RolleField == null)) {
                    this.RolleField = new global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M252.V2013_10_08.Rolle>(
                            this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"));
                }
                // Every read after the first returns the same wrapper object.
                return this.RolleField;
            }
            // Assigning a list either starts the wrapper from it or copies its items into the
            // existing wrapper.
            set {
                // A null assignment only drops the cached wrapper; the next read builds a new one
                // over the same child name.
                if ((value == null)) {
                    this.RolleField = null;
                }
                else {
                    if ((this.RolleField == null)) {
                        // With no wrapper yet, Initialize creates one bound to this element and
                        // fills it from the given items.
                        this.RolleField = global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M252.V2013_10_08.Rolle>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"));
                    }
                    else {
                        // With a wrapper already cached, SetList puts the given items into it, so
                        // references other code holds to the wrapper stay valid.
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<FM.Common.DataModel.M252.V2013_10_08.Rolle>(this.RolleField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Binary payload stored as xs:base64Binary text: writing the three bytes 1, 2, 3 yields
        /// the text AQID, and reading decodes the text back to bytes.
        /// </summary>
        public byte[] ReseptDokLegemiddelB64 {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.Byte[]>
                    (base.GetElement(global::System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            // The byte array goes to SetElement with the base64Binary datatype, which does the
            // text encoding.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
        }
        
        /// <summary>
        /// Live list of Sporsmal children, using the same lazy wrapper and setter rules as Rolle.
        /// </summary>
        public global::System.Collections.Generic.IList<FM.Common.DataModel.M252.V2013_10_08.Sporsmal> Sporsmal {
            get {
                // Built on first read and bound to this element and the Sporsmal child name.
                if ((this.SporsmalField == null)) {
                    this.SporsmalField = new global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M252.V2013_10_08.Sporsmal>(
                            this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"));
                }
                return this.SporsmalField;
            }
            set {
                // Null drops only the cached wrapper, as in the Rolle setter.
                if ((value == null)) {
                    this.SporsmalField = null;
                }
                else {
                    if ((this.SporsmalField == null)) {
                        // No wrapper yet: create one filled from the given items.
                        this.SporsmalField = global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M252.V2013_10_08.Sporsmal>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"));
                    }
                    else {
                        // Existing wrapper: SetList puts the given items into it.
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<FM.Common.DataModel.M252.V2013_10_08.Sporsmal>(this.SporsmalField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gives the runtime the static name-to-type map, shared by every instance of this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified element name this class stands for, in the same namespace as its children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("EnkeltoppforingLIB", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08");
            }
        }
        
        /// <summary>
        /// Marks the type as built from a schema element, not from a named schema type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the same shared type manager used by the explicit operator and by the list
        /// wrappers.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the underlying untyped XElement, with all children set so far, to the given file
        /// path.
        /// </summary>
        public void Save(string xmlFile) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Same as the file overload, written to a TextWriter.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Same again, written through an XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Reads a file and returns its root as this typed class.
        /// </summary>
        public static global::FM.Common.DataModel.M252.V2013_10_08.EnkeltoppforingLIB Load(string xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<EnkeltoppforingLIB>(xmlFile);
        }
        
        /// <summary>
        /// Same as the file overload, read from a TextReader.
        /// </summary>
        public static global::FM.Common.DataModel.M252.V2013_10_08.EnkeltoppforingLIB Load(global::System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<EnkeltoppforingLIB>(xmlFile);
        }
        
        /// <summary>
        /// Parses XML text, not a path, into this typed class.
        /// </summary>
        public static global::FM.Common.DataModel.M252.V2013_10_08.EnkeltoppforingLIB Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<EnkeltoppforingLIB>(xml);
        }
        
        /// <summary>
        /// Returns a copy made by FmTypedServices, so changes to the copy do not go through this
        /// object's properties.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Called once from the static constructor; Dictionary.Add throws on a repeated key, so
        /// each child name may appear only once here.
        /// </summary>
        private static void BuildElementDictionary() {
            // Key and value pairs: the qualified child name and the CLR type of its value.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(global::System.String));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Type", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ReseptId", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(global::System.String));
            // Optional date children map to DateTime, not Nullable of DateTime; the properties add
            // the nullability themselves.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("UtlopsdatoResept", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SistEndret", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DatoOppstart", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MedEndring", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(global::System.Boolean));
            // For a repeated child the entry names the item type, Rolle, not the list type.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Rolle", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.M252.V2013_10_08.Rolle));
            // The base64 child maps to a byte array, matching the property type.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(global::System.Byte[]));
            // Sporsmal is repeated too, so its entry also names the item type.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Sporsmal", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.M252.V2013_10_08.Sporsmal));
        }

        /// <summary>
        /// Returns the sequence built once in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Element for one role entry with three children: a coded role, a Helseperson and an
    /// Organisasjon; it keeps no list fields and builds no sequence model.
    /// </summary>
    public class Rolle : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Static name-to-type map shared by every Rolle instance and filled once in the static
        /// constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Wraps an existing XElement as a Rolle through the shared type manager, like the operator
        /// on EnkeltoppforingLIB.
        /// </summary>
        public static explicit operator Rolle(global::System.Xml.Linq.XElement xe) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Rolle>
                (xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// Only the map is built here, since this class has no sequence field.
        /// </summary>
        static Rolle() {
            // Created before BuildElementDictionary runs, because that method only calls Add on
            // it.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
        }
        
        public Rolle() {
        }
        
        /// <summary>
        /// The child element is named Rolle, but C# does not let a member share its enclosing
        /// type's name, so the property is Rolle1 while still reading and writing the Rolle child.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Rolle1 {
            get {
                // Complex CS child, so it is cast from the element, not parsed.
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Complex Helseperson child, cast from the element and written as an object without a
        /// datatype.
        /// </summary>
        public global::FM.Common.DataModel.M252.V2013_10_08.Helseperson Helseperson {
            get {
                return ((global::FM.Common.DataModel.M252.V2013_10_08.Helseperson)(base.GetElement(global::System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Complex Organisasjon child, handled like Helseperson.
        /// </summary>
        public global::FM.Common.DataModel.M252.V2013_10_08.Organisasjon Organisasjon {
            get {
                return ((global::FM.Common.DataModel.M252.V2013_10_08.Organisasjon)(base.GetElement(global::System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Gives the runtime the three-entry map built in the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The schema name is also Rolle, the same local name as the coded child that Rolle1 reads.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Rolle", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08");
            }
        }
        
        /// <summary>
        /// Marks the type as built from a schema element.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The same shared type manager as the other two classes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the underlying XElement to a file path.
        /// </summary>
        public void Save(string xmlFile) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Writes it to a TextWriter.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Writes it through an XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads a file whose root is read as a Rolle.
        /// </summary>
        public static global::FM.Common.DataModel.M252.V2013_10_08.Rolle Load(string xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Rolle>(xmlFile);
        }
        
        /// <summary>
        /// Loads from a TextReader.
        /// </summary>
        public static global::FM.Common.DataModel.M252.V2013_10_08.Rolle Load(global::System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Rolle>(xmlFile);
        }
        
        /// <summary>
        /// Parses XML text into a Rolle.
        /// </summary>
        public static global::FM.Common.DataModel.M252.V2013_10_08.Rolle Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Rolle>(xml);
        }
        
        /// <summary>
        /// Returns a copy made by FmTypedServices.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Three entries, each name once, since Add throws on a repeated key.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Rolle", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Helseperson", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.M252.V2013_10_08.Helseperson));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Organisasjon", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.M252.V2013_10_08.Organisasjon));
        }

        /// <summary>
        /// No sequence model is kept for this class, so the runtime gets the library's default
        /// content model entity.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Element with one required date-time and two optional dates, kept in a fixed three-child
    /// sequence.
    /// </summary>
    public class Pakkeinfo : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Static name-to-type map shared by every Pakkeinfo instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Static sequence of the three child names, returned by GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a Pakkeinfo through the shared type manager.
        /// </summary>
        public static explicit operator Pakkeinfo(global::System.Xml.Linq.XElement xe) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Pakkeinfo>
                (xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// Builds the map first, since BuildElementDictionary adds to it, and then the sequence.
        /// </summary>
        static Pakkeinfo() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Sequence order: Bestillingsfrist, then ForsteDoseringsdato, then SisteDoseringsdato,
            // the same order as the properties and the map entries.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
                new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Bestillingsfrist", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ForsteDoseringsdato", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SisteDoseringsdato", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"))});
        }
        
        /// <summary>
        /// Adds no children; each one appears only when its property is set.
        /// </summary>
        public Pakkeinfo() {
        }
        
        /// <summary>
        /// Required value parsed with xs:dateTime, so it carries a time; there is no
        /// missing-element check, unlike the two optional dates below.
        /// </summary>
        public global::System.DateTime Bestillingsfrist {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>
                    (base.GetElement(global::System.Xml.Linq.XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                // Written with the dateTime datatype, keeping the time part.
                base.SetElement(global::System.Xml.Linq.XName.Get("Bestillingsfrist", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// Optional date: null when the child is absent, otherwise parsed with xs:date.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> ForsteDoseringsdato {
            get {
                global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("ForsteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"));
                if ((x == null)) {
                    return new global::System.Nullable<global::System.DateTime>();
                }
                // Parsed only after the null check, so an absent child never reaches ParseValue.
                return new global::System.Nullable<global::System.DateTime>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("ForsteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Optional date handled the same way as ForsteDoseringsdato.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> SisteDoseringsdato {
            get {
                global::System.Xml.Linq.XElement x = base.GetElement(global::System.Xml.Linq.XName.Get("SisteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"));
                if ((x == null)) {
                    return new global::System.Nullable<global::System.DateTime>();
                }
                // Parsed with xs:date, so the stored text has no time part.
                return new global::System.Nullable<global::System.DateTime>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(x, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("SisteDoseringsdato", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Gives the runtime the static three-entry map.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified element name this class stands for.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Pakkeinfo", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08");
            }
        }
        
        /// <summary>
        /// Marks the type as built from a schema element.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The same shared type manager used across all three classes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the underlying XElement to a file path.
        /// </summary>
        public void Save(string xmlFile) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Writes it to a TextWriter.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Writes it through an XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads a file whose root is read as a Pakkeinfo.
        /// </summary>
        public static global::FM.Common.DataModel.M252.V2013_10_08.Pakkeinfo Load(string xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Pakkeinfo>(xmlFile);
        }
        
        /// <summary>
        /// Loads from a TextReader.
        /// </summary>
        public static global::FM.Common.DataModel.M252.V2013_10_08.Pakkeinfo Load(global::System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Pakkeinfo>(xmlFile);
        }
        
        /// <summary>
        /// Parses XML text into a Pakkeinfo.
        /// </summary>
        public static global::FM.Common.DataModel.M252.V2013_10_08.Pakkeinfo Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Pakkeinfo>(xml);
        }
        
        /// <summary>
        /// Returns a copy made by FmTypedServices.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// All three children map to DateTime, whether they are required or optional and whether
        /// they hold a date or a date-time.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bestillingsfrist", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ForsteDoseringsdato", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SisteDoseringsdato", @"http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(global::System.DateTime));
        }

        /// <summary>
        /// Returns the three-name sequence built in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
