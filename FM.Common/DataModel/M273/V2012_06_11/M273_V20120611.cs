namespace FM.Common.DataModel.M273.V2012_06_11 {
    
    
    #pragma warning disable 1591

    /// <summary>
    /// Typed wrapper for the M273 root element; every member reads and writes the underlying
    /// XElement, so the object holds no separate copy of element values except the cached Pasient
    /// list.
    /// </summary>
    public class M273 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<PasientLocalType> PasientField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an existing XElement into the typed wrapper via the shared type manager; the
        /// element is wrapped rather than copied by this class.
        /// </summary>
        public static explicit operator M273(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M273>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The element dictionary must be filled before the content model is built or used, since
        /// both are read through IXMetaData when children are resolved and ordered.
        /// </summary>
        static M273() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Children are kept in this sequence, so Status, GjelderFra, GruppeId and the Pasient
            // elements are written in this order however the setters are called.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GjelderFra", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GruppeId", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"))});
        }
        
        public M273() {
        }
        
        public FM.Common.DataModel.Stds.CS Status {
            get {
                // Returns null when no Status element is present; the cast fails if the element
                // maps to a type other than CS.
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"), value);
            }
        }
        
        public System.DateTime GjelderFra {
            get {
                // GjelderFra is parsed as xs:date, so any time-of-day part of the DateTime has no
                // place in the XML; a missing element cannot yield null here because the property
                // type is a non-nullable DateTime.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(base.GetElement(System.Xml.Linq.XName.Get("GjelderFra", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                // Written with the xs:date datatype, so only the date part is serialised; for
                // example 2012-06-11 14:30 is stored as 2012-06-11.
                base.SetElement(System.Xml.Linq.XName.Get("GjelderFra", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        public string GruppeId {
            get {
                // May return null when the GruppeId element is absent, as string is a reference
                // type.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("GruppeId", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("GruppeId", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Repeating element exposed as a live list bound to this element; adding or removing items
        /// changes the XML directly.
        /// </summary>
        public System.Collections.Generic.IList<PasientLocalType> Pasient {
            get {
                // The list is created lazily on first read and then reused, so every later read
                // returns the same list instance.
                if ((this.PasientField == null)) {
                    this.PasientField = new Xml.Schema.Linq.XTypedList<PasientLocalType>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"));
                    return this.PasientField;
                }
                else {
                    return this.PasientField;
                }
            }
            set {
                // Assigning null only drops the cached list; it does not remove Pasient elements
                // already in the XML, and the next read builds a fresh list over them.
                if ((value == null)) {
                    this.PasientField = null;
                }
                else {
                    // With no cached list, a new one is initialised from the given values;
                    // otherwise the existing list's contents are replaced so references already
                    // handed out stay bound to this element.
                    if ((this.PasientField == null)) {
                        this.PasientField = Xml.Schema.Linq.XTypedList<PasientLocalType>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<PasientLocalType>(this.PasientField, value);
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
                // Root name and namespace that this type is matched against when an element is
                // converted.
                return System.Xml.Linq.XName.Get("M273", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Local origin marks M273 as a root element type, unlike the nested Pasient type,
                // which reports Xsd.
                return Xml.Schema.Linq.SchemaOrigin.Local;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The type manager from the MsgHead namespace resolves every typed element here,
                // so M273 and its children must be registered with it for conversion to succeed.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves only this element's XML, without the XDocument that XRootNamespace wraps around
        /// it.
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
        
        public static M273 Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M273>(xmlFile);
        }
        
        public static M273 Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M273>(xmlFile);
        }
        
        public static M273 Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M273>(xml);
        }
        
        /// <summary>
        /// Deep copy through the shared services; changes to the clone do not reach this element.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Each child name maps to the CLR type it is converted to; a name added twice throws on
        /// Add and breaks the static constructor, and with it the whole type.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GjelderFra", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("GruppeId", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"), typeof(PasientLocalType));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
        
        /// <summary>
        /// One patient entry, holding only the national ID element Fnr.
        /// </summary>
        public class PasientLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Xml.Schema.Linq.ContentModelEntity contentModel;
            
            public static explicit operator PasientLocalType(System.Xml.Linq.XElement xe) {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<PasientLocalType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// Same order as the outer type: dictionary first, then the one-element sequence
            /// holding Fnr.
            /// </summary>
            static PasientLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"))});
            }
            
            public PasientLocalType() {
            }
            
            public string Fnr {
                get {
                    // Returns null when Fnr is absent; the value is kept as an xs:string, so
                    // leading zeros in an ID are preserved.
                    return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    base.SetElement(System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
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
                    return System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11");
                }
            }
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return Xml.Schema.Linq.SchemaOrigin.Xsd;
                }
            }
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
                }
            }
            
            public override Xml.Schema.Linq.XTypedElement Clone() {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
            }
            
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m273/2012-06-11"), typeof(string));
            }

            Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
    }
    
    #pragma warning restore 1591
    
    /// <summary>
    ///Represents the whole xml document and is used as container class for loading, serializing, 
    ///validation and in-memory representation of the xml document.</summary>
    public class XRootNamespace {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        public M273 M273 {
            get {
                // Returns null when the loaded root is a typed element of another type known to
                // the type manager, not an M273.
                return (rootObject as M273);
            }
        }
        
        /// <summary>
        /// Private so the Load and Parse factories can fill doc and rootObject in two steps before
        /// handing the object out.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        ///Use this constructor to instatiate an XRootNamespace from an existing typed XElement replacement</summary>
        /// <param name="root">Root xml element which contains the whole document to be manipulated</param>
        public XRootNamespace(M273 root) {
            // The root's untyped element becomes the document root, so the XDocument and the typed
            // object share one tree; a null root throws here.
            this.doc = new System.Xml.Linq.XDocument(((System.Xml.Linq.XElement)(root.Untyped)));
            this.rootObject = root;
        }
        
        /// <summary>
        ///Enables access to the underlying XDocument</summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        ///Use this method to load an xml document from a file</summary>
        /// <param name="xmlFile">Uri to file on disk or on web</param>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace newXRootNamespace = new XRootNamespace();
            newXRootNamespace.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // The root is converted through the shared type manager, which can map it to any type
            // it knows, not only M273.
            Xml.Schema.Linq.XTypedElement currentRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newXRootNamespace.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // An unknown root element yields null; the half-built instance is discarded and the
            // exception is raised instead of returning an empty wrapper.
            if ((currentRoot == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newXRootNamespace.rootObject = currentRoot;
            return newXRootNamespace;
        }
        
        /// <summary>
        ///Use this method to load an xml document from a file</summary>
        /// <param name="xmlFile">Uri to file on disk or on web</param>
        /// <param name="options">LoadOptions for indication of comments and PSVI information </param>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace newXRootNamespace = new XRootNamespace();
            newXRootNamespace.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement currentRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newXRootNamespace.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((currentRoot == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newXRootNamespace.rootObject = currentRoot;
            return newXRootNamespace;
        }
        
        /// <summary>
        ///Use this method to load an xml document from a TextReader such as a StringReader or StreamReader. 
        ///Reads the content of the TextReader from its current position to the end.</summary>
        /// <param name="textReader">TextReader that contains the xml document to load</param>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace newXRootNamespace = new XRootNamespace();
            newXRootNamespace.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement currentRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newXRootNamespace.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((currentRoot == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newXRootNamespace.rootObject = currentRoot;
            return newXRootNamespace;
        }
        
        /// <summary>
        ///Use this method to load an xml document from a TextReader such as a StringReader or StreamReader. 
        ///Reads the content of the TextReader from its current position to the end.</summary>
        /// <param name="textReader">TextReader that contains the xml document to load</param>
        /// <param name="options">LoadOptions for indication of comments and PSVI information </param>
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace newXRootNamespace = new XRootNamespace();
            newXRootNamespace.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement currentRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newXRootNamespace.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((currentRoot == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newXRootNamespace.rootObject = currentRoot;
            return newXRootNamespace;
        }
        
        /// <summary>
        ///Use this method to load an xml document from an XmlReader such as an XmlNodeReader. 
        ///Reads the content of the XmlReader from its current position to the end.</summary>
        /// <param name="xmlReader">XmlReader that contains the xml document to load</param>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace newXRootNamespace = new XRootNamespace();
            newXRootNamespace.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement currentRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newXRootNamespace.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((currentRoot == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newXRootNamespace.rootObject = currentRoot;
            return newXRootNamespace;
        }
        
        /// <summary>
        ///Use this method to Load an xml document from a string that contains xml text.</summary>
        /// <param name="text">A string that contains xml to read into this XRootNamespace.</param>
        public static XRootNamespace Parse(string text) {
            XRootNamespace newXRootNamespace = new XRootNamespace();
            newXRootNamespace.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement currentRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newXRootNamespace.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((currentRoot == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newXRootNamespace.rootObject = currentRoot;
            return newXRootNamespace;
        }
        
        /// <summary>
        ///Use this method to Load an xml document from a string that contains xml text.</summary>
        /// <param name="text">A string that contains xml to read into this XRootNamespace.</param>
        /// <param name="options">LoadOptions for indication of comments and PSVI information</param>
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace newXRootNamespace = new XRootNamespace();
            newXRootNamespace.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement currentRoot = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newXRootNamespace.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((currentRoot == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newXRootNamespace.rootObject = currentRoot;
            return newXRootNamespace;
        }
        
        /// <summary>
        ///Saves the XML document to a file.</summary>
        /// <param name="fileName">String that contains the name of the file. When a file name is specified with no path, 
        ///the current folder is used. The Uri of the file, if any, will be preserved as the BaseUri information of the XDocument.</param>
        public virtual void Save(string fileName) {
            // Saves the whole XDocument, unlike M273.Save, which writes the element alone.
            this.doc.Save(fileName);
        }
        
        /// <summary>
        ///Outputs this XDocument to the specified TextWriter.</summary>
        /// <param name="textWriter">TextWriter to output the XML to.</param>
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        /// <summary>
        ///Write this XDocument to an XmlWriter.</summary>
        /// <param name="writer">XmlWriter to write the XDocument to.</param>
        public virtual void Save(System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>
        ///Outputs this XDocument to the specified TextWriter, optionally specifying formatting behavior. 
        ///Formatting is turned on.</summary>
        /// <param name="textWriter">TextWriter to output the XML to.</param>
        /// <param name="options">SaveOptions that specifies formatting behavior. Options is a bitwise combination 
        ///of DisableFormatting and OmitDuplicateNamespaces. To specify multiple options, use the OR operator. Default is DisableFormatting.</param>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        /// <summary>
        ///Saves the XML document to a file.</summary>
        /// <param name="fileName">String that contains the name of the file. When a file name is specified with no path, 
        ///the current folder is used. The Uri of the file, if any, will be preserved as the BaseUri information of the XDocument.</param>
        /// <param name="options">SaveOptions that specifies formatting behavior. Options is a bitwise combination of DisableFormatting 
        ///and OmitDuplicateNamespaces. To specify multiple options, use the OR operator. Default is DisableFormatting.</param>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
