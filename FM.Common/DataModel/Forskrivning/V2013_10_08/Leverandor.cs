/*
 * Types an XML element from the forskrivning 2013-10-08 namespace that has three required text
 * children, Navn, Adresse and Telefon. Each property reads or writes its child in the underlying
 * XElement by qualified name. Nothing is cached per instance. A static constructor builds the
 * name-to-type map and the sequence content model once per type. The IXMetaData members pass
 * these, the schema name and the shared type manager to the LINQ to XSD runtime. Instances come
 * from the explicit XElement cast, Load or Parse, and Save writes the untyped element back out.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08 {
    using System.Diagnostics;
    using FM.Common.DataModel.FmTypedParsing;

    public class Leverandor : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Shared by all instances and filled only once, by the static constructor. It maps each
        /// child's qualified name to its CLR type, so Navn, Adresse and Telefon all map to string.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it. Swapping these two
        /// lines would throw a NullReferenceException when the type is first used.
        /// </summary>
        static Leverandor() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            Leverandor.BuildElementDictionary();
            // Lists the children in schema order (Navn, Adresse, Telefon) as a sequence.
            // GetContentModel returns this order to the runtime.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }

        /// <summary>
        /// Turns an untyped XElement into a typed Leverandor through FmTypedServices, using the
        /// MsgHead V2006_05_24 type manager. The same manager is returned by
        /// IXMetaData.TypeManager.
        /// </summary>
        public static explicit operator Leverandor(System.Xml.Linq.XElement xe) {
            return FmTypedServices.ToXTypedElement<Leverandor>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        public Leverandor() {
        }

        // Name              : Navn
        // Element type      : System.String
        // Minimum occurs    : 1
        // Maximum occurs    : 1
        public string Navn {
            // Looks up the Navn child in the kith 2013-10-08 namespace. Its text is converted with
            // the built-in xs:string datatype.
            get {
                return (string)FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Writes the value into the Navn child, using the same name and xs:string datatype as
            // the getter.
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        // Name              : Adresse
        // Element type      : System.String
        // Minimum occurs    : 1
        // Maximum occurs    : 1
        public string Adresse {
            get {
                return (string)FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        // Name              : Telefon
        // Element type      : System.String
        // Minimum occurs    : 1
        // Maximum occurs    : 1
        public string Telefon {
            get {
                return (string)FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Explicit interface member. It hands the shared static map to the runtime, not a
        /// per-instance copy.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The qualified name of this element in the schema, in the same namespace as its children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        /// <summary>
        /// Must stay in step with the manager passed in the explicit cast, so that typed and
        /// untyped views resolve types the same way.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Save XTypedElement to a file
        /// </summary>
        public void Save(string xmlFile) {
            // Serialises Untyped, the XElement behind this object, so any change made through the
            // properties appears in the output.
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
        /// Builds a typed instance from the file's root element through the shared FmTypedServices
        /// helper.
        /// </summary>
        public static Leverandor Load(string xmlFile) {
            return FmTypedServices.Load<Leverandor>(xmlFile);
        }

        public static Leverandor Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<Leverandor>(xmlFile);
        }

        public static Leverandor Parse(string xml) {
            return FmTypedServices.Parse<Leverandor>(xml);
        }

        /// <summary>
        /// Overrides the base Clone so the result is typed as a Leverandor.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<Leverandor>(this);
        }

        /// <summary>
        /// Each name may be added only once. Dictionary.Add throws on a duplicate key, so listing a
        /// child twice would break the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
        }
        
        /// <summary>
        /// Assigned in the static constructor, even though it is declared down here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
