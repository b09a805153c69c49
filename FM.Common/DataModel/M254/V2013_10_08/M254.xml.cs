namespace FM.Common.DataModel.M254.V2013_10_08 {
    using M255 = global::FM.Common.DataModel.M254;
    using M256 = global::FM.Common.DataModel.M254;
    
    
    /// <summary>
    /// There are no comments for Helseperson in the schema.
    /// </summary>
    public class Helseperson : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// The conversion goes through the MsgHead type manager, so the element must be known to
        /// that manager's type map to come back as a Helseperson.
        /// </summary>
        public static explicit operator Helseperson(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Helseperson>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once per type, before first use. The dictionary must exist before
        /// BuildElementDictionary fills it, or the Add calls would hit a null field.
        /// </summary>
        static Helseperson() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The sequence gives the schema order of the children: HprId, Fornavn, Etternavn,
            // Spesialitet. SetElement uses this order to place a new child, so reordering these
            // entries changes where elements land in the output.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"))});
        }
        
        /// <summary>
        /// This type was generated from a schema file.
        /// </summary>
        public Helseperson() {
        }
        
        /// <summary>
        /// There are no comments for Felleskomponent.V1.Ident element in the schema.
        /// </summary>
        public FM.Common.DataModel.Felleskomponent.V1.Ident HprId {
            get {
                // GetElement returns null when the child is absent, so callers must expect null
                // for a document without HprId.
                return ((FM.Common.DataModel.Felleskomponent.V1.Ident)(base.GetElement(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"))));
            }
            set {
                // Setting null goes through SetElement; the child element is written under the
                // m254 namespace, not the namespace of the Ident type.
                base.SetElement(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// There are no comments for Fornavn element in the schema.
        /// </summary>
        public string Fornavn {
            get {
                // ParseValue reads the element text as an XML Schema string, so no trimming or
                // type conversion takes place beyond what the built-in string datatype does.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Passing the built-in string datatype makes the value be written as plain element
                // text under Fornavn.
                base.SetElement(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for Etternavn element in the schema.
        /// </summary>
        public string Etternavn {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for Stds.CV element in the schema.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Spesialitet {
            get {
                // The cast assumes the type manager has mapped Spesialitet to CV, as registered in
                // BuildElementDictionary.
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// This attribute is an internal infrastructure and should never be used in the client side code.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // The same static dictionary is shared by every instance, so it must not be
                // changed after the type initializer finishes.
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// This attribute is an internal infrastructure and should never be used in the client side code.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // This name must match the schema type name and namespace, or type lookup through
                // the manager will not find Helseperson.
                return System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08");
            }
        }
        
        /// <summary>
        /// This attribute is an internal infrastructure and should never be used in the client side code.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Document;
            }
        }
        
        /// <summary>
        /// This attribute is an internal infrastructure and should never be used in the client side code.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Helseperson is resolved through the MsgHead type manager and not through a
                // manager of its own, so that manager must know the m254 types.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// There are no comments for Save method in the schema.
        /// </summary>
        /// <param name="xmlFile">Name of an output file that receives the content of the validation object.</param>
        public void Save(string xmlFile) {
            // Only the untyped element is written; the typed wrapper keeps no state of its own
            // beyond it.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        /// There are no comments for Save method in the schema.
        /// </summary>
        /// <param name="writer">A System.IO.TextWriter to use. The XML declaration will indicate the encoding of this writer.</param>
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        /// There are no comments for Save method in the schema.
        /// </summary>
        /// <param name="xmlWriter">A System.Xml.XmlWriter to use.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// There are no comments for Load method in the schema.
        /// </summary>
        /// <param name="xmlFile">The URI specified must resolve to a physical file. Cannot be a null reference (Nothing in Visual Basic).</param>
        /// <returns>A far schema validated object of the type System.Xml.Linq.XElement.</returns>
        public static Helseperson Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Helseperson>(xmlFile);
        }
        
        /// <summary>
        /// There are no comments for Load method in the schema.
        /// </summary>
        /// <param name="xmlFile">A System.IO.TextReader that will be read for the content of the validation object.</param>
        /// <returns>A far schema validated object of the type System.Xml.Linq.XElement.</returns>
        public static Helseperson Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Helseperson>(xmlFile);
        }
        
        /// <summary>
        /// There are no comments for Parse method in the schema.
        /// </summary>
        /// <param name="xml">A System.String that contains XML.</param>
        /// <returns>A far schema validated object of the type System.Xml.Linq.XElement.</returns>
        public static Helseperson Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Helseperson>(xml);
        }
        
        /// <summary>
        /// There are no comments for Clone method in the schema.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The clone is built from the XML content, so it is detached from the original element
            // tree.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Helseperson>(this);
        }
        
        /// <summary>
        /// Each key needs the m254 namespace; a name in another namespace would not match the
        /// children that GetElement looks up. Adding the same name twice throws when the type is
        /// initialized.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
        }
        
        /// <summary>
        /// This attribute is an internal infrastructure and should never be used in the client side code.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no comments for XRootNamespace in the schema.
    /// </summary>
    public class XRootNamespace {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// There are no comments for M253.V2013_10_08.LegemidlerIBruk in the schema.
        /// </summary>
        public M253.V2013_10_08.LegemidlerIBruk LegemidlerIBruk {
            get {
                return (rootObject as M253.V2013_10_08.LegemidlerIBruk);
            }
        }
        
        /// <summary>
        /// There are no comments for M255.V2013_10_08.EnkeltoppforingLIB in the schema.
        /// </summary>
        public M255.V2013_10_08.EnkeltoppforingLIB EnkeltoppforingLIB {
            get {
                return (rootObject as M255.V2013_10_08.EnkeltoppforingLIB);
            }
        }
        
        /// <summary>
        /// There are no comments for M256.V2013_10_08.Rolle in the schema.
        /// </summary>
        public M256.V2013_10_08.Rolle Rolle {
            get {
                return (rootObject as M256.V2013_10_08.Rolle);
            }
        }
        
        /// <summary>
        /// There are no comments for M252.V2013_10_08.Organisasjon in the schema.
        /// </summary>
        public M252.V2013_10_08.Organisasjon Organisasjon {
            get {
                return (rootObject as M252.V2013_10_08.Organisasjon);
            }
        }
        
        /// <summary>
        /// There are no comments for M254.V2013_10_08.Helseperson in the schema.
        /// </summary>
        public M254.V2013_10_08.Helseperson Helseperson {
            get {
                return (rootObject as M254.V2013_10_08.Helseperson);
            }
        }
        
        /// <summary>
        /// Private so that only the Load and Parse factories can create an instance without a typed
        /// root, and they fill in both fields before returning.
        /// </summary>
        private XRootNamespace() {
        }
        
        public XRootNamespace(M253.V2013_10_08.LegemidlerIBruk root) {
            // The new document takes the root's untyped element as its root, so doc and rootObject
            // refer to the same XML tree.
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(M255.V2013_10_08.EnkeltoppforingLIB root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(M256.V2013_10_08.Rolle root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(M252.V2013_10_08.Organisasjon root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(M254.V2013_10_08.Helseperson root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public System.Xml.Linq.XDocument XDocument {
            get {
                return doc;
            }
        }
        
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace obj = new XRootNamespace();
            obj.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // The root type is found by element name through the MsgHead type manager. A null
            // result means the name is not mapped to any typed class.
            Xml.Schema.Linq.XTypedElement re = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(obj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // Failing here means no instance is returned whose doc is loaded but whose rootObject
            // is null.
            if ((re == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            obj.rootObject = re;
            return obj;
        }
        
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace obj = new XRootNamespace();
            obj.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement re = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(obj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((re == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            obj.rootObject = re;
            return obj;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace obj = new XRootNamespace();
            obj.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement re = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(obj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((re == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            obj.rootObject = re;
            return obj;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace obj = new XRootNamespace();
            obj.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement re = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(obj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((re == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            obj.rootObject = re;
            return obj;
        }
        
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace obj = new XRootNamespace();
            obj.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement re = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(obj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((re == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            obj.rootObject = re;
            return obj;
        }
        
        public static XRootNamespace Parse(string text) {
            XRootNamespace obj = new XRootNamespace();
            // An empty or malformed string makes XDocument.Parse throw before any type lookup
            // happens.
            obj.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement re = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(obj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((re == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            obj.rootObject = re;
            return obj;
        }
        
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace obj = new XRootNamespace();
            obj.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement re = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(obj.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((re == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            obj.rootObject = re;
            return obj;
        }
        
        public virtual void Save(string fileName) {
            // Saves the whole document, including any declaration or other top-level nodes that
            // were loaded, and not just the root element.
            doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter) {
            doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer) {
            doc.Save(writer);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
