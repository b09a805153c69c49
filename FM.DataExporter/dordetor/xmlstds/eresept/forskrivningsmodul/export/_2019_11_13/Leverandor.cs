/*
 * Wraps a LINQ to XML element that holds a name, an address and a phone number, each as a string
 * child element in one XML namespace, and exposes them as typed properties. Each property reads or
 * writes its child through the base class's GetElement and SetElement, so the wrapped XElement is
 * the only per-instance state and the object keeps no separate copy of the values. The static
 * constructor builds a name-to-type dictionary and a sequence content model once for the type, and
 * the IXMetaData members pass both to the LinqToXsd runtime. Load, Parse and the explicit XElement
 * cast produce instances, while Save and Clone work on the wrapped element.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    public class Leverandor : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Maps each child element name to the .NET type of its value. All instances share it, and
        /// the static constructor fills it once.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Describes the child elements as an ordered sequence. It is built in the static
        /// constructor and returned through GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts through the shared type manager instance, which is the same one the TypeManager
        /// member below returns.
        /// </summary>
        public static explicit operator Leverandor(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Leverandor>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public string Navn {
            get {
                // Looks up the Navn child by its namespace-qualified name and parses its text as
                // xs:string, so a Navn child in any other namespace is not matched.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the value as xs:string into the Navn child. The content model built in
                // the static constructor lists Navn first of the three children.
                this.SetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Uses the same read and write path as Navn, for the Adresse child, which is second in the
        /// sequence.
        /// </summary>
        public string Adresse {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Uses the same string handling as Navn, for the Telefon child, which is third and last in
        /// the sequence.
        /// </summary>
        public string Telefon {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Reports to the runtime that this type comes from a schema element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Gives the runtime the static dictionary, so every instance reports the same map.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Returns the same shared type manager that the explicit cast uses.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Gives the qualified root name, Leverandor, in the same namespace as its three children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// All three Save overloads write Untyped, the wrapped XElement, to a file path, a text
        /// writer or an XML writer.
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
        /// Load and Parse read XML from a file path, a text reader or a string and return a
        /// Leverandor typed over its root.
        /// </summary>
        public static Leverandor Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Leverandor>(xmlFile);
        }
        
        public static Leverandor Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Leverandor>(xmlFile);
        }
        
        public static Leverandor Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Leverandor>(xml);
        }
        
        /// <summary>
        /// Copies through the library's typed clone, so the result is again a Leverandor.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Leverandor>(this);
        }
        
        static Leverandor() {
            // The dictionary must exist before BuildElementDictionary adds to it. Swapping these
            // two lines would make the type initializer throw on first use of the class.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The order here, Navn, then Adresse, then Telefon, is the sequence of children that
            // the runtime receives for this element.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each child name may appear only once. All
        /// three names map to string.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
        }
        
        /// <summary>
        /// Returns the shared model built by the static constructor, the same object for every
        /// instance.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
