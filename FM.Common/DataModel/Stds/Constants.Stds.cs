/*
 * Pairs XML documents with typed root objects for two root types, REF and Base64Container, each
 * through its own XRootNamespace class. Every Load or Parse overload reads an XDocument and
 * converts its root through FmTypedServices.ToXTypedElement with the MsgHead type manager. It
 * throws LinqToXsdException when no typed object comes back, and otherwise stores the document and
 * the typed root together. The typed accessor then downcasts the stored root with as.
 * Base64Container is a simple-content element whose text is an xs:base64Binary value exposed as a
 * byte array.
 */
namespace FM.Common.DataModel.Stds {
    /// <summary>
    /// Holds a document and its typed root. The REF constructor or one of the factory methods
    /// always sets both fields together.
    /// </summary>
    public class XRootNamespace {
        /// <summary>
        /// The document that every Save overload writes. It is null only while a factory method is
        /// still between the private constructor and its Load or Parse call.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.Linq.XDocument doc;
        /// <summary>
        /// Typed view of doc.Root as produced by the type manager. It can be any type that manager
        /// maps, not only REF.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedElement rootObject;
        /// <summary>
        /// Uses as, so a document whose root maps to some other type yields null here instead of
        /// throwing.
        /// </summary>
        public global::FM.Common.DataModel.Stds.REF REF {
            get {
                return rootObject as global::FM.Common.DataModel.Stds.REF;
            }
        }
        /// <summary>
        /// Private, so outside code must go through a factory method or the REF constructor, each
        /// of which sets doc.
        /// </summary>
        private XRootNamespace() {
        }
        /// <summary>
        /// Wraps root.Untyped in a new document; a null root fails when root.Untyped is read.
        /// XDocument copies an element that already has a parent, so if root.Untyped belongs to
        /// another tree, doc holds a copy and later edits made through root do not reach doc.
        /// </summary>
        public XRootNamespace(global::FM.Common.DataModel.Stds.REF root) {
            doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            rootObject = root;
        }
        /// <summary>
        /// Exposes the live document itself, so changes made through it show up in later Save
        /// calls.
        /// </summary>
        public global::System.Xml.Linq.XDocument XDocument {
            get {
                return doc;
            }
        }
        /// <summary>
        /// XDocument.Load raises its own exceptions for an unreadable file or malformed XML before
        /// the root check is reached.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Load(xmlFile);
            global::Xml.Schema.Linq.XTypedElement val;
            // A null result means the shared type manager produced no typed object for this root
            // element.
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // Rejects the document rather than returning a holder whose typed root is null.
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        /// <summary>
        /// Same steps as the file overload, with the LoadOptions passed on to XDocument.Load, for
        /// example to keep whitespace or record line information.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, global::System.Xml.Linq.LoadOptions options) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Load(xmlFile, options);
            global::Xml.Schema.Linq.XTypedElement val;
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        /// <summary>
        /// Reads from a TextReader, then applies the same root conversion and check as the file
        /// overloads.
        /// </summary>
        public static XRootNamespace Load(global::System.IO.TextReader textReader) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Load(textReader);
            global::Xml.Schema.Linq.XTypedElement val;
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        public static XRootNamespace Load(global::System.IO.TextReader textReader, global::System.Xml.Linq.LoadOptions options) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Load(textReader, options);
            global::Xml.Schema.Linq.XTypedElement val;
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        /// <summary>
        /// With an XmlReader, that reader's settings govern how the XML is read. The same root
        /// conversion and check follow.
        /// </summary>
        public static XRootNamespace Load(global::System.Xml.XmlReader xmlReader) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Load(xmlReader);
            global::Xml.Schema.Linq.XTypedElement val;
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        /// <summary>
        /// Parses XML text held in memory. An empty or malformed string fails inside
        /// XDocument.Parse before any conversion happens.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Parse(text);
            global::Xml.Schema.Linq.XTypedElement val;
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        /// <summary>
        /// Same as the text overload, with LoadOptions passed on to XDocument.Parse.
        /// </summary>
        public static XRootNamespace Parse(string text, global::System.Xml.Linq.LoadOptions options) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Parse(text, options);
            global::Xml.Schema.Linq.XTypedElement val;
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        /// <summary>
        /// The Save overloads write the whole document held in doc. They are virtual, so a subclass
        /// can change how output is written.
        /// </summary>
        public virtual void Save(string fileName) {
            doc.Save(fileName);
        }
        public virtual void Save(global::System.IO.TextWriter textWriter) {
            doc.Save(textWriter);
        }
        public virtual void Save(global::System.Xml.XmlWriter writer) {
            doc.Save(writer);
        }
        /// <summary>
        /// SaveOptions controls formatting; for example, DisableFormatting writes whitespace as it
        /// stands instead of indenting.
        /// </summary>
        public virtual void Save(global::System.IO.TextWriter textWriter, global::System.Xml.Linq.SaveOptions options) {
            doc.Save(textWriter, options);
        }
        public virtual void Save(string fileName, global::System.Xml.Linq.SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
namespace FM.Common.DataModel.Stds.Base64 {
    /// <summary>
    /// Wraps an element that has simple base64 content only. It has no child properties and no
    /// local element dictionary, and it reports the default content model.
    /// </summary>
    public class Base64Container : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Converts an untyped XElement through FmTypedServices.ToXTypedElement with the MsgHead
        /// type manager, then casts the result to Base64Container.
        /// </summary>
        public static explicit operator FM.Common.DataModel.Stds.Base64.Base64Container(global::System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<FM.Common.DataModel.Stds.Base64.Base64Container>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        public Base64Container() {
        }
        /// <summary>
        /// Reads and writes the element's own text, not a child, as xs:base64Binary. For example,
        /// setting the bytes 1, 2, 3 stores the text AQID, and reading that text back yields the
        /// same three bytes.
        /// </summary>
        public byte[] TypedValue {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<byte[]>(base.Untyped, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                // SetValue works on this element itself rather than on a child, which matches the
                // getter's use of base.Untyped.
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
        }
        /// <summary>
        /// The element name this class maps to, in its own namespace, separate from the receipt
        /// schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Base64Container", "http://www.kith.no/xmlstds/base64container");
            }
        }
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        /// <summary>
        /// Shares the MsgHead type manager with the receipt classes, so one manager handles the
        /// mappings for both.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Writes the underlying XElement through FmTypedServices.Save. No document wrapper is
        /// needed for this.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, base.Untyped);
        }
        public void Save(global::System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, base.Untyped);
        }
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, base.Untyped);
        }
        /// <summary>
        /// Load and Parse pass Base64Container as the type argument so FmTypedServices returns this
        /// class.
        /// </summary>
        public static FM.Common.DataModel.Stds.Base64.Base64Container Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FM.Common.DataModel.Stds.Base64.Base64Container>(xmlFile);
        }
        public static FM.Common.DataModel.Stds.Base64.Base64Container Load(global::System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FM.Common.DataModel.Stds.Base64.Base64Container>(xmlFile);
        }
        public static FM.Common.DataModel.Stds.Base64.Base64Container Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<FM.Common.DataModel.Stds.Base64.Base64Container>(xml);
        }
        /// <summary>
        /// Returns the base XTypedElement type, so callers cast the result back to Base64Container.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<FM.Common.DataModel.Stds.Base64.Base64Container>(this);
        }
        /// <summary>
        /// The default content model applies because the element holds only text, so there is no
        /// child sequence to describe.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    /// <summary>
    /// Same document-holder pattern as the XRootNamespace in the Stds namespace, but typed for
    /// Base64Container. The two classes share a simple name and differ only by namespace.
    /// </summary>
    public class XRootNamespace {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.Linq.XDocument doc;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedElement rootObject;
        /// <summary>
        /// Uses as, so a root that maps to another type gives null rather than an exception.
        /// </summary>
        public FM.Common.DataModel.Stds.Base64.Base64Container Base64Container {
            get {
                return rootObject as FM.Common.DataModel.Stds.Base64.Base64Container;
            }
        }
        /// <summary>
        /// Private, so doc is always set through a factory method or the public constructor.
        /// </summary>
        private XRootNamespace() {
        }
        /// <summary>
        /// As with REF, XDocument copies root.Untyped if it already has a parent, and a null root
        /// fails when root.Untyped is read.
        /// </summary>
        public XRootNamespace(FM.Common.DataModel.Stds.Base64.Base64Container root) {
            doc = new global::System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            rootObject = root;
        }
        public global::System.Xml.Linq.XDocument XDocument {
            get {
                return doc;
            }
        }
        /// <summary>
        /// The MsgHead type manager decides the conversion, so any root it maps is accepted, even
        /// one that is not a Base64Container; the accessor above then returns null.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Load(xmlFile);
            global::Xml.Schema.Linq.XTypedElement val;
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        /// <summary>
        /// Passes LoadOptions to XDocument.Load and then runs the same conversion and check.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, global::System.Xml.Linq.LoadOptions options) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Load(xmlFile, options);
            global::Xml.Schema.Linq.XTypedElement val;
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        /// <summary>
        /// Reads from a TextReader, then applies the same root conversion and check.
        /// </summary>
        public static XRootNamespace Load(global::System.IO.TextReader textReader) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Load(textReader);
            global::Xml.Schema.Linq.XTypedElement val;
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        public static XRootNamespace Load(global::System.IO.TextReader textReader, global::System.Xml.Linq.LoadOptions options) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Load(textReader, options);
            global::Xml.Schema.Linq.XTypedElement val;
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        /// <summary>
        /// Uses the XmlReader's own settings while reading, then checks the root the same way.
        /// </summary>
        public static XRootNamespace Load(global::System.Xml.XmlReader xmlReader) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Load(xmlReader);
            global::Xml.Schema.Linq.XTypedElement val;
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        /// <summary>
        /// Parses in-memory text; empty or malformed input throws inside XDocument.Parse before the
        /// root check.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Parse(text);
            global::Xml.Schema.Linq.XTypedElement val;
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        public static XRootNamespace Parse(string text, global::System.Xml.Linq.LoadOptions options) {
            XRootNamespace ret = new XRootNamespace();
            ret.doc = global::System.Xml.Linq.XDocument.Parse(text, options);
            global::Xml.Schema.Linq.XTypedElement val;
            val = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(ret.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // Thrown when the type manager returns no typed object for the root element.
            if ((val == null)) {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            ret.rootObject = val;
            return ret;
        }
        /// <summary>
        /// Save writes doc as a whole, including any changes made through the XDocument property.
        /// </summary>
        public virtual void Save(string fileName) {
            doc.Save(fileName);
        }
        public virtual void Save(global::System.IO.TextWriter textWriter) {
            doc.Save(textWriter);
        }
        public virtual void Save(global::System.Xml.XmlWriter writer) {
            doc.Save(writer);
        }
        /// <summary>
        /// SaveOptions is passed straight through to XDocument.Save and controls formatting.
        /// </summary>
        public virtual void Save(global::System.IO.TextWriter textWriter, global::System.Xml.Linq.SaveOptions options) {
            doc.Save(textWriter, options);
        }
        public virtual void Save(string fileName, global::System.Xml.Linq.SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
