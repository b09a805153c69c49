/*
 * Wraps a whole XML document whose root is expected to be an M97 element, keeping the LINQ to XML
 * document and a typed view of its root side by side. Documents come in through Load from a file
 * name, TextReader or XmlReader, or through Parse of a string. Each entry point types the root
 * with the MsgHead V2006_05_24 type manager and throws if that yields nothing. Save writes the
 * held document back out, so edits made through XDocument or the typed root are both captured when
 * they share nodes.
 */
namespace FM.Common.DataModel.M97.V2018_07_01 {
    /// <summary>
    /// doc and rootObject are filled together by every factory and by the public constructor, and
    /// neither is reassigned afterwards.
    /// </summary>
    public class XRootNamespace {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Null when the root was typed as another class; the loaders accept any root the manager
        /// can type.
        /// </summary>
        public M97 M97 {
            get {
                return rootObject as M97;
            }
        }
        
        /// <summary>
        /// Only the static Load and Parse methods use this, setting doc before rootObject.
        /// </summary>
        private XRootNamespace() {
        }
        
        public XRootNamespace(M97 root) {
            // If root.Untyped already has a parent, LINQ to XML adds a copy, so changes through
            // root would not reach doc.
            doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            rootObject = root;
        }
        
        /// <summary>
        /// Returns the held document itself, so edits made through it are what Save writes.
        /// </summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return doc;
            }
        }
        
        /// <summary>
        /// Loads the file, types doc.Root through the shared manager, and stores the result only
        /// after the null check passes.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A null result means the root could not be typed, and no holder is returned.
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        /// <summary>
        /// LoadOptions such as PreserveWhitespace or SetLineInfo go only to XDocument.Load; typing
        /// is unchanged.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        /// <summary>
        /// Reads from a TextReader that the caller still owns.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        /// <summary>
        /// The XmlReader's own settings apply while the document is read.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        /// <summary>
        /// Parse mirrors Load but takes XML text directly.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        /// <summary>
        /// Writes the whole document, including anything around the root element.
        /// </summary>
        public virtual void Save(string fileName) {
            doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter) {
            doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer) {
            doc.Save(writer);
        }
        
        /// <summary>
        /// SaveOptions such as DisableFormatting control indentation of the output.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
