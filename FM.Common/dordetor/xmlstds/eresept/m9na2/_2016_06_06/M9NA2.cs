/*
 * Maps the M9NA2 reply message onto typed objects over LINQ to XML: an int Antall child and a
 * repeating list of Reseptinfo children. Properties find children by qualified name, while a
 * name-to-type map and a sequence content model, built once in the static constructor, tell the
 * LINQ to XSD runtime each child's type and order. The Reseptinfo list is created lazily and
 * converts its children through the shared MsgHead type manager, the same instance used by the
 * cast, Load and Parse.
 */
namespace dordetor.xmlstds.eresept.m9na2._2016_06_06 {
    using VALMEBEX = global::FM;
    
    
    /// <summary>
    ///Info om resepter som kan fornyes Results for prescriptions that can be refreshed</summary>
    public class M9NA2 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached typed list over the Reseptinfo children. It stays null until the first read or a
        /// non-null assignment, and assigning null resets it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Reseptinfo> ReseptinfoField;
        
        /// <summary>
        /// Maps Antall to int and Reseptinfo to Reseptinfo. It is filled once and read by the
        /// runtime through LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>Explicit conversion from XElement</summary>
        public static explicit operator M9NA2(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<M9NA2>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it. The content model
        /// then fixes Antall ahead of Reseptinfo.
        /// </summary>
        static M9NA2() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"))});
        }
        
        public M9NA2() {
        }
        
        /// <summary>Antall hentet Number retrieved</summary>
        public int Antall {
            get {
                System.Xml.Linq.XElement xe = GetElement(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                // Parses the Antall child's text as xs:int, so the text 3 becomes the value 3.
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(xe, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                // Stores the value as xs:int text. Nothing here ties Antall to Reseptinfo.Count,
                // so a caller that adds entries must set Antall itself if the two should agree.
                SetElement(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>Struktur for den enkelte resepteinfo Structure for each prescription information</summary>
        public System.Collections.Generic.IList<Reseptinfo> Reseptinfo {
            get {
                // The list is built on the first read and reused, so later reads return the same
                // list object.
                if ((this.ReseptinfoField == null)) {
                    // The type manager lets the list wrap each Reseptinfo child element as a
                    // Reseptinfo object.
                    this.ReseptinfoField = new Xml.Schema.Linq.XTypedList<Reseptinfo>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                }
                return this.ReseptinfoField;
            }
            set {
                // Null only drops the cached wrapper. The next read builds a new one.
                if ((value == null)) {
                    this.ReseptinfoField = null;
                    return;
                }
                // The first assignment creates the wrapper from value through Initialize. Later
                // assignments replace its contents through SetList.
                if ((this.ReseptinfoField == null)) {
                    this.ReseptinfoField = Xml.Schema.Linq.XTypedList<Reseptinfo>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"));
                }
                else {
                    Xml.Schema.Linq.XTypedServices.SetList<Reseptinfo>(this.ReseptinfoField, value);
                }
            }
        }
        
        /// <summary>
        /// Runtime metadata. It returns the static map filled in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("M9NA2", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.XmlSchema;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same type manager instance as in the cast operator and the Reseptinfo list.
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves only this element, not an enclosing document.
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
        
        public static M9NA2 Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<M9NA2>(xmlFile);
        }
        
        public static M9NA2 Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<M9NA2>(xmlFile);
        }
        
        public static M9NA2 Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<M9NA2>(xml);
        }

        /// <summary>
        /// Returns a copy typed as M9NA2, made through XTypedServices.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<M9NA2>(this);
        }
        
        /// <summary>
        /// Called once, from the static constructor. A repeated key would make Add throw and the
        /// type initialization fail.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m9na2/2016-06-06"), typeof(Reseptinfo));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
