namespace FM.Common.DataModel.M9NA2.V2016_10_26 {
    
    
    /// <summary>
    ///Dette XML-schemaet beskriver eResepts melding om kvittering ved feil ved sending av presentasjonsopplysninger,
    ///ref. Sending av preparatliste / Forskrivning til etablert liste
    ///FM.Common XTypedObject.
    ///Target Namespace: http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26
    ///</summary>
    public class XRootNamespace {
        
        /// <summary>
        /// Holds the whole loaded or built document, so Save writes any prolog, comments or
        /// siblings that came with it, not just the root element.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Typed view of the document root. Only one of the two root kinds is set, so the other
        /// typed property returns null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        ///Dette XML-schemaet beskriver eResepts melding om kvittering ved feil ved sending av presentasjonsopplysninger,
        ///ref. Sending av preparatliste / Forskrivning til etablert liste
        ///FM.Common Typed Element.
        ///Port Type: M9NA2
        ///Namespace: http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26
        ///Local Element Name: M9NA2
        ///</summary>
        public M9NA2 M9NA2 {
            get {
                // Uses "as" rather than a cast, so a document rooted at Reseptinfo gives null here
                // instead of throwing.
                return (this.rootObject as M9NA2);
            }
        }
        
        /// <summary>
        ///Dette repeterende element går på header av reseptbasistjenestemeldingene.
        ///FM.Common Typed Element.
        ///Port Type: Reseptinfo
        ///Namespace: http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26
        ///Local Element Name: Reseptinfo
        ///</summary>
        public Reseptinfo Reseptinfo {
            get {
                // Returns null when the root is an M9NA2, for the same reason as the M9NA2
                // property.
                return (this.rootObject as Reseptinfo);
            }
        }
        
        /// <summary>
        ///Annen M9NA2 - Kvittering ved feil
        ///FM.Common XRootNamespace constructor.
        ///</summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        ///Dette XML-schemaet beskriver eResepts melding om kvittering ved feil ved sending av presentasjonsopplysninger,
        ///ref. Sending av preparatliste / Forskrivning til etablert liste
        ///FM.Common XRootNamespace constructor.
        ///Port Type: M9NA2
        ///Namespace: http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26
        ///Local Element Name: M9NA2
        ///</summary>
        public XRootNamespace(M9NA2 root) {
            // The new document wraps the element that root.Untyped returns, so edits made through
            // the typed root show up in the saved document.
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        ((global::System.Xml.Linq.XElement)(root.Untyped))});
            this.rootObject = root;
        }
        
        /// <summary>
        ///Dette repeterende element går på header av reseptbasistjenestemeldingene.
        ///FM.Common XRootNamespace constructor.
        ///Port Type: Reseptinfo
        ///Namespace: http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26
        ///Local Element Name: Reseptinfo
        ///</summary>
        public XRootNamespace(Reseptinfo root) {
            // Builds the document the same way as the M9NA2 constructor, but with a Reseptinfo
            // root.
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        ((global::System.Xml.Linq.XElement)(root.Untyped))});
            this.rootObject = root;
        }
        
        /// <summary>
        ///Annen M9NA2 - Kvittering ved feil
        ///FM.Common XDocument Object.
        ///Namespace: http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26
        ///Component Type: GlobalElement
        ///</summary>
        /// <summary>
        ///Dette XML-schemaet beskriver eResepts melding om kvittering ved feil ved sending av presentasjonsopplysninger,
        ///ref. Sending av preparatliste / Forskrivning til etablert liste
        ///FM.Common XDocument Object.
        ///Port Type: M9NA2
        ///Namespace: http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26
        ///Global Element Name: M9NA2
        ///</summary>
        public global::System.Xml.Linq.XDocument XDocument {
            get {
                // Returns the live document, not a copy, so changes made by callers are saved with
                // it.
                return this.doc;
            }
        }
        
        /// <summary>
        /// Every Load and Parse overload follows the same steps: read the XML, map the root to a
        /// typed element, and throw if no typed class matches.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace rootNamespaceObject = new XRootNamespace();
            rootNamespaceObject.doc = global::System.Xml.Linq.XDocument.Load(xmlFile);
            // The type manager comes from the MsgHead namespace, so the root is mapped by
            // whichever types that manager has registered, not only the types in this file.
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObject.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A well-formed document with an unknown root element fails here with
            // LinqToXsdException, not with a null root later.
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespaceObject.rootObject = typedRoot;
            return rootNamespaceObject;
        }

        /// <summary>
        /// Same as Load(string), but passes the LoadOptions on, for example to keep whitespace or
        /// line info.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, global::System.Xml.Linq.LoadOptions options) {
            XRootNamespace rootNamespaceObject = new XRootNamespace();
            rootNamespaceObject.doc = global::System.Xml.Linq.XDocument.Load(xmlFile, options);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObject.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespaceObject.rootObject = typedRoot;
            return rootNamespaceObject;
        }
        
        /// <summary>
        /// The reader is read but not disposed, so the caller still owns it.
        /// </summary>
        public static XRootNamespace Load(global::System.IO.TextReader textReader) {
            XRootNamespace rootNamespaceObject = new XRootNamespace();
            rootNamespaceObject.doc = global::System.Xml.Linq.XDocument.Load(textReader);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObject.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespaceObject.rootObject = typedRoot;
            return rootNamespaceObject;
        }

        public static XRootNamespace Load(global::System.IO.TextReader textReader, global::System.Xml.Linq.LoadOptions options) {
            XRootNamespace rootNamespaceObject = new XRootNamespace();
            rootNamespaceObject.doc = global::System.Xml.Linq.XDocument.Load(textReader, options);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObject.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespaceObject.rootObject = typedRoot;
            return rootNamespaceObject;
        }
        
        /// <summary>
        /// The XmlReader keeps its own settings, so any validation it is set up to do happens
        /// before the typed mapping.
        /// </summary>
        public static XRootNamespace Load(global::System.Xml.XmlReader xmlReader) {
            XRootNamespace rootNamespaceObject = new XRootNamespace();
            rootNamespaceObject.doc = global::System.Xml.Linq.XDocument.Load(xmlReader);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObject.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespaceObject.rootObject = typedRoot;
            return rootNamespaceObject;
        }
        
        /// <summary>
        /// An empty or malformed string throws XmlException from XDocument.Parse before any type
        /// check runs.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace rootNamespaceObject = new XRootNamespace();
            rootNamespaceObject.doc = global::System.Xml.Linq.XDocument.Parse(text);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObject.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespaceObject.rootObject = typedRoot;
            return rootNamespaceObject;
        }

        public static XRootNamespace Parse(string text, global::System.Xml.Linq.LoadOptions options) {
            XRootNamespace rootNamespaceObject = new XRootNamespace();
            rootNamespaceObject.doc = global::System.Xml.Linq.XDocument.Parse(text, options);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObject.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespaceObject.rootObject = typedRoot;
            return rootNamespaceObject;
        }

        /// <summary>
        /// Writes the whole document, including the nodes around the root.
        /// </summary>
        public virtual void Save(string fileName) {
            this.doc.Save(fileName);
        }
        
        public virtual void Save(global::System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(global::System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }

        public virtual void Save(global::System.IO.TextWriter textWriter, global::System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, global::System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
