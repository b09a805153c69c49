namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    
    
    /// <summary>
    ///http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13schema diagram</summary>
    public class ATC : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        ///Defines the explicit type cast conversion for the message type</summary>
        /// <param name="xe">XML element to be converted to the message type</param>
        public static explicit operator ATC(global::System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as ATC through the shared type manager instead of copying
            // it.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<ATC>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static ATC() {
            // Created and filled in the static constructor so it is ready before any instance
            // reads LocalElementsDictionary.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // ATC holds exactly one child, ATCKode, in sequence; adding another child here also
            // requires an entry in BuildElementDictionary and a matching property.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ATCKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the ATC class.
        ///</summary>
        public ATC() {
        }
        
        public CV ATCKode {
            get {
                // The code is read as a coded value, the same CV type LegemiddelMerkevare uses for
                // its own Atc element.
                return ((CV)(GetElement(global::System.Xml.Linq.XName.Get("ATCKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("ATCKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return ATC.localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Must match the ATC element name and namespace in the schema, or this type will
                // not be matched to its elements.
                return global::System.Xml.Linq.XName.Get("ATC", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the ATC to a file.
        ///</summary>
        /// <param name="xmlFile">The file where xml is to be saved</param>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves the ATC to a file.
        ///</summary>
        /// <param name="tw">TextWriter that holds the content to be written to a file</param>
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves the ATC to an xmlwriter
        ///</summary>
        /// <param name="xmlWriter">XmlWriter that holds the content of the ATC</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads an instance of the message type from a file
        ///</summary>
        /// <param name="xmlFile">The file that has the content to be used to load the message instance</param>
        public static ATC Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<ATC>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of the message type from a textreader
        ///</summary>
        /// <param name="xmlFile">A textreader that has the content to be used to load the message instance</param>
        public static ATC Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<ATC>(xmlFile);
        }
        
        /// <summary>
        /// Parses an instance of the message type from a string
        ///</summary>
        /// <param name="xml">String that has the content to be used to load the message instance</param>
        public static ATC Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<ATC>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // The clone gets its own XML tree, so changing it leaves this element unchanged.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ATC>(this);
        }
        
        private static void BuildElementDictionary() {
            // The only mapping this type has; ATCKode content is read as CV.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ATCKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
