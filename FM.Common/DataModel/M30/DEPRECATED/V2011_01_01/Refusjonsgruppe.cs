/*
 * Wraps an XML element of the schema type Refusjonsgruppe so its children can be read and written
 * as typed .NET properties instead of raw XML. Each single-valued property goes through the
 * XTypedElement base to the child element of the same local name and converts it with the matching
 * built-in schema datatype. The two repeating children are exposed through list wrappers that are
 * created on first use and cached in instance fields. Static metadata is built once per type: a
 * map from child name to CLR type, and an ordered sequence content model. LINQ to XSD reads both
 * through the explicit IXMetaData members, while Load, Parse and the XElement cast create
 * instances and the Save overloads write the underlying element.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    
    
    /// <summary>
    /// All child values live in the element held by the XTypedElement base; the only per-instance
    /// state here is the two cached list wrappers.
    /// </summary>
    public class Refusjonsgruppe : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefVilkarField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Refusjonskode> RefusjonskodeField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Runs once per type before first use. The dictionary must be created before
        /// BuildElementDictionary runs, because that method calls Add on it directly.
        /// </summary>
        static Refusjonsgruppe() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The seven names form a sequence, Id first and Refusjonskode last, describing the
            // order in which the children appear in this element's content.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GruppeNr", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("KreverRefusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefusjonsberettighetBruk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        /// <summary>
        /// Takes no arguments; children are added afterwards through the property setters.
        /// </summary>
        public Refusjonsgruppe() {
        }
        
        public string Id {
            get {
                // Converts the text of the Id child with the built-in xs:ID datatype, so the value
                // is read under ID rules rather than as a plain string.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                // Writes with the same xs:ID datatype the getter uses, so a value that is set and
                // then read back goes through matching conversions.
                base.SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        public FM.Common.DataModel.Stds.CV GruppeNr {
            get {
                // Passes no datatype because GruppeNr is a complex CV element; the result of the
                // base lookup is cast straight to CV.
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("GruppeNr", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("GruppeNr", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CV Atc {
            get {
                // Same pattern as GruppeNr, under the Atc element name.
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public bool KreverRefusjonskode {
            get {
                // Parsed as xs:boolean, so the schema's lexical forms true, false, 1 and 0 map to
                // the CLR bool.
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(base.GetElement(System.Xml.Linq.XName.Get("KreverRefusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("KreverRefusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public string RefusjonsberettighetBruk {
            get {
                // Uses the plain xs:string datatype, so unlike Id no ID rules apply.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("RefusjonsberettighetBruk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("RefusjonsberettighetBruk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public System.Collections.Generic.IList<string> RefVilkar {
            get {
                // Built on first read and bound to this element and the RefVilkar name. Each item
                // is converted with the xs:IDREF datatype.
                if ((this.RefVilkarField == null)) {
                    this.RefVilkarField = new Xml.Schema.Linq.XSimpleList<string>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype, System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.RefVilkarField;
            }
            set {
                // A null value only drops the cached wrapper; the next read goes back through the
                // lazy branch of the getter and builds a new one.
                if ((value == null)) {
                    this.RefVilkarField = null;
                }
                else {
                    if ((this.RefVilkarField == null)) {
                        // No wrapper exists yet, so Initialize builds one bound to this element
                        // and fills it from value in a single step.
                        this.RefVilkarField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype, value, System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        // A wrapper already exists, so SetList replaces its contents with value
                        // instead of creating a second wrapper for the same name.
                        Xml.Schema.Linq.XTypedServices.SetList(this.RefVilkarField, value);
                    }
                }
            }
        }
        
        public System.Collections.Generic.IList<Refusjonskode> Refusjonskode {
            get {
                if ((this.RefusjonskodeField == null)) {
                    // Same lazy scheme as RefVilkar, but the items are typed Refusjonskode
                    // elements, resolved through the same type manager instance that TypeManager
                    // returns below.
                    this.RefusjonskodeField = new Xml.Schema.Linq.XTypedList<Refusjonskode>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.RefusjonskodeField;
            }
            set {
                // Null clears only the cached wrapper, as with RefVilkar.
                if ((value == null)) {
                    this.RefusjonskodeField = null;
                }
                else {
                    if ((this.RefusjonskodeField == null)) {
                        // Initialize is used on the first assignment and SetList on later ones,
                        // mirroring RefVilkar.
                        this.RefusjonskodeField = Xml.Schema.Linq.XTypedList<Refusjonskode>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.RefusjonskodeField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the shared static dictionary itself rather than a copy, so every
                // instance reports the same map.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema type name this class stands for, in the same namespace as its
                // children.
                return System.Xml.Linq.XName.Get("Refusjonsgruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Schema;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same manager instance is passed to the list wrappers and the explicit cast,
                // so all of them resolve child types the same way.
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Writes the underlying untyped element; the other two overloads do the same to a
            // TextWriter or an XmlWriter.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Refusjonsgruppe Load(string xmlFile) {
            // Loads XML from a file and wraps its root as Refusjonsgruppe; the TextReader overload
            // below does the same from a reader.
            return Xml.Schema.Linq.XTypedServices.Load<Refusjonsgruppe>(xmlFile);
        }
        
        public static Refusjonsgruppe Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Refusjonsgruppe>(xmlFile);
        }
        
        public static Refusjonsgruppe Parse(string xml) {
            // Works from an XML string in memory rather than from a file.
            return Xml.Schema.Linq.XTypedServices.Parse<Refusjonsgruppe>(xml);
        }
        
        public static explicit operator Refusjonsgruppe(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as a typed instance rather than parsing text, using the
            // same type manager as the rest of the class.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Refusjonsgruppe>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The copy is returned as the XTypedElement base type, so callers cast it back to
            // Refusjonsgruppe.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Refusjonsgruppe>(this);
        }
        
        private static void BuildElementDictionary() {
            // Each name can be added only once. A repeated name would make Dictionary.Add throw
            // inside the static constructor, and every later use of the type would then fail with
            // TypeInitializationException.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GruppeNr", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KreverRefusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefusjonsberettighetBruk", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            // RefVilkar maps to string, the type of one list item, not to a list type.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            // Only this entry maps to a class from this namespace; the others map to CV or to
            // simple CLR types.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Refusjonskode));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the sequence built in the static constructor; it is shared and not rebuilt
            // on each call.
            return contentModel;
        }
    }
}
