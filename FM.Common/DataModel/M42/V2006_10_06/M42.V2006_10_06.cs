/*
 * Gives typed access to an XML message whose root, M42 in its schema namespace, carries a repeated
 * string element named RefNr. Per-instance state is limited to a lazily built XSimpleList that
 * presents those elements as an IList<string>. Static metadata, a name-to-type map and a one-entry
 * sequence content model, is built once in the static constructor and handed to the LINQ to XSD
 * runtime through IXMetaData. Conversion, load, parse, save and clone calls go through
 * FmTypedServices with the MsgHead V2006_05_24 type manager. XRootNamespace keeps an XDocument and
 * its typed root together for loading and saving whole documents.
 */
namespace FM.Common.DataModel.M42.V2006_10_06 {
    public class M42 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, FM.Common.DataModel.IMessage {
        
        /// <summary>
        /// Cached list view over the RefNr children; null until the getter or setter first needs
        /// it, and reset to null when RefNr is assigned null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefNrField;
        
        /// <summary>
        /// Holds one entry, RefNr to string: the type of each item, not of the list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Single-entry sequence over RefNr, set in the static constructor and returned by
        /// GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Supports (M42)element; the wrapping and the result for an element of another name come
        /// from FmTypedServices.ToXTypedElement.
        /// </summary>
        public static explicit operator M42(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M42>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static M42() {
            // Must precede BuildElementDictionary, which adds to this dictionary and would fail on
            // a null field.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Lists RefNr as the only named child; any new child element needs a matching entry
            // here, in BuildElementDictionary and a property.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m42/2006-10-06"))});
        }
        
        public M42() {
        }
        
        /// <summary>
        /// The getter never returns null: the first read builds the wrapper, and later reads return
        /// that same instance until the setter replaces or clears it.
        /// </summary>
        public System.Collections.Generic.IList<string> RefNr {
            get {
                if ((this.RefNrField == null)) {
                    // The list is tied to this element, the xs:string datatype and the RefNr name,
                    // so items go through the XML children rather than a separate store.
                    this.RefNrField = new Xml.Schema.Linq.XSimpleList<string>(this, @System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, @System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m42/2006-10-06"));
                }
                return this.RefNrField;
            }
            // Three cases: null drops the cached wrapper, a first assignment builds one from
            // value, and a later assignment hands value to the existing wrapper.
            set {
                if ((value == null)) {
                    // Only the cached field is cleared here; the next get builds a fresh wrapper
                    // bound to the same element and name.
                    this.RefNrField = null;
                }
                else {
                    if ((this.RefNrField == null)) {
                        // XSimpleList.Initialize creates the wrapper for this element and fills it
                        // from value, using the same datatype and name as the getter.
                        this.RefNrField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, @System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, value, @System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m42/2006-10-06"));
                    }
                    else {
                        // Reuses the existing wrapper, so callers that kept the list from an
                        // earlier get still hold the same object after the assignment.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<string>(this.RefNrField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Local name M42 in the m42 2006-10-06 namespace, which the RefNr entries share.
                return System.Xml.Linq.XName.Get("M42", "http://www.kith.no/xmlstds/eresept/m42/2006-10-06");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same MsgHead V2006_05_24 manager that M41 and the document loaders use.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// All three overloads write only the Untyped element through FmTypedServices.Save, without
        /// any surrounding document.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// The new modifier hides the inherited static Load(string) so that M42.Load returns an
        /// M42.
        /// </summary>
        public static new M42 Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M42>(xmlFile);
        }
        
        public static M42 Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M42>(xmlFile);
        }
        
        /// <summary>
        /// Errors for malformed text or an unexpected root come from FmTypedServices.Parse.
        /// </summary>
        public static M42 Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M42>(xml);
        }
        
        /// <summary>
        /// Overrides Clone so the copy is built by CloneXTypedElement and typed as M42.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<M42>(this);
        }
        
        /// <summary>
        /// Runs once from the static constructor; a repeat call would throw on the duplicate RefNr
        /// key.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m42/2006-10-06"), typeof(string));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    /// <summary>
    /// Couples an XDocument with the typed element made from its root; Load and Parse set both, and
    /// the public constructor wraps an existing M42.
    /// </summary>
    public class XRootNamespace {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Null when the typed root is something other than an M42, since the loaders do not check
        /// the type.
        /// </summary>
        public M42 M42 {
            get {
                return rootObject as M42;
            }
        }
        
        /// <summary>
        /// Used only by the static Load and Parse methods, which fill doc and then rootObject.
        /// </summary>
        private XRootNamespace() {
        }
        
        public XRootNamespace(M42 root) {
            // LINQ to XML copies root.Untyped if it already sits in another tree, in which case
            // doc and root no longer share edits.
            doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            rootObject = root;
        }
        
        public System.Xml.Linq.XDocument XDocument {
            get {
                return doc;
            }
        }
        
        /// <summary>
        /// Order matters: the document must be loaded before its Root can be typed, and rootObject
        /// is set only once typing has produced a non-null result.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                // Thrown when the shared manager gives null for the document root.
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        /// <summary>
        /// As Load(string), with the LoadOptions passed only to XDocument.Load.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        /// <summary>
        /// As Load(string), reading from a caller-owned TextReader.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        /// <summary>
        /// As Load(string), reading from an XmlReader whose settings apply while the document is
        /// built.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        /// <summary>
        /// As Load(string), for XML supplied as text.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        /// <summary>
        /// Writes the whole doc, including content outside the root element, unlike M42.Save.
        /// </summary>
        public virtual void Save(string fileName) {
            doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter) {
            doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer) {
            doc.Save(writer);
        }
        
        /// <summary>
        /// SaveOptions such as DisableFormatting decide whether output is indented.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
