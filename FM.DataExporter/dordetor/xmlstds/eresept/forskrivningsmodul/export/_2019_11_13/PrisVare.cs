/*
 * Wraps a LINQ to XML element with four children: a Type child read as CV, a Pris child read as
 * MO, and two optional xs:date children. The properties read and write these children in place
 * through GetElement and SetElement, so the XElement is the only per-instance state. The two date
 * properties return an empty nullable when their child is missing and otherwise parse its text as
 * xs:date. A static constructor builds the shared name-to-type map and a four-step sequence model,
 * which the IXMetaData members expose to the LinqToXsd runtime. Load, Parse and the explicit cast
 * create instances, and Save writes the wrapped element out.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    public class PrisVare : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Maps each of the four child names to its value type. It is shared by all instances and
        /// filled once in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Holds the ordered sequence of the four children. It is built once and returned by
        /// GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an XElement through the shared type manager instance, the same one that
        /// TypeManager reports.
        /// </summary>
        public static explicit operator PrisVare(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PrisVare>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public CV Type {
            get {
                // Returns the Type child cast to CV, which matches the typeof(CV) entry added in
                // BuildElementDictionary.
                return ((CV)(this.GetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                // Passes the CV value to SetElement as it is, with no simple-type datatype, unlike
                // the date setters below.
                this.SetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public MO Pris {
            get {
                // Returns the Pris child cast to MO, which matches the typeof(MO) entry in the
                // dictionary.
                return ((MO)(this.GetElement(System.Xml.Linq.XName.Get("Pris", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                // Like Type, this stores the MO value without a simple-type datatype.
                this.SetElement(System.Xml.Linq.XName.Get("Pris", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        public System.Nullable<System.DateTime> GyldigFraDato {
            get {
                // Fetches the child once and uses that same reference for both the null check and
                // the parse.
                System.Xml.Linq.XElement e = this.GetElement(System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if ((e == null)) {
                    // A missing child gives null instead of a default date. For example, a
                    // PrisVare that has only Type and Pris returns null here.
                    return new System.Nullable<System.DateTime>();
                }
                // Parses the child's text with the built-in xs:date datatype.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                // Hands the nullable value straight to SetElement with the xs:date datatype.
                this.SetElement(System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Reads its value the same way as GyldigFraDato. The two dates are read independently, and
        /// nothing here compares them.
        /// </summary>
        public System.Nullable<System.DateTime> GyldigTilDato {
            get {
                System.Xml.Linq.XElement e = this.GetElement(System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if ((e == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                // Writes with the xs:date datatype, the same as the GyldigFraDato setter.
                this.SetElement(System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Reports that the type comes from a schema element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Hands the runtime the shared static dictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Gives the qualified root name, PrisVare, in the same namespace as its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// All three Save overloads write the wrapped Untyped element to a path, a text writer or
        /// an XML writer.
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
        /// Load and Parse read from a path, a reader or a string and return a PrisVare over its
        /// root element.
        /// </summary>
        public static PrisVare Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<PrisVare>(xmlFile);
        }
        
        public static PrisVare Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<PrisVare>(xmlFile);
        }
        
        public static PrisVare Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<PrisVare>(xml);
        }
        
        /// <summary>
        /// Produces a typed PrisVare copy through the library's clone helper.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<PrisVare>(this);
        }
        
        static PrisVare() {
            // The dictionary must be created before BuildElementDictionary runs, because that
            // method calls Add on it without a null check.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The order is Type, Pris, GyldigFraDato, then GyldigTilDato. This is the sequence of
            // children that the runtime is given.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Pris", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        /// <summary>
        /// Both date children are registered as DateTime, not as Nullable&lt;DateTime&gt;, even
        /// though their properties are nullable. A duplicate name here would make Add throw.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Pris", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(MO));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
        }
        
        /// <summary>
        /// Returns the single model instance shared by every PrisVare.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
