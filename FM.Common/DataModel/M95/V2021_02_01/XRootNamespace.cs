/*
 * Pairs an XML document with a typed view of its root element, so callers can read data through
 * the M95 property and write the document back out unchanged in shape. An instance comes from one
 * of two places. The public constructor builds a document around an existing M95. The Load and
 * Parse factories read XML first and then resolve doc.Root through the MsgHead type manager. Every
 * factory takes the same steps in the same order: create an empty instance, fill doc, convert the
 * root, throw if the conversion is null, then store the typed root.
 */
namespace FM.Common.DataModel.M95.V2021_02_01 {
    
    
    public class XRootNamespace {
        
        /// <summary>
        /// Document that every Save overload writes; inside this class it is assigned only by the
        /// public constructor or a factory and never replaced afterwards.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Typed view of the root, held as the base type because the factories accept any root the
        /// type manager maps, not only M95.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Yields null instead of throwing when the stored root is some other typed element,
        /// because the 'as' cast returns null on a mismatch; callers should check before use.
        /// </summary>
        public M95 M95 {
            get {
                return (this.rootObject as M95);
            }
        }
        
        /// <summary>
        /// Kept private and empty for the factories, which set doc and rootObject themselves before
        /// returning the instance.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// Builds the document from root.Untyped and keeps root as the typed view, so M95 returns
        /// the very object passed in; a null root throws NullReferenceException when Untyped is
        /// read.
        /// </summary>
        public XRootNamespace(M95 root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Gets the underlying XDocument instance.
        /// </summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Reads the file into doc, then converts doc.Root with the shared MsgHead type manager; a
        /// null result throws LinqToXsdException, and no instance is returned. The other Load and
        /// Parse overloads repeat these steps and differ only in the source and the options.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            Xml.Schema.Linq.XTypedElement xtmp = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((xtmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = xtmp;
            return result;
        }
        
        /// <summary>
        /// Same steps, with options handed to XDocument.Load, for example to keep whitespace or
        /// record line information.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement xtmp = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((xtmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = xtmp;
            return result;
        }
        
        /// <summary>
        /// Same conversion and null check, reading from a TextReader supplied by the caller.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement xtmp = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((xtmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = xtmp;
            return result;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement xtmp = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((xtmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = xtmp;
            return result;
        }
        
        /// <summary>
        /// Reader settings chosen by the caller apply while doc is built; this source has no
        /// LoadOptions overload.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement xtmp = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((xtmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = xtmp;
            return result;
        }
        
        /// <summary>
        /// Parses an in-memory XML string instead of a file or stream, with the same root check as
        /// Load.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement xtmp = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((xtmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = xtmp;
            return result;
        }
        
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement xtmp = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((xtmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = xtmp;
            return result;
        }
        
        /// <summary>
        /// Writes the whole document in doc; all Save overloads are virtual, so a subclass can
        /// change how output is produced.
        /// </summary>
        public virtual void Save(string fileName) {
            this.doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// Passes SaveOptions through, for example DisableFormatting to write without indentation.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
