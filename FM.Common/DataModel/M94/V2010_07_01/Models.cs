/*
 * Maps an element with two ordered children, a date and a typed MO element, onto the Egenandel
 * class, and wraps a document whose root is either Egenandel or ReseptNedlasting. Egenandel's
 * static constructor fills a name-to-type table and a sequence content model once; the
 * Xml.Schema.Linq base reads them through the explicit IXMetaData members. Properties go through
 * GetElement and SetElement, while casting, loading, parsing, saving and cloning are handed to
 * FmTypedServices. XRootNamespace reads a whole XDocument, converts its root with the MsgHead type
 * manager, and exposes the result through whichever typed property matches its class.
 */
namespace FM.Common.DataModel.M94.V2010_07_01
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
    /// Typed view over one element whose two children share a single namespace string; a child with
    /// the same local name in another namespace is a different XName and is not seen.
    /// </summary>
    public class Egenandel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Name-to-type table shared by all instances, filled once by the static constructor and
        /// read through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence model fixing the order StartEgenandelsperiode, then BetaltEgenandel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// A cast such as (Egenandel)someElement relies on FmTypedServices.ToXTypedElement and the
        /// MsgHead type manager instance to recognise the element.
        /// </summary>
        public static explicit operator Egenandel(System.Xml.Linq.XElement xe)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Egenandel>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once before the first use of Egenandel, so the tables are ready before any instance
        /// reads them.
        /// </summary>
        static Egenandel()
        {
            // Must precede BuildElementDictionary, which calls Add on this dictionary; in the
            // other order the static constructor throws and the type cannot be used at all.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Child order in the sequence; a new child belongs here at its position and in
            // BuildElementDictionary as well.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"))});
        }
        
        /// <summary>
        /// Creates an instance with no child elements yet.
        /// </summary>
        public Egenandel()
        {
        }
        
        /// <summary>
        /// Date child read and written as System.DateTime through the built-in xs:date datatype,
        /// not xs:dateTime.
        /// </summary>
        public System.DateTime StartEgenandelsperiode
        {
            get
            {
                // ParseValue receives the child found by GetElement and the date datatype; how an
                // absent child is handled is up to ParseValue.
                return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(GetElement(System.Xml.Linq.XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set
            {
                // Writing passes the same date datatype, so the value is stored in date form and
                // read back by a matching conversion.
                SetElement(System.Xml.Linq.XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Second child, exchanged as a typed MO element instead of as text.
        /// </summary>
        public VALMEBEX.Common.DataModel.Stds.MO BetaltEgenandel
        {
            get
            {
                // Reference cast of the element GetElement returns; it depends on the dictionary
                // mapping this name to MO.
                return ((VALMEBEX.Common.DataModel.Stds.MO)(GetElement(System.Xml.Linq.XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"))));
            }
            set
            {
                // No datatype argument, since the value is a typed element and not a simple value.
                SetElement(System.Xml.Linq.XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), value);
            }
        }
        
        /// <summary>
        /// Explicit IXMetaData member, reachable only through that interface; returns the shared
        /// static table.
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
        /// Qualified name of this element: local name Egenandel in the same namespace as its
        /// children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01");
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
        /// Shares the MsgHead manager instance with the cast and XRootNamespace, so conversions use
        /// one mapping.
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
        /// The three Save overloads write the untyped element under this object through
        /// FmTypedServices.Save.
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
        /// Load and Parse request an Egenandel from FmTypedServices; reading and conversion errors
        /// come from that call.
        /// </summary>
        public static Egenandel Load(string xmlFile)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Egenandel>(xmlFile);
        }
        
        public static Egenandel Load(System.IO.TextReader xmlFile)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Egenandel>(xmlFile);
        }

        public static Egenandel Parse(string xml)
        {
            return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Egenandel>(xml);
        }
        
        /// <summary>
        /// Produces the copy through CloneXTypedElement with Egenandel as its type.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
			return VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Egenandel>(this);
        }
        
        /// <summary>
        /// Dictionary.Add rejects a repeated key, so each child name is listed once; the MO entry
        /// is what the BetaltEgenandel getter's cast depends on.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m94/2010-07-01"), typeof(VALMEBEX.Common.DataModel.Stds.MO));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    
    /// <summary>
    /// One can create instances of class XRootNamespace to access XML documents with no target
    /// namespace and the root element in the XML namespace 'http://www.kith.no/xmlstds/eresept/m94/2010-07-01'.
    /// In the case when one needs to access XML documents with multiple root elements, with or
    /// without target namespace, use instances of the XNamespace class.
    /// </summary>
    public class XRootNamespace
    {
        
        /// <summary>
        /// Document written by the Save overloads; set before any instance is returned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Typed root of either accepted class, stored as the base type so each property can test
        /// it with as.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Yields null unless the root was converted to ReseptNedlasting; at most one of the two
        /// root properties is non-null at a time.
        /// </summary>
        public ReseptNedlasting ReseptNedlasting
        {
            get
            {
                return this.rootObject as ReseptNedlasting;
            }
        }
        
        /// <summary>
        /// Yields null unless the root is an Egenandel.
        /// </summary>
        public Egenandel Egenandel
        {
            get
            {
                return this.rootObject as Egenandel;
            }
        }

        /// <summary>
        /// Private so the static factories can create an empty holder and fill both fields
        /// themselves.
        /// </summary>
        private XRootNamespace()
        {
        }
        
        /// <summary>
        /// Wraps the element under root in a new XDocument and keeps root; a null root throws
        /// NullReferenceException on the Untyped access.
        /// </summary>
        public XRootNamespace(ReseptNedlasting root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Same as the other constructor, for an Egenandel root.
        /// </summary>
        public XRootNamespace(Egenandel root)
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
        /// Every Load and Parse overload reads the XDocument, converts its Root with the MsgHead
        /// type manager, throws LinqToXsdException when that yields null, and only then stores the
        /// root and returns. A root of neither class therefore ends in an exception rather than in
        /// a holder with both properties null.
        /// </summary>
        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace xrt = new XRootNamespace();
            xrt.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            Xml.Schema.Linq.XTypedElement rootObject = VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(xrt.doc.Root, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObject == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            xrt.rootObject = rootObject;
            return xrt;
        }
        
        /// <summary>
        /// LoadOptions are passed to XDocument.Load, for example to keep whitespace or record line
        /// information.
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
        /// Reads from a caller-owned TextReader, with the same root check.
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
        /// TextReader input with LoadOptions; the conversion and check are the same.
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
        /// Reads through an XmlReader, whose own settings govern the input.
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
        /// Parses XML text held in memory instead of reading a file or stream.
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
        /// Every Save overload writes doc, not rootObject.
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
        /// SaveOptions such as DisableFormatting control indentation of the output.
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
