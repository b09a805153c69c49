/*
 * Models a request element with LoginInfo, Utskrift and Organisasjon children and an optional
 * BrukStandardPrinter boolean, as a typed view over an XElement in the shared target namespace.
 * Complex children are read and replaced by qualified name through the base GetElement and
 * SetElement. The boolean is parsed from and written as xs:boolean text. The static constructor
 * fills the name-to-type dictionary before building the four-part sequence content model, and the
 * explicit IXMetaData members pass both to the LINQ to XSD runtime. The XElement cast, Load and
 * Parse produce instances, and Save writes the underlying tree.
 */
namespace FM.Common.DataModel.EpjApi {
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    
    
    public class SkrivUt : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Maps child names to content types. BrukStandardPrinter maps to bool rather than bool?,
        /// because an absent element is handled by the property instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered sequence LoginInfo, Utskrift, Organisasjon, BrukStandardPrinter, returned by
        /// GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement so the typed properties work on its children.
        /// </summary>
        public static explicit operator SkrivUt(XElement xe) {
            return XTypedServices.ToXTypedElement<SkrivUt>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static SkrivUt() {
            // Created first because BuildElementDictionary adds straight into it.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Utskrift", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("BrukStandardPrinter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        public SkrivUt() {
        }
        
        /// <summary>
        /// Reads or replaces the LoginInfo child by its qualified name.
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
        /// Reads or replaces the Utskrift child, second in the sequence.
        /// </summary>
        public Utskrift Utskrift {
            get {
                return ((Utskrift)(base.GetElement(XName.Get("Utskrift", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                base.SetElement(XName.Get("Utskrift", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Reads or replaces the Organisasjon child, third in the sequence.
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
        /// Optional flag: null stands for an absent BrukStandardPrinter element.
        /// </summary>
        public bool? BrukStandardPrinter {
            get {
                XElement xe = GetElement(XName.Get("BrukStandardPrinter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // A missing element yields null rather than false, so callers can tell an unset
                // flag from an explicit false.
                if ((xe == null)) {
                    return default(bool?);
                }
                // Parses the text as xs:boolean. For example, the text 1 gives true and the text
                // false gives false.
                return XTypedServices.ParseValue<bool>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set {
                // Passes value and the xs:boolean datatype to SetElement, which converts the value
                // to element text.
                SetElement(XName.Get("BrukStandardPrinter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// These explicit IXMetaData members give the runtime the static dictionary, the qualified
        /// name SkrivUt, the global-element origin and the shared type manager.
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
                return XName.Get("SkrivUt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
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
        /// Every Save overload writes the untyped XElement that the properties edit.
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
        /// Load and Parse build the tree from a path, a reader or a string and return it typed as
        /// SkrivUt.
        /// </summary>
        public static SkrivUt Load(string xmlFile) {
            return XTypedServices.Load<SkrivUt>(xmlFile);
        }
        
        public static SkrivUt Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<SkrivUt>(xmlFile);
        }
        
        public static SkrivUt Parse(string xml) {
            return XTypedServices.Parse<SkrivUt>(xml);
        }
        
        /// <summary>
        /// Returns an XTypedElement, so callers cast the copy back to SkrivUt.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Each name may be added once, since a duplicate key makes Dictionary.Add throw inside the
        /// static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
            localElementDictionary.Add(XName.Get("Utskrift", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Utskrift));
            localElementDictionary.Add(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organisasjon));
            localElementDictionary.Add(XName.Get("BrukStandardPrinter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
