/*
 * Types the ProduktInfoVare element of the forskrivning 2013-10-08 schema. ProduktNr and Volum are
 * text children, EnhetStorrelse is a CV, AntPerPakning is an int and TillattMerMakspris is a
 * boolean. RefVilkar is a repeated text child, exposed as a list that is created on first use.
 * Each scalar property reads or writes its child in the underlying XElement, using a built-in XSD
 * datatype for conversion. The static constructor builds the name-to-type map and content model
 * once, and the IXMetaData members give them to the LINQ to XSD runtime.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08 {
    using System.Diagnostics;
    using FM.Common.DataModel.FmTypedParsing;

    public class ProduktInfoVare : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Cached list over the RefVilkar children. It stays null until the getter runs, and is
        /// reset to null by assigning null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefVilkarField;

        /// <summary>
        /// Shared by all instances and filled once by the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// The dictionary is created before BuildElementDictionary adds entries, otherwise the
        /// first Add would hit a null reference.
        /// </summary>
        static ProduktInfoVare() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            ProduktInfoVare.BuildElementDictionary();
            // The six children in sequence order, from ProduktNr to TillattMerMakspris.
            // GetContentModel returns it.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ProduktNr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EnhetStorrelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AntPerPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TillattMerMakspris", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }

        /// <summary>
        /// Casts an untyped XElement to ProduktInfoVare through FmTypedServices with the MsgHead
        /// V2006_05_24 type manager.
        /// </summary>
        public static explicit operator ProduktInfoVare(System.Xml.Linq.XElement xe) {
            return FmTypedServices.ToXTypedElement<ProduktInfoVare>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public ProduktInfoVare() {
        }

        // Name              : ProduktNr
        // Element type      : System.String
        // Minimum occurs    : 1
        // Maximum occurs    : 1
        public string ProduktNr {
            get {
                // Text is converted with the xs:string datatype. The setter writes it back under
                // the same name and datatype.
                return (string)FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("ProduktNr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("ProduktNr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        // Name              : Volum
        // Element type      : System.String
        // Minimum occurs    : 1
        // Maximum occurs    : 1
        public string Volum {
            get {
                // Volum is kept as a string, not a number, and is converted with xs:string.
                return (string)FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        // Name              : EnhetStorrelse
        // Type name         : CV
        // Minimum occurs    : 1
        // Maximum occurs    : 1
        public FM.Common.DataModel.Stds.CV EnhetStorrelse {
            // Minimum occurs: 1 part
            get {
                // A required child typed as CV, from the Stds namespace of this model but carrying
                // a name in the forskrivning namespace.
                return (FM.Common.DataModel.Stds.CV)this.GetElement(System.Xml.Linq.XName.Get("EnhetStorrelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("EnhetStorrelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        // Name              : AntPerPakning
        // Element type      : System.Int32
        // Minimum occurs    : 1
        // Maximum occurs    : 1
        public int AntPerPakning {
            get {
                // Converted with the xs:int datatype, so the value is a 32-bit signed integer.
                return (int)FmTypedServices.ParseValue<int>(this.GetElement(System.Xml.Linq.XName.Get("AntPerPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("AntPerPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }

        // Name              : RefVilkar
        // Element type      : System.String
        public System.Collections.Generic.IList<string> RefVilkar {
            get {
                if ((this.RefVilkarField == null)) {
                    // The getter never returns null. On first use it wraps the existing RefVilkar
                    // children, and each item is converted with the xs:IDREF datatype rather than
                    // xs:string.
                    this.RefVilkarField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype, System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.RefVilkarField;
            }
            set {
                // Assigning null drops only the cached wrapper, and the RefVilkar elements stay in
                // the XML.
                if ((value == null)) {
                    this.RefVilkarField = null;
                }
                else {
                    if ((this.RefVilkarField == null)) {
                        // With no wrapper yet, Initialize builds one from the given items, using
                        // the same IDREF datatype as the getter.
                        this.RefVilkarField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype, value, System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        // When a wrapper already exists, FmTypedServices.SetList updates it from
                        // the new items.
                        FmTypedServices.SetList<string>(this.RefVilkarField, value);
                    }
                }
            }
        }

        // Name              : TillattMerMakspris
        // Element type      : System.Boolean
        // Minimum occurs    : 1
        // Maximum occurs    : 1
        public bool TillattMerMakspris {
            get {
                // Converted with the xs:boolean datatype, whose lexical forms are true, false, 1
                // and 0.
                return (bool)FmTypedServices.ParseValue<bool>(this.GetElement(System.Xml.Linq.XName.Get("TillattMerMakspris", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("TillattMerMakspris", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Explicit interface member that hands the shared static map to the runtime.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name of this element, in the same namespace as its children.
                return System.Xml.Linq.XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same manager that the explicit cast passes to FmTypedServices.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Save XTypedElement to a file
        /// </summary>
        public void Save(string xmlFile) {
            // Writes Untyped, the XElement behind this object, so edits made through the
            // properties are saved.
            FmTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Save XTypedElement to a file with a text writer along with the encoding in use
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Save XTypedElement to a file with a xmlWriter
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Loads the root element of the file as a ProduktInfoVare through FmTypedServices.
        /// </summary>
        public static ProduktInfoVare Load(string xmlFile) {
            return FmTypedServices.Load<ProduktInfoVare>(xmlFile);
        }

        public static ProduktInfoVare Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<ProduktInfoVare>(xmlFile);
        }

        /// <summary>
        /// Parses the XML text and returns it typed as ProduktInfoVare.
        /// </summary>
        public static ProduktInfoVare Parse(string xml) {
            return FmTypedServices.Parse<ProduktInfoVare>(xml);
        }

        /// <summary>
        /// Overrides the base Clone so the result is typed as ProduktInfoVare.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<ProduktInfoVare>(this);
        }

        /// <summary>
        /// Each child name is added only once, because a duplicate key would make Dictionary.Add
        /// throw during static construction.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ProduktNr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("EnhetStorrelse", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AntPerPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(int));
            // RefVilkar is recorded as string here, while its list uses the IDREF datatype for
            // conversion.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TillattMerMakspris", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(bool));
        }
        
        /// <summary>
        /// Set by the static constructor, despite being declared after it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
