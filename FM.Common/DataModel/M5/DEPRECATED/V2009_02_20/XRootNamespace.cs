/*
 * Pairs an XDocument with the typed root element read from it, for documents whose root is
 * Tilbakekalling. Every Load and Parse overload builds the XDocument first and then converts its
 * root through XTypedServices.ToXTypedElement with the M1 DEPRECATED V2010_05_01 type manager. The
 * overloads differ only in their source and options. A root that does not convert stops the load
 * with a LinqToXsdException. The Save overloads write the held XDocument, and the public
 * constructor instead starts from an existing typed Tilbakekalling.
 */
namespace FM.Common.DataModel.M5.DEPRECATED.V2009_02_20 {
    
    
    public class XRootNamespace {
        
        /// <summary>
        /// The document that Save writes. It is assigned together with rootObject by the
        /// constructor or a factory.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Typed view of the document root. It is declared as the base XTypedElement because the
        /// conversion may yield any type the manager knows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        public Tilbakekalling Tilbakekalling {
            get {
                // The as cast gives null when the converted root is some other typed class, so
                // callers must check the result.
                return (this.rootObject as Tilbakekalling);
            }
        }
        
        /// <summary>
        /// Used only by the static factories, which fill both fields right after construction.
        /// </summary>
        private XRootNamespace() {
        }


        public XRootNamespace(Tilbakekalling root) {
            // XDocument adopts root.Untyped if it has no parent. If the element already belongs to
            // another container, LINQ to XML adds a copy instead, and rootObject then wraps a
            // different element from doc's root. A null root throws here on root.Untyped.
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // The type manager decides which typed class matches the root's qualified name.
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
            // A null result means the root element has no typed mapping, and it becomes the
            // exception below rather than a half-built object.
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootObject;
            return result;
        }
        
        /// <summary>
        /// LoadOptions, such as keeping whitespace or line information, are passed straight to
        /// XDocument.Load. Conversion is the same as in the plain overload.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootObject;
            return result;
        }
        
        /// <summary>
        /// Same steps as the file overload, with the text read from the given reader.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootObject;
            return result;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootObject;
            return result;
        }
        
        /// <summary>
        /// The XmlReader is handed to XDocument.Load as is, so its settings govern the parse.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootObject;
            return result;
        }
        
        /// <summary>
        /// Parses an in-memory string. The typed root is then obtained and checked as in Load.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootObject;
            return result;
        }
        
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(result.doc.Root, M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootObject;
            return result;
        }
        
        /// <summary>
        /// Writes doc, not rootObject, so the output is the held document as it stands.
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
        /// SaveOptions, such as turning off indentation, are passed straight to XDocument.Save.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
