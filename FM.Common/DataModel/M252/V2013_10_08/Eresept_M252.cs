/*
 * Typed wrappers over the XML elements of one schema namespace: Sporsmal (with its nested
 * SvarLocalType), Organisasjon and Helseperson each bind a fixed list of child element names to
 * CLR types. Each class's static constructor fills a static name-to-type dictionary and builds a
 * sequence content model, and both are exposed only through the explicit IXMetaData members that
 * the LinqToXsd base type consults. Property getters look up a child by qualified name with
 * GetElement, then either cast it to a typed element or parse its text with a built-in XSD
 * datatype; setters write back through SetElement. Loading, parsing, saving, cloning and the
 * XElement conversion all go through FmTypedServices, using the LinqToXsdTypeManager instance from
 * the MsgHead V2006_05_24 namespace.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;

namespace FM.Common.DataModel.M252.V2013_10_08
{
    /// <summary>
    /// Typed view of a Sporsmal element whose children run in the order Kode, Merknad, Tidspunkt,
    /// Stiller, Mottaker, Svar. Kode maps to a CV element, Svar maps to the nested SvarLocalType,
    /// and the other four children are simple string or dateTime values.
    /// </summary>
    public class Sporsmal : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared by every Sporsmal instance and filled once by the static constructor. It maps
        /// each child's qualified name to the CLR type that child is materialised as, for example
        /// Kode to CV.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// The sequence content model, also built once and shared. The base type uses it to find
        /// where a child set through a property belongs among its siblings.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement without re-parsing any text. It uses the same MsgHead type
        /// manager that IXMetaData.TypeManager returns, so converted elements and nested children
        /// resolve their types through one manager.
        /// </summary>
        public static explicit operator Sporsmal(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<Sporsmal>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The order here matters: the dictionary must exist before BuildElementDictionary calls
        /// Add on it. Otherwise type initialisation fails and every later use of Sporsmal throws
        /// TypeInitializationException.
        /// </summary>
        static Sporsmal()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The entries are in the same order as the properties below. Reordering them changes
            // where SetElement places a child that is added to an element that does not have it
            // yet.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Stiller", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Mottaker", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"))});
        }

        /// <summary>
        /// Creates an empty Sporsmal; a child element appears only after its property setter has
        /// run.
        /// </summary>
        public Sporsmal(){}
        
        /// <summary>
        /// The getter casts whatever GetElement returns to CV, so the child must have been
        /// materialised through the CV type registered in the element dictionary. The setter hands
        /// the CV over as its untyped base.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Kode
        {
            get { return (FM.Common.DataModel.Stds.CV)GetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")); }
            set { SetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), (XTypedElement)value); }
        }

        /// <summary>
        /// The text is read through FmTypedServices.ParseValue using the built-in xs:string
        /// datatype, and the setter serialises through the same datatype. Reading and writing
        /// therefore share one lexical rule.
        /// </summary>
        public String Merknad
        {
            get { return FmTypedServices.ParseValue<String>(GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// The value is parsed and written with the xs:dateTime datatype, so the element text stays
        /// in XSD lexical form, such as 2014-01-31T10:00:00, rather than in a culture-dependent
        /// DateTime string.
        /// </summary>
        public System.DateTime Tidspunkt
        {
            get { return FmTypedServices.ParseValue<DateTime>(GetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype); }
            set { SetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype); }
        }

        /// <summary>
        /// Same string handling as Merknad, applied to the Stiller child.
        /// </summary>
        public String Stiller
        {
            get { return FmTypedServices.ParseValue<String>(GetElement(XName.Get("Stiller", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("Stiller", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        public String Mottaker
        {
            get { return FmTypedServices.ParseValue<String>(GetElement(XName.Get("Mottaker", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("Mottaker", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// Returns the nested SvarLocalType, which carries its own Kode and Merknad and is separate
        /// from the outer Sporsmal's Kode and Merknad.
        /// </summary>
        public Sporsmal.SvarLocalType Svar
        {
            get { return (Sporsmal.SvarLocalType)GetElement(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")); }
            set { SetElement(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), (XTypedElement)value); }
        }

        /// <summary>
        /// Implemented explicitly so the metadata stays off the public surface of the generated
        /// class and is hidden from debugger views; only code holding an IXMetaData reference can
        /// reach it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }

        /// <summary>
        /// The qualified name the base type uses to identify this element. The nested type reports
        /// Svar instead.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get { return XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"); } }

        /// <summary>
        /// Element marks a top-level schema element; SvarLocalType reports LocalElement because it
        /// exists only inside Sporsmal.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { get { return Xml.Schema.Linq.SchemaOrigin.Element; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; } }

        /// <summary>
        /// Every Save overload writes Untyped, the XElement behind this wrapper, so anything set
        /// through the properties has already been written into the tree that gets saved.
        /// </summary>
        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Reads a whole file and returns it as a Sporsmal through the generic loader in
        /// FmTypedServices.
        /// </summary>
        public static Sporsmal Load(string xmlFile) {
            return FmTypedServices.Load<Sporsmal>(xmlFile);
        }

        public static Sporsmal Load(System.IO.TextReader xmlFile)
        {
            return FmTypedServices.Load<Sporsmal>(xmlFile);
        }

        /// <summary>
        /// Same as Load, but takes the XML as a string instead of a file path or reader.
        /// </summary>
        public static Sporsmal Parse(string xml)
        {
            return FmTypedServices.Parse<Sporsmal>(xml);
        }

        /// <summary>
        /// The return type is the base XTypedElement, so callers need to cast the result back to
        /// Sporsmal. The copy itself is made by FmTypedServices.CloneXTypedElement.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<Sporsmal>(this);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key, so each child name may be
        /// listed only once. The static constructor calls this method exactly once per type.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(String));
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Stiller", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(String));
            localElementDictionary.Add(XName.Get("Mottaker", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(String));
            localElementDictionary.Add(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(Sporsmal.SvarLocalType));
        }


        /// <summary>
        /// Hands out the single shared content model; callers must not change it, because every
        /// instance sees the same object.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() { return contentModel; }

        /// <summary>
        /// Local type for the Svar child, with two children in the order Kode (CV) and Merknad
        /// (string). It has no Save, Load or Parse of its own and is reached through Sporsmal.Svar
        /// or the explicit conversion below.
        /// </summary>
        public class SvarLocalType : XTypedElement, IXMetaData
        {
            /// <summary>
            /// This dictionary belongs to the nested type and is separate from Sporsmal's, even
            /// though the two reuse the Kode and Merknad names.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary;

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Xml.Schema.Linq.ContentModelEntity contentModel;

            /// <summary>
            /// Lets an untyped Svar element be wrapped directly, through the same MsgHead type
            /// manager as the enclosing class.
            /// </summary>
            public static explicit operator Sporsmal.SvarLocalType(XElement xe)
            {
                return FmTypedServices.ToXTypedElement<Sporsmal.SvarLocalType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Follows the same order as the outer static constructor: create the dictionary, fill
            /// it, then build the two-entry sequence.
            /// </summary>
            static SvarLocalType()
            {
                localElementDictionary = new Dictionary<XName, Type>();
                BuildElementDictionary();
                contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"))});
            }

            /// <summary>
            /// Creates an empty Svar; assigning it to Sporsmal.Svar attaches it to a parent.
            /// </summary>
            public SvarLocalType(){}

            /// <summary>
            /// Kode inside Svar is cast to CV in the same way as the outer Kode, but it is looked
            /// up among Svar's own children.
            /// </summary>
            public FM.Common.DataModel.Stds.CV Kode
            {
                get { return (FM.Common.DataModel.Stds.CV)GetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")); }
                set { SetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), (XTypedElement)value); }
            }

            /// <summary>
            /// Merknad inside Svar is parsed with the xs:string datatype, just as the outer Merknad
            /// is.
            /// </summary>
            public String Merknad
            {
                get { return FmTypedServices.ParseValue<String>(GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
                set { SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }

            /// <summary>
            /// Returns Svar, the element name, not the CLR class name SvarLocalType.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName { get { return XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"); } }

            /// <summary>
            /// LocalElement tells the base type that this element is defined only inside Sporsmal
            /// rather than at the top level of the schema.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { get { return Xml.Schema.Linq.SchemaOrigin.LocalElement; } }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; } }


            /// <summary>
            /// As with the outer Clone, the result comes back as XTypedElement and must be cast to
            /// Sporsmal.SvarLocalType.
            /// </summary>
            public override XTypedElement Clone() { return FmTypedServices.CloneXTypedElement<Sporsmal.SvarLocalType>(this); }

            /// <summary>
            /// Registers only the two names this type knows about; a child of any other name gets
            /// no typed mapping here.
            /// </summary>
            private static void BuildElementDictionary()
            {
                localElementDictionary.Add(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
                localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(String));
            }


            Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() { return contentModel; }
        }
    }

    /// <summary>
    /// Typed view of an Organisasjon element whose children run in the order HerId (Ident), Inst,
    /// Dept and InstitusjonsID (CV). Inst and Dept are plain strings.
    /// </summary>
    public class Organisasjon : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared by all instances and filled once by the static constructor below, mapping each
        /// child name to its CLR type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Conversion from XElement through the same MsgHead type manager that TypeManager reports.
        /// </summary>
        public static explicit operator Organisasjon(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<Organisasjon>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Creates the dictionary before BuildElementDictionary adds to it, then fixes the child
        /// order HerId, Inst, Dept, InstitusjonsID for placing new children.
        /// </summary>
        static Organisasjon()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"))});
        }

        public Organisasjon(){}
        
        /// <summary>
        /// Read and written as an Ident from Felleskomponent.V1; the getter's cast relies on the
        /// Ident type registered for HerId.
        /// </summary>
        public FM.Common.DataModel.Felleskomponent.V1.Ident HerId
        {
            get { return (FM.Common.DataModel.Felleskomponent.V1.Ident)GetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")); }
            set { SetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), (XTypedElement)value); }
        }

        /// <summary>
        /// Inst and Dept both go through the xs:string datatype for reading and writing.
        /// </summary>
        public String Inst
        {
            get { return FmTypedServices.ParseValue<String>(GetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        public String Dept
        {
            get { return FmTypedServices.ParseValue<String>(GetElement(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// Cast to CV in the same way as Sporsmal.Kode, but stored under the InstitusjonsID name.
        /// </summary>
        public FM.Common.DataModel.Stds.CV InstitusjonsID
        {
            get { return (FM.Common.DataModel.Stds.CV)GetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")); }
            set { SetElement(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), (XTypedElement)value); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }

        /// <summary>
        /// The qualified name that identifies Organisasjon to the base type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get { return XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"); } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { get { return Xml.Schema.Linq.SchemaOrigin.Element; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; } }

        /// <summary>
        /// Writes the underlying Untyped tree to a file path; the TextWriter and XmlWriter
        /// overloads below write the same tree.
        /// </summary>
        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Loads and wraps a whole file as Organisasjon through FmTypedServices.
        /// </summary>
        public static Organisasjon Load(string xmlFile) {
            return FmTypedServices.Load<Organisasjon>(xmlFile);
        }

        public static Organisasjon Load(System.IO.TextReader xmlFile)
        {
            return FmTypedServices.Load<Organisasjon>(xmlFile);
        }

        /// <summary>
        /// Parses an XML string into an Organisasjon in the same way Load reads a file.
        /// </summary>
        public static Organisasjon Parse(string xml)
        {
            return FmTypedServices.Parse<Organisasjon>(xml);
        }

        /// <summary>
        /// Returns the base type; cast the result to Organisasjon.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<Organisasjon>(this);
        }

        /// <summary>
        /// Each of the four names may appear only once, because Add rejects duplicates. The types
        /// listed must match the casts in the property getters.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(String));
            localElementDictionary.Add(XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(String));
            localElementDictionary.Add(XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
        }


        /// <summary>
        /// Returns the shared four-entry sequence built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() { return contentModel; }

    }

    /// <summary>
    /// Typed view of a Helseperson element whose children run in the order HprId (Ident), Fornavn,
    /// Etternavn and Spesialitet (CV). The two name fields are plain strings.
    /// </summary>
    public class Helseperson : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared name-to-type map for Helseperson, filled once and never changed afterwards.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an untyped Helseperson XElement using the MsgHead type manager instance.
        /// </summary>
        public static explicit operator Helseperson(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<Helseperson>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must be created before it is filled, and the sequence order here decides
        /// where SetElement inserts HprId, Fornavn, Etternavn and Spesialitet.
        /// </summary>
        static Helseperson()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"))});
        }

        public Helseperson(){}
        
        /// <summary>
        /// Read and written as an Ident; the getter's cast depends on the Ident entry in
        /// BuildElementDictionary.
        /// </summary>
        public FM.Common.DataModel.Felleskomponent.V1.Ident HprId
        {
            get { return (FM.Common.DataModel.Felleskomponent.V1.Ident)GetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")); }
            set { SetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), (XTypedElement)value); }
        }

        /// <summary>
        /// Fornavn and Etternavn are both handled as xs:string text through ParseValue and
        /// SetElement.
        /// </summary>
        public String Fornavn
        {
            get { return FmTypedServices.ParseValue<String>(GetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        public String Etternavn
        {
            get { return FmTypedServices.ParseValue<String>(GetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
            set { SetElement(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype); }
        }

        /// <summary>
        /// Cast to CV, the same element type Organisasjon uses for InstitusjonsID.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Spesialitet
        {
            get { return (FM.Common.DataModel.Stds.CV)GetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08")); }
            set { SetElement(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), (XTypedElement)value); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }

        /// <summary>
        /// The qualified name that identifies Helseperson to the base type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get { return XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"); } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin { get { return Xml.Schema.Linq.SchemaOrigin.Element; } }

        /// <summary>
        /// The manager that maps element names to the wrapper types across this data model.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager { get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; } }

        /// <summary>
        /// Writes the underlying Untyped tree to a file path.
        /// </summary>
        public void Save(string xmlFile)
        {
            FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Loads a file and wraps its root as Helseperson.
        /// </summary>
        public static Helseperson Load(string xmlFile) {
            return FmTypedServices.Load<Helseperson>(xmlFile);
        }

        public static Helseperson Load(System.IO.TextReader xmlFile)
        {
            return FmTypedServices.Load<Helseperson>(xmlFile);
        }

        /// <summary>
        /// Parses an XML string into a Helseperson.
        /// </summary>
        public static Helseperson Parse(string xml)
        {
            return FmTypedServices.Parse<Helseperson>(xml);
        }

        /// <summary>
        /// Returns XTypedElement, so callers must cast the result back to Helseperson.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<Helseperson>(this);
        }

        /// <summary>
        /// Registers the four children with the same types the property getters cast to; adding a
        /// name twice would make the static constructor throw.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(XName.Get("Fornavn", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(String));
            localElementDictionary.Add(XName.Get("Etternavn", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(String));
            localElementDictionary.Add(XName.Get("Spesialitet", "http://www.kith.no/xmlstds/eresept/m252/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
        }


        /// <summary>
        /// Returns the shared sequence model that fixes the order of Helseperson's children.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() { return contentModel; }

    }
}
