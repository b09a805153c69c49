/*
 * Wraps three global XML elements of one export namespace in LinqToXsd typed classes, so callers
 * read and write child elements through properties instead of raw XElement queries. Each class
 * keeps an untyped XElement underneath, exposed as Untyped, and its getters and setters look up
 * children by qualified name, all in the same namespace URI. A static constructor in each class
 * fills a name-to-type dictionary and a sequence content model once, before any instance or static
 * member is used. The library reads both through the explicitly implemented IXMetaData members.
 * Infusjonshastighet is also a child type of DoseFastTidspunkt and DoseEtterBehov, so those two
 * nest it when documents are built or read.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Collections.Generic;
using Xml.Schema.Linq;

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    #region Global element extensions


    /// <summary>
    /// Element wrapper with two children, Volum then Tidsenhet. SchemaOrigin.Element below marks it
    /// as built from a global element declaration rather than from a named complex type.
    /// </summary>
    public class Infusjonshastighet : XTypedElement, IXMetaData
    {

        /// <summary>
        /// Turns an XElement into this typed class through the shared type manager. The
        /// Infusjonshastighet getters in DoseFastTidspunkt and DoseEtterBehov rely on this operator
        /// when they cast the child element they find.
        /// </summary>
        public static explicit operator Infusjonshastighet(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Infusjonshastighet>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Maps each child element name to the CLR type the library should use for it. Because the
        /// field is static, every instance shares one copy, and it is filled once.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Set only by the static constructor, it holds the order the child elements take in the
        /// schema sequence.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        static Infusjonshastighet()
        {
            // Runs after the field initializer has created the empty dictionary, so Add has a
            // target. The static constructor runs only once per type, which keeps Add from meeting
            // a duplicate key.
            BuildElementDictionary();
            // The sequence lists Volum before Tidsenhet. The library uses this order to place a
            // child added through SetElement, so it has to match the schema's order.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new NamedContentModelEntity(XName.Get("Tidsenhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")));
        }

        /// <summary>
        /// Called only from the static constructor. A second call would throw, because
        /// Dictionary.Add rejects a key that is already present.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // Volum and Tidsenhet map to PQ and CS, the same types their properties cast to below.
            localElementDictionary.Add(XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Tidsenhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));

        }

        /// <summary>
        /// Starts with no child elements; each property setter below writes its own child when
        /// assigned.
        /// </summary>
        public Infusjonshastighet()
        {
        }

        /// <summary>
        /// Represents XSD element "Volum".
        /// </summary>
        public PQ Volum
        {
            get
            {
                // Finds the Volum child by qualified name and casts it. The name must match the
                // dictionary and content model entries exactly, namespace included, or the lookup
                // misses.
                return (PQ)GetElement(XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                // Passes the value to SetElement as an XTypedElement, so the library can put its
                // underlying element under this one at the position the content model gives.
                SetElement(XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }

        /// <summary>
        /// Represents XSD element "Tidsenhet".
        /// </summary>
        public CS Tidsenhet
        {
            get
            {
                return (CS)GetElement(XName.Get("Tidsenhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                SetElement(XName.Get("Tidsenhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }


        #region IXMetaData Members

        /// <summary>
        /// Implemented explicitly, so the metadata stays off the public surface and the library
        /// reaches it only by casting to IXMetaData. DebuggerBrowsable Never also hides it from
        /// debugger views.
        /// </summary>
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
                // Uses the same namespace as every child name; only the local name differs.
                return XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Returns Element because the class comes from a global element declaration,
                // matching the region it sits in.
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            // Returns the shared singleton type manager, the same one the explicit operator passes
            // in.
            get { return LinqToXsdTypeManager.Instance; }
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the sequence built once in the static constructor; instances never change
            // it.
            return contentModel;
        }

        #endregion

        #region Save and Load methods
        /// <summary>
        /// Each Save overload writes the underlying XElement (Untyped). What is written is the
        /// current XML tree, including any children added through the setters.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Reads from a file path and returns the typed wrapper over its root element; the
        /// TextReader overload below does the same from a reader.
        /// </summary>
        public static Infusjonshastighet Load(string xmlFile)
        {
            return XTypedServices.Load<Infusjonshastighet>(xmlFile);
        }

        public static Infusjonshastighet Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Infusjonshastighet>(xmlFile);
        }

        /// <summary>
        /// Builds the wrapper from XML text held in memory rather than read from a file.
        /// </summary>
        public static Infusjonshastighet Parse(string xml)
        {
            return XTypedServices.Parse<Infusjonshastighet>(xml);
        }

        /// <summary>
        /// Makes a copy with the library's clone helper. The return type is the base XTypedElement,
        /// so callers cast it back to Infusjonshastighet.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }
        #endregion
    }

    /// <summary>
    /// Element wrapper whose sequence has seven children: Mengde, Intervall, Infusjonshastighet,
    /// Klokkeslett, Tidsomrade, GisEksakt and FastDose. Two of them hold plain values rather than
    /// typed elements.
    /// </summary>
    public class DoseFastTidspunkt : XTypedElement, IXMetaData
    {

        public static explicit operator DoseFastTidspunkt(XElement xe)
        {
            return XTypedServices.ToXTypedElement<DoseFastTidspunkt>(xe, LinqToXsdTypeManager.Instance);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        static DoseFastTidspunkt()
        {
            // As in Infusjonshastighet, the dictionary is filled before the content model is
            // built, and each happens exactly once per type.
            BuildElementDictionary();
            // Lists seven names in schema order. The setters below rely on this order to place
            // each child, so inserting or reordering a name here changes where new elements land.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new NamedContentModelEntity(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new NamedContentModelEntity(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new NamedContentModelEntity(XName.Get("Klokkeslett", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new NamedContentModelEntity(XName.Get("Tidsomrade", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new NamedContentModelEntity(XName.Get("GisEksakt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new NamedContentModelEntity(XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")));
        }

        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));
            // The nested Infusjonshastighet child maps to the class above, so its getter returns a
            // typed wrapper with its own Volum and Tidsenhet.
            localElementDictionary.Add(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Infusjonshastighet));
            // Klokkeslett and GisEksakt map to CLR value types, not wrapper classes, so their
            // properties parse and format text instead of casting.
            localElementDictionary.Add(XName.Get("Klokkeslett", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("Tidsomrade", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(XName.Get("GisEksakt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Boolean));
            localElementDictionary.Add(XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(FastDose));

        }

        public DoseFastTidspunkt()
        {
        }

        /// <summary>
        /// Represents XSD element "Mengde".
        /// </summary>
        public PQ Mengde
        {
            get
            {
                return (PQ)GetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                SetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }

        /// <summary>
        /// Represents XSD element "Intervall".
        /// </summary>
        public PQ Intervall
        {
            get
            {
                return (PQ)GetElement(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                SetElement(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }

        /// <summary>
        /// Represents XSD element "Infusjonshastighet".
        /// </summary>
        public Infusjonshastighet Infusjonshastighet
        {
            get
            {
                // The cast goes through Infusjonshastighet's explicit operator from XElement.
                return (Infusjonshastighet)GetElement(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                SetElement(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }

        /// <summary>
        /// Represents XSD element "Klokkeslett".
        /// </summary>
        public Nullable<DateTime> Klokkeslett
        {
            get
            {
                // Reads Klokkeslett in two steps so that a missing element yields null instead of
                // being parsed.
                XElement c = GetElement(XName.Get("Klokkeslett", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                // Parses the element text with the built-in xs:time datatype but returns a
                // DateTime. For text such as 08:30:00, only the time part of the result comes from
                // the XML.
                return c == null ? (Nullable<DateTime>)null : XTypedServices.ParseValue<DateTime>(c, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Time).Datatype);
            }
            set
            {
                // Writes the value back with the same xs:time datatype used for reading, so a
                // value that is read and then written again keeps the time-only form.
                SetElement(XName.Get("Klokkeslett", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Time).Datatype);
            }
        }

        /// <summary>
        /// Represents XSD element "Tidsomrade".
        /// </summary>
        public CS Tidsomrade
        {
            get
            {
                return (CS)GetElement(XName.Get("Tidsomrade", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                SetElement(XName.Get("Tidsomrade", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }

        /// <summary>
        /// Represents XSD element "GisEksakt".
        /// </summary>
        public Boolean GisEksakt
        {
            get
            {
                // Parses the GisEksakt text as xs:boolean. Unlike Klokkeslett, the getter has no
                // null branch, since the property is a plain Boolean.
                return XTypedServices.ParseValue<Boolean>(GetElement(XName.Get("GisEksakt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                // Formats the value with the xs:boolean datatype, giving the schema's lexical
                // form.
                SetElement(XName.Get("GisEksakt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Represents XSD element "FastDose".
        /// </summary>
        public FastDose FastDose
        {
            get
            {
                // FastDose maps to its own typed class in the dictionary, so this cast yields that
                // wrapper.
                return (FastDose)GetElement(XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                SetElement(XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }


        #region IXMetaData Members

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
                // Returns the qualified name of DoseFastTidspunkt, which shares its namespace with
                // its children.
                return XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the static sequence of seven names, following the same pattern as
            // Infusjonshastighet.
            return contentModel;
        }

        #endregion

        #region Save and Load methods
        /// <summary>
        /// Writes Untyped, the live XML tree, including any nested Infusjonshastighet child.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Builds a DoseFastTidspunkt wrapper over the root of the file's XML.
        /// </summary>
        public static DoseFastTidspunkt Load(string xmlFile)
        {
            return XTypedServices.Load<DoseFastTidspunkt>(xmlFile);
        }

        public static DoseFastTidspunkt Load(TextReader xmlFile)
        {
            return XTypedServices.Load<DoseFastTidspunkt>(xmlFile);
        }

        public static DoseFastTidspunkt Parse(string xml)
        {
            return XTypedServices.Parse<DoseFastTidspunkt>(xml);
        }

        /// <summary>
        /// Returns XTypedElement, so callers cast the copy back to DoseFastTidspunkt to use the
        /// properties.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }
        #endregion
    }

    /// <summary>
    /// Element wrapper with seven children, all typed elements. Mengde, Intervall and
    /// Infusjonshastighet come first, as in DoseFastTidspunkt, followed by DoseDognMaks,
    /// DoseTidsromMaks, Tidsrom and DoseIntervallMin.
    /// </summary>
    public class DoseEtterBehov : XTypedElement, IXMetaData
    {

        public static explicit operator DoseEtterBehov(XElement xe)
        {
            return XTypedServices.ToXTypedElement<DoseEtterBehov>(xe, LinqToXsdTypeManager.Instance);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        static DoseEtterBehov()
        {
            // Follows the same order as the other classes: the dictionary first, then the
            // sequence.
            BuildElementDictionary();
            // The first three names match DoseFastTidspunkt's and the last four differ, so code
            // handling both dose types can share only Mengde, Intervall and Infusjonshastighet.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new NamedContentModelEntity(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new NamedContentModelEntity(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new NamedContentModelEntity(XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new NamedContentModelEntity(XName.Get("DoseTidsromMaks", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new NamedContentModelEntity(XName.Get("Tidsrom", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                new NamedContentModelEntity(XName.Get("DoseIntervallMin", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")));
        }

        private static void BuildElementDictionary()
        {
            // Six of the seven children map to PQ and one maps to Infusjonshastighet. No child
            // here holds a plain value, so every getter below is a cast.
            localElementDictionary.Add(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Infusjonshastighet));
            localElementDictionary.Add(XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));
            localElementDictionary.Add(XName.Get("DoseTidsromMaks", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Tidsrom", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));
            localElementDictionary.Add(XName.Get("DoseIntervallMin", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PQ));

        }

        public DoseEtterBehov()
        {
        }

        /// <summary>
        /// Represents XSD element "Mengde".
        /// </summary>
        public PQ Mengde
        {
            get
            {
                return (PQ)GetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                SetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }

        /// <summary>
        /// Represents XSD element "Intervall".
        /// </summary>
        public PQ Intervall
        {
            get
            {
                return (PQ)GetElement(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                SetElement(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }

        /// <summary>
        /// Represents XSD element "Infusjonshastighet".
        /// </summary>
        public Infusjonshastighet Infusjonshastighet
        {
            get
            {
                // Uses Infusjonshastighet's explicit operator, like the matching getter in
                // DoseFastTidspunkt.
                return (Infusjonshastighet)GetElement(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                SetElement(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }

        /// <summary>
        /// Represents XSD element "DoseDognMaks".
        /// </summary>
        public PQ DoseDognMaks
        {
            get
            {
                // Returns the DoseDognMaks child cast to PQ. The DoseTidsromMaks, Tidsrom and
                // DoseIntervallMin getters follow the same name-then-cast pattern.
                return (PQ)GetElement(XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                SetElement(XName.Get("DoseDognMaks", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }

        /// <summary>
        /// Represents XSD element "DoseTidsromMaks".
        /// </summary>
        public PQ DoseTidsromMaks
        {
            get
            {
                return (PQ)GetElement(XName.Get("DoseTidsromMaks", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                SetElement(XName.Get("DoseTidsromMaks", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }

        /// <summary>
        /// Represents XSD element "Tidsrom".
        /// </summary>
        public PQ Tidsrom
        {
            get
            {
                return (PQ)GetElement(XName.Get("Tidsrom", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                SetElement(XName.Get("Tidsrom", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }

        /// <summary>
        /// Represents XSD element "DoseIntervallMin".
        /// </summary>
        public PQ DoseIntervallMin
        {
            get
            {
                return (PQ)GetElement(XName.Get("DoseIntervallMin", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                SetElement(XName.Get("DoseIntervallMin", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), (XTypedElement)value);
            }
        }


        #region IXMetaData Members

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
                // Returns the qualified name DoseEtterBehov, in the same namespace as its
                // children.
                return XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Returns Element, as the other two classes do.
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        #endregion

        #region Save and Load methods
        public void Save(string xmlFile)
        {
            // Writes the underlying XElement with every child set so far.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static DoseEtterBehov Load(string xmlFile)
        {
            return XTypedServices.Load<DoseEtterBehov>(xmlFile);
        }

        public static DoseEtterBehov Load(TextReader xmlFile)
        {
            return XTypedServices.Load<DoseEtterBehov>(xmlFile);
        }

        public static DoseEtterBehov Parse(string xml)
        {
            // Parses an in-memory XML string into a DoseEtterBehov wrapper.
            return XTypedServices.Parse<DoseEtterBehov>(xml);
        }

        public override XTypedElement Clone()
        {
            // Makes a copy with the library's clone helper, typed as XTypedElement.
            return XTypedServices.CloneXTypedElement(this);
        }
        #endregion
    }
    #endregion
}
