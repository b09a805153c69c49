/*
 * Typed view over a reply element with three children: an integer return code and two message
 * texts. Each property reads or writes its child by qualified name on the underlying XElement,
 * which holds all instance data. A static constructor fills a name-to-type map and a sequence
 * content model (Returkode, Feilmelding, InternFeilmelding) once, shared by every instance and
 * handed to the library through IXMetaData. The class also implements IEpjApiSvar; instances come
 * from the cast, Load or Parse and are written with Save.
 */
namespace FM.Common.DataModel.EpjApi {
    using Xml.Schema.Linq;
    
    
    public class SkrivPasientSvar : XTypedElement, IXMetaData, IEpjApiSvar {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator SkrivPasientSvar(global::System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as SkrivPasientSvar through the shared type manager, so
            // the properties read that element's children.
            return XTypedServices.ToXTypedElement<SkrivPasientSvar>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static SkrivPasientSvar() {
            // Must come before BuildElementDictionary, which adds entries to this dictionary and
            // would otherwise hit a null reference.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public SkrivPasientSvar() {
        }
        
        public global::System.Nullable<int> Returkode {
            get {
                global::System.Xml.Linq.XElement value = GetElement(global::System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // An absent Returkode gives null, which keeps "no code" distinct from a code of 0.
                if ((value == null)) {
                    return default(global::System.Nullable<int>);
                }
                // Parsed with xs:int rules, so the text must be a whole number from -2147483648 to
                // 2147483647, such as "0" or "-1".
                return XTypedServices.ParseValue<int>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                // Writes the value as xs:int text under the same name the getter reads.
                SetElement(global::System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        public string Feilmelding {
            get {
                // Reads the Feilmelding child's text as xs:string; the setter writes it back under
                // the same name.
                return XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string InternFeilmelding {
            get {
                // InternFeilmelding is read and written the same way as Feilmelding, only under
                // its own element name.
                return XTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // Returns the one static dictionary shared by all instances.
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                // Qualified name of the reply's root element, in the same namespace as its
                // children.
                return global::System.Xml.Linq.XName.Get("SkrivPasientSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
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
            // Each Save overload serializes Untyped, the XElement behind this wrapper, so the
            // output reflects every property set beforehand.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static SkrivPasientSvar Load(string xmlFile) {
            // Load and Parse read the XML and wrap its root as SkrivPasientSvar through
            // XTypedServices.
            return XTypedServices.Load<SkrivPasientSvar>(xmlFile);
        }
        
        public static SkrivPasientSvar Load(global::System.IO.TextReader xmlFile) {
            return XTypedServices.Load<SkrivPasientSvar>(xmlFile);
        }
        
        public static SkrivPasientSvar Parse(string xml) {
            return XTypedServices.Parse<SkrivPasientSvar>(xml);
        }
        
        public override XTypedElement Clone() {
            // The type argument makes the clone come back typed as SkrivPasientSvar.
            return XTypedServices.CloneXTypedElement<SkrivPasientSvar>(this);
        }
        
        private static void BuildElementDictionary() {
            // The types here must agree with the getters: int for Returkode, string for both
            // messages; Add throws ArgumentException if a name is listed twice.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
