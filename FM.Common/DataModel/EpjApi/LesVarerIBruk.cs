/*
 * Wraps an XML element as a typed object that carries login info, a patient, and three optional
 * date values. Each property reads or writes a named child of the wrapped XElement through
 * GetElement and SetElement, so the object keeps no per-instance fields and the XML tree holds all
 * its data. The static constructor fills one shared name-to-type map per type, which the LinqToXsd
 * runtime reads through IXMetaData. Instances come from the default constructor, the explicit cast
 * from XElement, Load or Parse, and leave through the Save overloads.
 */
namespace FM.Common.DataModel.EpjApi {
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// An object representation of the 'http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12':LesVarerIBruk element.
    /// </summary>
    public class LesVarerIBruk : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Maps each child element name to the CLR type its value is read as; being static, one map
        /// serves all instances, filled once by the static constructor and handed out by
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Gives a typed view over an XElement that already exists, for example one taken from a
        /// larger tree, by asking XTypedServices.ToXTypedElement with the shared type manager.
        /// </summary>
        public static explicit operator LesVarerIBruk(System.Xml.Linq.XElement xe) {
            return XTypedServices.ToXTypedElement<LesVarerIBruk>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static LesVarerIBruk() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it; swapping these two lines would throw a NullReferenceException
            // inside the type initializer.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        /// <summary>
        /// Default constructor of LesVarerIBruk.
        /// </summary>
        public LesVarerIBruk() {
        }
        
        /// <summary>
        /// Gets or sets value of LoginInfo child element.
        /// </summary>
        public LoginInfo LoginInfo {
            get {
                // GetElement can return null, as the date getters below check, so when no
                // LoginInfo child is present the cast yields null rather than an empty object.
                return ((LoginInfo)(GetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets value of VibDato child element.
        /// </summary>
        public System.Nullable<System.DateTime> VibDato {
            get {
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("VibDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // A missing VibDato child gives an empty Nullable (HasValue false) instead of
                // trying to parse absent text.
                if ((e == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                // The text is parsed with the built-in xs:date datatype rather than xs:dateTime,
                // so the child is treated as a calendar date.
                return XTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                // The setter passes the same xs:date datatype as the getter; if the two ever used
                // different XmlTypeCodes, a value written here could fail to read back.
                SetElement(System.Xml.Linq.XName.Get("VibDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets value of VibStart child element.
        /// </summary>
        public System.Nullable<System.DateTime> VibStart {
            get {
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("VibStart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((e == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                // Same rule as VibDato: no child gives null, a present child is parsed as xs:date.
                return XTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("VibStart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets value of VibStop child element.
        /// </summary>
        public System.Nullable<System.DateTime> VibStop {
            get {
                System.Xml.Linq.XElement e = GetElement(System.Xml.Linq.XName.Get("VibStop", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((e == null)) {
                    return new System.Nullable<System.DateTime>();
                }
                return XTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                // Written with xs:date like the other two date children, so all three share one
                // text format.
                SetElement(System.Xml.Linq.XName.Get("VibStop", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Gets or sets value of Pasient child element.
        /// </summary>
        public Pasient Pasient {
            get {
                // Like LoginInfo, an absent Pasient child yields null through the cast.
                return ((Pasient)(GetElement(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // Returns the shared static map itself, not a copy, so anything changed through
                // this interface is seen by every instance.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                // Pairs the local name LesVarerIBruk with the same namespace used by every child
                // name in this class.
                return System.Xml.Linq.XName.Get("LesVarerIBruk", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Element, since the class stands for a schema element rather than a named complex
                // type.
                return SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save to a file.
        /// </summary>
        public void Save(string xmlFile) {
            // Writes the underlying untyped XElement, so the output is exactly the current tree
            // that the properties read and write.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save to a text writer.
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save to a xml writer.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load an instance of LesVarerIBruk from a file.
        /// </summary>
        public static LesVarerIBruk Load(string xmlFile) {
            // Reads the file and returns it typed as LesVarerIBruk through the generic
            // XTypedServices.Load.
            return XTypedServices.Load<LesVarerIBruk>(xmlFile);
        }
        
        /// <summary>
        /// Load an instance of LesVarerIBruk from a TextReader.
        /// </summary>
        public static LesVarerIBruk Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<LesVarerIBruk>(xmlFile);
        }
        
        /// <summary>
        /// Parse a string as an instance of LesVarerIBruk.
        /// </summary>
        public static LesVarerIBruk Parse(string xml) {
            // Parses XML text into a LesVarerIBruk; the text is given directly rather than read
            // from a file or reader.
            return XTypedServices.Parse<LesVarerIBruk>(xml);
        }
        
        /// <summary>
        /// Creates a deep clone of this element.
        /// </summary>
        public override XTypedElement Clone() {
            // Copies through XTypedServices so the clone is again a LesVarerIBruk over its own
            // tree.
            return XTypedServices.CloneXTypedElement<LesVarerIBruk>(this);
        }
        
        /// <summary>
        /// Registers the five children with their value types; Dictionary.Add throws on a repeated
        /// key, so each name may appear only once, and a throw here inside the static constructor
        /// would leave the type unusable with a TypeInitializationException.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("VibDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("VibStart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("VibStop", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Pasient));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the default content model, unlike LesVarerIBrukSvar and MedisinskInfo which
            // build an explicit sequence, so no child order is supplied to the runtime for this
            // element.
            return ContentModelEntity.Default;
        }
    }
}
