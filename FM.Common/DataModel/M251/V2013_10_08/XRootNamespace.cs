namespace FM.Common.DataModel.M251.V2013_10_08 {
    using System.Diagnostics;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Xml.XPath;
    using Xml.Schema.Linq;
    
    /// <summary>Represents a document XML.</summary>
    public class XRootNamespace {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;
        
        /// <summary>Element <c>LegemidlerIBruk</c> in XML.</summary>
        public LegemidlerIBruk LegemidlerIBruk {
            get {
                // Each root property uses "as", so it returns null, not an exception, when the
                // document root is a different element type.
                return this.rootObject as LegemidlerIBruk;
            }
        }
        
        /// <summary>Element <c>EnkeltoppforingLIB</c> in XML.</summary>
        public EnkeltoppforingLIB EnkeltoppforingLIB {
            get {
                return this.rootObject as EnkeltoppforingLIB;
            }
        }
        
        /// <summary>Element <c>Rolle</c> in XML.</summary>
        public Rolle Rolle {
            get {
                return this.rootObject as Rolle;
            }
        }
        
        /// <summary>Element <c>Seponering</c> in XML.</summary>
        public Seponering Seponering {
            get {
                return this.rootObject as Seponering;
            }
        }
        
        /// <summary>Element <c>Sporsmal</c> in XML.</summary>
        public Sporsmal Sporsmal {
            get {
                return this.rootObject as Sporsmal;
            }
        }
        
        /// <summary>Element <c>Organisasjon</c> in XML.</summary>
        public Organisasjon Organisasjon {
            get {
                return this.rootObject as Organisasjon;
            }
        }
        
        /// <summary>Element <c>Helseperson</c> in XML.</summary>
        public Helseperson Helseperson {
            get {
                return this.rootObject as Helseperson;
            }
        }

        /// <summary>
        /// Private so only the Load and Parse factories can create an instance before doc and
        /// rootObject are set.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>Constructor of <see cref="XRootNamespace"/> for element <see cref="LegemidlerIBruk"/>.</summary>        
        /// <param name="root">Element <c>LegemidlerIBruk</c> in XML.</param>        
        public XRootNamespace(LegemidlerIBruk root) {
            // The document is built around root.Untyped, so later edits through the typed root
            // show up in XDocument and in Save.
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>Constructor of <see cref="XRootNamespace"/> for element <see cref="EnkeltoppforingLIB"/>.</summary>        
        /// <param name="root">Element <c>EnkeltoppforingLIB</c> in XML.</param>        
        public XRootNamespace(EnkeltoppforingLIB root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>Constructor of <see cref="XRootNamespace"/> for element <see cref="Rolle"/>.</summary>        
        /// <param name="root">Element <c>Rolle</c> in XML.</param>        
        public XRootNamespace(Rolle root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>Constructor of <see cref="XRootNamespace"/> for element <see cref="Seponering"/>.</summary>        
        /// <param name="root">Element <c>Seponering</c> in XML.</param>        
        public XRootNamespace(Seponering root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>Constructor of <see cref="XRootNamespace"/> for element <see cref="Sporsmal"/>.</summary>        
        /// <param name="root">Element <c>Sporsmal</c> in XML.</param>        
        public XRootNamespace(Sporsmal root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>Constructor of <see cref="XRootNamespace"/> for element <see cref="Organisasjon"/>.</summary>        
        /// <param name="root">Element <c>Organisasjon</c> in XML.</param>        
        public XRootNamespace(Organisasjon root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>Constructor of <see cref="XRootNamespace"/> for element <see cref="Helseperson"/>.</summary>        
        /// <param name="root">Element <c>Helseperson</c> in XML.</param>        
        public XRootNamespace(Helseperson root) {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>Gets the <see cref="XDocument"/> that is underlying this document.</summary>
        public XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>Loads <see cref="XRootNamespace"/> from an XML file.</summary>        
        /// <param name="xmlFile">Name of XML file that contains XML to load.</param>        
        /// <returns>Instance of <see cref="XRootNamespace"/>.</returns>        
        public static XRootNamespace Load(string xmlFile) {
	        // The document is parsed first and typed afterwards; XDocument.Load throws on
	        // malformed XML before any typing is tried.
	        XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(xmlFile);
            // Typing uses the MsgHead type manager, so only roots registered there are accepted.
            XTypedElement rootElem = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootElem == null)) {
                // A well-formed document whose root element has no registered type is rejected
                // here, so rootObject is never left null after loading.
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootElem;
            return result;
        }
        
        /// <summary>Loads <see cref="XRootNamespace"/> from an XML file.</summary>        
        /// <param name="xmlFile">Name of XML file that contains XML to load.</param>        
        /// <param name="options">An <see cref="LoadOptions"/> or'ed together.</param>        
        /// <returns>Instance of <see cref="XRootNamespace"/>.</returns>        
        public static XRootNamespace Load(string xmlFile, LoadOptions options) {
	        // Same as the plain Load, with LoadOptions such as whitespace or line info passed
	        // through to XDocument.
	        XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(xmlFile, options);
            XTypedElement rootElem = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootElem == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootElem;
            return result;
        }
        
        /// <summary>Loads <see cref="XRootNamespace"/> from a XML text reader.</summary>        
        /// <param name="textReader">A TextReader containing XML to be loaded.</param>        
        /// <returns>Instance of <see cref="XRootNamespace"/>.</returns>        
        public static XRootNamespace Load(TextReader textReader) {
	        XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(textReader);
            XTypedElement rootElem = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootElem == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootElem;
            return result;
        }
        
        /// <summary>Loads <see cref="XRootNamespace"/> from a XML text reader.</summary>        
        /// <param name="textReader">A TextReader containing XML to be loaded.</param>        
        /// <param name="options">An <see cref="LoadOptions"/> or'ed together.</param>        
        /// <returns>Instance of <see cref="XRootNamespace"/>.</returns>        
        public static XRootNamespace Load(TextReader textReader, LoadOptions options) {
	        XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(textReader, options);
            XTypedElement rootElem = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootElem == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootElem;
            return result;
        }

        /// <summary>Loads <see cref="XRootNamespace"/> from a XML text reader.</summary>        
        /// <param name="xmlReader">A XmlReader containing XML to be loaded.</param>        
        /// <returns>Instance of <see cref="XRootNamespace"/>.</returns>        
        public static XRootNamespace Load(XmlReader xmlReader) {
	        XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Load(xmlReader);
            XTypedElement rootElem = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootElem == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootElem;
            return result;
        }
        
        /// <summary>Loads <see cref="XRootNamespace"/> from an string containing XML.</summary>        
        /// <param name="text">A string containing XML.</param>        
        /// <returns>Instance of <see cref="XRootNamespace"/>.</returns>        
        public static XRootNamespace Parse(string text) {
	        XRootNamespace result = new XRootNamespace();
            // Parsing a string follows the same steps as loading: parse, type the root, and reject
            // unknown roots.
            result.doc = XDocument.Parse(text);
            XTypedElement rootElem = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootElem == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootElem;
            return result;
        }
        
        /// <summary>Loads <see cref="XRootNamespace"/> from an string containing XML.</summary>        
        /// <param name="text">A string containing XML.</param>        
        /// <param name="options">An <see cref="LoadOptions"/> or'ed together.</param>        
        /// <returns>Instance of <see cref="XRootNamespace"/>.</returns>        
        public static XRootNamespace Parse(string text, LoadOptions options) {
	        XRootNamespace result = new XRootNamespace();
            result.doc = XDocument.Parse(text, options);
            XTypedElement rootElem = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootElem == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = rootElem;
            return result;
        }
        
        /// <summary>Saves the underlying XML of this document to a file.</summary>        
        /// <param name="fileName">XML file to save the document's XML to.</param>        
        public virtual void Save(string fileName) {
            // Saves the whole XDocument, including any declaration it was loaded with, not just
            // the root element as Helseperson.Save does.
            this.doc.Save(fileName);
        }
        
        /// <summary>Saves the underlying XML of this document to a <see cref="TextWriter"/>.</summary>        
        /// <param name="textWriter">TextWriter to save the XML to.</param>        
        public virtual void Save(TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        /// <summary>Saves the underlying XML of this document to an XmlWriter.</summary>        
        /// <param name="writer">The XmlWriter to save the xml to.</param>        
        public virtual void Save(XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>Saves the underlying XML of this document to a <see cref="TextWriter"/>.</summary>        
        /// <param name="textWriter">TextWriter to save the XML to.</param>        
        /// <param name="options">An <see cref="XDocument"/> or'ed together.</param>        
        public virtual void Save(TextWriter textWriter, SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        /// <summary>Saves the underlying XML of this document to an XML file.</summary>        
        /// <param name="fileName">XML file to save the document's XML to.</param>        
        /// <param name="options">An <see cref="XDocument"/> or'ed together.</param>        
        public virtual void Save(string fileName, SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
