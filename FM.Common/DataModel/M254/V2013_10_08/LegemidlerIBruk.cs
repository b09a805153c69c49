/*
 * LegemidlerIBruk gives typed access to an XML element holding Rolle, EnkeltoppforingLIB and
 * Allergi lists plus a Merknad string. Static metadata is built once in the static constructor: a
 * name-to-type dictionary and a sequence content model. Both are shared by every instance and
 * exposed through the IXMetaData members. The list properties lazily wrap matching child elements
 * in XTypedList objects bound to this element. Merknad reads and writes a single child through the
 * base GetElement and SetElement. Conversion, loading, parsing, saving and cloning all delegate to
 * FmTypedServices, using the MsgHead LinqToXsdTypeManager instance.
 */
namespace FM.Common.DataModel.M254.V2013_10_08 {
    
    
    /// <summary>
    /// Pasientens legemidler i bruk sendt i forespørsel til nasjonale og regionale e-reseptdatabaser om pasienten. Informasjonen er aktuell og korrekt per tidspunkt for uttrekket.
    /// </summary>
    public class LegemidlerIBruk : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Cached list wrapper for Rolle children; it stays null until the property is first read
        /// or assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Rolle> RolleField;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<EnkeltoppforingLIB> EnkeltoppforingLIBField;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi> AllergiField;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        public static explicit operator LegemidlerIBruk(System.Xml.Linq.XElement xe) {
            // Typed conversion from a raw XElement; what comes back for an element of another name
            // depends on FmTypedServices.ToXTypedElement.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<LegemidlerIBruk>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// Static constructor for the class representing the "LegemidlerIBruk" element.
        /// </summary>
        static LegemidlerIBruk() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            // Must follow the allocation on the line above, because BuildElementDictionary adds
            // straight into the static field and would hit a null reference otherwise.
            BuildElementDictionary();
            // Sequence order is Rolle, EnkeltoppforingLIB, Allergi, Merknad; Allergi is the only
            // entry in the ki namespace.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"))});
        }
        /// <summary>
        /// Default constructor for the class representing the "LegemidlerIBruk" element.
        /// </summary>
        public LegemidlerIBruk() {
        }
        /// <summary>
        /// This property gets or sets the value of the "Rolle" elements.
        /// </summary>
        public System.Collections.Generic.IList<Rolle> Rolle {
            get {
                // The getter never returns null: the first read creates an empty wrapper tied to
                // this element and the Rolle name.
                if ((this.RolleField == null)) {
                    this.RolleField = new Xml.Schema.Linq.XTypedList<Rolle>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"));
                }
                return this.RolleField;
            }
            set {
                // Assigning null only clears the cached wrapper, so the next read builds a fresh
                // one.
                if ((value == null)) {
                    this.RolleField = null;
                }
                else {
                    if ((this.RolleField == null)) {
                        // When nothing is cached yet, the wrapper is created directly from the
                        // supplied items.
                        this.RolleField = Xml.Schema.Linq.XTypedList<Rolle>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"));
                    }
                    else {
                        // An existing wrapper is reused, so list references handed out by earlier
                        // reads remain the same object after assignment.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.RolleField, value);
                    }
                }
            }
        }
        /// <summary>
        /// This property gets or sets the value of the "EnkeltoppforingLIB" elements.
        /// </summary>
        public System.Collections.Generic.IList<EnkeltoppforingLIB> EnkeltoppforingLIB {
            get {
                if ((this.EnkeltoppforingLIBField == null)) {
                    // Built lazily in the same way as Rolle, bound to the EnkeltoppforingLIB name
                    // in the m254 namespace.
                    this.EnkeltoppforingLIBField = new Xml.Schema.Linq.XTypedList<EnkeltoppforingLIB>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"));
                }
                return this.EnkeltoppforingLIBField;
            }
            set {
                if ((value == null)) {
                    this.EnkeltoppforingLIBField = null;
                }
                else {
                    if ((this.EnkeltoppforingLIBField == null)) {
                        this.EnkeltoppforingLIBField = Xml.Schema.Linq.XTypedList<EnkeltoppforingLIB>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"));
                    }
                    else {
                        // The existing wrapper is reused here as well, following the same null,
                        // create and reuse branches as Rolle.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.EnkeltoppforingLIBField, value);
                    }
                }
            }
        }
        /// <summary>
        /// This property gets or sets the value of the "Allergi" elements.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi> Allergi {
            get {
                if ((this.AllergiField == null)) {
                    // The wrapper uses the ki/2013-04-25 namespace, not m254; a name or namespace
                    // mismatch here would make the list miss existing Allergi children.
                    this.AllergiField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                }
                return this.AllergiField;
            }
            set {
                if ((value == null)) {
                    this.AllergiField = null;
                }
                else {
                    if ((this.AllergiField == null)) {
                        this.AllergiField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.AllergiField, value);
                    }
                }
            }
        }
        /// <summary>
        /// This property gets or sets the value of the "Merknad" element.
        /// </summary>
        public string Merknad {
            get {
                // The child is looked up by qualified name and converted with the built-in
                // xs:string datatype; the result for a missing element comes from ParseValue.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // The value is written through the base class with the xs:string datatype,
                // creating or updating the single Merknad child.
                base.SetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the shared static dictionary, so the type manager sees the same four
                // mappings for every instance.
                return localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name of the element this class represents, in the m254/2013-10-08
                // namespace.
                return System.Xml.Linq.XName.Get("LegemidlerIBruk", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks this type as coming from a global element declaration, not a named complex
                // type.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same type manager singleton used by the conversion operator and the list
                // wrappers, keeping type resolution consistent.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Saves to file
        /// </summary>
        /// <param name="xmlFile">File path</param>
        public void Save(string xmlFile) {
            // Writes the underlying untyped XElement, so the output holds whatever the typed
            // properties have put into it.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        /// <summary>
        /// Saves to TextWriter
        /// </summary>
        /// <param name="tw">Xml writer</param>
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        /// <summary>
        /// Saves to Xml Writer
        /// </summary>
        /// <param name="xmlWriter">Xml writer</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        /// <summary>
        /// Loads the instance from path to xml
        /// </summary>
        /// <param name="xmlFile">Path to a xml document</param>
        /// <returns>New element</returns>
        public static LegemidlerIBruk Load(string xmlFile) {
            // The generic helper reads the file and produces a LegemidlerIBruk, using this class's
            // IXMetaData members for typing.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<LegemidlerIBruk>(xmlFile);
        }
        /// <summary>
        /// Loads the instance from a text reader
        /// </summary>
        /// <param name="xmlFile">Text reader</param>
        /// <returns>New element</returns>
        public static LegemidlerIBruk Load(System.IO.TextReader xmlFile) {
            // Same as loading from a path, but reads from an already open TextReader supplied by
            // the caller.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<LegemidlerIBruk>(xmlFile);
        }
        /// <summary>
        /// Parses the string and returns a new instance
        /// </summary>
        /// <param name="xml">Xml data to be parsed</param>
        /// <returns>New element</returns>
        public static LegemidlerIBruk Parse(string xml) {
            // Parses an XML string into a new instance through the same generic helper.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<LegemidlerIBruk>(xml);
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Cloning goes through the shared helper, typed as LegemidlerIBruk, so the copy keeps
            // this class's metadata.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<LegemidlerIBruk>(this);
        }
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a duplicate key, so this method can only run once; the
            // static constructor is its only caller.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(Rolle));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(EnkeltoppforingLIB));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Allergi", "http://www.kith.no/xmlstds/eresept/ki/2013-04-25"), typeof(FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi));
            // Merknad is mapped to string because it is a simple-typed child, not a typed element
            // class.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(string));
        }
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the static model built in the static constructor; it is not rebuilt per
            // call.
            return contentModel;
        }
    }
}
