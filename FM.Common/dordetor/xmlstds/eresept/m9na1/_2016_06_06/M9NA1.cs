/*
 * Maps the M9NA1 request message onto typed .NET objects over LINQ to XML, so callers read and
 * write its IdKunde and RefNr children as properties rather than raw XElements. An M9NA1 wraps one
 * element: its properties find children by qualified name, and a name-to-type map and a content
 * model, built once in the static constructor, tell the LINQ to XSD runtime what type each child
 * has and in what order the children come. XRootNamespace holds a whole XDocument together with
 * its typed root, filled either from an existing M9NA1 or by one of its Load and Parse overloads.
 * Both types resolve element types through the same LinqToXsdTypeManager instance from the MsgHead
 * model.
 */
namespace dordetor.xmlstds.eresept.m9na1._2016_06_06 {
    using VALMEBEX = global::FM;
    
    
    /// <summary>
    ///Forespørsel om info om resepter som kan fornyes 
    ///Request for information about prescriptions that can be refreshed</summary>
    public class M9NA1 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper for the repeating RefNr children. It stays null until RefNr is first
        /// read or is assigned a non-null list, and assigning null resets it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefNrField;
        
        /// <summary>
        /// Maps each child element name to its .NET type: IdKunde to Ident and RefNr to string.
        /// BuildElementDictionary fills it once, and the runtime reads it through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Gives the schema order of the children as a sequence, IdKunde followed by RefNr.
        /// GetContentModel hands it to the runtime.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>Explicit conversion from XElement</summary>
        public static explicit operator M9NA1(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as M9NA1 through the same type manager that the rest of
            // this file uses, so the cast resolves types the same way as Load, Parse and
            // XRootNamespace.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<M9NA1>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the type is first used.
        /// </summary>
        static M9NA1() {
            // The dictionary must exist before BuildElementDictionary adds to it. Otherwise the
            // Add calls would hit a null field and the type initializer would fail.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The sequence puts IdKunde before RefNr. The element dictionary says which type each
            // name maps to, and this says where each name sits.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("IdKunde", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"))});
        }
        
        /// <summary>
        /// Holds no state of its own. Instance data lives in the wrapped element and in the lazily
        /// built RefNrField.
        /// </summary>
        public M9NA1() {
        }

        /// <summary>Kunden i apoteket som eier opplysninger det er spurt om Apotheket's customer who owns the information requested</summary>
        public VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident IdKunde {
            get {
                // Looks up the IdKunde child by its full qualified name. The namespace must match
                // exactly, so an IdKunde element in any other namespace is not found here.
                System.Xml.Linq.XElement xe = GetElement(System.Xml.Linq.XName.Get("IdKunde", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"));
                return ((VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident)(xe));
            }
            set {
                // Writes the value under the IdKunde name. The content model lets the runtime keep
                // it ahead of any RefNr children.
                SetElement(System.Xml.Linq.XName.Get("IdKunde", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"), value);
            }
        }
        
        /// <summary>Referansenr i referanse databasen (dersom kunden er uten forsikring, sendes ikke refnr) Ref number in the reference database (if the customer is without insurance, Ref no. is not submitted)</summary>
        public System.Collections.Generic.IList<string> RefNr {
            get {
                // The wrapper is built on the first read and reused afterwards, so repeated reads
                // return the same list object.
                if ((this.RefNrField == null)) {
                    // The list is bound to this element, to the xs:string datatype and to the
                    // RefNr name, so each entry stands for one RefNr child holding text.
                    this.RefNrField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"));
                }
                return this.RefNrField;
            }
            set {
                // Null only drops the cached wrapper. The next read builds a fresh one through the
                // getter.
                if ((value == null)) {
                    this.RefNrField = null;
                    return;
                }
                // With no wrapper yet, Initialize creates one bound to this element and fills it
                // from value. Otherwise SetList replaces the contents of the existing wrapper with
                // value.
                if ((this.RefNrField == null)) {
                    this.RefNrField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, value, System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"));
                }
                else {
                    Xml.Schema.Linq.XTypedServices.SetList<string>(this.RefNrField, value);
                }
            }
        }
        
        /// <summary>
        /// The explicit interface members below are read by the LINQ to XSD runtime rather than by
        /// callers. They expose the static metadata built in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The element's own qualified name. It shares its namespace with the IdKunde and
                // RefNr children.
                return System.Xml.Linq.XName.Get("M9NA1", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.XmlSchema;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // This is the same type manager instance as in the cast operator and in
                // XRootNamespace, so every conversion resolves types alike.
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves only the wrapped element (Untyped), not an enclosing document. XRootNamespace.Save
        /// writes its whole XDocument instead.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse build a typed M9NA1 from a file path, a reader or a string through
        /// XTypedServices.
        /// </summary>
        public static M9NA1 Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<M9NA1>(xmlFile);
        }
        
        public static M9NA1 Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<M9NA1>(xmlFile);
        }
        
        public static M9NA1 Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<M9NA1>(xml);
        }

        /// <summary>
        /// Returns a copy typed as M9NA1, made through XTypedServices, instead of handing back this
        /// instance.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<M9NA1>(this);
        }
        
        /// <summary>
        /// Called only from the static constructor, and only once. Dictionary.Add throws on a
        /// repeated key, so each name may appear here only once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("IdKunde", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"), typeof(VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m9na1/2016-06-06"), typeof(string));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    
    /// <summary>Provide strong type access to the root XML element.</summary>
    public class XRootNamespace {
        
        /// <summary>
        /// doc is the whole document and rootObject is its typed root. The public constructor sets
        /// both together, and so does every Load and Parse overload.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Uses "as", so this returns null instead of throwing when the root was converted to some
        /// other type known to the shared type manager.
        /// </summary>
        public M9NA1 M9NA1 {
            get {
                return (this.rootObject as M9NA1);
            }
        }
        
        /// <summary>
        /// Private, so only Load and Parse create instances this way, and each of them fills doc
        /// and rootObject before returning.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// root must not be null, because root.Untyped is read at once. The new document holds
        /// root's element, while rootObject keeps the typed wrapper.
        /// </summary>
        public XRootNamespace(M9NA1 root) {
            this.doc = new System.Xml.Linq.XDocument(new object[] {
                        root.Untyped});
            this.rootObject = root;
        }

        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Every Load and Parse overload follows the same steps: read the XDocument, convert its
        /// Root with the shared type manager, and throw LinqToXsdException when no typed element
        /// comes back. A change to one overload belongs in all six.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A null result means the root element matched nothing in the type manager. The
            // half-built instance is dropped rather than returned.
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
            return instance;
        }
        
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
            return instance;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
            return instance;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
            return instance;
        }
        
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
            return instance;
        }
        
        public static XRootNamespace Parse(string text) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
            return instance;
        }
        
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace instance = new XRootNamespace();
            instance.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
            return instance;
        }
        
        /// <summary>
        /// These Save overloads write doc as a whole, not only the root element.
        /// </summary>
        public virtual void Save(string fileName) {
            this.doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// The SaveOptions value passes straight to XDocument.Save, for example
        /// SaveOptions.DisableFormatting to write without indentation.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
