namespace FM.Common.DataModel.MV.V2017_01_01 {
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using System.Diagnostics;

    
    /// <summary>
    /// Purpose: This is a key value pair, that can be 
    /// included as one item in a ListOfInformation container. 
    /// This type is to be used for structured and
    /// unstructured extra information.
    /// 
    /// Key is mandatory, value is not since it is valid to have a key
    /// on its own.
    ///</summary>
    public class KeyValuePair : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>Defines an explicit conversion of an <see cref="T:System.Xml.Linq.XElement" /> to a XTypedElement object.</summary>
        /// <param name="xe">The <see cref="T:System.Xml.Linq.XElement" /> that contains the LINQ to XML tree to output.</param>
        public static explicit operator KeyValuePair(System.Xml.Linq.XElement xe) {
            // Resolves through the MsgHead 2006-05-24 type manager, not one of this namespace; the
            // same instance is returned by IXMetaData.TypeManager.
            return FmTypedServices.ToXTypedElement<KeyValuePair>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once before first use of the type; the dictionary must exist before
        /// BuildElementDictionary adds to it, or the Add calls throw.
        /// </summary>
        static KeyValuePair() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Sequence model: Key must come before Value. SetElement uses this order to place a
            // new child, so setting Value first still writes Key ahead of it.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("Key", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("Value", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"))});
        }

        
        /// <summary>
        /// Default constructor of KeyValuePair
        /// </summary>
        public KeyValuePair() {
        }
        
        /// <summary>
        /// The typed value of the Key element, Is a required field.
        /// </summary>
        public string Key {
            get {
                // A missing Key element is not rejected here; what comes back then depends on
                // ParseValue, and the "required" rule is enforced by the schema, not this getter.
                return FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Key", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Key and Value keep their element names and namespace only in these literals; a
                // rename must also change BuildElementDictionary and the content model.
                this.SetElement(System.Xml.Linq.XName.Get("Key", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The typed value of the Value element.
        /// </summary>
        public string Value {
            get {
                // Value may be absent, since a key alone is valid.
                return FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Value", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Value", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // Shared static dictionary, filled once; callers must not modify it, as every
                // instance sees the same map.
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("KeyValuePair", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Marked Ftf rather than Xsd, unlike the m10 types; code that branches on
                // TypeOrigin treats this type differently.
                return SchemaOrigin.Ftf;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }


        /// <summary>
        /// Creates a deep copy of the current XTypedElement instance.
        /// </summary>
        /// <returns>
        /// A deep copy of this XTypedElement.
        /// </returns>
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<KeyValuePair>(this);
        }
        
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a duplicate name, so each element name may be registered
            // only once.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Key", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Value", "http://ehelse.no/xmlstds/eresept/mv/2017-01-01"), typeof(string));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }    
    /// <summary>
    ///Root for compiled schema.
    ///</summary>
    public class XRootNamespace {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;
        
        public Verify Verify {
            get {
                // Null when the root was typed as something other than Verify; the as-cast does
                // not throw.
                return this.rootObject as Verify;
            }
        }

        /// <summary>
        /// Used only by Load and Parse, which set doc and rootObject before returning it.
        /// </summary>
        private XRootNamespace()
        {
        }

        public XRootNamespace(Verify root) {
            // Building the document from root.Untyped ties the typed root to this document's tree.
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Exposes the XDocument associated with the document instance the schema.
        ///</summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Loads an XRootNamespace from a file.
        ///</summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace cclass = new XRootNamespace();
            cclass.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // The root element alone decides the typed class; an unrecognized root gives null and
            // is rejected below.
            XTypedElement inst = FmTypedServices.ToXTypedElement(cclass.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // Throwing here means no wrapper is ever returned without a typed root object.
            if ((inst == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            cclass.rootObject = inst;
            return cclass;
        }
        
        /// <summary>
        /// Loads an XRootNamespace from a file.
        ///</summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace cclass = new XRootNamespace();
            cclass.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            XTypedElement inst = FmTypedServices.ToXTypedElement(cclass.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((inst == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            cclass.rootObject = inst;
            return cclass;
        }
        
        /// <summary>
        /// Loads an XRootNamespace from a TextReader
        ///</summary>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace cclass = new XRootNamespace();
            cclass.doc = System.Xml.Linq.XDocument.Load(textReader);
            XTypedElement inst = FmTypedServices.ToXTypedElement(cclass.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((inst == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            cclass.rootObject = inst;
            return cclass;
        }
        
        /// <summary>
        /// Loads an XRootNamespace from a TextReader
        ///</summary>
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace cclass = new XRootNamespace();
            cclass.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            XTypedElement inst = FmTypedServices.ToXTypedElement(cclass.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((inst == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            cclass.rootObject = inst;
            return cclass;
        }
        
        /// <summary>
        /// Loads an XRootNamespace from an XmlReader
        ///</summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace cclass = new XRootNamespace();
            cclass.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            XTypedElement inst = FmTypedServices.ToXTypedElement(cclass.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((inst == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            cclass.rootObject = inst;
            return cclass;
        }
        
        /// <summary>
        /// Loads an XRootNamespace from a string
        ///</summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace cclass = new XRootNamespace();
            cclass.doc = System.Xml.Linq.XDocument.Parse(text);
            XTypedElement inst = FmTypedServices.ToXTypedElement(cclass.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((inst == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            cclass.rootObject = inst;
            return cclass;
        }
        
        /// <summary>
        /// Loads an XRootNamespace from a string
        ///</summary>
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace cclass = new XRootNamespace();
            cclass.doc = System.Xml.Linq.XDocument.Parse(text, options);
            XTypedElement inst = FmTypedServices.ToXTypedElement(cclass.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((inst == null)) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            cclass.rootObject = inst;
            return cclass;
        }
        
        /// <summary>
        /// Saves an XRootNamespace to a file.
        ///</summary>
        public virtual void Save(string fileName) {
            // Writes the XDocument, so edits made through the typed root object appear in the
            // saved output.
            this.doc.Save(fileName);
        }
        
        /// <summary>
        /// Saves an XRootNamespace to a TextWriter.
        ///</summary>
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        /// <summary>
        /// Saves an XRootNamespace to a XmlWriter.
        ///</summary>
        public virtual void Save(System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// Saves an XRootNamespace to a TextWriter.
        ///</summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }

        /// <summary>
        /// Saves an XRootNamespace to a file.
        ///</summary>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }

    }
}
