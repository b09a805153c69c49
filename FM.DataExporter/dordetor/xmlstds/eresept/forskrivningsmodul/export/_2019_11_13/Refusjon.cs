/*
 * Wraps a LINQ to XML element that holds a repeatable RefRefusjonsgruppe string child and three
 * xs:date children, and exposes them as typed properties. Besides the XElement, its only
 * per-instance state is a lazily created XSimpleList. That list is bound to this element, the
 * xs:string datatype and the RefRefusjonsgruppe name. GyldigFraDato is read with no absence check,
 * while ForskrivesTilDato and UtleveresTilDato return an empty nullable when their child is
 * missing. A static constructor fills the shared name-to-type map and a four-step sequence model,
 * and the IXMetaData members pass both to the LinqToXsd runtime. Load, Parse and the explicit cast
 * produce instances.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    public class Refusjon : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Caches the list wrapper. It stays null until the first read or a non-null set, and it
        /// goes back to null when the property is set to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefRefusjonsgruppeField;
        
        /// <summary>
        /// Maps each child name to its value type. It is shared by all instances and filled once.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Holds the four-entry sequence model that GetContentModel returns.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts through the same shared type manager instance that TypeManager reports.
        /// </summary>
        public static explicit operator Refusjon(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Refusjon>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public System.Collections.Generic.IList<string> RefRefusjonsgruppe {
            get {
                // The wrapper is created on first read, so the getter never returns null, even
                // when the XML has no RefRefusjonsgruppe children.
                if ((this.RefRefusjonsgruppeField == null)) {
                    this.RefRefusjonsgruppeField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, System.Xml.Linq.XName.Get("RefRefusjonsgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.RefRefusjonsgruppeField;
            }
            set {
                // A null value only drops the cached wrapper. This branch makes no call on the
                // XML, and the next read builds a fresh wrapper over the same element.
                if ((value == null)) {
                    this.RefRefusjonsgruppeField = null;
                    return;
                }
                // When no wrapper exists yet, Initialize builds one that is bound to this element
                // and seeded from value in a single step.
                if ((this.RefRefusjonsgruppeField == null)) {
                    this.RefRefusjonsgruppeField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, value, System.Xml.Linq.XName.Get("RefRefusjonsgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    return;
                }
                // When a wrapper already exists, SetList replaces its contents with value and
                // keeps the same wrapper object.
                Xml.Schema.Linq.XTypedServices.SetList(this.RefRefusjonsgruppeField, value);
            }
        }
        
        public System.DateTime GyldigFraDato {
            get {
                // Unlike the two dates below, this has no absence check. A missing child is passed
                // straight to ParseValue, and the return type cannot hold null.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(this.GetElement(System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                // Writes a plain DateTime as xs:date. This setter never receives a null value.
                this.SetElement(System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        public System.Nullable<System.DateTime> ForskrivesTilDato {
            get {
                // Fetches the child once so that the null check and the parse use the same
                // element.
                System.Xml.Linq.XElement e = this.GetElement(System.Xml.Linq.XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if ((e == null)) {
                    // When the child is absent, the getter returns null. For example, a Refusjon
                    // with only a list and GyldigFraDato yields null here.
                    return new System.Nullable<System.DateTime>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                // Writes with the xs:date datatype, the same as GyldigFraDato.
                this.SetElement(System.Xml.Linq.XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Reads its value the same way as ForskrivesTilDato, on its own child. The three dates are
        /// never compared with one another here.
        /// </summary>
        public System.Nullable<System.DateTime> UtleveresTilDato {
            get {
                System.Xml.Linq.XElement e = this.GetElement(System.Xml.Linq.XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if ((e == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                // Uses the xs:date datatype, like the other date setters.
                this.SetElement(System.Xml.Linq.XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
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
        
        /// <summary>
        /// Returns the type manager that the explicit cast also uses.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Gives the qualified root name, Refusjon, in the same namespace as its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// All three Save overloads write Untyped, the wrapped XElement, to a path, a text writer
        /// or an XML writer.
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
        /// Load and Parse read from a path, a reader or a string and return a Refusjon over its
        /// root.
        /// </summary>
        public static Refusjon Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Refusjon>(xmlFile);
        }
        
        public static Refusjon Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Refusjon>(xmlFile);
        }
        
        public static Refusjon Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Refusjon>(xml);
        }
        
        /// <summary>
        /// Copies through the library's typed clone, so the result is again a Refusjon.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Refusjon>(this);
        }
        
        static Refusjon() {
            // The dictionary has to exist before BuildElementDictionary calls Add on it. Reversing
            // these two lines would make the type initializer throw.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // RefRefusjonsgruppe appears as a single named entry, first in the sequence, even
            // though its property exposes it as a list. The three dates follow in order.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefRefusjonsgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        /// <summary>
        /// The list is registered under its item type, string, not as IList. All three dates
        /// register as DateTime, whether or not their property is nullable. Add throws if a name is
        /// repeated.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefRefusjonsgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
        }
        
        /// <summary>
        /// Returns the one content model shared by every Refusjon.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
