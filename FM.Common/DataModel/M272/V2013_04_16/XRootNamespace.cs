namespace FM.Common.DataModel.M272.V2013_04_16 {
    
    
    /// <summary>
    /// Pairs an XDocument with the typed root element built from it. The typed root is always built
    /// through the shared MsgHead type manager, so that manager must know every element type that
    /// can appear as a root here.
    /// </summary>
    public class XRootNamespace {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        /// <summary>
        /// Untyped root object. Use this property to set new content for the document.
        /// </summary>
        public M272 M272 {
            // Uses "as", so this returns null when the loaded root was resolved to some other
            // typed element than M272, instead of throwing.
            get {
                return rootObject as M272;
            }
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        private XRootNamespace() {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root">Untyped root object</param>
        public XRootNamespace(M272 root) {
            // The document wraps root.Untyped, so edits made through the typed root show up in
            // XDocument and in Save.
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        /// <summary>
        /// Gets the underlying XDocument
        /// </summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return doc;
            }
        }
        /// <summary>
        /// Loads the document
        /// </summary>
        /// <param name="xmlFile">Path to a xml document</param>
        /// <returns>New root</returns>
        public static XRootNamespace Load(string xmlFile) {
            // Goes through the private constructor so that doc and rootObject can be filled in
            // step by step.
            XRootNamespace root = new XRootNamespace();
            // Syntax errors come from LINQ to XML at this point, before any typed mapping takes
            // place.
            root.doc = System.Xml.Linq.XDocument.Load(xmlFile);

			// Maps the root element to a typed element through the shared type manager; a null
			// result means no registered type matched the root name.
			Xml.Schema.Linq.XTypedElement parsedElement = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // Turns an unknown root into an exception so that no caller gets a root whose typed
            // object is null.
            if (parsedElement == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = parsedElement;

			return root;
        }
        /// <summary>
        /// Loads the document
        /// </summary>
        /// <param name="xmlFile">Path to a xml document</param>
        /// <param name="options">Linq Xml loading options</param>
        /// <returns>New root</returns>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            // Same steps as Load(string), with the caller's LoadOptions passed on to
            // XDocument.Load.
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);

			Xml.Schema.Linq.XTypedElement parsedElement = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (parsedElement == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = parsedElement;

			return root;
        }
        /// <summary>
        /// Loads the document
        /// </summary>
        /// <param name="textReader">Text reader</param>
        /// <returns>New root</returns>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            // Same steps as Load(string), reading from a TextReader that the caller still owns.
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(textReader);

			Xml.Schema.Linq.XTypedElement parsedElement = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (parsedElement == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = parsedElement;

			return root;
        }
        /// <summary>
        /// Loads the document
        /// </summary>
        /// <param name="textReader">Text reader</param>
        /// <param name="options">Linq Xml loading options</param>
        /// <returns>New root</returns>
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            // Same steps as Load(TextReader), with the caller's LoadOptions passed on.
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(textReader, options);

			Xml.Schema.Linq.XTypedElement parsedElement = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (parsedElement == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = parsedElement;

			return root;
        }
        /// <summary>
        /// Loads the document
        /// </summary>
        /// <param name="xmlReader">Xml reader</param>
        /// <returns>New root</returns>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            // Same steps as Load(string), reading from an XmlReader; the reader's own settings
            // decide how the input is read.
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Load(xmlReader);

			Xml.Schema.Linq.XTypedElement parsedElement = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (parsedElement == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = parsedElement;

			return root;
        }
        /// <summary>
        /// Parse the document
        /// </summary>
        /// <param name="text">XML data to be parsed</param>
        /// <returns>New root</returns>
        public static XRootNamespace Parse(string text) {
            // Same steps as Load(string), but reads from an in-memory XML string.
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Parse(text);

			Xml.Schema.Linq.XTypedElement parsedElement = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (parsedElement == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = parsedElement;

			return root;
        }
        /// <summary>
        /// Parse the document
        /// </summary>
        /// <param name="text">XML data to be parsed</param>
        /// <param name="options">Linq Xml loading options</param>
        /// <returns>New root</returns>
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            // Same steps as Parse(string), with the caller's LoadOptions passed on.
            XRootNamespace root = new XRootNamespace();
            root.doc = System.Xml.Linq.XDocument.Parse(text, options);

			Xml.Schema.Linq.XTypedElement parsedElement = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(root.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (parsedElement == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            root.rootObject = parsedElement;

			return root;
        }
        /// <summary>
        /// Saves to file
        /// </summary>
        /// <param name="fileName">File path</param>
        public virtual void Save(string fileName) {
            // Writes out the whole XDocument, including any declaration and nodes that sit outside
            // the root element.
            doc.Save(fileName);
        }
        /// <summary>
        /// Saves to TextWriter
        /// </summary>
        /// <param name="textWriter">Text writer</param>
        public virtual void Save(System.IO.TextWriter textWriter) {
            doc.Save(textWriter);
        }
        /// <summary>
        /// Saves to XmlWriter
        /// </summary>
        /// <param name="writer">Xml writer</param>
        public virtual void Save(System.Xml.XmlWriter writer) {
            doc.Save(writer);
        }
        /// <summary>
        /// Saves to TextWriter
        /// </summary>
        /// <param name="textWriter">Text writer</param>
        /// <param name="options">Linq Xml saving options</param>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            doc.Save(textWriter, options);
        }
        /// <summary>
        /// Saves to file
        /// </summary>
        /// <param name="fileName">File path</param>
        /// <param name="options">Linq Xml saving options</param>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
