/*
 * Holds an XML document together with a typed wrapper for its root, so M98 data can be read
 * through the M98 property and the document saved back as a whole. The public constructor starts
 * from an M98 already in memory. The Load and Parse factories read XML first and then convert
 * doc.Root with the MsgHead type manager. Each factory fills doc, converts the root, throws when
 * the conversion returns null and only then stores rootObject, so every instance it returns has
 * both fields set.
 */
namespace FM.Common.DataModel.M98.V2018_07_01 {
    
    public class XRootNamespace {
        
        /// <summary>
        /// Document that the Save overloads write; only the constructor and the factories assign
        /// it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Base-typed root wrapper; the factories store whatever the type manager produces, which
        /// need not be an M98.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// The 'as' cast gives null when rootObject is a different typed element, so callers should
        /// check the result instead of expecting an exception.
        /// </summary>
        public M98 M98 {
            get {
                return (this.rootObject as M98);
            }
        }
        
        /// <summary>
        /// Private so that only the factories create an empty instance, which they complete before
        /// returning it.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// Wraps root.Untyped in a new document and keeps root as the typed view; a null argument
        /// throws NullReferenceException when Untyped is read.
        /// </summary>
        public XRootNamespace(M98 root) {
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
        /// Loads the file into doc and converts doc.Root; a null conversion throws
        /// LinqToXsdException "Invalid root element in xml document." and the partly built instance
        /// is dropped. The remaining Load and Parse overloads follow the same order.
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
        /// Forwards options to XDocument.Load, for example SetLineInfo to record line positions
        /// while reading.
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
        /// Reads from a caller-supplied TextReader, with the same root conversion and null check.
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
        /// Uses an XmlReader the caller has already configured; this source has no LoadOptions
        /// overload.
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
        /// Parses XML held in a string, then checks the root exactly as Load does.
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
        
        /// <summary>
        /// String parsing with options forwarded to XDocument.Parse.
        /// </summary>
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
        /// Writes the whole of doc; the overloads are virtual, so a subclass may replace how saving
        /// works.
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
        /// Forwards SaveOptions, for example DisableFormatting for output without indentation.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
