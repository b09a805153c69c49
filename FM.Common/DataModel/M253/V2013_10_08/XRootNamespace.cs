/*
 * Holds an XDocument together with the typed object for its root element, for the m253 2013-10-08
 * schema family. A container is made in one of two ways: a per-type constructor wraps an existing
 * typed element, or a static Load or Parse overload reads XML and asks FmTypedServices to type the
 * root with the MsgHead type manager. Each typed accessor tries an as-cast on the single stored
 * root, so at most one returns non-null for a given container. Save writes the XDocument, not the
 * typed object.
 */
namespace FM.Common.DataModel.M253.V2013_10_08 {
    using Xml.Schema.Linq;
    using System.Xml.Linq;
    using System.IO;
    using System.Diagnostics;
    
    
    public class XRootNamespace {
        
        /// <summary>
        /// The whole document. Every Save overload writes from this field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Typed view of the root element, read only through the as-cast accessors.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        public LegemidlerIBruk LegemidlerIBruk {
            get {
                // Returns null unless the root is a LegemidlerIBruk. For example, for a loaded
                // Helseperson document this returns null and Helseperson returns the object.
                return (this.rootObject as LegemidlerIBruk);
            }
        }
        
        public EnkeltoppforingLIB EnkeltoppforingLIB {
            get {
                return (this.rootObject as EnkeltoppforingLIB);
            }
        }
        
        public Rolle Rolle {
            get {
                return (this.rootObject as Rolle);
            }
        }
        
        public SisteUtlevering SisteUtlevering {
            get {
                return (this.rootObject as SisteUtlevering);
            }
        }
        
        public Pakkeinfo Pakkeinfo {
            get {
                return (this.rootObject as Pakkeinfo);
            }
        }
        
        public Organisasjon Organisasjon {
            get {
                return (this.rootObject as Organisasjon);
            }
        }
        
        /// <summary>
        /// Used only by the static loaders, which assign doc and then rootObject straight away.
        /// Both stay null until then.
        /// </summary>
        private XRootNamespace() {
        }
        
        public XRootNamespace(LegemidlerIBruk root) {
            // LINQ to XML copies an element that already has a parent when it is added to a new
            // XDocument. So root should be unparented for doc and rootObject to share one element;
            // otherwise edits made through root do not reach doc or Save.
            doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            rootObject = root;
        }
        
        public XRootNamespace(EnkeltoppforingLIB root) {
            // Same wrapping rule as the LegemidlerIBruk constructor: an element that already has a
            // parent ends up copied into doc.
            doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            rootObject = root;
        }
        
        public XRootNamespace(Rolle root) {
            doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            rootObject = root;
        }
        
        public XRootNamespace(SisteUtlevering root) {
            doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            rootObject = root;
        }
        
        public XRootNamespace(Pakkeinfo root) {
            doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            rootObject = root;
        }
        
        public XRootNamespace(Organisasjon root) {
            doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            rootObject = root;
        }
        
        public XRootNamespace(Helseperson root) {
            // Helseperson is accepted as a root here too, with its accessor declared below
            // XDocument.
            doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            rootObject = root;
        }
        
        public System.Xml.Linq.XDocument XDocument {
            get {
                // The same document that Save writes, exposed for direct LINQ to XML access.
                return doc;
            }
        }
        
        public Helseperson Helseperson {
            get {
                // Non-null only when the stored root is a Helseperson.
                return (this.rootObject as Helseperson);
            }
        }
        
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace container = new XRootNamespace();
            // Malformed XML or an unreadable file fails here, inside XDocument.Load, before any
            // typing is tried.
            container.doc = XDocument.Load(xmlFile);
            Xml.Schema.Linq.XTypedElement root = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(container.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A null result means the root element's name is not known to the type manager. It is
            // reported as LinqToXsdException rather than returning a container with no typed root.
            if ((root == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            container.rootObject = root;
            return container;
        }
        
        public static XRootNamespace Load(string xmlFile, LoadOptions options) {
            XRootNamespace container = new XRootNamespace();
            // LoadOptions such as PreserveWhitespace or SetLineInfo apply only to reading. Typing
            // and the root check follow the same steps as the plain overload.
            container.doc = XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement root = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(container.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            container.rootObject = root;
            return container;
        }
        
        public static XRootNamespace Load(TextReader textReader) {
            XRootNamespace container = new XRootNamespace();
            // Same steps as the file overload, reading from textReader.
            container.doc = XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement root = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(container.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            container.rootObject = root;
            return container;
        }
        
        public static XRootNamespace Load(TextReader textReader, LoadOptions options) {
            XRootNamespace container = new XRootNamespace();
            container.doc = XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement root = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(container.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            container.rootObject = root;
            return container;
        }
        
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace container = new XRootNamespace();
            // The XmlReader's own settings govern how the XML is read before the root is typed.
            container.doc = XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement root = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(container.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            container.rootObject = root;
            return container;
        }
        
        public static XRootNamespace Parse(string text) {
            XRootNamespace container = new XRootNamespace();
            // text is the XML itself, not a path. An empty or malformed string throws from
            // XDocument.Parse before the root check.
            container.doc = XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement root = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(container.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            container.rootObject = root;
            return container;
        }
        
        public static XRootNamespace Parse(string text, LoadOptions options) {
            XRootNamespace container = new XRootNamespace();
            container.doc = XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement root = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(container.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            container.rootObject = root;
            return container;
        }
        
        public virtual void Save(string fileName) {
            // Writes doc, so the output reflects the typed root only when rootObject wraps the
            // element held inside doc.
            doc.Save(fileName);
        }
        
        public virtual void Save(TextWriter textWriter) {
            doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer) {
            doc.Save(writer);
        }
        
        public virtual void Save(TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            // SaveOptions such as DisableFormatting control whether the written XML is indented.
            doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
