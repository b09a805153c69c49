/*
 * Defines typed wrappers for two complex types, each holding two child elements in a fixed
 * sequence, plus XRootNamespace, which pairs an XDocument with the typed object for its root
 * element. Both wrapper types and XRootNamespace convert elements through FmTypedServices with the
 * MsgHead V2006_05_24 type manager. Load and Parse read a document, map its root to a typed object
 * and throw LinqToXsdException when no mapping is found. The public constructors wrap an existing
 * typed root instead. Typed accessors expose that root by type, and the Save overloads write the
 * held document.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using Xml.Schema.Linq.Extensions;
using FM.Common.DataModel.FmTypedParsing;

namespace FM.Common.DataModel.M2.V2017_12_01 {

    /// <summary>
    /// Exposes the TidligereBehandling element's Varenavn and Beskrivelse children as plain
    /// strings.
    /// </summary>
    public class TidligereBehandlingType : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// The MsgHead V2006_05_24 type manager used here is the same one IXMetaData.TypeManager
        /// returns, so conversions and metadata agree.
        /// </summary>
        public static explicit operator TidligereBehandlingType(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<TidligereBehandlingType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        static TidligereBehandlingType()
        {
            BuildElementDictionary();
            // Varenavn must come before Beskrivelse; the dictionary is built on the line above,
            // before this model.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("Varenavn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")),
                    new NamedContentModelEntity(XName.Get("Beskrivelse", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))});
        }
        
        public TidligereBehandlingType()
        {
        }
        
        /// <summary>
        /// The getter parses the child text as xs:string and the setter writes it with the same
        /// datatype, so no conversion beyond string handling happens.
        /// </summary>
        public string Varenavn
        {
            get
            {
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Varenavn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Varenavn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as Varenavn, for the second child of the sequence.
        /// </summary>
        public string Beskrivelse
        {
            get
            {
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Beskrivelse", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Beskrivelse", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The schema name is TidligereBehandling, without the Type suffix the class name
                // carries.
                return XName.Get("TidligereBehandling", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return (SchemaOrigin)3;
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
        /// Clones through FmTypedServices, so the copy is typed as TidligereBehandlingType.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<TidligereBehandlingType>(this);
        }
        
        /// <summary>
        /// Only the static constructor calls this; a second call would throw on the duplicate keys.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Varenavn", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Beskrivelse", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(string));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    

    /// <summary>
    /// Exposes the Yrkesskade element's Vedtak and Arsak children, both typed as CS.
    /// </summary>
    public class YrkesskadeType : XTypedElement, IXMetaData
    {
        
        public static explicit operator YrkesskadeType(XElement xe)
        {
            // Uses the same type manager as TidligereBehandlingType, so both classes resolve
            // elements through one registry.
            return FmTypedServices.ToXTypedElement<YrkesskadeType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        static YrkesskadeType()
        {
            BuildElementDictionary();
            // The sequence requires Vedtak before Arsak; this is built after the dictionary on the
            // line above.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("Vedtak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")),
                    new NamedContentModelEntity(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))});
        }
        
        public YrkesskadeType()
        {
        }
        
        /// <summary>
        /// The getter converts the child element to CS with an explicit cast, and the setter
        /// replaces the child with the given CS element.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Vedtak
        {
            get
            {
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("Vedtak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set
            {
                SetElement(XName.Get("Vedtak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }
        
        /// <summary>
        /// Same pattern as Vedtak, for the second child of the sequence.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Arsak
        {
            get
            {
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"))));
            }
            set
            {
                SetElement(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The schema name is Yrkesskade, the element name, not the class name.
                return XName.Get("Yrkesskade", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return (SchemaOrigin)3;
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
        
        public override XTypedElement Clone()
        {
            // Clones through FmTypedServices, so the copy is typed as YrkesskadeType.
            return FmTypedServices.CloneXTypedElement<YrkesskadeType>(this);
        }
        
        /// <summary>
        /// Both children map to CS; only the static constructor calls this, since repeated keys
        /// would make Add throw.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Vedtak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CS));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    

    /// <summary>
    /// Holds one XML document and the typed object for its root; the two stay linked only as far as
    /// the document still holds that root element.
    /// </summary>
    public class XRootNamespace
    {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;
        
        /// <summary>
        /// Used only by Load and Parse, which set both fields before returning the instance.
        /// </summary>
        private XRootNamespace() {}
        
        public SoknadHelfo SoknadHelfo
        {
            get
            {
                // Each accessor casts with as, so it returns null unless the root is of that type
                // or derives from it; normally at most one is non-null.
                return this.rootObject as SoknadHelfo;
            }
        }
        
        public OmsoktLegemiddel OmsoktLegemiddel
        {
            get
            {
                return this.rootObject as OmsoktLegemiddel;
            }
        }
        
        /// <summary>
        /// Returns the TidligereBehandling root element class, which differs from the
        /// TidligereBehandlingType complex-type wrapper above.
        /// </summary>
        public TidligereBehandling TidligereBehandling
        {
            get
            {
                return this.rootObject as TidligereBehandling;
            }
        }
        
        public Soknad3 Soknad3
        {
            get
            {
                return this.rootObject as Soknad3;
            }
        }
        
        /// <summary>
        /// Same for Yrkesskade, which differs from YrkesskadeType above.
        /// </summary>
        public Yrkesskade Yrkesskade
        {
            get
            {
                return this.rootObject as Yrkesskade;
            }
        }
        
        public ReseptklasseAB ReseptklasseAB
        {
            get
            {
                return this.rootObject as ReseptklasseAB;
            }
        }
        
        public SoknadNaringsmiddel SoknadNaringsmiddel
        {
            get
            {
                return this.rootObject as SoknadNaringsmiddel;
            }
        }
        
        public GyldigForskriver GyldigForskriver
        {
            get
            {
                return this.rootObject as GyldigForskriver;
            }
        }
        
        public Organisasjon Organisasjon
        {
            get
            {
                return this.rootObject as Organisasjon;
            }
        }
        
        public Helseperson Helseperson
        {
            get
            {
                return this.rootObject as Helseperson;
            }
        }
        
        public Instituert Instituert
        {
            get
            {
                return this.rootObject as Instituert;
            }
        }
        
        /// <summary>
        /// If root's element has no parent, the new document takes that same element, so edits
        /// through root show in XDocument; if it already has a parent, LINQ to XML adds a copy
        /// instead.
        /// </summary>
        public XRootNamespace(SoknadHelfo root)
        {
            this.doc = new XDocument(new object[]{root.Untyped});
            // Stores the given object itself, not one rebuilt from the document.
            this.rootObject = ((XTypedElement)(root));;
        }
        
        /// <summary>
        /// Each constructor follows the SoknadHelfo one; only the root type differs.
        /// </summary>
        public XRootNamespace(OmsoktLegemiddel root)
        {
            this.doc = new XDocument(new object[]{root.Untyped});
            this.rootObject = ((XTypedElement)(root));;
        }
        
        public XRootNamespace(TidligereBehandling root)
        {
            this.doc = new XDocument(new object[]{root.Untyped});
            this.rootObject = ((XTypedElement)(root));;
        }
        
        public XRootNamespace(Soknad3 root)
        {
            this.doc = new XDocument(new object[]{root.Untyped});
            this.rootObject = ((XTypedElement)(root));;
        }
        
        public XRootNamespace(Yrkesskade root)
        {
            this.doc = new XDocument(new object[]{root.Untyped});
            this.rootObject = ((XTypedElement)(root));;
        }
        
        public XRootNamespace(ReseptklasseAB root)
        {
            this.doc = new XDocument(new object[]{root.Untyped});
            this.rootObject = ((XTypedElement)(root));;
        }
        
        public XRootNamespace(SoknadNaringsmiddel root)
        {
            this.doc = new XDocument(new object[]{root.Untyped});
            this.rootObject = ((XTypedElement)(root));;
        }
        
        public XRootNamespace(GyldigForskriver root)
        {
            this.doc = new XDocument(new object[]{root.Untyped});
            this.rootObject = ((XTypedElement)(root));;
        }
        
        public XRootNamespace(Organisasjon root)
        {
            this.doc = new XDocument(new object[]{root.Untyped});
            this.rootObject = ((XTypedElement)(root));;
        }
        
        public XRootNamespace(Helseperson root)
        {
            this.doc = new XDocument(new object[]{root.Untyped});
            this.rootObject = ((XTypedElement)(root));;
        }
        
        public XRootNamespace(Instituert root)
        {
            this.doc = new XDocument(new object[]{root.Untyped});
            this.rootObject = ((XTypedElement)(root));;
        }
        
        /// <summary>
        /// Returns the live document, so changes made here are what the Save overloads write.
        /// </summary>
        public XDocument XDocument
        {
            get
            {
                return this.doc;
            }
        }
        
        /// <summary>
        /// xmlFile is passed to XDocument.Load as a file path or URI; parse errors surface from
        /// there before any typed mapping.
        /// </summary>
        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Load(xmlFile);
            // A null result means the root matched no typed class known to the MsgHead manager;
            // the document is then discarded with the exception.
            XTypedElement root = FmTypedServices.ToXTypedElement(doc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if((root == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            else
            {
                doc.rootObject = root;
            }
            return doc;
        }
        
        /// <summary>
        /// Same as Load(string), with options such as whitespace or line-info handling passed to
        /// XDocument.Load.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, LoadOptions options)
        {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Load(xmlFile, options);
            XTypedElement root = FmTypedServices.ToXTypedElement(doc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if((root == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            else
            {
                doc.rootObject = root;
            }
            return doc;
        }
        
        /// <summary>
        /// Same mapping and null check as the file overload; the reader is read but not closed
        /// here.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader)
        {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Load(textReader);
            XTypedElement root = FmTypedServices.ToXTypedElement(doc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if((root == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            else
            {
                doc.rootObject = root;
            }
            return doc;
        }
        
        /// <summary>
        /// Reader overload with LoadOptions; otherwise the same steps as Load(TextReader).
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader, LoadOptions options)
        {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Load(textReader, options);
            XTypedElement root = FmTypedServices.ToXTypedElement(doc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if((root == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            else
            {
                doc.rootObject = root;
            }
            return doc;
        }
        
        /// <summary>
        /// Reads from an existing XmlReader; its settings govern the parse, and the typed mapping
        /// follows as in the other overloads.
        /// </summary>
        public static XRootNamespace Load(XmlReader xmlReader)
        {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Load(xmlReader);
            XTypedElement root = FmTypedServices.ToXTypedElement(doc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if((root == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            else
            {
                doc.rootObject = root;
            }
            return doc;
        }
        
        /// <summary>
        /// Parses XML from a string rather than a source, then maps and checks the root the same
        /// way.
        /// </summary>
        public static XRootNamespace Parse(string text)
        {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Parse(text);
            XTypedElement root = FmTypedServices.ToXTypedElement(doc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if((root == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            else
            {
                doc.rootObject = root;
            }
            return doc;
        }
        
        /// <summary>
        /// String overload with LoadOptions; otherwise the same as Parse(string).
        /// </summary>
        public static XRootNamespace Parse(string text, LoadOptions options)
        {
            XRootNamespace doc = new XRootNamespace();
            doc.doc = XDocument.Parse(text, options);
            XTypedElement root = FmTypedServices.ToXTypedElement(doc.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if((root == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            else
            {
                doc.rootObject = root;
            }
            return doc;
        }
        
        /// <summary>
        /// Writes doc, not rootObject, so only changes reflected in the document reach the output.
        /// </summary>
        public virtual void Save(string fileName)
        {
            doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter)
        {
            doc.Save(textWriter);
        }
        
        public virtual void Save(XmlWriter writer)
        {
            doc.Save(writer);
        }
        
        /// <summary>
        /// The options control formatting, such as whether indentation is disabled.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options)
        {
            doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, SaveOptions options)
        {
            doc.Save(fileName, options);
        }
    }
}
