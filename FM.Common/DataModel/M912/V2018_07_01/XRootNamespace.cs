/*
 * Holds an XDocument for an M912 message in the 2018-07-01 data model together with the typed M912
 * object built from its root element. The public constructor wraps an existing M912. Each Load and
 * Parse overload reads or parses XML, then converts the root through
 * FmTypedServices.ToXTypedElement with the MsgHead type manager instance. It throws
 * LinqToXsdException when that conversion gives null. The Save overloads write the held document
 * back out.
 */
namespace FM.Common.DataModel.M912.V2018_07_01 {
    using VALMEBEX = global::FM;
    
    
    public class XRootNamespace {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Held as the base type because ToXTypedElement may return any type the manager maps; the
        /// M912 property narrows it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        public M912 M912 {
            get {
                // The as cast yields null when the root converted to a type other than M912,
                // because the loaders reject only a null conversion result.
                return (this.rootObject as M912);
            }
        }
        
        /// <summary>
        /// Used only by the static Load and Parse methods, which set doc and rootObject before
        /// returning the instance.
        /// </summary>
        private XRootNamespace() {
        }
        
        public XRootNamespace(M912 root) {
            // Wraps the given element's Untyped XElement in a new document; a null root throws
            // NullReferenceException when Untyped is read.
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        public static VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace Load(string xmlFile) {
            VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // Converts the document root with the MsgHead type manager; a null result means no
            // typed object could be made, so the load fails with LinqToXsdException instead of
            // returning an empty wrapper.
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public static VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace();
            // Same steps as Load(string), with the options forwarded to XDocument.Load, such as
            // LoadOptions.PreserveWhitespace to keep insignificant whitespace.
            instance.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public static VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace Load(System.IO.TextReader textReader) {
            VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public static VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public static VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public static VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace Parse(string text) {
            VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace();
            // Parses XML text in memory; malformed text throws from XDocument.Parse before any
            // conversion is attempted.
            instance.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public static VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M912.V2018_07_01.XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public virtual void Save(string fileName) {
            // Each Save overload writes the held XDocument, so any declaration or nodes outside
            // the root element are written as well.
            this.doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            // SaveOptions.DisableFormatting, for example, writes the document without added
            // indentation.
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
