/*
 * Ties an XDocument to a typed view of its root element for the M9NA1 message namespace. An
 * instance is built either from an existing M9NA1 object, whose underlying element becomes the
 * document root, or by one of the Load and Parse overloads. Those overloads read the document
 * first, then ask FmTypedServices to map the root through the shared type manager, and they reject
 * roots it cannot map. The doc and rootObject fields are always set together, and every Save
 * overload writes the whole document, not just the typed root.
 */
namespace FM.Common.DataModel.M9NA1.V2016_06_06 {
    
    
    /// <summary>
    ///Elektronisk resept: Resepter til dagens dato
    ///FM.Common XTypedObject.
    ///Target Namespace: http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06
    ///</summary>
    public class XRootNamespace {
        
        /// <summary>
        /// The document that every Save overload writes; it is set once, by the public constructor
        /// or by a Load or Parse factory.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Typed counterpart of doc.Root, kept alongside the document so the root does not have to
        /// be converted again on each access.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        ///Elektronisk resept: Resepter til dagens dato
        ///FM.Common Typed Element.
        ///Port Type: M9NA1
        ///Namespace: http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06
        ///Local Element Name: M9NA1
        ///</summary>
        public M9NA1 M9NA1 {
            get {
                // The as cast returns null when the loaded root mapped to some other typed
                // element, so callers must check the result.
                return (this.rootObject as M9NA1);
            }
        }
        
        /// <summary>
        ///Elektronisk resept: Resepter til dagens dato
        ///FM.Common XRootNamespace constructor.
        ///</summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        ///Elektronisk resept: Resepter til dagens dato
        ///FM.Common XRootNamespace constructor.
        ///Port Type: M9NA1
        ///Namespace: http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06
        ///Local Element Name: M9NA1
        ///</summary>
        public XRootNamespace(M9NA1 root) {
            // The typed root's underlying XElement is placed as the only content of a new
            // document.
            this.doc = new global::System.Xml.Linq.XDocument(new object[] {
                        ((global::System.Xml.Linq.XElement)(root.Untyped))});
            // Keeps the typed object given by the caller so the M9NA1 property returns it
            // directly.
            this.rootObject = root;
        }
        
        /// <summary>
        ///Elektronisk resept: Resepter til dagens dato
        ///FM.Common XDocument Object.
        ///Namespace: http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06
        ///Component Type: GlobalElement
        ///</summary>
        /// <summary>
        ///Elektronisk resept: Resepter til dagens dato
        ///FM.Common XDocument Object.
        ///Port Type: M9NA1
        ///Namespace: http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06
        ///Global Element Name: M9NA1
        ///</summary>
        public global::System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// The private constructor leaves both fields empty, so this factory fills doc first and
        /// then derives rootObject from doc.Root.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace rootNamespaceObject = new XRootNamespace();
            rootNamespaceObject.doc = global::System.Xml.Linq.XDocument.Load(xmlFile);
            global::Xml.Schema.Linq.XTypedElement typedRoot = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootNamespaceObject.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A root element the type manager does not recognise gives null and ends the load with
            // an exception, so no instance with an untyped root is ever returned.
            if ((typedRoot == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootNamespaceObject.rootObject = typedRoot;
            return rootNamespaceObject;
        }
        
        /// <summary>
        /// Same as the single-argument file overload, except that options such as
        /// PreserveWhitespace or SetLineInfo are passed through to XDocument.Load.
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
        /// The reader overload follows the same read-then-map steps as the file overloads.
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
        
        /// <summary>
        /// TextReader input, with the load options passed on to XDocument.Load.
        /// </summary>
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
        /// Settings on the XmlReader, such as whitespace handling, apply while the document is
        /// read.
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
        /// Takes the XML as a string; malformed text fails inside XDocument.Parse, before the root
        /// check is reached.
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
        
        /// <summary>
        /// Same as Parse(string), with the options passed to XDocument.Parse.
        /// </summary>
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
        /// Writes the whole document, including any declaration or nodes outside the root element.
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
        
        /// <summary>
        /// SaveOptions such as DisableFormatting control indentation in the output.
        /// </summary>
        public virtual void Save(global::System.IO.TextWriter textWriter, global::System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        /// <summary>
        /// Saves to the named file, with formatting controlled by options.
        /// </summary>
        public virtual void Save(string fileName, global::System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
