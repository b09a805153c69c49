/*
 * Wraps a request element with a LoginInfo child, a repeated list of PasientXxxId strings and an
 * Organisasjon child as a typed view over an XElement in one shared target namespace. The static
 * constructor builds the child-name-to-type dictionary and the ordered content model once for the
 * type, and the explicit IXMetaData members hand both to the LINQ to XSD runtime. Instances come
 * from the constructor, the explicit cast from XElement, Load or Parse. The properties then read
 * and write children of the underlying tree, and Save writes that tree out.
 */
namespace FM.Common.DataModel.EpjApi {
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    
    
    public class LesPasientStatus : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list wrapper over the PasientXxxId children. It is created on the first get of
        /// PasientXxxId, and setting that property to null resets it to null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> PasientXxxIdField;
        
        /// <summary>
        /// Maps each child element name to the CLR type of its content. It is filled once by
        /// BuildElementDictionary in the static constructor and shared by all instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered sequence LoginInfo, PasientXxxId, Organisasjon that the children follow. It is
        /// returned through IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement through the type manager so its children can be read and
        /// written with the typed properties below.
        /// </summary>
        public static explicit operator LesPasientStatus(XElement xe) {
            return XTypedServices.ToXTypedElement<LesPasientStatus>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static LesPasientStatus() {
            // The dictionary must exist before BuildElementDictionary adds to it. Otherwise the
            // static constructor throws and the type cannot be initialised.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public LesPasientStatus() {
        }
        
        /// <summary>
        /// Reads or replaces the single LoginInfo child, looked up by its qualified name.
        /// </summary>
        public LoginInfo LoginInfo {
            get {
                return ((LoginInfo)(base.GetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                base.SetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Exposes the repeated PasientXxxId children as a list of strings, each item typed as
        /// xs:string.
        /// </summary>
        public IList<string> PasientXxxId {
            get {
                // The wrapper is built lazily, so the getter never returns null, even when the
                // element has no PasientXxxId children.
                if ((this.PasientXxxIdField == null)) {
                    this.PasientXxxIdField = new Xml.Schema.Linq.XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.PasientXxxIdField;
            }
            set {
                // Null only drops the cached wrapper without touching the XML, and the next get
                // builds a fresh wrapper.
                if ((value == null)) {
                    this.PasientXxxIdField = null;
                    return;
                }
                // With no wrapper yet, Initialize creates one filled from the items of value.
                if ((this.PasientXxxIdField == null)) {
                    this.PasientXxxIdField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    return;
                }
                // An existing wrapper is kept and SetList replaces its items with those of value.
                // A list reference handed out earlier by the getter is the same object afterwards.
                XTypedServices.SetList(this.PasientXxxIdField, value);
            }
        }
        
        /// <summary>
        /// Reads or replaces the Organisasjon child, the last entry in the content sequence.
        /// </summary>
        public Organisasjon Organisasjon {
            get {
                return ((Organisasjon)(base.GetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                base.SetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// These IXMetaData members are explicit, so they are reached only through the interface.
        /// They expose the static dictionary, the element's qualified name, its origin as a global
        /// element and the shared type manager.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("LesPasientStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the underlying untyped XElement, so the output holds whatever
        /// the properties last set.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse read a file path, a TextReader or a string and return the root as a
        /// LesPasientStatus.
        /// </summary>
        public static LesPasientStatus Load(string xmlFile) {
            return XTypedServices.Load<LesPasientStatus>(xmlFile);
        }
        
        public static LesPasientStatus Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<LesPasientStatus>(xmlFile);
        }
        
        public static LesPasientStatus Parse(string xml) {
            return XTypedServices.Parse<LesPasientStatus>(xml);
        }
        
        /// <summary>
        /// Copies through XTypedServices but returns the base type, so callers cast the result back
        /// to LesPasientStatus.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each name may appear once, or the static
        /// constructor fails. PasientXxxId maps to string because each list item holds one string.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
            localElementDictionary.Add(XName.Get("PasientXxxId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organisasjon));
        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
