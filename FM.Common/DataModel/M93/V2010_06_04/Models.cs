/*
 * Maps an XML element with four ordered child elements in one namespace onto a typed .NET object,
 * and wraps such an element as the root of a whole XDocument. M93 keeps two static tables, filled
 * once by its static constructor, that the Xml.Schema.Linq base class reads through the explicit
 * IXMetaData members: which child name maps to which .NET type, and the order the children follow.
 * Its properties read and write children through GetElement and SetElement. Casting, loading,
 * parsing, saving and cloning are all handed to FmTypedServices. XRootNamespace reads a full
 * document, turns its root into a typed element, and keeps both so that Save writes the document.
 */
namespace FM.Common.DataModel.M93.V2010_06_04
{
    using VALMEBEX = global::FM;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    
    /// <summary>
    /// Typed view over one element whose children form a sequence; every accessor builds its child
    /// name with the same namespace string, so a child with that local name in any other namespace
    /// has a different XName and is not found.
    /// </summary>
    public class M93 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Child-name to .NET type table shared by every instance; it is filled once in the static
        /// constructor and handed out through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model shared by all instances, recording the child order ReseptId,
        /// Kansellering, RefNr, AnsattId; GetContentModel returns it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// A cast such as (M93)someElement passes the element and the MsgHead type manager instance
        /// to FmTypedServices.ToXTypedElement, so the result depends on how that manager maps the
        /// element's name.
        /// </summary>
        public static explicit operator M93(System.Xml.Linq.XElement xe)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M93>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the first use of M93, so both static tables are ready before any
        /// instance or IXMetaData member reads them.
        /// </summary>
        static M93()
        {
            // The dictionary has to exist before BuildElementDictionary runs, because that method
            // calls Add on it; swapping these two lines would throw NullReferenceException,
            // surfacing as TypeInitializationException and leaving M93 unusable.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Entries are listed in the order the children appear; a new child has to go in here
            // at its place in the sequence and also into BuildElementDictionary, or the two tables
            // disagree.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Kansellering", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AnsattId", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04"))});
        }
        
        /// <summary>
        /// Creates an instance with no child elements yet; values appear only once the property
        /// setters have been called or content is loaded.
        /// </summary>
        public M93()
        {
        }
        
        /// <summary>
        /// Text of the ReseptId child, the first in the sequence, converted as xs:string.
        /// </summary>
        public string ReseptId
        {
            get
            {
                // GetElement finds the child by its qualified name and ParseValue converts it with
                // the built-in string datatype; what an absent child yields is up to ParseValue.
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // The same xs:string datatype is passed on writing, so reading back goes through a
                // matching conversion.
                SetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Kansellering is a structured child, so it is exchanged as a typed CS element instead of
        /// as text.
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.CS Kansellering
        {
            get
            {
                // A plain reference cast of whatever GetElement returns; it relies on the
                // dictionary entry that maps this name to CS.
                return ((VALMEBEX.Common.DataModel.Stds.CS)(GetElement(System.Xml.Linq.XName.Get("Kansellering", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04"))));
            }
            set
            {
                // No datatype argument here, unlike the string properties, because the value is
                // already a typed element and not a simple value.
                SetElement(System.Xml.Linq.XName.Get("Kansellering", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04"), value);
            }
        }
        
        /// <summary>
        /// Same string pattern as ReseptId, for the third child in the sequence.
        /// </summary>
        public string RefNr
        {
            get
            {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same string pattern again, for the last child in the sequence.
        /// </summary>
        public string AnsattId
        {
            get
            {
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("AnsattId", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("AnsattId", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Explicit interface members such as this one are reachable only through an IXMetaData
        /// reference, which keeps them off the public surface of M93; this one returns the shared
        /// static table, so all instances see one mapping.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element this class stands for: local name M93 in the same
        /// namespace as its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("M93", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04");
            }
        }
        
        /// <summary>
        /// Tells the library that this class comes from an element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The same MsgHead manager instance used by the cast and by XRootNamespace, so every
        /// conversion in this class goes through one shared mapping.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// All three Save overloads pass the untyped XElement under this object to
        /// FmTypedServices.Save, so the element's current content is what gets written.
        /// </summary>
        public void Save(string xmlFile)
        {
			VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
			VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
			VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse build the instance through FmTypedServices with M93 as the requested
        /// type; any failure in reading or converting comes out of that call.
        /// </summary>
        public static M93 Load(string xmlFile)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M93>(xmlFile);
        }
        
        public static M93 Load(System.IO.TextReader xmlFile)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M93>(xmlFile);
        }

        public static M93 Parse(string xml)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M93>(xml);
        }
        
        /// <summary>
        /// Overrides the base Clone so that FmTypedServices.CloneXTypedElement produces the copy
        /// with M93 as its type.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
			return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<M93>(this);
        }
        
        /// <summary>
        /// Fills the name-to-type table; Dictionary.Add throws on a repeated key, so each child
        /// name may appear only once. For example, the Kansellering entry maps to typeof(CS), which
        /// the Kansellering getter's cast relies on.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Kansellering", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04"), typeof(VALMEBEX.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AnsattId", "http://www.kith.no/xmlstds/eresept/m93/2010-06-04"), typeof(string));
        }
        
        /// <summary>
        /// Returns the shared sequence built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    
    /// <summary>
    /// One can create instances of class XRootNamespace to access XML documents with no target
    /// namespace and the root element in the XML namespace 'http://www.kith.no/xmlstds/eresept/m93/2010-06-04'.
    /// In the case when one needs to access XML documents with multiple root elements, with or
    /// without target namespace, use instances of the XNamespace class.
    /// </summary>
    public class XRootNamespace
    {
        
        /// <summary>
        /// Document written by every Save overload; set by the public constructor or by a Load or
        /// Parse method before it returns.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Typed wrapper of the document root, kept as the base type so the M93 property can test
        /// it with an as cast.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Yields null whenever the stored root is not an M93, because of the as cast.
        /// </summary>
        public M93 M93
        {
            get
            {
                return this.rootObject as M93;
            }
        }

        /// <summary>
        /// Private so that the static Load and Parse methods can create an empty holder and fill
        /// doc and rootObject themselves.
        /// </summary>
        private XRootNamespace()
        {
        }
        
        /// <summary>
        /// Builds a new XDocument around the element under root and keeps root itself; a null root
        /// fails on the Untyped access with NullReferenceException.
        /// </summary>
        public XRootNamespace(M93 root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public System.Xml.Linq.XDocument XDocument
        {
            get
            {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Each Load and Parse overload follows the same steps: read the XDocument, convert its
        /// Root with the MsgHead type manager, throw LinqToXsdException if that gives null, and
        /// only then store the typed root. The holder is returned only on success, so a caller
        /// never receives one without a typed root.
        /// </summary>
        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace xrt = new XRootNamespace();
            xrt.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xrt.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A null result means the root could not be mapped to a typed class; the check turns
            // that into an exception instead of a holder whose M93 property is always null.
            if ((rootObject == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xrt.rootObject = rootObject;
            return xrt;
        }
        
        /// <summary>
        /// As above, but LoadOptions go to XDocument.Load, for example to keep whitespace or record
        /// line information.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace xrt = new XRootNamespace();
            xrt.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xrt.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xrt.rootObject = rootObject;
            return xrt;
        }
        
        /// <summary>
        /// Same steps, reading from a TextReader that the caller keeps and disposes.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader)
        {
            XRootNamespace xrt = new XRootNamespace();
            xrt.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xrt.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xrt.rootObject = rootObject;
            return xrt;
        }
        
        /// <summary>
        /// TextReader input with LoadOptions; the root check is the same.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace xrt = new XRootNamespace();
            xrt.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xrt.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xrt.rootObject = rootObject;
            return xrt;
        }
        
        /// <summary>
        /// Same steps from an XmlReader, whose own settings govern how the input is read.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader)
        {
            XRootNamespace xrt = new XRootNamespace();
            xrt.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xrt.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xrt.rootObject = rootObject;
            return xrt;
        }
        
        /// <summary>
        /// Same steps from XML text held in memory instead of a file or reader.
        /// </summary>
        public static XRootNamespace Parse(string text)
        {
            XRootNamespace xrt = new XRootNamespace();
            xrt.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xrt.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xrt.rootObject = rootObject;
            return xrt;
        }
        
        /// <summary>
        /// In-memory text with LoadOptions; the root check is unchanged.
        /// </summary>
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace xrt = new XRootNamespace();
            xrt.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xrt.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xrt.rootObject = rootObject;
            return xrt;
        }
        
        /// <summary>
        /// Save overloads write doc and not rootObject; every instance handed out by a constructor
        /// or factory has doc set.
        /// </summary>
        public virtual void Save(string fileName)
        {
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
        
        /// <summary>
        /// SaveOptions such as DisableFormatting control indentation of the written text.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options)
        {
            doc.Save(textWriter, options);
        }
        
        /// <summary>
        /// File-name variant taking SaveOptions, writing the same document.
        /// </summary>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options)
        {
            doc.Save(fileName, options);
        }
    }
}
