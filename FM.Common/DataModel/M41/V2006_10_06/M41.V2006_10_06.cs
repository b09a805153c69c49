/*
 * Gives typed access to an XML message whose root element, M41 in its schema namespace, holds one
 * integer child named Antall. It also provides a holder that wraps such a message in a document.
 * M41 keeps its element metadata in static state that the static constructor fills once: a
 * name-to-type map and a one-entry sequence content model, both handed to the LINQ to XSD runtime
 * through the IXMetaData members. Casting, loading, parsing, saving and cloning all delegate to
 * FmTypedServices with the shared MsgHead V2006_05_24 type manager. XRootNamespace pairs an
 * XDocument with the typed root built from it, so either view can be inspected or saved.
 */
namespace FM.Common.DataModel.M41.V2006_10_06 {
    /// <summary>
    /// Antall has no backing field here: each get and set goes to the child element of the
    /// underlying XML, so changes made directly to that element show up on the next read.
    /// </summary>
    public class M41 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, FM.Common.DataModel.IMessage {
        
        /// <summary>
        /// Maps each allowed child element name to its CLR type, here only Antall to int; one
        /// instance serves all M41 objects and is exposed through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Describes the allowed children as a sequence; assigned once in the static constructor
        /// and returned unchanged by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets callers write (M41)element; how the element is wrapped, and what comes back for an
        /// element of another name, is decided by FmTypedServices.ToXTypedElement with the shared
        /// type manager.
        /// </summary>
        public static explicit operator M41(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M41>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static M41() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on it; swapping these two lines would make the type initializer fail.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // One named entry, Antall in the m41 namespace; adding a child element means extending
            // this sequence, BuildElementDictionary and the properties together so they stay in
            // step.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m41/2006-10-06"))});
        }
        
        public M41() {
        }
        
        /// <summary>
        /// Both accessors pass the built-in xs:int datatype, so reading and writing agree on how
        /// the element text maps to an int.
        /// </summary>
        public int Antall {
            get {
                // Looks up the Antall child on every call and converts its text through
                // FmTypedServices.ParseValue; nothing is cached between reads.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(this.GetElement(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m41/2006-10-06")), @System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                // Stores value in the Antall child through the base SetElement, using the same
                // xs:int datatype as the getter.
                this.SetElement(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m41/2006-10-06"), value, @System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// The IXMetaData members are explicit, so they are reachable only through the interface,
        /// where the LINQ to XSD runtime reads them, and stay out of the normal M41 surface.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Local name M41 in the m41 2006-10-06 namespace, the same namespace the Antall
                // entries use.
                return System.Xml.Linq.XName.Get("M41", "http://www.kith.no/xmlstds/eresept/m41/2006-10-06");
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
                // M41, M42 and every XRootNamespace loader in this document use this one MsgHead
                // V2006_05_24 manager instance.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes only the Untyped element through FmTypedServices.Save; no
        /// enclosing XDocument is involved.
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
        /// The new modifier hides the inherited static Load(string), so M41.Load(path) yields an
        /// M41-typed result.
        /// </summary>
        public static new M41 Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M41>(xmlFile);
        }
        
        public static M41 Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M41>(xmlFile);
        }
        
        /// <summary>
        /// Turns XML text into an M41; errors for malformed text or a different root are whatever
        /// FmTypedServices.Parse reports.
        /// </summary>
        public static M41 Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M41>(xml);
        }
        
        /// <summary>
        /// Overrides the base Clone so the copy comes from FmTypedServices.CloneXTypedElement and
        /// is typed as M41.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<M41>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor; a second call would throw, since Dictionary.Add
        /// rejects the Antall key that is already present.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m41/2006-10-06"), typeof(int));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the shared static model, so every instance reports the same object.
            return contentModel;
        }
    }
    /// <summary>
    /// Holds an XDocument and the typed element made from its root; Load and Parse fill both, while
    /// the public constructor builds a document around an existing M41.
    /// </summary>
    public class XRootNamespace {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Gives null when the typed root is not an M41, since Load and Parse accept any root the
        /// shared manager can type.
        /// </summary>
        public M41 M41 {
            get {
                return rootObject as M41;
            }
        }
        
        /// <summary>
        /// Reached only from Load and Parse, which assign doc first and rootObject after the root
        /// has been typed.
        /// </summary>
        private XRootNamespace() {
        }
        
        public XRootNamespace(M41 root) {
            // If root.Untyped already has a parent, LINQ to XML inserts a copy, and later edits
            // through root would not reach doc.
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
        /// Reads the document, types its root through the shared manager, rejects a null result,
        /// then stores it; on the exception the half-built holder is simply dropped.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace rootObject = new XRootNamespace();
            rootObject.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            Xml.Schema.Linq.XTypedElement rootNode = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(rootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootNode == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            rootObject.rootObject = rootNode;
            return rootObject;
        }
        
        /// <summary>
        /// Same steps as Load(string); options such as PreserveWhitespace or SetLineInfo only
        /// affect XDocument.Load.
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
        /// Same sequence as the file overloads, reading from a TextReader that the caller still
        /// owns.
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
        /// Same sequence for XML held in a string.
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
        /// Saves the whole doc, including any declaration or comments around the root, whereas
        /// M41.Save writes just the element.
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
        /// SaveOptions such as DisableFormatting control indentation of the written text.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
