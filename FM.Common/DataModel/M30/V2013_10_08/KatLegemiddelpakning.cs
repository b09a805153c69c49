/*
 * Wraps an XML element holding a sequence of OppfLegemiddelpakning children in the m30 2013-10-08
 * namespace, and gives typed list access to them. Type-wide state is a name-to-type dictionary and
 * a sequence content model, both built once in the static constructor and exposed to the LinqToXsd
 * runtime through the explicit IXMetaData members. The OppfLegemiddelpakning property caches an
 * XTypedList bound to this element, creating it on first read or first non-null assignment. The
 * static Load and Parse methods, the Save overloads, Clone and the XElement conversion all hand
 * their work to FmTypedServices.
 */
namespace FM.Common.DataModel.M30.V2013_10_08
{
    public class KatLegemiddelpakning : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<OppfLegemiddelpakning> OppfLegemiddelpakningField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit Conversion operator from XElement to KatLegemiddelpakning
        /// </summary>
        public static explicit operator KatLegemiddelpakning(global::System.Xml.Linq.XElement xe) {
            // Converts through FmTypedServices with the same type manager instance that
            // TypeManager reports.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<KatLegemiddelpakning>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor to build element dictionary and content model.
        /// </summary>
        static KatLegemiddelpakning() {
            // Creating the dictionary first is required, because BuildElementDictionary adds to it
            // directly; a null field there would fail type initialisation.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // A sequence with one named entry, matching the one name placed in the dictionary.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("OppfLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        /// <summary>
        /// KatLegemiddelpakning default constructor
        /// </summary>
        public KatLegemiddelpakning() {
        }
        
        /// <summary>
        /// Exposes the OppfLegemiddelpakning children as an IList; reading it on a fresh instance
        /// yields an empty-backed wrapper, never null.
        /// </summary>
        public global::System.Collections.Generic.IList<OppfLegemiddelpakning> OppfLegemiddelpakning {
            get {
                // The wrapper is built once and then reused, so repeated reads return the same
                // list instance.
                if ((this.OppfLegemiddelpakningField == null)) {
                    this.OppfLegemiddelpakningField = new Xml.Schema.Linq.XTypedList<OppfLegemiddelpakning>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("OppfLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.OppfLegemiddelpakningField;
            }
            set {
                // A null assignment only clears the cached wrapper. No child element is removed by
                // the code here, and a later read wraps whatever children are still present.
                if ((value == null)) {
                    this.OppfLegemiddelpakningField = null;
                }
                else {
                    // The first non-null assignment goes through Initialize with the given items.
                    // Later assignments keep the existing wrapper and pass it with the new items
                    // to FmTypedServices.SetList.
                    if ((this.OppfLegemiddelpakningField == null)) {
                        this.OppfLegemiddelpakningField = Xml.Schema.Linq.XTypedList<OppfLegemiddelpakning>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("OppfLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<OppfLegemiddelpakning>(this.OppfLegemiddelpakningField, value);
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
                // Shares the m30 2013-10-08 namespace with the child names used throughout this
                // class.
                return global::System.Xml.Linq.XName.Get("KatLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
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
            // Works on the untyped XElement, so whatever the typed list has written into the tree
            // is saved.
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
        public static KatLegemiddelpakning Load(string xmlFile) {
            // FmTypedServices receives the target class only through the generic argument; the
            // same pattern holds for the TextReader overload and Parse.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatLegemiddelpakning>(xmlFile);
        }
        
        /// <summary>
        /// Load instance from stream reader.
        /// </summary>
        public static KatLegemiddelpakning Load(global::System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<KatLegemiddelpakning>(xmlFile);
        }
        
        /// <summary>
        /// Parse instance from XML string.
        /// </summary>
        public static KatLegemiddelpakning Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<KatLegemiddelpakning>(xml);
        }
        
        /// <summary>
        /// Clone instance.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Delegates copying to FmTypedServices instead of the base Clone.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Build the element dictionary mapping XML QNames to member element types.
        /// </summary>
        private static void BuildElementDictionary() {
            // Add throws if the key is already present; it runs once, because only the static
            // constructor calls it.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("OppfLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(OppfLegemiddelpakning));
        }
        
        /// <summary>
        /// Get the content model of this element.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // All instances share this one model object.
            return contentModel;
        }
    }
}
