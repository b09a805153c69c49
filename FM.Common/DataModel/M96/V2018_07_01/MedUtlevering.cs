/*
 * Typed LINQ to XSD wrapper for the Utlevering element of the M96 message. It exposes six child
 * elements as properties that convert between XML text and string, PQ, decimal and DateTime values
 * on the underlying element. Static setup fills a child name-to-type dictionary and a sequence
 * content model once per type. The IXMetaData members hand both to the library along with the
 * shared MsgHead type manager. A seventh, read-only property reads the TidspunktSisteUtlevering
 * text directly through DateTimeOffset parsing. XRootNamespace pairs an XDocument with the typed
 * object mapped from its root and exposes that root through an M96-typed property.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;
using System.Collections.Generic;

namespace FM.Common.DataModel.M96.V2018_07_01
{
    /// <summary>
    /// Typed view over one Utlevering element. It keeps no instance fields, so every property reads
    /// and writes the element held by the base class. Unlike M95, it declares no Save, Load or
    /// Parse members of its own.
    /// </summary>
    public class Utlevering : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared by all instances and returned through IXMetaData.LocalElementsDictionary. It is
        /// filled once by BuildElementDictionary with the six child names and their CLR types.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Holds the schema sequence of the six children, from Varenr through
        /// TidspunktSisteUtlevering. It is assigned in the static constructor and returned by
        /// GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        public static explicit operator Utlevering(XElement xe)
        {
            // Converts an XElement through the shared MsgHead type manager, the same instance the
            // TypeManager member returns.
            return XTypedServices.ToXTypedElement<Utlevering>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Utlevering()
        {
            // The dictionary is filled before the content model is built, and each runs once per
            // type. Because Dictionary.Add throws on a repeated name, BuildElementDictionary must
            // not run again.
            BuildElementDictionary();
            // The argument order here is the child order the library expects, so it must stay
            // aligned with the schema sequence.
            contentModel = new SequenceContentModelEntity
              (
                 new NamedContentModelEntity(XName.Get("Varenr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")), 
                 new NamedContentModelEntity(XName.Get("NavnFormStyrke", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")), 
                 new NamedContentModelEntity(XName.Get("Pakningsstr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")), 
                 new NamedContentModelEntity(XName.Get("AntallPakningerUtlevertTotalt", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")), 
                 new NamedContentModelEntity(XName.Get("AntallPakningerUtlevertSiste", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")), 
                 new NamedContentModelEntity(XName.Get("TidspunktSisteUtlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"))
              );
        }

        public Utlevering()
        {
        }
        public System.String Varenr
        {
            get
            {
                // Varenr and NavnFormStyrke both read and write their child text through the
                // built-in xs:string datatype.
                return XTypedServices.ParseValue<System.String>(base.GetElement(XName.Get("Varenr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Varenr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        public System.String NavnFormStyrke
        {
            get
            {
                return XTypedServices.ParseValue<System.String>(base.GetElement(XName.Get("NavnFormStyrke", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("NavnFormStyrke", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        public FM.Common.DataModel.Stds.PQ Pakningsstr
        {
            get
            {
                // Pakningsstr is a complex child of type PQ. The getter casts the element object,
                // and the setter passes the typed object to SetElement with no datatype
                // conversion.
                return (FM.Common.DataModel.Stds.PQ)base.GetElement(XName.Get("Pakningsstr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"));
            }
            set
            {
                base.SetElement(XName.Get("Pakningsstr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value);
            }
        }
        public System.Decimal AntallPakningerUtlevertTotalt
        {
            get
            {
                // The child text is converted with the xs:decimal datatype. Text such as 2.5 reads
                // as 2.5m, and the fraction is kept exactly; the Siste property below works the
                // same way.
                return XTypedServices.ParseValue<System.Decimal>(base.GetElement(XName.Get("AntallPakningerUtlevertTotalt", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("AntallPakningerUtlevertTotalt", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }
        public System.Decimal AntallPakningerUtlevertSiste
        {
            get
            {
                return XTypedServices.ParseValue<System.Decimal>(base.GetElement(XName.Get("AntallPakningerUtlevertSiste", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("AntallPakningerUtlevertSiste", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }
        public System.DateTime TidspunktSisteUtlevering
        {
            get
            {
                // The child text is converted with the xs:dateTime datatype on read, and the
                // setter writes a DateTime back through that same datatype.
                return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("TidspunktSisteUtlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("TidspunktSisteUtlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }

        /// <summary>
        /// These IXMetaData members are explicit interface implementations reachable only through
        /// an IXMetaData reference. They give the library the name, child types, content model,
        /// origin and type manager of Utlevering.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get { return Utlevering.localElementDictionary; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("Utlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            // Reports the type as coming from a composition rather than from an element
            // declaration, which is what the M95 class reports.
            get { return SchemaOrigin.Composition; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }
        public override XTypedElement Clone()
        {
            // Returns the result of CloneXTypedElement for Utlevering, typed as the base
            // XTypedElement, so callers must cast to reach the properties.
            return XTypedServices.CloneXTypedElement<Utlevering>(this);
        }

        private static void BuildElementDictionary()
        {
            // Each entry pairs a child name with the CLR type of its content. PQ is listed for
            // Pakningsstr because that child holds a complex value, not text.
            Utlevering.localElementDictionary.Add(XName.Get("Varenr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(System.String));
            Utlevering.localElementDictionary.Add(XName.Get("NavnFormStyrke", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(System.String));
            Utlevering.localElementDictionary.Add(XName.Get("Pakningsstr", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(FM.Common.DataModel.Stds.PQ));
            Utlevering.localElementDictionary.Add(XName.Get("AntallPakningerUtlevertTotalt", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(System.Decimal));
            Utlevering.localElementDictionary.Add(XName.Get("AntallPakningerUtlevertSiste", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(System.Decimal));
            Utlevering.localElementDictionary.Add(XName.Get("TidspunktSisteUtlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(System.DateTime));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Every instance returns the same content model object built in the static
            // constructor.
            return Utlevering.contentModel;
        }
    
    /// <summary>
    /// Read-only companion to TidspunktSisteUtlevering that reads the same child element by name.
    /// </summary>
    public System.DateTime DatoSisteUtlevering
        {
            get
            {
                // Reads the raw text of the TidspunktSisteUtlevering child and parses it with
                // DateTimeOffset.Parse instead of the schema datatype. Taking DateTime keeps the
                // clock time as written and drops the offset: text ending in T10:00:00+02:00
                // yields 10:00 with Kind Unspecified.
                return System.DateTimeOffset.Parse(base.GetElement(XName.Get("TidspunktSisteUtlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")).Value).DateTime;

            }
        }       

    }
    ///<summary>Class for dealing with XML documents.</summary>
    public class XRootNamespace
    {
        /// <summary>
        /// doc and rootObject are set together: by the public constructor from a typed root, or by
        /// Load and Parse from a parsed document whose root is then mapped to a typed object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XDocument doc;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XTypedElement rootObject;

        ///<summary>Return XML root element for existing XML document or new XML root element.</summary>
        public M96 M96
        {
            get
            {
                // The as cast yields null when the shared type manager mapped the root to
                // something other than M96.
                return rootObject as M96;
            }
        }
        /// <summary>
        /// Kept private so that an instance without a document exists only inside Load and Parse,
        /// which fill both fields before returning.
        /// </summary>
        private XRootNamespace()
        {
        }

        public XRootNamespace(M96 root)
        {
            // The XDocument constructor adds root.Untyped as its root. Under XDocument rules, an
            // element that already has a parent is copied instead, leaving rootObject wrapping an
            // element that doc does not hold.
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
            // This is the first of six Load and Parse overloads with the same steps. Each builds
            // the XDocument from its source, maps doc.Root through the shared type manager and
            // stores both results.
            xRootObject.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            XTypedElement t = XTypedServices.ToXTypedElement(xRootObject.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A null mapping raises LinqToXsdException, so a successful return leaves rootObject
            // non-null.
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
            // SetLineInfo shape the document before it is mapped.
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
            // The text must be a whole document with a single root element; anything else fails
            // inside XDocument.Parse before the mapping step.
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
            // Every Save overload writes the whole XDocument held in doc, not just the root
            // element.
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
