namespace FM.Common.DataModel.M25.V2010_05_01 {
    using System.Xml.Linq;
    using System.IO;
    using System.Xml;
    using System.Diagnostics;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// Class Xml.Schema.Linq.XRootNamespaceBase which points to the type of root element: 'VarerIBruk', 'EnkeltoppforingResept', 'Pakkeinfo'. 
    /// </summary>
    public class XRootNamespace {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;
        
        /// <summary>
        /// Gets the document root of type VarerIBruk.
        /// </summary>
        public VarerIBruk VarerIBruk {
            get {
                // Each typed root property casts with "as", so it returns null when the root is of
                // another type. The caller has to check the property it expects instead of relying
                // on an exception.
                return this.rootObject as VarerIBruk;
            }
        }
        
        /// <summary>
        /// Gets the document root of type EnkeltoppforingResept.
        /// </summary>
        public EnkeltoppforingResept EnkeltoppforingResept {
            get {
                return this.rootObject as EnkeltoppforingResept;
            }
        }
        
        /// <summary>
        /// Gets the document root of type EnkeltoppforingReseptdokument.
        /// </summary>
        public EnkeltoppforingReseptdokument EnkeltoppforingReseptdokument {
            get {
                return this.rootObject as EnkeltoppforingReseptdokument;
            }
        }
        
        /// <summary>
        /// Gets the document root of type SisteUtleveringResept.
        /// </summary>
        public SisteUtleveringResept SisteUtleveringResept {
            get {
                return this.rootObject as SisteUtleveringResept;
            }
        }
        
        /// <summary>
        /// Gets the document root of type SisteUtleveringReseptdokument.
        /// </summary>
        public SisteUtleveringReseptdokument SisteUtleveringReseptdokument {
            get {
                return this.rootObject as SisteUtleveringReseptdokument;
            }
        }
        
        /// <summary>
        /// Gets the document root of type Kontaktinfo.
        /// </summary>
        public Kontaktinfo Kontaktinfo {
            get {
                return this.rootObject as Kontaktinfo;
            }
        }
        
        /// <summary>
        /// Gets the document root of type Pakkeinfo.
        /// </summary>
        public Pakkeinfo Pakkeinfo {
            get {
                return this.rootObject as Pakkeinfo;
            }
        }
        
        /// <summary>
        /// Gets the document root of type MedisinskVurdering.
        /// </summary>
        public MedisinskVurdering MedisinskVurdering {
            get {
                return this.rootObject as MedisinskVurdering;
            }
        }
        
        /// <summary>
        /// Gets the document root of type Forskriver.
        /// </summary>
        public Forskriver Forskriver {
            get {
                return this.rootObject as Forskriver;
            }
        }
        
        /// <summary>
        /// Gets the document root of type Seponering.
        /// </summary>
        public Seponering Seponering {
            get {
                return this.rootObject as Seponering;
            }
        }
        
        /// <summary>
        /// Kept private so that outside this class a wrapper is made only by a typed constructor or
        /// by Load or Parse. Both set doc and rootObject together.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// Creates a new XRootNamespaceBase instance from an XML fragment for the given root object.
        /// </summary>
        public XRootNamespace(VarerIBruk root) {
            // Each public constructor sets doc and rootObject from the same root argument.
            // XDocument then returns the document that holds this root, and exactly one of the
            // typed root properties is non-null.
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Creates a new XRootNamespaceBase instance from an XML fragment for the given root object.
        /// </summary>
        public XRootNamespace(EnkeltoppforingResept root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Creates a new XRootNamespaceBase instance from an XML fragment for the given root object.
        /// </summary>
        public XRootNamespace(EnkeltoppforingReseptdokument root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Creates a new XRootNamespaceBase instance from an XML fragment for the given root object.
        /// </summary>
        public XRootNamespace(SisteUtleveringResept root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Creates a new XRootNamespaceBase instance from an XML fragment for the given root object.
        /// </summary>
        public XRootNamespace(SisteUtleveringReseptdokument root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Creates a new XRootNamespaceBase instance from an XML fragment for the given root object.
        /// </summary>
        public XRootNamespace(Kontaktinfo root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Creates a new XRootNamespaceBase instance from an XML fragment for the given root object.
        /// </summary>
        public XRootNamespace(Pakkeinfo root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Creates a new XRootNamespaceBase instance from an XML fragment for the given root object.
        /// </summary>
        public XRootNamespace(MedisinskVurdering root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Creates a new XRootNamespaceBase instance from an XML fragment for the given root object.
        /// </summary>
        public XRootNamespace(Forskriver root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Creates a new XRootNamespaceBase instance from an XML fragment for the given root object.
        /// </summary>
        public XRootNamespace(Seponering root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Returns the underlying XML document.
        /// </summary>
        public XDocument XDocument {
            // Returns the live document, not a copy. Edits made through it are seen by Save and by
            // the typed root object.
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Loads an XML document from a file into a new instance of the typed XML fragment wrapper.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            // Load and Parse build the wrapper in two steps: first the untyped document, then the
            // typed root. If no typed class matches the root element, the method throws, so a
            // returned wrapper never has a null rootObject.
            XRootNamespace tmpRoot = new XRootNamespace();
            tmpRoot.doc = XDocument.Load(xmlFile);
            // The root element is matched through the type manager of the MsgHead V2006_05_24
            // namespace, not one in this namespace. A root element that manager cannot map gives
            // null here, and the method throws below.
            XTypedElement tmpRootObject = XTypedServices.ToXTypedElement(tmpRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A null result means the root's name or namespace matched no known typed class. The
            // document itself parsed, so the caller gets a LinqToXsdException here rather than an
            // XmlException.
            if ((tmpRootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            tmpRoot.rootObject = tmpRootObject;
            return tmpRoot;
        }
        
        /// <summary>
        /// Loads an XML document from a file into a new instance of the typed XML fragment wrapper.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, LoadOptions options) {
            // Same as Load(string) above, but the LoadOptions are passed to XDocument.Load, for
            // example to keep whitespace or line information.
            XRootNamespace tmpRoot = new XRootNamespace();
            tmpRoot.doc = XDocument.Load(xmlFile, options);
            XTypedElement tmpRootObject = XTypedServices.ToXTypedElement(tmpRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmpRootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            tmpRoot.rootObject = tmpRootObject;
            return tmpRoot;
        }
        
        /// <summary>
        /// Loads an XML document from a reader into a new instance of the typed XML fragment wrapper.
        /// </summary>
        public static XRootNamespace Load(TextReader textReader) {
            XRootNamespace tmpRoot = new XRootNamespace();
            tmpRoot.doc = XDocument.Load(textReader);
            XTypedElement tmpRootObject = XTypedServices.ToXTypedElement(tmpRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmpRootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            tmpRoot.rootObject = tmpRootObject;
            return tmpRoot;
        }
        
        /// <summary>
        /// Loads an XML document from a reader into a new instance of the typed XML fragment wrapper.
        /// </summary>
        public static XRootNamespace Load(TextReader textReader, LoadOptions options) {
            XRootNamespace tmpRoot = new XRootNamespace();
            tmpRoot.doc = XDocument.Load(textReader, options);
            XTypedElement tmpRootObject = XTypedServices.ToXTypedElement(tmpRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmpRootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            tmpRoot.rootObject = tmpRootObject;
            return tmpRoot;
        }
        
        /// <summary>
        /// Loads an XML document from a reader into a new instance of the typed XML fragment wrapper.
        /// </summary>
        public static XRootNamespace Load(XmlReader xmlReader) {
            XRootNamespace tmpRoot = new XRootNamespace();
            tmpRoot.doc = XDocument.Load(xmlReader);
            XTypedElement tmpRootObject = XTypedServices.ToXTypedElement(tmpRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmpRootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            tmpRoot.rootObject = tmpRootObject;
            return tmpRoot;
        }
        
        /// <summary>
        /// Loads an XML document from a string into a new instance of the typed XML fragment wrapper.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace tmpRoot = new XRootNamespace();
            // Text with no root element, or XML that is not well formed, makes XDocument.Parse
            // throw. So the root check that follows only rejects well-formed documents whose root
            // is of an unknown type.
            tmpRoot.doc = XDocument.Parse(text);
            XTypedElement tmpRootObject = XTypedServices.ToXTypedElement(tmpRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmpRootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            tmpRoot.rootObject = tmpRootObject;
            return tmpRoot;
        }
        
        /// <summary>
        /// Loads an XML document from a string into a new instance of the typed XML fragment wrapper.
        /// </summary>
        public static XRootNamespace Parse(string text, LoadOptions options) {
            XRootNamespace tmpRoot = new XRootNamespace();
            tmpRoot.doc = XDocument.Parse(text, options);
            XTypedElement tmpRootObject = XTypedServices.ToXTypedElement(tmpRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmpRootObject == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            tmpRoot.rootObject = tmpRootObject;
            return tmpRoot;
        }
        
        /// <summary>
        /// Save, like the Load and Parse methods, works on the XDocument held in doc, so the XML
        /// declaration and any nodes outside the root element are written too.
        /// </summary>
        public virtual void Save(string fileName) {
            this.doc.Save(fileName);
        }
        
        public virtual void Save(TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        public virtual void Save(TextWriter textWriter, SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
