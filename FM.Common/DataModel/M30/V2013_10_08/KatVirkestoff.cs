/*
 * Wraps an XML element whose content is a sequence of OppfVirkestoff children in the m30
 * 2013-10-08 namespace, and offers them as a typed list. Per-type metadata, a name-to-type
 * dictionary and a sequence content model, is built once by the static constructor and returned to
 * the LinqToXsd runtime through the IXMetaData members. The OppfVirkestoff property reads and
 * writes via an XTypedList bound to this element, created on first demand. Conversion from
 * XElement, loading, parsing, saving and cloning all call FmTypedServices. Unlike the other
 * wrappers, TypeOrigin here reports Element.
 */
namespace FM.Common.DataModel.M30.V2013_10_08
{
    public class KatVirkestoff : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<OppfVirkestoff> OppfVirkestoffField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit Conversion operator from XElement to KatVirkestoff
        /// </summary>
        public static explicit operator KatVirkestoff(global::System.Xml.Linq.XElement xe) {
            // Passes the same type manager instance that the TypeManager property returns.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KatVirkestoff>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor to build element dictionary and content model.
        /// </summary>
        static KatVirkestoff() {
            // Allocation must come first, because BuildElementDictionary adds to this field
            // directly.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Names the same single child element that BuildElementDictionary registers.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OppfVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        /// <summary>
        /// KatVirkestoff default constructor
        /// </summary>
        public KatVirkestoff() {
        }
        
        /// <summary>
        /// Typed access to the OppfVirkestoff children; the getter always returns a list, creating
        /// it if needed.
        /// </summary>
        public global::System.Collections.Generic.IList<OppfVirkestoff> OppfVirkestoff {
            get {
                // Built once and reused on later reads, so all callers share one wrapper per
                // instance.
                if ((this.OppfVirkestoffField == null)) {
                    this.OppfVirkestoffField = new Xml.Schema.Linq.XTypedList<OppfVirkestoff>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("OppfVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.OppfVirkestoffField;
            }
            set {
                // Null clears only the cached wrapper; no child element is removed here, and the
                // next read wraps what is left.
                if ((value == null)) {
                    this.OppfVirkestoffField = null;
                }
                else {
                    // The first non-null assignment initialises a wrapper from the items; later
                    // ones keep the wrapper and give it, with the items, to
                    // FmTypedServices.SetList.
                    if ((this.OppfVirkestoffField == null)) {
                        this.OppfVirkestoffField = Xml.Schema.Linq.XTypedList<OppfVirkestoff>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("OppfVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<OppfVirkestoff>(this.OppfVirkestoffField, value);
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
                return global::System.Xml.Linq.XName.Get("KatVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        /// <summary>
        /// XML Schema definition origin assembly
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Reports the type's schema origin as an element.
                return Xml.Schema.Linq.SchemaOrigin.Element;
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
            // Writes the underlying XElement, so changes made through the typed list are part of
            // the output.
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
        public static KatVirkestoff Load(string xmlFile) {
            // The target class reaches FmTypedServices only as the generic argument, as in the
            // other Load overload and Parse.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatVirkestoff>(xmlFile);
        }
        
        /// <summary>
        /// Load instance from stream reader.
        /// </summary>
        public static KatVirkestoff Load(global::System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatVirkestoff>(xmlFile);
        }
        
        /// <summary>
        /// Parse instance from XML string.
        /// </summary>
        public static KatVirkestoff Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<KatVirkestoff>(xml);
        }
        
        /// <summary>
        /// Clone instance.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Copies through FmTypedServices instead of the base Clone.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Build the element dictionary mapping XML QNames to member element types.
        /// </summary>
        private static void BuildElementDictionary() {
            // Add throws on a duplicate key; only the static constructor calls this, once per
            // type.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OppfVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(OppfVirkestoff));
        }
        
        /// <summary>
        /// Get the content model of this element.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Every instance returns this one shared model.
            return contentModel;
        }
    }
}
