/*
 * Typed wrappers for e-prescription XML built on the Xml.Schema.Linq typed-element base class:
 * Multidosebruker and M912 with its nested Pasient type expose their child elements as properties,
 * and XRootNamespace ties an XDocument to a typed root. Every property reads or writes a child
 * element through the base GetElement/SetElement calls, keyed by an XName whose namespace must
 * match exactly. Each type keeps a static element dictionary and a sequence content model, built
 * once in its static constructor, and returns them through the IXMetaData members. All conversions
 * from a raw XElement, and every TypeManager property, go through FmTypedServices and the same
 * LinqToXsdTypeManager.Instance from the MsgHead namespace, so every type here resolves child
 * types through one shared registry.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.M92.V2013_10_08 {
    
    
    /// <summary>
    /// Typed view of a Multidosebruker element with three children in sequence: Fnr in the m92
    /// namespace, then Multidoseapotek and Multidoselege, which both live in the m274 namespace.
    /// Because XName equality compares both the local name and the namespace, a child element with
    /// the right local name but the m92 namespace would not be found by these properties.
    /// </summary>
    public class Multidosebruker : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// One dictionary shared by every instance, mapping each child XName to the CLR type used
        /// for it. It is filled once by BuildElementDictionary and handed out as-is by
        /// IXMetaData.LocalElementsDictionary, so any change to it would affect all instances.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence model listing the children in schema order; returned unchanged by
        /// IXMetaData.GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as a Multidosebruker by delegating to FmTypedServices with
        /// the shared type manager, the same instance the TypeManager property returns, so
        /// conversion and metadata agree on type lookup.
        /// </summary>
        public static explicit operator Multidosebruker(System.Xml.Linq.XElement xe) {
            return FmTypedParsing.FmTypedServices.ToXTypedElement<Multidosebruker>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// calls Add on the field; swapping these two lines would throw a NullReferenceException
        /// inside the type initializer and make the whole type unusable.
        /// </summary>
        static Multidosebruker() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))});
        }
        
        public Multidosebruker() {
            }
        
        /// <summary>
        /// Reads the Fnr child in the m92 namespace and parses its text as xs:string; the setter
        /// writes the value back under the same name and datatype, so reads and writes always
        /// target one child.
        /// </summary>
        public string Fnr {
            get {
                return FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Returns the Multidoseapotek child cast to its m274 type; the cast throws
        /// InvalidCastException if GetElement returns an object of another typed class. The setter
        /// stores the given typed element under the m274 name.
        /// </summary>
        public FM.Common.DataModel.M274.V2012_06_11.Multidoseapotek Multidoseapotek {
            get {
                return ((FM.Common.DataModel.M274.V2012_06_11.Multidoseapotek)(base.GetElement(System.Xml.Linq.XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
            }
        }
        
        /// <summary>
        /// Same pattern for Multidoselege in the m274 namespace. The content model here puts it
        /// after Multidoseapotek, while PasientLocalType below lists it before Multidoseapotek, so
        /// the two types expect different child orders.
        /// </summary>
        public FM.Common.DataModel.M274.V2012_06_11.Multidoselege Multidoselege {
            get {
                return ((FM.Common.DataModel.M274.V2012_06_11.Multidoselege)(base.GetElement(System.Xml.Linq.XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
            }
        }
        
        /// <summary>
        /// Explicit interface members stay off the public surface of the class and are hidden from
        /// the debugger; this one returns the shared static dictionary itself, not a copy.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Element name Multidosebruker in the m92 namespace, the name the wrapper stands for.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Multidosebruker", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08");
            }
        }
        
        /// <summary>
        /// Marked as a global element, unlike M912, which is the only type here marked as a
        /// document element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.GlobalElement;
            }
        }
        
        /// <summary>
        /// Returns the same shared type manager used by the explicit conversion operator.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Copies through FmTypedServices and returns a new Multidosebruker.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FmTypedParsing.FmTypedServices.CloneXTypedElement<Multidosebruker>(this);
        }
        
        /// <summary>
        /// One entry per child in the content model. Fnr maps to string and the other two to their
        /// m274 types. Dictionary.Add throws ArgumentException on a duplicate XName, so each child
        /// name may appear only once here.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(FM.Common.DataModel.M274.V2012_06_11.Multidoseapotek));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(FM.Common.DataModel.M274.V2012_06_11.Multidoselege));
        }
        
        /// <summary>
        /// Returns the shared model built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}

namespace FM.Common.DataModel.M92.V2013_10_08 {
    
    
    /// <summary>
    /// A wrapper class that supports XDocument related operations that may be performed on a typed element.
    /// The class exposes the following
    ///     1. Underlying typed root element.
    ///     2. XDocument.
    ///     3. Standard load/save methods.
    /// </summary>
    public class XRootNamespace {
        
        /// <summary>
        /// The wrapped document. The public constructors build it around the root's Untyped
        /// element, and Load/Parse fill it from the input. It is never reassigned afterwards.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// The typed root. The constructors store a Reseptliste or a Reseptinfo, but Load and Parse
        /// store whatever typed element the type manager produces for the document root, which need
        /// not be either of those two types.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Typed access to the root element Reseptliste.
        /// </summary>
        public Reseptliste Reseptliste {
            // The as cast yields null rather than throwing when the root is not a Reseptliste, so
            // callers must check for null.
            get {
                return (this.rootObject as Reseptliste);
            }
        }
        
        /// <summary>
        /// Typed access to the root element Reseptinfo.
        /// </summary>
        public Reseptinfo Reseptinfo {
            // Null whenever the root is not a Reseptinfo, for example after loading a document
            // whose root is a Reseptliste.
            get {
                return (this.rootObject as Reseptinfo);
            }
        }
        
        /// <summary>
        /// Used only by the static Load and Parse methods, which assign both fields right after
        /// creating the instance.
        /// </summary>
        private XRootNamespace() {
            }
        
        /// <summary>
        /// XRootNamespace wrapper constructor accepting the underlying typed root Reseptliste.
        /// </summary>
        public XRootNamespace(Reseptliste root) {
            // XDocument adds a copy of an element that already has a parent, so when root.Untyped
            // sits inside another tree, doc holds a clone and later edits through root do not
            // reach doc. A parentless element is attached directly. A null root throws
            // NullReferenceException when Untyped is read.
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            // Stored so that the typed Reseptliste property returns this same instance.
            this.rootObject = root;
        }
        
        /// <summary>
        /// XRootNamespace wrapper constructor accepting the underlying typed root Reseptinfo.
        /// </summary>
        public XRootNamespace(Reseptinfo root) {
            // Same as the Reseptliste constructor: a parented Untyped element is copied into the
            // new document, and a parentless one is attached directly.
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }
        
        /// <summary>
        /// XDocument wrapped by this object.
        /// </summary>
        public System.Xml.Linq.XDocument XDocument {
            // Returns the live document held by this wrapper, not a copy.
            get {
                return doc;
            }
        }
        
        /// <summary>
        /// Loads an xml document from a file.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            // Parses the file with default options, converts its root element through the shared
            // type manager, and stores both. The file is fully read and parsed before any type
            // check happens.
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            Xml.Schema.Linq.XTypedElement root = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
            // A null result means the root element's name is not one the type manager maps to a
            // typed class; the method throws instead of returning a wrapper with no typed root.
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = root;
            return result;
        }
        
        /// <summary>
        /// Loads an xml document from a file.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            // Same steps as Load(string), but the LoadOptions (whitespace preservation, line info,
            // base URI) apply to the parse that happens before the root is converted.
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement root = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = root;
            return result;
        }
        
        /// <summary>
        /// Loads an xml document from a TextReader.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1059:MembersShouldNotExposeCertainConcreteTypes")]
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            // Reads the whole document from the given reader; nothing here disposes textReader, so
            // its lifetime stays with the caller.
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement root = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = root;
            return result;
        }
        
        /// <summary>
        /// Loads an xml document from a TextReader.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1059:MembersShouldNotExposeCertainConcreteTypes")]
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            // TextReader overload with LoadOptions; the same null-root rule and exception apply.
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement root = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = root;
            return result;
        }
        
        /// <summary>
        /// Loads an xml document from an XmlReader.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            // Builds the document from the XmlReader's current position, so the reader's settings,
            // not this method, decide how the input is parsed.
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement root = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = root;
            return result;
        }
        
        /// <summary>
        /// Parses the string passed to generated xml root element and returns the new XRootNamespace object.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            // Takes the XML text itself, not a path, and applies the same conversion and
            // invalid-root check as the Load overloads.
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement root = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = root;
            return result;
        }
        
        /// <summary>
        /// Parses the string passed to generated xml root element and returns the new XRootNamespace object.
        /// </summary>
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            // Parses the text with the given LoadOptions before the root conversion.
            XRootNamespace result = new XRootNamespace();
            result.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement root = FmTypedParsing.FmTypedServices.ToXTypedElement(result.doc.Root, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            result.rootObject = root;
            return result;
        }
        
        /// <summary>
        /// Saves underlying xml document in the file passed with default options.
        /// </summary>
        public virtual void Save(string fileName) {
            // Every Save overload writes doc as it is now; rootObject is not consulted, so only
            // changes that reached doc appear in the output.
            this.doc.Save(fileName);
        }
        
        /// <summary>
        /// Saves underlying xml document in a text writer with default options.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1059:MembersShouldNotExposeCertainConcreteTypes")]
        public virtual void Save(System.IO.TextWriter textWriter) {
            // Writes to the caller's TextWriter with default formatting and leaves the writer
            // open.
            this.doc.Save(textWriter);
        }
        
        /// <summary>
        /// Saves underlying xml document in an XmlWriter.
        /// </summary>
        public virtual void Save(System.Xml.XmlWriter writer) {
            // Writes through the caller's XmlWriter, whose settings decide the encoding and
            // formatting.
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// Saves underlying xml document in a text writer with SaveOptions.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1059:MembersShouldNotExposeCertainConcreteTypes")]
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            // SaveOptions, such as DisableFormatting, control indentation of the output.
            this.doc.Save(textWriter, options);
        }
        
        /// <summary>
        /// Saves underlying xml document in a file with SaveOptions.
        /// </summary>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            // Writes to the named file, replacing its contents, using the given SaveOptions.
            this.doc.Save(fileName, options);
        }
    }
}

namespace FM.Common.DataModel.M912.V2018_07_01 {
    
    
    /// <summary>
    /// Document element M912 with a single Pasient child of the nested PasientLocalType. Unlike
    /// Multidosebruker, it offers its own Load, Parse and Save methods, which fits its
    /// document-element origin.
    /// </summary>
    public class M912 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared across all M912 instances; holds the single Pasient entry.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model with the Pasient child only.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an XElement through FmTypedServices with the shared type manager, like the
        /// other conversion operators in this file.
        /// </summary>
        public static explicit operator M912(System.Xml.Linq.XElement xe) {
            return FmTypedParsing.FmTypedServices.ToXTypedElement<M912>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        
        /// <summary>
        /// Creates the dictionary before filling it; the reasoning and the failure on reversal are
        /// the same as for Multidosebruker.
        /// </summary>
        static M912() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Pasient", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"))});
        }
        
        public M912() {
            }
        
        /// <summary>
        /// The Pasient child in the ehelse m912 namespace, cast to the nested type; the setter
        /// replaces it under the same name.
        /// </summary>
        public M912.PasientLocalType Pasient {
            get {
                return ((M912.PasientLocalType)(base.GetElement(System.Xml.Linq.XName.Get("Pasient", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Pasient", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"), value);
            }
        }
        
        /// <summary>
        /// Returns the static map of this type's single child.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Names the element M912 in the ehelse m912 namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("M912", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01");
            }
        }
        
        /// <summary>
        /// The only type in this file marked as a document element, that is, usable as a document
        /// root.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.DocumentElement;
            }
        }
        
        /// <summary>
        /// Shared type manager, the same instance used for conversion and for the Reseptinfo list
        /// in PasientLocalType.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves underlying xml document in the file passed.
        /// </summary>
        public void Save(string xmlFile) {
            // Saves this element's Untyped tree through FmTypedServices instead of going through
            // an XRootNamespace wrapper.
            FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Saves underlying xml document in a text writer.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1059:MembersShouldNotExposeCertainConcreteTypes")]
        public void Save(System.IO.TextWriter tw) {
            // Writes the element to the caller's TextWriter through FmTypedServices.
            FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Saves underlying xml document in an XmlWriter
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            // Writes the element through the caller's XmlWriter.
            FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads an xml document from the file specified and returns the root element.
        /// </summary>
        public static M912 Load(string xmlFile) {
            // Loads the file and returns the typed root as an M912 through the generic
            // FmTypedServices helper.
            return FmTypedParsing.FmTypedServices.Load<M912>(xmlFile);
        }
        
        /// <summary>
        /// Loads an xml document from the TextReader specified and returns the root element.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1059:MembersShouldNotExposeCertainConcreteTypes")]
        public static M912 Load(System.IO.TextReader xmlFile) {
            // The parameter named xmlFile is a TextReader here; the document is read from it, not
            // from a path.
            return FmTypedParsing.FmTypedServices.Load<M912>(xmlFile);
        }
        
        /// <summary>
        /// Loads an xml document from the string specified and returns the root element.
        /// </summary>
        public static M912 Parse(string xml) {
            // Parses XML text, not a path, into an M912.
            return FmTypedParsing.FmTypedServices.Parse<M912>(xml);
        }
        
        /// <summary>
        /// Copies through FmTypedServices and returns a new M912.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FmTypedParsing.FmTypedServices.CloneXTypedElement<M912>(this);
        }
        
        /// <summary>
        /// One entry, mapping Pasient to the nested type; it matches the single-item content model.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Pasient", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"), typeof(M912.PasientLocalType));
        }
        
        /// <summary>
        /// Returns the shared sequence model.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        /// <summary>
        /// Typed Pasient element with seven children in sequence, drawn from three namespaces: Fnr,
        /// AndreFnr, RefMsgId and VarerIBrukB64 in ehelse m912, Multidoselege and Multidoseapotek
        /// in m274, and Reseptinfo in m92. AndreFnr, Reseptinfo and VarerIBrukB64 repeat and are
        /// exposed as lists.
        /// </summary>
        public class PasientLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
            
            /// <summary>
            /// Cached list wrapper over the AndreFnr children; it stays null until the first get or
            /// set.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Xml.Schema.Linq.XSimpleList<string> AndreFnrField;
            
            /// <summary>
            /// Cached typed list over the Reseptinfo children; it needs the type manager to wrap
            /// each child element.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M92.V2013_10_08.Reseptinfo> ReseptinfoField;
            
            /// <summary>
            /// Cached list over the VarerIBrukB64 children, holding byte arrays.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Xml.Schema.Linq.XSimpleList<byte[]> VarerIBrukB64Field;
            
            /// <summary>
            /// Shared by every Pasient instance; list children are entered under their item type.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            /// <summary>
            /// Sequence model fixing the order of the seven children.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Converts an XElement through FmTypedServices with the shared type manager.
            /// </summary>
            public static explicit operator PasientLocalType(System.Xml.Linq.XElement xe) {
                return FmTypedParsing.FmTypedServices.ToXTypedElement<PasientLocalType>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
            }
            
            /// <summary>
            /// As in the other static constructors, the dictionary must exist before
            /// BuildElementDictionary adds to it.
            /// </summary>
            static PasientLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AndreFnr", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefMsgId", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("VarerIBrukB64", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"))});
            }
            
            public PasientLocalType() {
                }
            
            /// <summary>
            /// Inneholder pasientens fødselsnummer eller D-nummer.
            /// </summary>
            public string Fnr {
                // Uses the ehelse m912 namespace, so this Fnr and the Fnr of Multidosebruker (m92
                // namespace) are different XNames and never match each other's children.
                get {
                    return FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    base.SetElement(System.Xml.Linq.XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// Inneholder pasientens andre fødselsnummer.
            /// </summary>
            public System.Collections.Generic.IList<string> AndreFnr {
                // Builds the wrapper on first access, bound to this element and the AndreFnr name;
                // later gets return that same instance, so callers can hold it and edit it.
                get {
                    if ((this.AndreFnrField == null)) {
                        this.AndreFnrField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, System.Xml.Linq.XName.Get("AndreFnr", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"));
                    }
                    return this.AndreFnrField;
                }
                // Assigning null only drops the cached wrapper. Nothing here touches the child
                // elements, and the next get builds a fresh wrapper.
                set {
                    if ((value == null)) {
                        this.AndreFnrField = null;
                    }
                    else {
                        // The first non-null assignment builds the wrapper with Initialize and the
                        // given values; once a wrapper exists, the values go to SetList on it
                        // instead, so the wrapper instance stays the same.
                        if ((this.AndreFnrField == null)) {
                            this.AndreFnrField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, value, System.Xml.Linq.XName.Get("AndreFnr", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"));
                        }
                        else {
                            FmTypedParsing.FmTypedServices.SetList(this.AndreFnrField, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Id for meldingen det refereres til.
            /// </summary>
            public string RefMsgId {
                // The RefMsgId child parsed as xs:string, in the ehelse m912 namespace.
                get {
                    return FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("RefMsgId", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    base.SetElement(System.Xml.Linq.XName.Get("RefMsgId", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// Informasjon om ansvarlig lege.
            /// </summary>
            public FM.Common.DataModel.M274.V2012_06_11.Multidoselege Multidoselege {
                // The Multidoselege child under its m274 name, cast to its typed class.
                get {
                    return ((FM.Common.DataModel.M274.V2012_06_11.Multidoselege)(base.GetElement(System.Xml.Linq.XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))));
                }
                set {
                    base.SetElement(System.Xml.Linq.XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
                }
            }
            
            /// <summary>
            /// Informasjon om apotek.
            /// </summary>
            public FM.Common.DataModel.M274.V2012_06_11.Multidoseapotek Multidoseapotek {
                // The Multidoseapotek child cast to its m274 type; it comes after Multidoselege in
                // this type's content model.
                get {
                    return ((FM.Common.DataModel.M274.V2012_06_11.Multidoseapotek)(base.GetElement(System.Xml.Linq.XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))));
                }
                set {
                    base.SetElement(System.Xml.Linq.XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
                }
            }
            
            /// <summary>
            /// Reseptinformasjon for pasientens legemidler.
            /// </summary>
            public System.Collections.Generic.IList<FM.Common.DataModel.M92.V2013_10_08.Reseptinfo> Reseptinfo {
                // The list items are Reseptinfo elements from the m92 namespace, the same type
                // XRootNamespace can hold as a root, wrapped through the shared type manager.
                get {
                    if ((this.ReseptinfoField == null)) {
                        this.ReseptinfoField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M92.V2013_10_08.Reseptinfo>(this, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));
                    }
                    return this.ReseptinfoField;
                }
                // Same rules as the AndreFnr setter: null drops the cache, the first value calls
                // Initialize, and later values go to SetList on the existing list.
                set {
                    if ((value == null)) {
                        this.ReseptinfoField = null;
                    }
                    else {
                        if ((this.ReseptinfoField == null)) {
                            this.ReseptinfoField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M92.V2013_10_08.Reseptinfo>.Initialize(this, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)), value, System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"));
                        }
                        else {
                            FmTypedParsing.FmTypedServices.SetList(this.ReseptinfoField, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Base64-kodede varer i bruk.
            /// </summary>
            public System.Collections.Generic.IList<byte[]> VarerIBrukB64 {
                // Items use the xs:base64Binary datatype, so each item is a byte array in code and
                // base64 text in the XML.
                get {
                    if ((this.VarerIBrukB64Field == null)) {
                        this.VarerIBrukB64Field = new Xml.Schema.Linq.XSimpleList<byte[]>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, System.Xml.Linq.XName.Get("VarerIBrukB64", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"));
                    }
                    return this.VarerIBrukB64Field;
                }
                // Same null, Initialize and SetList rules as the other list setters, with the
                // base64 datatype passed to Initialize.
                set {
                    if ((value == null)) {
                        this.VarerIBrukB64Field = null;
                    }
                    else {
                        if ((this.VarerIBrukB64Field == null)) {
                            this.VarerIBrukB64Field = Xml.Schema.Linq.XSimpleList<byte[]>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, value, System.Xml.Linq.XName.Get("VarerIBrukB64", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"));
                        }
                        else {
                            FmTypedParsing.FmTypedServices.SetList(this.VarerIBrukB64Field, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Returns the shared static dictionary, not a copy.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            /// <summary>
            /// This nested type stands for the element Pasient in the ehelse m912 namespace.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    return System.Xml.Linq.XName.Get("Pasient", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01");
                }
            }
            
            /// <summary>
            /// Marked as a global element, not as a document element like its outer M912.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return Xml.Schema.Linq.SchemaOrigin.GlobalElement;
                }
            }
            
            /// <summary>
            /// Same shared type manager as every other type in this file.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Copies through FmTypedServices and returns a new PasientLocalType.
            /// </summary>
            public override Xml.Schema.Linq.XTypedElement Clone() {
                return FmTypedParsing.FmTypedServices.CloneXTypedElement<PasientLocalType>(this);
            }
            
            /// <summary>
            /// Seven entries, one per child in the content model. Repeating children are entered
            /// with their item type (string, Reseptinfo, byte[]), not a list type, and a duplicate
            /// name would make Add throw.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"), typeof(string));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("AndreFnr", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"), typeof(string));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("RefMsgId", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"), typeof(string));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(FM.Common.DataModel.M274.V2012_06_11.Multidoselege));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(FM.Common.DataModel.M274.V2012_06_11.Multidoseapotek));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m92/2013-10-08"), typeof(FM.Common.DataModel.M92.V2013_10_08.Reseptinfo));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("VarerIBrukB64", "http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01"), typeof(byte[]));
            }
            
            /// <summary>
            /// Returns the shared seven-child sequence model.
            /// </summary>
            Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
    }
}
#pragma warning restore 1591
