/*
 * Wraps an XML element of the schema type Refusjonshjemmel: a CV code, two boolean flags and
 * repeated Refusjonsgruppe children, all exposed as typed properties. The single-valued properties
 * read and write their child elements through the XTypedElement base. The Refusjonsgruppe children
 * go through a list wrapper that is created on first use and then cached. The static constructor
 * builds the name-to-type map first and then the ordered content model; both are shared by every
 * instance and handed to LINQ to XSD through the IXMetaData members. Load, Parse, the XElement
 * cast, Clone and Save follow the same pattern as in Refusjonsgruppe.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    
    
    public class Refusjonshjemmel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Refusjonsgruppe> RefusjonsgruppeField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// The dictionary is created before BuildElementDictionary fills it, and the content model
        /// is built after that; the type initializer runs once before first use.
        /// </summary>
        static Refusjonshjemmel() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The first child in the sequence is also named Refusjonshjemmel, the same local name
            // as this type; the last is the repeated Refusjonsgruppe.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("KreverVarekobling", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("KreverVedtak", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Refusjonsgruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        public Refusjonshjemmel() {
        }
        
        /// <summary>
        /// The suffix keeps the member name distinct from the class name, as C# requires; the
        /// element read and written is still the child named Refusjonshjemmel, cast to CV.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Refusjonshjemmel1 {
            get {
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public bool KreverVarekobling {
            get {
                // Parsed as xs:boolean, so true, false, 1 and 0 map to the CLR bool.
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(base.GetElement(System.Xml.Linq.XName.Get("KreverVarekobling", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("KreverVarekobling", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public bool KreverVedtak {
            get {
                // Same conversion as KreverVarekobling, under the KreverVedtak name.
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(base.GetElement(System.Xml.Linq.XName.Get("KreverVedtak", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("KreverVedtak", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public System.Collections.Generic.IList<Refusjonsgruppe> Refusjonsgruppe {
            get {
                // Built on first read and bound to this element and the Refusjonsgruppe name;
                // items are resolved to Refusjonsgruppe through the same type manager that
                // TypeManager returns.
                if ((this.RefusjonsgruppeField == null)) {
                    this.RefusjonsgruppeField = new Xml.Schema.Linq.XTypedList<Refusjonsgruppe>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Refusjonsgruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.RefusjonsgruppeField;
            }
            set {
                // Null only drops the cached wrapper, and the next read builds a new one through
                // the lazy branch above.
                if ((value == null)) {
                    this.RefusjonsgruppeField = null;
                }
                else {
                    if ((this.RefusjonsgruppeField == null)) {
                        // With no wrapper yet, Initialize builds one and fills it from value in
                        // one step.
                        this.RefusjonsgruppeField = Xml.Schema.Linq.XTypedList<Refusjonsgruppe>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Refusjonsgruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        // With an existing wrapper, SetList replaces its contents instead of
                        // creating a second wrapper.
                        Xml.Schema.Linq.XTypedServices.SetList(this.RefusjonsgruppeField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the shared static dictionary itself, not a copy.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // This is the name of the type, which this element and its first child share as a
                // local name.
                return System.Xml.Linq.XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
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
                // Same manager instance used by the list wrapper and the explicit cast, so child
                // types resolve the same way everywhere.
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Writes the underlying untyped element; the other overloads target a TextWriter or an
            // XmlWriter.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Refusjonshjemmel Load(string xmlFile) {
            // Loads XML from a file and wraps its root as Refusjonshjemmel; the TextReader
            // overload does the same from a reader.
            return Xml.Schema.Linq.XTypedServices.Load<Refusjonshjemmel>(xmlFile);
        }
        
        public static Refusjonshjemmel Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Refusjonshjemmel>(xmlFile);
        }
        
        public static Refusjonshjemmel Parse(string xml) {
            // Works from an XML string in memory rather than from a file.
            return Xml.Schema.Linq.XTypedServices.Parse<Refusjonshjemmel>(xml);
        }
        
        public static explicit operator Refusjonshjemmel(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as a typed instance without reparsing text.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Refusjonshjemmel>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The copy comes back as XTypedElement, so callers cast it to Refusjonshjemmel.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Refusjonshjemmel>(this);
        }
        
        private static void BuildElementDictionary() {
            // The child element named Refusjonshjemmel maps to CV, its own type, not to this
            // class; each name can be added only once, or Add throws during type initialization.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Refusjonshjemmel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KreverVarekobling", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("KreverVedtak", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(bool));
            // Maps to the type of one list item, Refusjonsgruppe, not to a list type.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Refusjonsgruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Refusjonsgruppe));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the sequence built once in the static constructor.
            return contentModel;
        }
    }
}
