/*
 * Gives typed access to an M911 XML element in the eresept m911 2018-07-01 namespace and wraps a
 * whole document around it. M911 reads and writes its four child elements through the
 * XTypedElement base, converting text with the built-in XML schema datatypes. It also exposes its
 * static element map, content model and schema name through IXMetaData. Its static constructor
 * fills both shared tables before any instance or static member is used. XRootNamespace holds an
 * XDocument together with the typed object made from its root element; Load and Parse build both,
 * and Save writes the document back out.
 */
namespace FM.Common.DataModel.M911.V2018_07_01 {
    using VALMEBEX = global::FM;
    
    
    /// <summary>
    /// Typed view over an underlying XElement (Untyped); the two static tables below are shared by
    /// every instance.
    /// </summary>
    public class M911 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Maps each child element name to the CLR type of its value; filled by
        /// BuildElementDictionary and handed out through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Ordered sequence of the four child element names, built in the static constructor and
        /// returned by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets an XElement be cast to M911 by delegating to
        /// FmTypedServices.ToXTypedElement&lt;M911&gt; with the MsgHead type manager instance, the
        /// same manager that TypeManager returns.
        /// </summary>
        public static explicit operator M911(System.Xml.Linq.XElement xe) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M911>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, since that method adds to
        /// it; any exception here, such as a duplicate key in Add, surfaces as a
        /// TypeInitializationException and leaves the type unusable.
        /// </summary>
        static M911() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Entries are listed as Fnr, InklReseptinfo, AnstattId, Komprimering, which is the
            // child order this element's content model describes.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("InklReseptinfo", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AnstattId", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Komprimering", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"))});
        }
        
        public M911() {
        }
        
        public string Fnr {
            get {
                // Reads the Fnr child and parses its text as xs:string; the getter, setter,
                // dictionary and content model each spell out the same namespace-qualified name,
                // so a rename must be made in all of them.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"))
                            , global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype
                            );
            }
            set {
                // Stores the value as the Fnr child, serialized with the xs:string datatype.
                base.SetElement(System.Xml.Linq.XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Nullable so that an absent element can be told apart from false.
        /// </summary>
        public bool? InklReseptinfo {
            get {
                System.Xml.Linq.XElement xe = base.GetElement(System.Xml.Linq.XName.Get("InklReseptinfo", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"));
                // Parses only when the element exists; for example
                // <InklReseptinfo>true</InklReseptinfo> or <InklReseptinfo>1</InklReseptinfo>
                // gives true, and no such element gives null.
                return ((xe != null)
                            ? new bool?(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype))
                            : default(bool?));
            }
            set {
                // Passes the nullable value straight to SetElement with the xs:boolean datatype.
                base.SetElement(System.Xml.Linq.XName.Get("InklReseptinfo", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public string AnstattId {
            get {
                // Same pattern as Fnr: the AnstattId child parsed as xs:string.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("AnstattId", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"))
                            , global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype
                            );
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("AnstattId", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public int Komprimering {
            get {
                // Unlike InklReseptinfo there is no presence check here; whatever GetElement
                // returns goes straight to ParseValue<int>, so the result for a missing
                // Komprimering element is whatever that call does with it.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(base.GetElement(System.Xml.Linq.XName.Get("Komprimering", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"))
                            , global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype
                            );
            }
            set {
                // Written with the xs:int datatype, whose range is exactly that of Int32.
                base.SetElement(System.Xml.Linq.XName.Get("Komprimering", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the shared static map, so every instance exposes the same dictionary
                // object.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name of the M911 element itself, in the same namespace as its
                // children.
                return System.Xml.Linq.XName.Get("M911", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks this type as generated from a schema element rather than from a named
                // type.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Same manager instance used by the explicit XElement conversion.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Each Save overload passes the underlying XElement (Untyped) to FmTypedServices, so
            // only this element and its children are written.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static VALMEBEX.Common.DataModel.M911.V2018_07_01.M911 Load(string xmlFile) {
            // The static Load and Parse methods delegate to FmTypedServices with M911 as the
            // expected type; unlike XRootNamespace.Load, they do not check the result for null.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M911>(xmlFile);
        }
        
        public static VALMEBEX.Common.DataModel.M911.V2018_07_01.M911 Load(System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M911>(xmlFile);
        }
        
        public static VALMEBEX.Common.DataModel.M911.V2018_07_01.M911 Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M911>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Copies through FmTypedServices.CloneXTypedElement<M911>; the declared return type is
            // the base XTypedElement, so callers cast to get an M911 back.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<M911>(this);
        }

        /// <summary>
        /// Called only from the static constructor, after the dictionary exists; Add throws on a
        /// repeated name, so each element name may appear once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"), typeof(string));
            // Registered as bool although the property is bool?; the nullable wrapper exists only
            // in the getter.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InklReseptinfo", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AnstattId", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Komprimering", "http://www.ehelse.no/xmlstds/eresept/m911/2018-07-01"), typeof(int));
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Hands back the sequence built in the static constructor.
            return contentModel;
        }
    }
    
    /// <summary>
    /// Pairs an XDocument with the typed object built from its root element; both fields are set
    /// together by the public constructor or by a Load or Parse method.
    /// </summary>
    public class XRootNamespace {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Held as the base type because ToXTypedElement may return any type the manager maps; the
        /// M911 property narrows it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        public M911 M911 {
            get {
                // The as cast yields null when the root converted to a type other than M911, since
                // Load and Parse reject only a null conversion result.
                return (this.rootObject as M911);
            }
        }
        
        /// <summary>
        /// Used only by the static Load and Parse methods, which fill doc and rootObject before
        /// returning the instance.
        /// </summary>
        private XRootNamespace() {
        }
        
        public XRootNamespace(M911 root) {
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
        
        public static VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace Load(string xmlFile) {
            VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // Converts the parsed root through the MsgHead type manager; a null result is reported
            // as LinqToXsdException and no instance is returned.
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public static VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace();
            // Same steps as Load(string), with the options passed to XDocument.Load; for example
            // LoadOptions.SetLineInfo keeps line positions on the nodes.
            instance.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public static VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace Load(System.IO.TextReader textReader) {
            VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace();
            // Same conversion and null check as Load(string), reading from a TextReader instead of
            // a file.
            instance.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public static VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public static VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public static VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace Parse(string text) {
            VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace();
            // Parses XML text instead of reading it; malformed text throws from XDocument.Parse
            // before any conversion is tried.
            instance.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public static VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace instance = new VALMEBEX.Common.DataModel.M911.V2018_07_01.XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement tmp = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((tmp == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = tmp;
            return instance;
        }
        
        public virtual void Save(string fileName) {
            // These overloads write the held XDocument itself, including any declaration or nodes
            // outside the root, whereas M911.Save writes only the element.
            this.doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// SaveOptions.DisableFormatting, for example, writes the document without added
        /// indentation.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
