using System.Xml.Linq;
using System.Diagnostics;
using System.Xml;
using System.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
namespace FM.Common.DataModel.M921.V2019_03_01 {
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.M921;
    
    
    /// <summary>
    /// There are no comments for XRootNamespace in the schema.
    /// </summary>
    public class XRootNamespace {
        
        /// <summary>
        /// There are no comments for XDocument in the schema.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// There are no comments for rootObject in the schema.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Null when the parsed root is not an M921 element; the cast uses "as", so a root of
        /// another type yields null here rather than an exception.
        /// </summary>
        public FM.Common.DataModel.M921.V2019_03_01.M921 M921 {
            get {
                return rootObject as FM.Common.DataModel.M921.V2019_03_01.M921;
            }
        }

        /// <summary>
        /// Forbid default constructor.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// Constructor to use when creating XRootNamespace from in-memory objects.
        /// </summary>
        /// <param name="root">
        /// The XRootNamespace content in memory.
        /// </param>
        public XRootNamespace(FM.Common.DataModel.M921.V2019_03_01.M921 root) {
            // The typed root's untyped element becomes the document root, so edits made through
            // the typed object show up in XDocument and in Save.
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Exposes the same tree that Save writes; changes made through this document also reach
        /// the typed root object.
        /// </summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
         
        /// <summary>
        /// This static method is used to construct an object tree from an in-memory XML tree.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            // The private constructor leaves doc and rootObject null; both are filled below before
            // the instance is returned.
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(xmlFile);
            Xml.Schema.Linq.XTypedElement candidate;
            // The root is mapped through the MsgHead type manager instance, so the root element
            // must be a type registered there, not only M921.
            candidate = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A null result means the root element name has no typed mapping; the document has
            // already been loaded at this point, but it is discarded.
            if ((candidate == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            // The root object is stored without any check that it is M921, so the M921 property
            // can still return null after a successful load.
            result.rootObject = candidate;
            return result;
        }
        
        /// <summary>
        /// This static method is used to construct an object tree from an in-memory XML tree.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement candidate;
            candidate = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((candidate == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = candidate;
            return result;
        }
        
        /// <summary>
        /// This static method is used to construct an object tree from an in-memory XML tree.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement candidate;
            candidate = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((candidate == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = candidate;
            return result;
        }
        
        /// <summary>
        /// This static method is used to construct an object tree from an in-memory XML tree.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader, LoadOptions options) {
            // Same steps as the other Load overloads; the options only affect how the XML text is
            // read, for example whether whitespace or line information is kept.
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement candidate;
            candidate = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((candidate == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = candidate;
            return result;
        }
        
        /// <summary>
        /// This static method is used to construct an object tree from an in-memory XML tree.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement candidate;
            candidate = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((candidate == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = candidate;
            return result;
        }
        
        /// <summary>
        /// This static method is used to construct an object tree from an in-memory XML tree.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            // The text must hold a full document with a single root element; XDocument.Parse
            // throws on malformed XML before any type mapping happens.
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement candidate;
            candidate = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((candidate == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = candidate;
            return result;
        }
        
        /// <summary>
        /// This static method is used to construct an object tree from an in-memory XML tree.
        /// </summary>
        public static XRootNamespace Parse(string text, LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement candidate;
            candidate = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((candidate == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = candidate;
            return result;
        }
        
        /// <summary>
        /// This method saves an in-memory object tree to an XML file on disk.
        /// </summary>
        public virtual void Save(string fileName) {
            // Writes the wrapped document, including any declaration it was loaded with, rather
            // than just the typed root element.
            this.doc.Save(fileName);
        }
        
        /// <summary>
        /// This method saves an in-memory object tree to an XML file on disk.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        /// <summary>
        /// This method saves an in-memory object tree to an XML file on disk.
        /// </summary>
        public virtual void Save(System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// This method saves an in-memory object tree to an XML file on disk.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        /// <summary>
        /// This method saves an in-memory object tree to an XML file on disk.
        /// </summary>
        public virtual void Save(string fileName, SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
