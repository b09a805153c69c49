/*
 * Wraps a MedisinskInfo element whose only child is the repeating Maling element. The Maling
 * property exposes those children as a list that is created lazily and bound to the wrapped
 * XElement, so list changes act on the XML tree itself, and that cached list is the only
 * per-instance field. The static constructor prepares a one-entry name-to-type map and a one-entry
 * sequence content model, both shared by all instances and read by the LinqToXsd runtime through
 * IXMetaData.
 */
namespace FM.Common.DataModel.EpjApi {
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// An object representation of the 'http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12':MedisinskInfo element.
    /// </summary>
    public class MedisinskInfo : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list wrapper for the Maling children; null until the getter first runs or the
        /// setter assigns a non-null list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Maling> MalingField;
        
        /// <summary>
        /// Shared map from the single child name Maling to its type, filled once in the static
        /// constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// One-entry sequence describing the allowed children, returned by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator MedisinskInfo(System.Xml.Linq.XElement xe) {
            return XTypedServices.ToXTypedElement<MedisinskInfo>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static MedisinskInfo() {
            // The dictionary must exist before BuildElementDictionary calls Add on it, or the type
            // initializer throws.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The sequence holds only Maling; any further child added to the schema would need an
            // entry here and in BuildElementDictionary.
            contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("Maling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// Default constructor of MedisinskInfo.
        /// </summary>
        public MedisinskInfo() {
        }
        
        /// <summary>
        /// Gets or sets value of Maling child element(s).
        /// </summary>
        public System.Collections.Generic.IList<Maling> Maling {
            get {
                // The first read binds a new XTypedList to this element and the Maling name, so
                // the getter never returns null and yields an empty list when no Maling children
                // exist.
                if ((this.MalingField == null)) {
                    this.MalingField = new XTypedList<Maling>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Maling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.MalingField;
            }
            set {
                if ((value == null)) {
                    // Assigning null only drops the cached wrapper; the next read of Maling builds
                    // a new one.
                    this.MalingField = null;
                }
                else {
                    if ((this.MalingField == null)) {
                        // With no wrapper yet, Initialize creates one bound to this element and
                        // fills it from value.
                        this.MalingField = XTypedList<Maling>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Maling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else {
                        // An existing wrapper is reused and its contents replaced from value
                        // through SetList, so callers holding the list keep the same object.
                        XTypedServices.SetList(this.MalingField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // Returns the shared static map itself, not a copy.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                // Pairs the local name MedisinskInfo with the namespace used for its Maling child.
                return System.Xml.Linq.XName.Get("MedisinskInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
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
            // Writes the underlying untyped XElement, so Maling items added through the list
            // appear in the output.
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
        /// Load an instance of MedisinskInfo from a file.
        /// </summary>
        public static MedisinskInfo Load(string xmlFile) {
            // Reads the file and returns it typed as MedisinskInfo through the generic
            // XTypedServices.Load.
            return XTypedServices.Load<MedisinskInfo>(xmlFile);
        }
        
        /// <summary>
        /// Load an instance of MedisinskInfo from a TextReader.
        /// </summary>
        public static MedisinskInfo Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<MedisinskInfo>(xmlFile);
        }
        
        /// <summary>
        /// Parse a string as an instance of MedisinskInfo.
        /// </summary>
        public static MedisinskInfo Parse(string xml) {
            // Parses XML text given directly into a MedisinskInfo.
            return XTypedServices.Parse<MedisinskInfo>(xml);
        }
        
        /// <summary>
        /// Creates a deep clone of this element.
        /// </summary>
        public override XTypedElement Clone() {
            // Copies through XTypedServices; the clone's MalingField starts null and builds its
            // own list on first read.
            return XTypedServices.CloneXTypedElement<MedisinskInfo>(this);
        }
        
        private static void BuildElementDictionary() {
            // The single registration; a second Add with the same name would throw a duplicate-key
            // exception inside the static constructor.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Maling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Maling));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the one-entry sequence built in the static constructor.
            return contentModel;
        }
    }
}
