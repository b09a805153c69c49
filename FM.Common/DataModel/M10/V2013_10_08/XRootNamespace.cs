namespace FM.Common.DataModel.M10.V2013_10_08 {
    
    
    /// <summary>
    /// This class represents the root element of an XML instance document that
    /// has been parsed or that may be serialized.  Using instances of this class
    /// is necessary to properly handle XML namespaces, but several convient 
    /// operators are defined on this class that coerce the encapsulated document
    /// and root element objects into valid targets of typical operators used for
    /// accessing the properties of a LINQ to XML XDocument.  
    /// </summary>
    /// <remarks>
    /// The pattern this class is based on is similar to the "Loader" pattern used for a number
    /// of the APIs exposed on the classes generated for XML Schema types.  This class was
    /// created to allow access to the full range of XDocument APIs, not just the ones that LINQ
    /// to XSD has implemented to date (p1 release).
    /// </remarks>
    public class XRootNamespace {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Returns the current root object if its QName matches the following:
        /// Name: Utleveringsrapport, NamespaceURI: http://www.sfmkb.no/xmlstds/fm/common/m10/20131008
        /// Null root object or an object of the wrong type will return null.
        /// </summary>
        public Utleveringsrapport Utleveringsrapport {
            get {
                // The as-cast returns null when the document was loaded with a different root
                // type, so callers must test for null before use; at most one of the typed root
                // properties is non-null for a given instance.
                return (this.rootObject as Utleveringsrapport);
            }
        }
        
        /// <summary>
        /// Returns the current root object if its QName matches the following:
        /// Name: Egenandel, NamespaceURI: http://www.sfmkb.no/xmlstds/fm/common/m10/20131008
        /// Null root object or an object of the wrong type will return null.
        /// </summary>
        public Egenandel Egenandel {
            get {
                // Same rule as Utleveringsrapport: a document whose root is another type yields
                // null here rather than throwing.
                return (this.rootObject as Egenandel);
            }
        }
        
        /// <summary>
        /// Kept private so the static Load and Parse methods can fill doc and rootObject in two
        /// steps; outside callers must go through them or the typed constructors.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// This constructor wraps an existing root object with a new xml document.
        /// </summary>
        public XRootNamespace(Utleveringsrapport root) {
            // The document is built around root.Untyped, so later edits through the typed root
            // object show up in XDocument and in any Save call; a null root fails here before the
            // field is set.
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// This constructor wraps an existing root object with a new xml document.
        /// </summary>
        public XRootNamespace(Egenandel root) {
            // As with the other constructor, the document and the typed root share one element
            // tree, so saving reflects changes made through Egenandel.
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Get the LINQ to XML document object.  This can be used for saving the document.
        /// </summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                // The same XDocument instance is returned each time, so edits made to it change
                // what the typed root properties read.
                return this.doc;
            }
        }
        
        /// <summary>
        /// This method loads an xml document from a file path passed in.  When the
        /// appropriate root element is not found, the loader will silently skip that part
        /// of the document.  Unlike normal .NET deserializers, unknown elements are not
        /// an error and are silently ignored.  It's a best efforts object model.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // The root is resolved through the MsgHead type manager, which maps the element's
            // qualified name to a generated type; an unmapped name yields null rather than an
            // exception.
            Xml.Schema.Linq.XTypedElement rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // Unlike the property getters, a load with an unrecognized root fails here, so a
            // returned instance always holds a non-null root object.
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            // The root object is assigned only after the check passes, so no half-built instance
            // escapes when the root is rejected.
            root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        /// This method loads an xml document from a file path passed in.  When the
        /// appropriate root element is not found, the loader will silently skip that part
        /// of the document.  Unlike normal .NET deserializers, unknown elements are not
        /// an error and are silently ignored.  It's a best efforts object model.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            // Load options such as preserving whitespace or line info apply to the XDocument only;
            // the typed root sees the same tree that was loaded.
            Xml.Schema.Linq.XTypedElement rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        /// This method loads an xml document from a text reader passed in.  When the
        /// appropriate root element is not found, the loader will silently skip that part
        /// of the document.  Unlike normal .NET deserializers, unknown elements are not
        /// an error and are silently ignored.  It's a best efforts object model.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(textReader);
            // The reader is read to the end of the document; a reader that holds no root element
            // makes XDocument.Load throw before this lookup runs.
            Xml.Schema.Linq.XTypedElement rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        /// This method loads an xml document from a text reader passed in.  When the
        /// appropriate root element is not found, the loader will silently skip that part
        /// of the document.  Unlike normal .NET deserializers, unknown elements are not
        /// an error and are silently ignored.  It's a best efforts object model.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        /// This method loads an xml document from an xml reader passed in.  When the
        /// appropriate root element is not found, the loader will silently skip that part
        /// of the document.  Unlike normal .NET deserializers, unknown elements are not
        /// an error and are silently ignored.  It's a best efforts object model.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            // The XmlReader's own settings govern parsing; this method adds only the root-type
            // check that follows.
            Xml.Schema.Linq.XTypedElement rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        /// This method parses an xml document from a supplied strig.  When the
        /// appropriate root element is not found, the loader will silently skip that part
        /// of the document.  Unlike normal .NET deserializers, unknown elements are not
        /// an error and are silently ignored.  It's a best efforts object model.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace root = new XRootNamespace();
            // Malformed text throws an XmlException from XDocument.Parse, while well-formed XML
            // with an unknown root throws LinqToXsdException just below.
            root.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        /// This method parses an xml document from a supplied strig.  When the
        /// appropriate root element is not found, the loader will silently skip that part
        /// of the document.  Unlike normal .NET deserializers, unknown elements are not
        /// an error and are silently ignored.  It's a best efforts object model.
        /// </summary>
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace root = new XRootNamespace();
            // The same two failure paths apply as in the single-argument Parse: bad XML fails
            // while parsing, and an unknown root fails at the root check.
            root.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement rootObject = FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        /// There are several Save convenience methods on this class that simply
        /// delegate to their object model counterpart.  This one saves to a file path.
        /// </summary>
        public virtual void Save(string fileName) {
            // Saving writes the current element tree, including any changes made through the typed
            // root object after loading.
            this.doc.Save(fileName);
        }
        
        /// <summary>
        /// There are several Save convenience methods on this class that simply
        /// delegate to their object model counterpart.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        /// <summary>
        /// There are several Save convenience methods on this class that simply
        /// delegate to their object model counterpart.
        /// </summary>
        public virtual void Save(System.Xml.XmlWriter writer) {
            // The writer is not flushed or closed here; the caller owns it and must flush it
            // before reading its output.
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// There are several Save convenience methods on this class that simply
        /// delegate to their object model counterpart.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            // The SaveOptions value controls formatting only, for example DisableFormatting keeps
            // the text as written, and does not change which elements are written.
            this.doc.Save(textWriter, options);
        }
        
        /// <summary>
        /// There are several Save convenience methods on this class that simply
        /// delegate to their object model counterpart.  This one saves to a file path.
        /// </summary>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
