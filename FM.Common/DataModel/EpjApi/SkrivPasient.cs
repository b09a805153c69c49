/*
 * Typed view over an XML element that carries a login block, a patient, an optional flag, repeated
 * prescriptions, a history element and repeated CAVE entries. Each single-valued property reads or
 * writes one child element by its qualified name through the base class's GetElement and
 * SetElement, so the underlying XElement (Untyped) holds the data; only the two repeating children
 * cache a list wrapper. The static constructor fills a name-to-type dictionary and a sequence
 * content model once per type, and the IXMetaData members hand both to the library. Instances come
 * from the constructor, the explicit XElement cast, Load or Parse, and are written out through
 * Save.
 */
namespace FM.Common.DataModel.EpjApi {
    using Xml.Schema.Linq;
    
    
    public class SkrivPasient : XTypedElement, IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Resept> ReseptField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<CAVE> CAVEField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a SkrivPasient through the shared type manager, so the
        /// properties then read and write that element's children.
        /// </summary>
        public static explicit operator SkrivPasient(global::System.Xml.Linq.XElement xe) {
            return XTypedServices.ToXTypedElement<SkrivPasient>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static SkrivPasient() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on it; swapping these two lines would throw NullReferenceException during
            // type initialization.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The order here (LoginInfo, Pasient, SkrivResepterTilVib, Resept, ReseptHistorikk,
            // CAVE) is the sequence the library is given; the names must match the ones the
            // properties and the dictionary use.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SkrivResepterTilVib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ReseptHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public SkrivPasient() {
        }
        
        public LoginInfo LoginInfo {
            get {
                // GetElement returns the raw child XElement, and the cast turns it into a
                // LoginInfo through that type's explicit conversion from XElement.
                return ((LoginInfo)(GetElement(global::System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        public Pasient Pasient {
            get {
                return ((Pasient)(GetElement(global::System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        public global::System.Nullable<bool> SkrivResepterTilVib {
            get {
                global::System.Xml.Linq.XElement value = GetElement(global::System.Xml.Linq.XName.Get("SkrivResepterTilVib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // A missing SkrivResepterTilVib child yields null rather than false, so callers
                // can tell an absent flag from an explicit false.
                if ((value == null)) {
                    return default(global::System.Nullable<bool>);
                }
                // The text is parsed with xs:boolean rules, so "true", "false", "1" and "0" are
                // all accepted.
                return XTypedServices.ParseValue<bool>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                // Writes the value as xs:boolean text under the same qualified name the getter
                // reads.
                SetElement(global::System.Xml.Linq.XName.Get("SkrivResepterTilVib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public global::System.Collections.Generic.IList<Resept> Resept {
            get {
                // Built on first access and reused afterwards, bound to this element and the
                // Resept child name.
                if ((ReseptField == null)) {
                    ReseptField = new XTypedList<Resept>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return ReseptField;
            }
            set {
                if ((value == null)) {
                    // Assigning null only clears the cached wrapper; the next read of Resept
                    // builds a new one over whatever Resept children the element then holds.
                    ReseptField = null;
                }
                else {
                    if ((ReseptField == null)) {
                        // With no cached wrapper yet, a new list is created from the supplied
                        // items.
                        ReseptField = XTypedList<Resept>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        // With a wrapper already cached, its contents are replaced by the supplied
                        // items through SetList.
                        XTypedServices.SetList<Resept>(ReseptField, value);
                    }
                }
            }
        }
        
        public ReseptHistorikk ReseptHistorikk {
            get {
                return ((ReseptHistorikk)(GetElement(global::System.Xml.Linq.XName.Get("ReseptHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("ReseptHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        public global::System.Collections.Generic.IList<CAVE> CAVE {
            get {
                // CAVE follows the same lazy creation, null reset and replace-or-initialize logic
                // as Resept, keyed by the CAVE name.
                if ((CAVEField == null)) {
                    CAVEField = new XTypedList<CAVE>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return CAVEField;
            }
            set {
                if ((value == null)) {
                    CAVEField = null;
                }
                else {
                    if ((CAVEField == null)) {
                        CAVEField = XTypedList<CAVE>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        XTypedServices.SetList<CAVE>(CAVEField, value);
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // Returns the one static dictionary shared by every instance.
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                // Qualified name of the root element itself, in the same namespace as its
                // children.
                return global::System.Xml.Linq.XName.Get("SkrivPasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports that this type stands for an element declaration.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Each Save overload writes Untyped, the XElement behind this wrapper, so edits made
            // through the properties are part of the output.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static SkrivPasient Load(string xmlFile) {
            // Load and Parse read the XML and wrap its root as SkrivPasient through
            // XTypedServices.
            return XTypedServices.Load<SkrivPasient>(xmlFile);
        }
        
        public static SkrivPasient Load(global::System.IO.TextReader xmlFile) {
            return XTypedServices.Load<SkrivPasient>(xmlFile);
        }
        
        public static SkrivPasient Parse(string xml) {
            return XTypedServices.Parse<SkrivPasient>(xml);
        }
        
        public override XTypedElement Clone() {
            // Passing SkrivPasient as the type argument makes the clone come back typed as
            // SkrivPasient.
            return XTypedServices.CloneXTypedElement<SkrivPasient>(this);
        }
        
        private static void BuildElementDictionary() {
            // Dictionary.Add throws ArgumentException on a repeated key, so each child name may
            // appear only once; SkrivResepterTilVib maps to bool, matching the getter that parses
            // it as xs:boolean.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Pasient));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SkrivResepterTilVib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Resept", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Resept));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ReseptHistorikk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(ReseptHistorikk));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(CAVE));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
