/*
 * Typed LINQ to XSD wrapper for the M95 message root element. The M95 class exposes four child
 * elements (Fnr, AlleResepter, RefNr and Komprimering) as properties that read and write the
 * underlying XML through the base XTypedElement. XRootNamespace pairs an XDocument with the typed
 * object mapped from that document's root. Static setup in M95 fills a name-to-type dictionary and
 * a sequence content model once per type. The IXMetaData members hand both of these to the
 * library, together with the shared type manager from the MsgHead namespace. Loading parses into
 * an XDocument first and then maps the root to a typed element; saving writes either the single
 * wrapped element or the whole document.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;
using System.Collections.Generic;

namespace FM.Common.DataModel.M95.V2018_07_01
{
    /// <summary>
    /// Typed view over one M95 element. Each property goes through the base class to the element it
    /// holds, and the only instance state kept here is the cached RefNr list wrapper.
    /// </summary>
    public class M95 : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list wrapper for the repeating RefNr children. It is created on the first read of
        /// RefNr and dropped when null is assigned to RefNr.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XSimpleList<String> RefNrField;

        /// <summary>
        /// Shared by all instances and returned through IXMetaData.LocalElementsDictionary. It maps
        /// each child element name to the CLR type its content converts to and is filled once by
        /// BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Holds the schema sequence Fnr, AlleResepter, RefNr, Komprimering. It is assigned in the
        /// static constructor and handed out by GetContentModel, so the library knows the expected
        /// order of the children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        /// <summary>
        /// Conversion from XElement to FM.Common.DataModel.M95.V2018_07_01.M95
        /// </summary>
        public static explicit operator M95(XElement xe)
        {
            // The type manager passed here is the same MsgHead instance that the TypeManager
            // member returns, so this explicit cast and the library resolve element names to
            // classes through one shared registry.
            return XTypedServices.ToXTypedElement<M95>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static M95()
        {
            // The dictionary is filled before the content model is built. Both happen once per
            // type, and Dictionary.Add throws on a name that is already present, so
            // BuildElementDictionary must not run a second time.
            BuildElementDictionary();
            // Content model order follows the argument order, so reordering these entries changes
            // the child sequence the library expects for M95.
            contentModel = new SequenceContentModelEntity
              (
                 new NamedContentModelEntity(XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01")), 
                 new NamedContentModelEntity(XName.Get("AlleResepter", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01")), 
                 new NamedContentModelEntity(XName.Get("RefNr", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01")), 
                 new NamedContentModelEntity(XName.Get("Komprimering", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01"))
              );
        }

        public M95()
        {
        }
        public System.String Fnr
        {
            get
            {
                // The built-in xs:string datatype is used by both ParseValue here and SetElement
                // in the setter, so reading and writing go through the same schema conversion.
                return XTypedServices.ParseValue<System.String>(base.GetElement(XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        /// AlleResepter is a complex child of type CS. No value conversion is done: the getter
        /// casts the object GetElement returns, and the setter passes the typed object straight to
        /// SetElement.
        /// </summary>
        public FM.Common.DataModel.Stds.CS AlleResepter
        {
            get
            {
                return (FM.Common.DataModel.Stds.CS)base.GetElement(XName.Get("AlleResepter", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01"));
            }
            set
            {
                base.SetElement(XName.Get("AlleResepter", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01"), value);
            }
        }
        public IList<System.String> RefNr
        {
            get
            {
                // The wrapper is built lazily and kept in RefNrField, so repeated reads return the
                // same list object bound to this element, and edits to it act on the RefNr
                // children.
                if (RefNrField == null)
                    RefNrField = new XSimpleList<System.String>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("RefNr", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01"));
                return RefNrField;
            }
            set
            {
                // There are three cases. Null discards the cached wrapper; a first non-null
                // assignment builds a wrapper already filled from value through Initialize; a
                // later assignment replaces the contents of the existing wrapper through SetList.
                if (value == null)
                    RefNrField = null;
                else if (RefNrField == null)
                    RefNrField = XSimpleList<System.String>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("RefNr", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01"));
                else
                    XTypedServices.SetList(RefNrField, value);
            }
        }
        public System.Int32 Komprimering
        {
            get
            {
                // The child text is converted with the xs:int datatype, so text such as 3 reads
                // back as the Int32 value 3, and the setter writes an Int32 back as its xs:int
                // text.
                return XTypedServices.ParseValue<System.Int32>(base.GetElement(XName.Get("Komprimering", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Komprimering", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }

        /// <summary>
        /// These IXMetaData members are explicit interface implementations, so they are reachable
        /// only through an IXMetaData reference. Through them the library gets the element name,
        /// child types, content model, origin and type manager of M95.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get { return M95.localElementDictionary; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            // The schema name pairs the local name M95 with the message namespace. The library
            // compares a root element against it when mapping XML to this class.
            get { return XName.Get("M95", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01"); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            // Reports that this type comes from an element declaration rather than from a composed
            // type.
            get { return SchemaOrigin.Element; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }
        /// <summary>
        /// Save M95-element to file.
        /// </summary>
        public void Save(string xmlFile)
        {
            // Untyped is the XElement behind this object, so every Save overload writes only the
            // M95 element and its descendants, not any document that contains it.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        /// <summary>
        /// Save M95-element to a text writer.
        /// </summary>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }
        /// <summary>
        /// Save M95-element to an XML writer.
        /// </summary>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        /// <summary>
        /// Load M95-element from file.
        /// </summary>
        new public static M95 Load(string xmlFile)
        {
            // The new modifier hides an inherited static Load so that callers get an M95 back
            // directly. The TextReader overload follows the same path.
            return XTypedServices.Load<M95>(xmlFile);
        }
        /// <summary>
        /// Load M95-element from a text reader.
        /// </summary>
        new public static M95 Load(TextReader xmlFile)
        {
            return XTypedServices.Load<M95>(xmlFile);
        }
        /// <summary>
        /// Create instance of M95 from string.
        /// </summary>
        public static M95 Parse(string xml)
        {
            // The string must contain the markup of an M95 element. The result comes from the
            // generic XTypedServices parser typed as M95.
            return XTypedServices.Parse<M95>(xml);
        }
        public override XTypedElement Clone()
        {
            // Returns the result of CloneXTypedElement for M95, but through the base XTypedElement
            // return type, so callers must cast to reach the M95 properties.
            return XTypedServices.CloneXTypedElement<M95>(this);
        }

        private static void BuildElementDictionary()
        {
            // Each entry pairs a child name with the CLR type of its content. RefNr has a single
            // entry although it repeats, because the dictionary is keyed by name.
            M95.localElementDictionary.Add(XName.Get("Fnr", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01"), typeof(System.String));
            M95.localElementDictionary.Add(XName.Get("AlleResepter", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01"), typeof(FM.Common.DataModel.Stds.CS));
            M95.localElementDictionary.Add(XName.Get("RefNr", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01"), typeof(System.String));
            M95.localElementDictionary.Add(XName.Get("Komprimering", "http://www.ehelse.no/xmlstds/eresept/m95/2018-07-01"), typeof(System.Int32));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Every instance returns the same content model object built in the static
            // constructor.
            return M95.contentModel;
        }
    }
    ///<summary>Class for dealing with XML documents.</summary>
    public class XRootNamespace
    {
        /// <summary>
        /// doc and rootObject are set together: by the public constructor from an existing typed
        /// root, or by Load and Parse from a parsed document whose root is then mapped to a typed
        /// object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XDocument doc;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XTypedElement rootObject;

        ///<summary>Return XML root element for existing XML document or new XML root element.</summary>
        public M95 M95
        {
            get
            {
                // The as cast yields null when the shared type manager mapped the root to a type
                // other than M95.
                return rootObject as M95;
            }
        }
        /// <summary>
        /// Kept private so that an instance without a document exists only inside Load and Parse,
        /// which fill both fields before returning it.
        /// </summary>
        private XRootNamespace()
        {
        }

        public XRootNamespace(M95 root)
        {
            // The XDocument constructor adds root.Untyped as the document root. Under XDocument
            // rules, an element that already has a parent is copied instead, and then rootObject
            // does not wrap the element held by doc.
            doc = new XDocument(root.Untyped);
            rootObject = root;
        }
        ///<summary>Main XDocument for an XML document</summary>
        public System.Xml.Linq.XDocument XDocument
        {
            get { return doc; }
        }
        ///<summary>Load XRootNamespace from XML document in storage</summary>
        public static new XRootNamespace Load(System.String xmlFile)
        {
            XRootNamespace xRootObject = new XRootNamespace();
            // This is the first of six Load and Parse overloads that share one pattern and differ
            // only in their source and options. Each reads the XML into an XDocument, maps
            // doc.Root through the shared type manager and stores both results.
            xRootObject.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            XTypedElement t = XTypedServices.ToXTypedElement(xRootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // When the mapping returns null, this throws LinqToXsdException, so a successful
            // return leaves rootObject non-null.
            if (t == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xRootObject.rootObject = t;
            return xRootObject;
        }
        ///<summary>Load XRootNamespace from XML document in storage</summary>
        public static new XRootNamespace Load(System.String xmlFile, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace xRootObject = new XRootNamespace();
            // LoadOptions goes straight to XDocument.Load, so flags such as PreserveWhitespace or
            // SetLineInfo affect the document before it is mapped.
            xRootObject.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            XTypedElement t = XTypedServices.ToXTypedElement(xRootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (t == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xRootObject.rootObject = t;
            return xRootObject;
        }
        ///<summary>Load XRootNamespace from XML document in storage</summary>
        public static new XRootNamespace Load(System.IO.TextReader textReader)
        {
            XRootNamespace xRootObject = new XRootNamespace();
            xRootObject.doc = System.Xml.Linq.XDocument.Load(textReader);
            XTypedElement t = XTypedServices.ToXTypedElement(xRootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (t == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xRootObject.rootObject = t;
            return xRootObject;
        }
        ///<summary>Load XRootNamespace from XML document in storage</summary>
        public static new XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace xRootObject = new XRootNamespace();
            xRootObject.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            XTypedElement t = XTypedServices.ToXTypedElement(xRootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (t == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xRootObject.rootObject = t;
            return xRootObject;
        }
        ///<summary>Load XRootNamespace from XML document in storage</summary>
        public static new XRootNamespace Load(System.Xml.XmlReader xmlReader)
        {
            XRootNamespace xRootObject = new XRootNamespace();
            xRootObject.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            XTypedElement t = XTypedServices.ToXTypedElement(xRootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (t == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xRootObject.rootObject = t;
            return xRootObject;
        }
        ///<summary>Load XRootNamespace from XML fragment in string</summary>
        public static new XRootNamespace Parse(System.String text)
        {
            XRootNamespace xRootObject = new XRootNamespace();
            // Parse expects the full text of a document whose root is the element to map; text
            // with no single root element fails inside XDocument.Parse before any mapping.
            xRootObject.doc = System.Xml.Linq.XDocument.Parse(text);
            XTypedElement t = XTypedServices.ToXTypedElement(xRootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (t == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xRootObject.rootObject = t;
            return xRootObject;
        }
        ///<summary>Load XRootNamespace from XML fragment in string</summary>
        public static new XRootNamespace Parse(System.String text, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace xRootObject = new XRootNamespace();
            xRootObject.doc = System.Xml.Linq.XDocument.Parse(text, options);
            XTypedElement t = XTypedServices.ToXTypedElement(xRootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if (t == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            xRootObject.rootObject = t;
            return xRootObject;
        }
        ///<summary>Save XRootNamespace to XML document in storage</summary>
        public virtual void Save(System.String fileName)
        {
            // Writes the whole XDocument rather than only the root element, as M95.Save does.
            doc.Save(fileName);
        }
        ///<summary>Save XRootNamespace to XML document</summary>
        public virtual void Save(System.IO.TextWriter textWriter)
        {
            doc.Save(textWriter);
        }
        ///<summary>Save XRootNamespace to XML document</summary>
        public virtual void Save(System.Xml.XmlWriter writer)
        {
            doc.Save(writer);
        }
        ///<summary>Save XRootNamespace to XML document</summary>
        public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options)
        {
            // SaveOptions such as DisableFormatting control whether indentation is added to the
            // output.
            doc.Save(textWriter, options);
        }
        ///<summary>Save XRootNamespace to XML document in storage</summary>
        public virtual void Save(System.String fileName, SaveOptions options)
        {
            doc.Save(fileName, options);
        }

    }
}
#pragma warning restore 1591
