/*
 * Holds one XML document together with a typed object for its root element, where the root can be
 * any of the signature-related element types listed as properties. A public constructor takes a
 * typed element and puts its underlying XElement into a new XDocument. The static Load and Parse
 * methods read XML first and then convert the root through FmTypedServices with the MsgHead type
 * manager, throwing when no typed element results. Each typed property is a safe cast of the one
 * stored root, so at most one of them is non-null on a given instance, and Save always writes the
 * stored document.
 */
namespace FM.Common.DataModel.XmlDsig.V2000_09
{
    
    public class XRootNamespace
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        public Signature Signature
        {
            get
            {
                // The as cast gives null whenever the root is some other element type, so callers
                // test for null to learn which kind of root was loaded.
                return (rootObject as Signature);
            }
        }
        
        public SignatureValue SignatureValue
        {
            get
            {
                return (rootObject as SignatureValue);
            }
        }
        
        public SignedInfo SignedInfo
        {
            get
            {
                return (rootObject as SignedInfo);
            }
        }
        
        public CanonicalizationMethod CanonicalizationMethod
        {
            get
            {
                return (rootObject as CanonicalizationMethod);
            }
        }
        
        public SignatureMethod SignatureMethod
        {
            get
            {
                return (rootObject as SignatureMethod);
            }
        }
        
        public Reference Reference
        {
            get
            {
                return (rootObject as Reference);
            }
        }
        
        public Transforms Transforms
        {
            get
            {
                return (rootObject as Transforms);
            }
        }
        
        public Transform Transform
        {
            get
            {
                return (rootObject as Transform);
            }
        }
        
        public DigestMethod DigestMethod
        {
            get
            {
                return (rootObject as DigestMethod);
            }
        }
        
        public DigestValue DigestValue
        {
            get
            {
                return (rootObject as DigestValue);
            }
        }
        
        public KeyInfo KeyInfo
        {
            get
            {
                return (rootObject as KeyInfo);
            }
        }
        
        public KeyName KeyName
        {
            get
            {
                return (rootObject as KeyName);
            }
        }
        
        public MgmtData MgmtData
        {
            get
            {
                return (rootObject as MgmtData);
            }
        }
        
        public KeyValue KeyValue
        {
            get
            {
                return (rootObject as KeyValue);
            }
        }
        
        public RetrievalMethod RetrievalMethod
        {
            get
            {
                return (rootObject as RetrievalMethod);
            }
        }
        
        public X509Data X509Data
        {
            get
            {
                return (rootObject as X509Data);
            }
        }
        
        public PGPData PGPData
        {
            get
            {
                return (rootObject as PGPData);
            }
        }
        
        public SPKIData SPKIData
        {
            get
            {
                return (rootObject as SPKIData);
            }
        }
        
        public Object Object
        {
            get
            {
                // Object here is a type in this namespace, not System.Object, since no using
                // System is in scope and its constructor overload reads root.Untyped.
                return (rootObject as Object);
            }
        }
        
        public Manifest Manifest
        {
            get
            {
                return (rootObject as Manifest);
            }
        }
        
        public SignatureProperties SignatureProperties
        {
            get
            {
                return (rootObject as SignatureProperties);
            }
        }
        
        public SignatureProperty SignatureProperty
        {
            get
            {
                return (rootObject as SignatureProperty);
            }
        }
        
        public DSAKeyValue DSAKeyValue
        {
            get
            {
                return (rootObject as DSAKeyValue);
            }
        }
        
        public RSAKeyValue RSAKeyValue
        {
            get
            {
                return (rootObject as RSAKeyValue);
            }
        }
        
        /// <summary>
        /// Only Load and Parse use this constructor, and they set doc and rootObject right after
        /// it; an instance left like this would have null fields.
        /// </summary>
        private XRootNamespace()
        {
        }
        
        public XRootNamespace(Signature root)
        {
            // If root.Untyped already belongs to another tree, XDocument adds a copy of it, and
            // doc would then hold a different node from the one rootObject wraps; a null root
            // throws on the Untyped access.
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            // The typed root is stored after the document is built, so the two fields are set
            // together in every constructor.
            rootObject = root;
        }
        
        public XRootNamespace(SignatureValue root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(SignedInfo root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(CanonicalizationMethod root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(SignatureMethod root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(Reference root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(Transforms root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(Transform root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(DigestMethod root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(DigestValue root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(KeyInfo root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(KeyName root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(MgmtData root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(KeyValue root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(RetrievalMethod root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(X509Data root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(PGPData root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(SPKIData root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(Object root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(Manifest root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(SignatureProperties root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(SignatureProperty root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(DSAKeyValue root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(RSAKeyValue root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public System.Xml.Linq.XDocument XDocument
        {
            get
            {
                // Returns the live document, so changes made through it show in later Save calls.
                return doc;
            }
        }
        
        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace newRoot = new XRootNamespace();
            // Parse errors and file errors from XDocument.Load reach the caller unchanged, before
            // any typed conversion is tried.
            newRoot.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // Converts the root element with the shared type manager, and the result decides which
            // typed property will be non-null.
            Xml.Schema.Linq.XTypedElement element = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A null result means the root element maps to no known typed class, and the load
            // fails with an exception instead of returning an empty wrapper.
            if ((element == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            // rootObject is assigned only after the check, so a returned instance always has a
            // typed root.
            newRoot.rootObject = element;
            return newRoot;
        }
        
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace newRoot = new XRootNamespace();
            // The options go only to XDocument.Load, for example to keep whitespace or record line
            // information, and the typed conversion is unchanged.
            newRoot.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement element = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((element == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newRoot.rootObject = element;
            return newRoot;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader)
        {
            XRootNamespace newRoot = new XRootNamespace();
            // Same steps as the file overload; the reader is used but not closed here.
            newRoot.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement element = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((element == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newRoot.rootObject = element;
            return newRoot;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace newRoot = new XRootNamespace();
            newRoot.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement element = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((element == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newRoot.rootObject = element;
            return newRoot;
        }
        
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader)
        {
            XRootNamespace newRoot = new XRootNamespace();
            // Reads from an XmlReader that the caller positions and owns, then runs the same root
            // conversion and null check.
            newRoot.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement element = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((element == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newRoot.rootObject = element;
            return newRoot;
        }
        
        public static XRootNamespace Parse(string text)
        {
            XRootNamespace newRoot = new XRootNamespace();
            // Parses an XML string; text that is not well-formed XML throws from XDocument.Parse
            // before the root is converted.
            newRoot.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement element = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((element == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newRoot.rootObject = element;
            return newRoot;
        }
        
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace newRoot = new XRootNamespace();
            // Same as Parse(string), with load options passed on to XDocument.Parse.
            newRoot.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement element = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(newRoot.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((element == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newRoot.rootObject = element;
            return newRoot;
        }
        
        public virtual void Save(string fileName)
        {
            // Saves the stored document rather than rootObject, so it writes exactly what doc
            // holds when the call is made.
            doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter)
        {
            doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer)
        {
            doc.Save(writer);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options)
        {
            // SaveOptions controls formatting, for example turning off indentation, and the
            // content is the same as the other overloads.
            doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options)
        {
            // File-path version of the options overload; these Save methods are virtual, so a
            // subclass can change how the document is written.
            doc.Save(fileName, options);
        }
    }
}
