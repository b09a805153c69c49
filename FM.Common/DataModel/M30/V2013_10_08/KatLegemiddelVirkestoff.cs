/*
 * Wraps an XML element whose content is a sequence of OppfLegemiddelVirkestoff child elements in
 * the m30 2013-10-08 namespace, and exposes those children as a typed list. The static constructor
 * fills a shared name-to-type dictionary and a one-entry sequence content model once per type. The
 * IXMetaData members hand these, the schema name and the type manager to the LinqToXsd runtime.
 * The OppfLegemiddelVirkestoff property reads and writes through an XTypedList bound to this
 * element, which is created lazily on first use. Conversion, loading, parsing, saving and cloning
 * are all delegated to FmTypedServices.
 */
namespace FM.Common.DataModel.M30.V2013_10_08
{
    public class KatLegemiddelVirkestoff : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<OppfLegemiddelVirkestoff> OppfLegemiddelVirkestoffField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit Conversion operator from XElement to KatLegemiddelVirkestoff
        /// </summary>
        public static explicit operator KatLegemiddelVirkestoff(global::System.Xml.Linq.XElement xe) {
            // The conversion is passed the same type manager instance that the TypeManager
            // property returns, so both paths resolve types through one manager.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KatLegemiddelVirkestoff>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor to build element dictionary and content model.
        /// </summary>
        static KatLegemiddelVirkestoff() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on it. Swapping these two lines would throw a NullReferenceException
            // during type initialisation.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The model names the same single child element that BuildElementDictionary registers.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OppfLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        /// <summary>
        /// KatLegemiddelVirkestoff default constructor
        /// </summary>
        public KatLegemiddelVirkestoff() {
        }
        
        /// <summary>
        /// Typed access to the OppfLegemiddelVirkestoff children of this element. The getter never
        /// returns null, because it creates the wrapper on demand.
        /// </summary>
        public global::System.Collections.Generic.IList<OppfLegemiddelVirkestoff> OppfLegemiddelVirkestoff {
            get {
                // The first read on a new instance builds an XTypedList bound to this element and
                // the child name, and later reads return that same list object.
                if ((this.OppfLegemiddelVirkestoffField == null)) {
                    this.OppfLegemiddelVirkestoffField = new Xml.Schema.Linq.XTypedList<OppfLegemiddelVirkestoff>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("OppfLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.OppfLegemiddelVirkestoffField;
            }
            set {
                // Assigning null drops only the cached wrapper. The shown code removes no child
                // elements itself, so the next get builds a new wrapper over whatever children
                // remain.
                if ((value == null)) {
                    this.OppfLegemiddelVirkestoffField = null;
                }
                else {
                    // With no wrapper yet, Initialize builds one from the supplied items.
                    // Otherwise the existing wrapper is kept, and FmTypedServices.SetList receives
                    // both the wrapper and the new items.
                    if ((this.OppfLegemiddelVirkestoffField == null)) {
                        this.OppfLegemiddelVirkestoffField = Xml.Schema.Linq.XTypedList<OppfLegemiddelVirkestoff>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("OppfLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<OppfLegemiddelVirkestoff>(this.OppfLegemiddelVirkestoffField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Local element dictionary get accessor
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// XML Schema name of this class
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Uses the same namespace as the child element names in this class; only the local
                // name differs.
                return global::System.Xml.Linq.XName.Get("KatLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        /// <summary>
        /// XML Schema definition origin assembly
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Reports the type's schema origin as a fragment.
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Type Manager for this class
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save instance to XML file.
        /// </summary>
        public void Save(string xmlFile) {
            // Saves the underlying XElement, so the output is the current XML tree, including
            // changes made through the typed list.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to System.IO.TextWriter.
        /// </summary>
        public void Save(global::System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save instance to System.Xml.XmlWriter.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load instance from URI reference to XML file.
        /// </summary>
        public static KatLegemiddelVirkestoff Load(string xmlFile) {
            // Loading and parsing are generic over this class, so FmTypedServices takes the target
            // type from the type argument alone.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatLegemiddelVirkestoff>(xmlFile);
        }
        
        /// <summary>
        /// Load instance from stream reader.
        /// </summary>
        public static KatLegemiddelVirkestoff Load(global::System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatLegemiddelVirkestoff>(xmlFile);
        }
        
        /// <summary>
        /// Parse instance from XML string.
        /// </summary>
        public static KatLegemiddelVirkestoff Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<KatLegemiddelVirkestoff>(xml);
        }
        
        /// <summary>
        /// Clone instance.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Cloning goes through FmTypedServices instead of the base implementation.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Build the element dictionary mapping XML QNames to member element types.
        /// </summary>
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a duplicate key. It runs once per type, because only the
            // static constructor calls it.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OppfLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(OppfLegemiddelVirkestoff));
        }
        
        /// <summary>
        /// Get the content model of this element.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the shared model built in the static constructor, so every instance gets the
            // same object.
            return contentModel;
        }
    }
}
