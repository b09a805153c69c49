namespace FM.Common.DataModel.Sybevel.Output {
    using VALMEBEX = global::FM;
    
    
    /// <summary>
    /// There are no comments for epjId in the schema.
    /// </summary>
    public class epjId : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Wraps an existing element through the MsgHead type manager. The element name is expected
        /// to be epjId in the output namespace.
        /// </summary>
        public static explicit operator epjId(System.Xml.Linq.XElement xe) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<epjId>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public epjId() {
        }
        
        public epjId(string content) {
            this.TypedValue = content;
        }
        
        /// <summary>
        /// There are no comments for Value in the schema.
        /// </summary>
        public string TypedValue {
            get {
                // The content is read as xs:string, so it is returned as it stands with no numeric
                // or date conversion.
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.Untyped, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the content as xs:string, replacing the element's current text.
                base.SetValue(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // This is the output namespace. An epjId element in the input namespace has a
                // different name and will not match this wrapper.
                return System.Xml.Linq.XName.Get("epjId", "http://www.sybevel.no/epjloeftet/output/2012/10/10");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // This must be the same manager that the explicit operator and the root loaders
                // use, or typed lookups would resolve against a different type map.
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save this instance of <see cref="epjId"/> to the specified XML file.
        /// </summary>
        /// <param name="xmlFile">File path to save to.</param>
        public void Save(string xmlFile) {
            // Serializes only this element (Untyped), not any document it may sit in.
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save this instance of <see cref="epjId"/> using the specified <see cref="System.IO.TextWriter"/>.
        /// </summary>
        /// <param name="tw"><see cref="System.IO.TextWriter"/> to serialize to.</param>
        public void Save(System.IO.TextWriter tw) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save this instance of <see cref="epjId"/> using the specified <see cref="System.Xml.XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter"><see cref="System.Xml.XmlWriter"/> to serialize to.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="epjId"/> class from the specified XML file.
        /// Think of this as an 'Open' from XML.
        /// </summary>
        /// <param name="xmlFile">File containing XML data.</param>
        public static epjId Load(string xmlFile) {
            // The file's root element is expected to be epjId in the output namespace.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<epjId>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="epjId"/> class from the specified <see cref="System.IO.TextReader"/>.
        /// </summary>
        /// <param name="xmlFile">XML text reader.</param>
        public static epjId Load(System.IO.TextReader xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<epjId>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="epjId"/> class from the specified XML string.
        /// </summary>
        /// <param name="xml">XML string.</param>
        public static epjId Parse(string xml) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<epjId>(xml);
        }
        
        /// <summary>
        /// Get a <see cref="epjId"/> [XTypedElement] that is a clone of this instance.
        /// </summary>
        /// <returns>New <see cref="epjId"/> [XTypedElement] clone.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns a new typed wrapper, so changes to the clone do not reach this instance.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<epjId>(this);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Default content model: child elements are located by name through the type manager,
            // not by a fixed sequence.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Class to hold all the global namespace-scoped elements of a document
    /// </summary>
    public class XRootNamespace {
        
        /// <summary>
        /// Set by every public constructor and by each Load or Parse; only the private constructor
        /// leaves it null, and that instance is filled in before being returned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Holds exactly one typed root, so at most one of the typed accessors below returns a
        /// non-null value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Element LibOverlap could be used as a root element in an xml document.
        /// </summary>
        public libOverlap libOverlap {
            get {
                // Each accessor uses 'as', so it returns null rather than throwing when the
                // document's root is of another type. Callers probe the accessors to find out
                // which root they got.
                return this.rootObject as libOverlap;
            }
        }
        
        /// <summary>
        /// Element matches could be used as a root element in an xml document.
        /// </summary>
        public matches matches {
            get {
                return this.rootObject as matches;
            }
        }
        
        /// <summary>
        /// Element matchItem could be used as a root element in an xml document.
        /// </summary>
        public matchItem matchItem {
            get {
                return this.rootObject as matchItem;
            }
        }
        
        /// <summary>
        /// Element MedicationLiB could be used as a root element in an xml document.
        /// </summary>
        public medicationLiB medicationLiB {
            get {
                return this.rootObject as medicationLiB;
            }
        }
        
        /// <summary>
        /// Element medicationText could be used as a root element in an xml document.
        /// </summary>
        public medicationText medicationText {
            get {
                return this.rootObject as medicationText;
            }
        }
        
        /// <summary>
        /// Element endPos could be used as a root element in an xml document.
        /// </summary>
        public endPos endPos {
            get {
                return this.rootObject as endPos;
            }
        }
        
        /// <summary>
        /// Element startPos could be used as a root element in an xml document.
        /// </summary>
        public startPos startPos {
            get {
                return this.rootObject as startPos;
            }
        }
        
        /// <summary>
        /// Element medication could be used as a root element in an xml document.
        /// </summary>
        public medication medication {
            get {
                return this.rootObject as medication;
            }
        }
        
        /// <summary>
        /// Element dosageValue could be used as a root element in an xml document.
        /// </summary>
        public dosageValue dosageValue {
            get {
                return this.rootObject as dosageValue;
            }
        }
        
        /// <summary>
        /// Element dosageUnit could be used as a root element in an xml document.
        /// </summary>
        public dosageUnit dosageUnit {
            get {
                return this.rootObject as dosageUnit;
            }
        }
        
        /// <summary>
        /// Element ATCCode could be used as a root element in an xml document.
        /// </summary>
        public atcCode atcCode {
            get {
                return this.rootObject as atcCode;
            }
        }
        
        /// <summary>
        /// Element frequency could be used as a root element in an xml document.
        /// </summary>
        public frequency frequency {
            get {
                return this.rootObject as frequency;
            }
        }
        
        /// <summary>
        /// Element status could be used as a root element in an xml document.
        /// </summary>
        public status status {
            get {
                return this.rootObject as status;
            }
        }
        
        /// <summary>
        /// Element statusText could be used as a root element in an xml document.
        /// </summary>
        public statusText statusText {
            get {
                return this.rootObject as statusText;
            }
        }
        
        /// <summary>
        /// Element InputText could be used as a root element in an xml document.
        /// </summary>
        public inputText inputText {
            get {
                return this.rootObject as inputText;
            }
        }
        
        /// <summary>
        /// Element InputTextRTFMarkup could be used as a root element in an xml document.
        /// </summary>
        public inputTextRTFMarkup inputTextRTFMarkup {
            get {
                return this.rootObject as inputTextRTFMarkup;
            }
        }
        
        /// <summary>
        /// Element matchType could be used as a root element in an xml document.
        /// </summary>
        public matchType matchType {
            get {
                return this.rootObject as matchType;
            }
        }
        
        /// <summary>
        /// Element matchConfidence could be used as a root element in an xml document.
        /// </summary>
        public matchConfidence matchConfidence {
            get {
                return this.rootObject as matchConfidence;
            }
        }
        
        /// <summary>
        /// Element epjId could be used as a root element in an xml document.
        /// </summary>
        public epjId epjId {
            get {
                return this.rootObject as epjId;
            }
        }
        
        /// <summary>
        /// Used only by the static Load and Parse methods, which assign both fields before
        /// returning the instance.
        /// </summary>
        private XRootNamespace() {
        }
        
        public XRootNamespace(libOverlap root) {
            // An XElement that already has a parent is copied when it is added to a new XDocument.
            // In that case the document holds a copy, and later edits made through the root
            // argument will not appear in XDocument or in what Save writes.
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(matches root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(matchItem root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(medicationLiB root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(medicationText root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(endPos root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(startPos root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(medication root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(dosageValue root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(dosageUnit root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(atcCode root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(frequency root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(status root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(statusText root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(inputText root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(inputTextRTFMarkup root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(matchType root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(matchConfidence root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        public XRootNamespace(epjId root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        /// <summary>
        /// Gets the underlying <see cref="System.Xml.Linq.XDocument"/>
        /// </summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Loads an XRootNamespace from a file. Think of this as an 'Open' from XML.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            // Parse first, then map the root element to a typed wrapper. XDocument.Load throws on
            // malformed XML before the mapping is attempted.
            XRootNamespace rootDoc = new XRootNamespace();
            rootDoc.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // The mapping goes through the MsgHead type manager instance, so only root element
            // names that this manager knows are accepted here.
            Xml.Schema.Linq.XTypedElement tempRootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootDoc.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A null result means the root element name has no typed wrapper. That is reported as
            // a LinqToXsdException instead of returning an instance whose accessors are all null.
            if ((tempRootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            // The field is assigned only after the check, so a failed load never hands out a
            // partly built instance.
            rootDoc.rootObject = tempRootObject;
            return rootDoc;
        }
        
        /// <summary>
        /// Same steps as Load(string). The options, for example PreserveWhitespace or SetLineInfo,
        /// affect only how the XDocument is built.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace rootDoc = new XRootNamespace();
            rootDoc.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement tempRootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootDoc.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tempRootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootDoc.rootObject = tempRootObject;
            return rootDoc;
        }
        
        /// <summary>
        /// Loads an XRootNamespace from a TextReader.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            // Same steps as Load(string), reading from the given reader. The reader is not closed
            // here.
            XRootNamespace rootDoc = new XRootNamespace();
            rootDoc.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement tempRootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootDoc.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tempRootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootDoc.rootObject = tempRootObject;
            return rootDoc;
        }
        
        /// <summary>
        /// Same steps as Load(string), with load options applied while reading from the reader.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace rootDoc = new XRootNamespace();
            rootDoc.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement tempRootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootDoc.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tempRootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootDoc.rootObject = tempRootObject;
            return rootDoc;
        }
        
        /// <summary>
        /// Loads an XRootNamespace from an XmlReader.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            // Same steps as Load(string). The reader's own settings control how the input is read.
            XRootNamespace rootDoc = new XRootNamespace();
            rootDoc.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement tempRootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootDoc.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tempRootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootDoc.rootObject = tempRootObject;
            return rootDoc;
        }
        
        /// <summary>
        /// Creates an XRootNamespace from a String containing XML
        /// </summary>
        public static XRootNamespace Parse(string text) {
            // Same steps as Load(string), using text held in memory. Malformed text throws from
            // XDocument.Parse before the root check runs.
            XRootNamespace rootDoc = new XRootNamespace();
            rootDoc.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement tempRootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootDoc.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tempRootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootDoc.rootObject = tempRootObject;
            return rootDoc;
        }
        
        /// <summary>
        /// Same steps as Parse(string), with load options applied.
        /// </summary>
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace rootDoc = new XRootNamespace();
            rootDoc.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement tempRootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootDoc.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tempRootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootDoc.rootObject = tempRootObject;
            return rootDoc;
        }
        
        /// <summary>
        /// Serializes the XRootNamespace to a file, overwriting an existing file.
        /// </summary>
        public virtual void Save(string fileName) {
            // Writes the whole XDocument, including any declaration and nodes outside the root,
            // not only the typed root.
            this.doc.Save(fileName);
        }
        
        /// <summary>
        /// Serializes the XRootNamespace to a TextWriter.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        /// <summary>
        /// Serializes the XRootNamespace to an XmlWriter.
        /// </summary>
        public virtual void Save(System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// Save options such as DisableFormatting control indentation of the written output.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
namespace FM.Common.DataModel.Sybevel.Input {
    using VALMEBEX = global::FM;
    
    
    /// <summary>
    /// There are no comments for libItem in the schema.
    /// </summary>
    public class libItem : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by all instances and filled once by the static constructor. It maps each child
        /// element name to the typed class that wraps it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator libItem(System.Xml.Linq.XElement xe) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<libItem>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it, so this order is
        /// required.
        /// </summary>
        static libItem() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        
        public libItem() {
        }
        
        public atcCode atcCode {
            get {
                // Child elements are found by name in the input namespace. A child that uses the
                // output namespace is not returned here.
                return ((atcCode)(base.GetElement(System.Xml.Linq.XName.Get("atcCode", "http://www.sybevel.no/epjloeftet/input/2012/10/10"))));
            }
            set {
                // Writes or replaces the atcCode child under its input-namespace name.
                base.SetElement(System.Xml.Linq.XName.Get("atcCode", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), value);
            }
        }
        
        public dosageUnit dosageUnit {
            get {
                return ((dosageUnit)(base.GetElement(System.Xml.Linq.XName.Get("dosageUnit", "http://www.sybevel.no/epjloeftet/input/2012/10/10"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("dosageUnit", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), value);
            }
        }
        
        public dosageValue dosageValue {
            get {
                return ((dosageValue)(base.GetElement(System.Xml.Linq.XName.Get("dosageValue", "http://www.sybevel.no/epjloeftet/input/2012/10/10"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("dosageValue", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), value);
            }
        }
        
        public frequency frequency {
            get {
                return ((frequency)(base.GetElement(System.Xml.Linq.XName.Get("frequency", "http://www.sybevel.no/epjloeftet/input/2012/10/10"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("frequency", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), value);
            }
        }
        
        public epjId epjId {
            get {
                return ((epjId)(base.GetElement(System.Xml.Linq.XName.Get("epjId", "http://www.sybevel.no/epjloeftet/input/2012/10/10"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("epjId", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), value);
            }
        }
        
        public medication medication {
            get {
                return ((medication)(base.GetElement(System.Xml.Linq.XName.Get("medication", "http://www.sybevel.no/epjloeftet/input/2012/10/10"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("medication", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), value);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // libItem is named in the input namespace, not the output namespace used by the
                // reply wrappers.
                return System.Xml.Linq.XName.Get("libItem", "http://www.sybevel.no/epjloeftet/input/2012/10/10");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save this instance of <see cref="libItem"/> to the specified XML file.
        /// </summary>
        /// <param name="xmlFile">File path to save to.</param>
        public void Save(string xmlFile) {
            // Serializes this element together with its child elements.
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save this instance of <see cref="libItem"/> using the specified <see cref="System.IO.TextWriter"/>.
        /// </summary>
        /// <param name="tw"><see cref="System.IO.TextWriter"/> to serialize to.</param>
        public void Save(System.IO.TextWriter tw) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save this instance of <see cref="libItem"/> using the specified <see cref="System.Xml.XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter"><see cref="System.Xml.XmlWriter"/> to serialize to.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="libItem"/> class from the specified XML file.
        /// Think of this as an 'Open' from XML.
        /// </summary>
        /// <param name="xmlFile">File containing XML data.</param>
        public static libItem Load(string xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<libItem>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="libItem"/> class from the specified <see cref="System.IO.TextReader"/>.
        /// </summary>
        /// <param name="xmlFile">XML text reader.</param>
        public static libItem Load(System.IO.TextReader xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<libItem>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="libItem"/> class from the specified XML string.
        /// </summary>
        /// <param name="xml">XML string.</param>
        public static libItem Parse(string xml) {
            // The root element of the text is expected to be libItem in the input namespace.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<libItem>(xml);
        }
        
        /// <summary>
        /// Get a <see cref="libItem"/> [XTypedElement] that is a clone of this instance.
        /// </summary>
        /// <returns>New <see cref="libItem"/> [XTypedElement] clone.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The clone copies the child elements too, so editing a child of the clone leaves this
            // instance unchanged.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<libItem>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key. Each child name may appear only once, or the
        /// static constructor fails and the type cannot be used.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("atcCode", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(atcCode));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("dosageUnit", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(dosageUnit));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("dosageValue", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(dosageValue));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("frequency", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(frequency));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("epjId", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(epjId));
            // Every child property above needs a matching entry here. A name missing from this
            // list will not be mapped to its typed class.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("medication", "http://www.sybevel.no/epjloeftet/input/2012/10/10"), typeof(medication));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Default content model: children are matched by name through LocalElementsDictionary
            // rather than by position.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// There are no comments for atcCode in the schema.
    /// </summary>
    public class atcCode : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Wraps an existing element through the MsgHead type manager. The element name is expected
        /// to be atcCode in the input namespace.
        /// </summary>
        public static explicit operator atcCode(System.Xml.Linq.XElement xe) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<atcCode>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public atcCode() {
        }
        
        public atcCode(string content) {
            this.TypedValue = content;
        }
        
        /// <summary>
        /// There are no comments for Value in the schema.
        /// </summary>
        public string TypedValue {
            get {
                // The code is handled as plain xs:string, so no format check is applied on read.
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.Untyped, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // No pattern or length restriction is applied on write; any string is stored as it
                // is.
                base.SetValue(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // This element lives in the input namespace.
                return System.Xml.Linq.XName.Get("atcCode", "http://www.sybevel.no/epjloeftet/input/2012/10/10");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save this instance of <see cref="atcCode"/> to the specified XML file.
        /// </summary>
        /// <param name="xmlFile">File path to save to.</param>
        public void Save(string xmlFile) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save this instance of <see cref="atcCode"/> using the specified <see cref="System.IO.TextWriter"/>.
        /// </summary>
        /// <param name="tw"><see cref="System.IO.TextWriter"/> to serialize to.</param>
        public void Save(System.IO.TextWriter tw) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save this instance of <see cref="atcCode"/> using the specified <see cref="System.Xml.XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter"><see cref="System.Xml.XmlWriter"/> to serialize to.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="atcCode"/> class from the specified XML file.
        /// Think of this as an 'Open' from XML.
        /// </summary>
        /// <param name="xmlFile">File containing XML data.</param>
        public static atcCode Load(string xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<atcCode>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="atcCode"/> class from the specified <see cref="System.IO.TextReader"/>.
        /// </summary>
        /// <param name="xmlFile">XML text reader.</param>
        public static atcCode Load(System.IO.TextReader xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<atcCode>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="atcCode"/> class from the specified XML string.
        /// </summary>
        /// <param name="xml">XML string.</param>
        public static atcCode Parse(string xml) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<atcCode>(xml);
        }
        
        /// <summary>
        /// Get a <see cref="atcCode"/> [XTypedElement] that is a clone of this instance.
        /// </summary>
        /// <returns>New <see cref="atcCode"/> [XTypedElement] clone.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns an independent wrapper; edits to the clone do not change this instance.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<atcCode>(this);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// There are no comments for dosageUnit in the schema.
    /// </summary>
    public class dosageUnit : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        public static explicit operator dosageUnit(System.Xml.Linq.XElement xe) {
            // Wraps an existing element through the MsgHead type manager. The element name is
            // expected to be dosageUnit in the input namespace.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<dosageUnit>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public dosageUnit() {
        }
        
        public dosageUnit(string content) {
            this.TypedValue = content;
        }
        
        /// <summary>
        /// There are no comments for Value in the schema.
        /// </summary>
        public string TypedValue {
            get {
                // The unit is kept as plain text; nothing here checks it against a list of allowed
                // units.
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.Untyped, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetValue(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("dosageUnit", "http://www.sybevel.no/epjloeftet/input/2012/10/10");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save this instance of <see cref="dosageUnit"/> to the specified XML file.
        /// </summary>
        /// <param name="xmlFile">File path to save to.</param>
        public void Save(string xmlFile) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save this instance of <see cref="dosageUnit"/> using the specified <see cref="System.IO.TextWriter"/>.
        /// </summary>
        /// <param name="tw"><see cref="System.IO.TextWriter"/> to serialize to.</param>
        public void Save(System.IO.TextWriter tw) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save this instance of <see cref="dosageUnit"/> using the specified <see cref="System.Xml.XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter"><see cref="System.Xml.XmlWriter"/> to serialize to.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="dosageUnit"/> class from the specified XML file.
        /// Think of this as an 'Open' from XML.
        /// </summary>
        /// <param name="xmlFile">File containing XML data.</param>
        public static dosageUnit Load(string xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<dosageUnit>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="dosageUnit"/> class from the specified <see cref="System.IO.TextReader"/>.
        /// </summary>
        /// <param name="xmlFile">XML text reader.</param>
        public static dosageUnit Load(System.IO.TextReader xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<dosageUnit>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="dosageUnit"/> class from the specified XML string.
        /// </summary>
        /// <param name="xml">XML string.</param>
        public static dosageUnit Parse(string xml) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<dosageUnit>(xml);
        }
        
        /// <summary>
        /// Get a <see cref="dosageUnit"/> [XTypedElement] that is a clone of this instance.
        /// </summary>
        /// <returns>New <see cref="dosageUnit"/> [XTypedElement] clone.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<dosageUnit>(this);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// There are no comments for dosageValue in the schema.
    /// </summary>
    public class dosageValue : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        public static explicit operator dosageValue(System.Xml.Linq.XElement xe) {
            // Wraps an existing element through the MsgHead type manager. The element name is
            // expected to be dosageValue in the input namespace.
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<dosageValue>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public dosageValue() {
        }
        
        public dosageValue(string content) {
            this.TypedValue = content;
        }
        
        /// <summary>
        /// There are no comments for Value in the schema.
        /// </summary>
        public string TypedValue {
            get {
                // The dose is typed as xs:string, not as a number, so callers must do any numeric
                // parsing themselves. For example, "2.5" comes back as the text "2.5".
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.Untyped, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Any text is accepted, including non-numeric text, because the value is stored as
                // xs:string.
                base.SetValue(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("dosageValue", "http://www.sybevel.no/epjloeftet/input/2012/10/10");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save this instance of <see cref="dosageValue"/> to the specified XML file.
        /// </summary>
        /// <param name="xmlFile">File path to save to.</param>
        public void Save(string xmlFile) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save this instance of <see cref="dosageValue"/> using the specified <see cref="System.IO.TextWriter"/>.
        /// </summary>
        /// <param name="tw"><see cref="System.IO.TextWriter"/> to serialize to.</param>
        public void Save(System.IO.TextWriter tw) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save this instance of <see cref="dosageValue"/> using the specified <see cref="System.Xml.XmlWriter"/>.
        /// </summary>
        /// <param name="xmlWriter"><see cref="System.Xml.XmlWriter"/> to serialize to.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="dosageValue"/> class from the specified XML file.
        /// Think of this as an 'Open' from XML.
        /// </summary>
        /// <param name="xmlFile">File containing XML data.</param>
        public static dosageValue Load(string xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<dosageValue>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="dosageValue"/> class from the specified <see cref="System.IO.TextReader"/>.
        /// </summary>
        /// <param name="xmlFile">XML text reader.</param>
        public static dosageValue Load(System.IO.TextReader xmlFile) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<dosageValue>(xmlFile);
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="dosageValue"/> class from the specified XML string.
        /// </summary>
        /// <param name="xml">XML string.</param>
        public static dosageValue Parse(string xml) {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<dosageValue>(xml);
        }
        
        /// <summary>
        /// Get a <see cref="dosageValue"/> [XTypedElement] that is a clone of this instance.
        /// </summary>
        /// <returns>New <see cref="dosageValue"/> [XTypedElement] clone.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<dosageValue>(this);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
