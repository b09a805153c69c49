namespace FM.Common.DataModel.Sybevel.Input {
    using VALMEBEX = global::FM;
    /// <summary>
    /// Not applicable. This is a helper class for accessing the newly defined root elements.
    /// </summary>
    public class XRootNamespace {
        
        /// <summary>
        /// Holds the document that wraps the root; every Save overload writes this document rather
        /// than the typed object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Holds exactly one typed root. Each accessor below returns it only when it is of the
        /// matching type, and null otherwise.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Returns null unless the document root was loaded or constructed as this type; the same
        /// holds for every typed accessor.
        /// </summary>
        public lib lib {
            get {
                return this.rootObject as lib;
            }
        }
        
        public libItem libItem {
            get {
                return this.rootObject as libItem;
            }
        }
        
        public atcCode atcCode {
            get {
                return this.rootObject as atcCode;
            }
        }
        
        public dosageUnit dosageUnit {
            get {
                return this.rootObject as dosageUnit;
            }
        }
        
        public dosageValue dosageValue {
            get {
                return this.rootObject as dosageValue;
            }
        }
        
        public frequency frequency {
            get {
                return this.rootObject as frequency;
            }
        }
        
        public epjId epjId {
            get {
                return this.rootObject as epjId;
            }
        }
        
        public medication medication {
            get {
                return this.rootObject as medication;
            }
        }
        
        /// <summary>
        /// Private so that only the Load and Parse methods can create an instance before both
        /// fields are filled.
        /// </summary>
        private XRootNamespace() {
        }
        
        public XRootNamespace(lib root) {
            // Wraps the root's own XElement in a new document, so edits made through the typed
            // root appear in the saved document.
            this.doc = new System.Xml.Linq.XDocument(new System.Object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(libItem root) {
            this.doc = new System.Xml.Linq.XDocument(new System.Object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(atcCode root) {
            this.doc = new System.Xml.Linq.XDocument(new System.Object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(dosageUnit root) {
            this.doc = new System.Xml.Linq.XDocument(new System.Object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(dosageValue root) {
            this.doc = new System.Xml.Linq.XDocument(new System.Object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(frequency root) {
            this.doc = new System.Xml.Linq.XDocument(new System.Object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(epjId root) {
            this.doc = new System.Xml.Linq.XDocument(new System.Object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(medication root) {
            this.doc = new System.Xml.Linq.XDocument(new System.Object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Loads an XML document from the specified file.
        /// </summary>
        /// <param name="xmlFile">The string that contains the name of the file or URI, for example "Data.xml".</param>
        /// <seealso cref="M:System.Xml.Linq.XDocument.Load(System.String)"/>
        /// <returns>An instance of the defined document element.</returns>
        public static XRootNamespace Load(string xmlFile) {
            // Each Load and Parse overload follows the same order: read the document, convert its
            // root, then reject a root the type manager does not know.
            XRootNamespace xRootNamespace = new XRootNamespace();
            xRootNamespace.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // The conversion returns null when the root name is not known to the type manager, and
            // the check below turns that into an exception.
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xRootNamespace.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));

            // Failing here prevents returning a wrapper with a null root that would make every
            // accessor return null without warning.
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xRootNamespace.rootObject = rootObject;
            return xRootNamespace;
        }
        
        /// <summary>
        /// Loads an XML document from the specified file.
        /// </summary>
        /// <param name="xmlFile">The string that contains the name of the file or URI, for example "Data.xml".</param>
        /// <seealso cref="M:System.Xml.Linq.XDocument.Load(System.String,System.Xml.Linq.LoadOptions)"/>
        /// <returns>An instance of the defined document element.</returns>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace xRootNamespace = new XRootNamespace();
            xRootNamespace.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xRootNamespace.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));

            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xRootNamespace.rootObject = rootObject;
            return xRootNamespace;
        }
        
        /// <summary>
        /// Loads an XML document from a TextReader.
        /// </summary>
        /// <param name="textReader">The TextReader containing the XML document.</param>
        /// <seealso cref="M:System.Xml.Linq.XDocument.Load(System.IO.TextReader)"/>
        /// <returns>An instance of the defined document element.</returns>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace xRootNamespace = new XRootNamespace();
            xRootNamespace.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xRootNamespace.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));

            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xRootNamespace.rootObject = rootObject;
            return xRootNamespace;
        }
        
        /// <summary>
        /// Loads an XML document from a TextReader.
        /// </summary>
        /// <param name="textReader">The TextReader containing the XML document.</param>
        /// <seealso cref="M:System.Xml.Linq.XDocument.Load(System.IO.TextReader,System.Xml.Linq.LoadOptions)"/>
        /// <returns>An instance of the defined document element.</returns>
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace xRootNamespace = new XRootNamespace();
            xRootNamespace.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xRootNamespace.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));

            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xRootNamespace.rootObject = rootObject;
            return xRootNamespace;
        }
        
        /// <summary>
        /// Loads an XML document from a XmlReader.
        /// </summary>
        /// <param name="xmlReader">XmlReader that contains the XML document.</param>
        /// <seealso cref="M:System.Xml.Linq.XDocument.Load(System.Xml.XmlReader)"/>
        /// <returns>An instance of the defined document element.</returns>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace xRootNamespace = new XRootNamespace();
            xRootNamespace.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xRootNamespace.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));

            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xRootNamespace.rootObject = rootObject;
            return xRootNamespace;
        }
        
        /// <summary>
        /// Loads an XML document from the specified string.
        /// </summary>
        /// <param name="text">String that contains XML that is used to load the XDocument.</param>
        /// <seealso cref="M:System.Xml.Linq.XDocument.Parse(System.String)"/>
        /// <returns>An instance of the defined document element.</returns>
        public static XRootNamespace Parse(string text) {
            XRootNamespace xRootNamespace = new XRootNamespace();
            // A malformed string throws from XDocument.Parse before any typed conversion is tried.
            xRootNamespace.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xRootNamespace.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xRootNamespace.rootObject = rootObject;
            return xRootNamespace;
        }
        
        /// <summary>
        /// Loads an XML document from the specified string.
        /// </summary>
        /// <param name="text">String that contains XML that is used to load the XDocument.</param>
        /// <seealso cref="M:System.Xml.Linq.XDocument.Parse(System.String,System.Xml.Linq.LoadOptions)"/>
        /// <returns>An instance of the defined document element.</returns>
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace xRootNamespace = new XRootNamespace();
            xRootNamespace.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xRootNamespace.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xRootNamespace.rootObject = rootObject;
            return xRootNamespace;
        }
        
        /// <summary>
        /// Outputs the XML tree represented by the defined document element with the specified filename.
        /// </summary>
        /// <param name="fileName">The name of file. If no file exists a new file is created, otherwise the existing file is overwritten.</param>
        /// <seealso cref="M:System.Xml.Linq.XDocument.Save(System.String)"/>
        public virtual void Save(string fileName) {
            // Writes the whole document, including any declaration, and overwrites an existing
            // file of the same name.
            this.doc.Save(fileName);
        }
        
        /// <summary>
        /// Serializes the source XTypedNode.
        /// </summary>
        /// <param name="textWriter">The TextWriter to output the XML to.</param>
        /// <seealso cref="M:System.Xml.Linq.XDocument.Save(System.IO.TextWriter)"/>
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        /// <summary>
        /// Serializes the source XTypedNode.
        /// </summary>
        /// <param name="writer">XmlWriter to output the XML to.</param>
        /// <seealso cref="M:System.Xml.Linq.XDocument.Save(System.Xml.XmlWriter)"/>
        /// <remarks>
        /// The writer will be flush on completion.
        /// </remarks>
        public virtual void Save(System.Xml.XmlWriter writer) {
            // The XmlWriter receives the full document, not only the root element.
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// Serializes the source XTypedNode.
        /// </summary>
        /// <param name="textWriter">The TextWriter to output the XML to.</param>
        /// <param name="options">A SaveOptions that specifies formatting behavior.</param>
        /// <seealso cref="M:System.Xml.Linq.XDocument.Save(System.IO.TextWriter,System.Xml.Linq.SaveOptions)"/>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        /// <summary>
        /// Outputs the XML tree represented by the defined document element with the specified filename.
        /// </summary>
        /// <param name="fileName">The name of file. If no file exists a new file is created, otherwise the existing file is overwritten.</param>
        /// <param name="options">A SaveOptions that specifies formatting behavior.</param>
        /// <seealso cref="M:System.Xml.Linq.XDocument.Save(System.String,System.Xml.Linq.SaveOptions)"/>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
