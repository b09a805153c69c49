namespace dordetor.xmlstds.eresept.m95._2008_10_03
{
    
    
    /// <summary>
    ///Use this class to load typed XML infoset using XDocument. If you are interested in untyped XML tree,
    ///then you don't need to use this class.
    /// </summary>
    public class XRootNamespace
    {
        
        /// <summary>
        /// Null until a constructor or Load/Parse sets it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.Linq.XDocument doc;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        ///To be used for serialization purpose. Do not use this to load XML. Use 
        ///one of the Load overloads.
        /// </summary>
        public M95 M95 {
            get {
                // The shared type manager can map other root elements, so an `as` cast is used.
                // This returns null when the loaded root is not an M95.
                return (this.rootObject as M95);
            }
        }
        
        /// <summary>
        ///Private constructor prevents instance creation of this class
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        ///Overloaded constructor to build an instance of this class using
        ///a newly created typed XML object.
        /// </summary>
        public XRootNamespace(M95 root) {
            // In LINQ to XML, an element that already has a parent is copied when it is added to a
            // new document. In that case, later edits to root do not reach this document.
            this.doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        ///Loaded XML Document. 
        /// </summary>
        public global::System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        ///Load the XML document from a given file path. This method will throw an exception
        ///if the root element of the XML document is not of the known type, or if there are
        ///other invalid XML found.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            // The private constructor leaves doc and rootObject unset until the steps below fill
            // them.
            XRootNamespace root = new dordetor.xmlstds.eresept.m95._2008_10_03.XRootNamespace();
            // XDocument.Load throws on malformed XML or a missing root, before any typing is
            // attempted.
            root.doc = global::System.Xml.Linq.XDocument.Load(xmlFile);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(
                root.doc.Root, 
                global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A null result means the root element maps to no known typed class. Throwing keeps a
            // half-built wrapper from being returned.
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = typedRoot;
            return root;
        }
        
        /// <summary>
        ///Load the XML document from a given file path. This method will throw an exception
        ///if the root element of the XML document is not of the known type, or if there are
        ///other invalid XML found. The method will use the load option given in the second
        ///parameter.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, global::System.Xml.Linq.LoadOptions options) {
            // Same steps as the plain file overload, with the caller's LoadOptions (for example,
            // line info or preserved whitespace) applied.
            XRootNamespace root = new dordetor.xmlstds.eresept.m95._2008_10_03.XRootNamespace();
            root.doc = global::System.Xml.Linq.XDocument.Load(xmlFile, options);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(
                root.doc.Root, 
                global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = typedRoot;
            return root;
        }
        
        /// <summary>
        ///Load the XML document from a given TextReader. This method will throw an exception
        ///if the root element of the XML document is not of the known type, or if there are
        ///other invalid XML found.
        /// </summary>
        public static XRootNamespace Load(global::System.IO.TextReader textReader) {
            // Same steps as the file overload, reading from the given TextReader.
            XRootNamespace root = new dordetor.xmlstds.eresept.m95._2008_10_03.XRootNamespace();
            root.doc = global::System.Xml.Linq.XDocument.Load(textReader);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(
                root.doc.Root, 
                global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = typedRoot;
            return root;
        }
        
        /// <summary>
        ///Load the XML document from a given TextReader. This method will throw an exception
        ///if the root element of the XML document is not of the known type, or if there are
        ///other invalid XML found. The method will use the load option given in the second
        ///parameter.
        /// </summary>
        public static XRootNamespace Load(global::System.IO.TextReader textReader, global::System.Xml.Linq.LoadOptions options) {
            // TextReader version that passes the caller's LoadOptions through.
            XRootNamespace root = new dordetor.xmlstds.eresept.m95._2008_10_03.XRootNamespace();
            root.doc = global::System.Xml.Linq.XDocument.Load(textReader, options);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(
                root.doc.Root, 
                global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = typedRoot;
            return root;
        }
        
        /// <summary>
        ///Load the XML document from a given XmlReader. This method will throw an exception
        ///if the root element of the XML document is not of the known type, or if there are
        ///other invalid XML found.
        /// </summary>
        public static XRootNamespace Load(global::System.Xml.XmlReader xmlReader) {
            // Same steps as the other Load overloads, reading from the given XmlReader.
            XRootNamespace root = new dordetor.xmlstds.eresept.m95._2008_10_03.XRootNamespace();
            root.doc = global::System.Xml.Linq.XDocument.Load(xmlReader);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(
                root.doc.Root, 
                global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = typedRoot;
            return root;
        }
        
        /// <summary>
        ///Parse a given xml text and build a typed XML infoset. This method will throw an exception
        ///if the root element of the XML document is not of the known type, or if there are
        ///other invalid XML found.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            // Same steps as Load, but parsing in-memory text. Text without a root element throws
            // in XDocument.Parse.
            XRootNamespace root = new dordetor.xmlstds.eresept.m95._2008_10_03.XRootNamespace();
            root.doc = global::System.Xml.Linq.XDocument.Parse(text);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(
                root.doc.Root, 
                global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = typedRoot;
            return root;
        }
        
        /// <summary>
        ///Parse a given xml text and build a typed XML infoset. This method will throw an exception
        ///if the root element of the XML document is not of the known type, or if there are
        ///other invalid XML found. The method will use the load option given in the second
        ///parameter.
        /// </summary>
        public static XRootNamespace Parse(string text, global::System.Xml.Linq.LoadOptions options) {
            // Parse with the caller's LoadOptions passed through.
            XRootNamespace root = new dordetor.xmlstds.eresept.m95._2008_10_03.XRootNamespace();
            root.doc = global::System.Xml.Linq.XDocument.Parse(text, options);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(
                root.doc.Root, 
                global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            root.rootObject = typedRoot;
            return root;
        }
        
        /// <summary>
        ///Saves the XML document to the given fileName. If there is any inconsistency in
        ///the underlying in-memory tree, it will faithfully serialize the in-memory tree in its
        ///current state.
        /// </summary>
        public virtual void Save(string fileName) {
            // Writes the document as it stands, with no typed-to-untyped sync step, unlike
            // M95.Save.
            this.doc.Save(fileName);
        }
        
        /// <summary>
        ///Saves the XML document to the given textWriter. If there is any inconsistency in
        ///the underlying in-memory tree, it will faithfully serialize the in-memory tree in its
        ///current state.
        /// </summary>
        public virtual void Save(global::System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        /// <summary>
        ///Saves the XML document to the given writer. If there is any inconsistency in
        ///the underlying in-memory tree, it will faithfully serialize the in-memory tree in its
        ///current state.
        /// </summary>
        public virtual void Save(global::System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>
        ///Saves the XML document to the given textWriter. If there is any inconsistency in
        ///the underlying in-memory tree, it will faithfully serialize the in-memory tree in its
        ///current state.
        /// </summary>
        public virtual void Save(global::System.IO.TextWriter textWriter, global::System.Xml.Linq.SaveOptions options) {
            // SaveOptions control formatting only. For example, DisableFormatting keeps whitespace
            // as stored.
            this.doc.Save(textWriter, options);
        }
        
        /// <summary>
        ///Saves the XML document to the given fileName. If there is any inconsistency in
        ///the underlying in-memory tree, it will faithfully serialize the in-memory tree in its
        ///current state.
        /// </summary>
        public virtual void Save(string fileName, global::System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
