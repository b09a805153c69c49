/*
 * Wraps one Legemiddelpakning XML element, in the 2010-04-01 eresept forskrivning namespace, as a
 * typed .NET object built on the LinqToXsd library. Every property reads or writes a child element
 * of the underlying XElement by its qualified name, so the object holds no separate copy of the
 * data. Single-valued children go through GetElement and SetElement. Repeating children are
 * exposed as lazily created list wrappers that stay bound to this element. A static dictionary of
 * child names to CLR types and a fixed sequence content model describe the schema to the library
 * through IXMetaData, and the static constructor fills the dictionary before any instance is used.
 */
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    using System.Xml.Schema;
    using System.Xml;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using Xml.Schema.Linq;

    /// <summary>
    /// Derives from XTypedElement, so the XML tree reached through Untyped is the only store of
    /// element values; the fields below only cache list wrappers over that tree.
    /// </summary>
    public class Legemiddelpakning : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached wrapper for the repeating RefVilkar children; stays null until the RefVilkar
        /// getter or setter first creates it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> RefVilkarField;
        
        /// <summary>
        /// Cached wrapper for the repeating Pakningsinfo children, created on first access and then
        /// reused so every caller sees the same list object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Pakningsinfo> PakningsinfoField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PakningsinfoResept> PakningsinfoReseptField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PrisVare> PrisVareField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Preparatomtaleavsnitt> PreparatomtaleavsnittField;
        
        /// <summary>
        /// Maps each of the 19 child element names to the CLR type the library uses when it
        /// materialises that child; shared by all instances and filled once by
        /// BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
        
        /// <summary>
        /// Declares the 19 children as one ordered sequence; the library reads this through
        /// GetContentModel, so the order here must match the schema order that children take inside
        /// the element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel =
            new Xml.Schema.Linq.SequenceContentModelEntity(
                new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Ean", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("IkkeKonservering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Pakningsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("PakningsinfoResept", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Markedsforingsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        
        /// <summary>
        /// Lets callers write (Legemiddelpakning)someXElement; the library wraps the given element
        /// through the shared type manager instead of building a new tree.
        /// </summary>
        public static explicit operator Legemiddelpakning(XElement xe) {
            // The type manager named here is the same one returned by IXMetaData.TypeManager and
            // passed to every XTypedList below, so casts and list items resolve types through one
            // registry.
            return XTypedServices.ToXTypedElement<Legemiddelpakning>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Initializes a new instance of the Legemiddelpakning class.
        /// </summary>
        public Legemiddelpakning() {
        }
        
        /// <summary>
        /// Runs once per application domain, before the first instance or static member is used, so
        /// the dictionary is complete before any lookup.
        /// </summary>
        static Legemiddelpakning() {
            // Dictionary.Add throws on a repeated key, so each child name may be registered only
            // once.
            BuildElementDictionary();
        }
        
        /// <summary>
        /// Returns the Atc child cast to CV; the cast goes through the type manager, so an absent
        /// child gives whatever GetElement returns for a missing name.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Atc {
            get {
                return ((FM.Common.DataModel.Stds.CV)(GetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                // SetElement replaces an existing Atc child or adds one, and the library places a
                // new child according to the sequence in contentModel.
                SetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public string NavnFormStyrke {
            get {
                // Reads the text of the NavnFormStyrke child using the built-in xs:string
                // datatype.
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the value as text, converted with the xs:string datatype, into the
                // NavnFormStyrke child.
                SetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public FM.Common.DataModel.Stds.CS Reseptgruppe {
            get {
                return ((FM.Common.DataModel.Stds.CS)(GetElement(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CV LegemiddelformKort {
            get {
                return ((FM.Common.DataModel.Stds.CV)(GetElement(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Exposes every RefVilkar child as one list of strings typed as xs:IDREF, so each entry
        /// should match an ID declared elsewhere in the same document.
        /// </summary>
        public IList<string> RefVilkar {
            get {
                // Creates the wrapper lazily; it reads and writes the existing RefVilkar children
                // of this element, so an element loaded from XML shows its values on first access.
                if ((RefVilkarField == null)) {
                    RefVilkarField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return RefVilkarField;
            }
            set {
                // A null assignment only drops the cached wrapper; the next get builds a new one
                // over whatever RefVilkar children the element still has.
                if ((value == null)) {
                    this.RefVilkarField = null;
                }
                else {
                    // With no wrapper yet, Initialize builds one from the given values and binds
                    // it to this element, and the early return skips the copy below.
                    if ((RefVilkarField == null)) {
                        RefVilkarField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, value, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                        return;
                    }
                    // With a wrapper already present, SetList replaces its contents with the given
                    // values, so the same list object stays bound to this element.
                    XTypedServices.SetList<string>(RefVilkarField, value);
                }
            }
        }
        
        public FM.Common.DataModel.Stds.CS Preparattype {
            get {
                return ((FM.Common.DataModel.Stds.CS)(GetElement(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CS TypeSoknadSlv {
            get {
                return ((FM.Common.DataModel.Stds.CS)(GetElement(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Nullable so that a missing child can be told apart from a false value.
        /// </summary>
        public bool? Opioidsoknad {
            get {
                XElement xe = GetElement(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                // An absent Opioidsoknad child yields null; otherwise the text is parsed by
                // xs:boolean rules, for example a child text of 1 yields true and 0 yields false.
                return ((xe == null) 
                            ? new bool?() 
                            : new bool?(XTypedServices.ParseValue<bool>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype)));
            }
            set {
                // Passes the bool? with the xs:boolean datatype, so a true value is written in
                // xs:boolean form.
                SetElement(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Returns the Refusjon child as its own typed wrapper; changes made through that wrapper
        /// act on the same XML subtree.
        /// </summary>
        public Refusjon Refusjon {
            get {
                return ((Refusjon)(GetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public PakningByttegruppe PakningByttegruppe {
            get {
                return ((PakningByttegruppe)(GetElement(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public AdministreringLegemiddel AdministreringLegemiddel {
            get {
                return ((AdministreringLegemiddel)(GetElement(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Varenr is held as a string with the xs:string datatype, so leading zeros or other
        /// characters in the text are kept as they are.
        /// </summary>
        public string Varenr {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Ean is also read as xs:string, not as a number, so its digits are returned exactly as
        /// stored.
        /// </summary>
        public string Ean {
            get {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Ean", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Ean", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Same nullable pattern as Opioidsoknad: a missing IkkeKonservering child gives null, and
        /// a present one is parsed by xs:boolean rules.
        /// </summary>
        public bool? IkkeKonservering {
            get {
                XElement xe = GetElement(XName.Get("IkkeKonservering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                return ((xe == null) 
                            ? new bool?() 
                            : new bool?(XTypedServices.ParseValue<bool>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype)));
            }
            set {
                SetElement(XName.Get("IkkeKonservering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Repeating Pakningsinfo children exposed as typed items; each item wraps its own child
        /// element, so editing an item edits the tree.
        /// </summary>
        public IList<Pakningsinfo> Pakningsinfo {
            get {
                if ((PakningsinfoField == null)) {
                    // The wrapper needs this element, the type manager and the child name to find,
                    // create and cast Pakningsinfo children.
                    PakningsinfoField = new XTypedList<Pakningsinfo>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, XName.Get("Pakningsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return PakningsinfoField;
            }
            set {
                // As with RefVilkar, null drops only the cached wrapper, and the following get
                // rebuilds it from the children still in the tree.
                if ((value == null)) {
                    this.PakningsinfoField = null;
                }
                else {
                    if ((PakningsinfoField == null)) {
                        // First assignment builds and binds the wrapper from the given items and
                        // returns; later assignments go through SetList below.
                        PakningsinfoField = XTypedList<Pakningsinfo>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, XName.Get("Pakningsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                        return;
                    }
                    XTypedServices.SetList<Pakningsinfo>(PakningsinfoField, value);
                }
            }
        }
        
        /// <summary>
        /// Same lazy, element-bound list pattern as Pakningsinfo, for the PakningsinfoResept
        /// children.
        /// </summary>
        public IList<PakningsinfoResept> PakningsinfoResept {
            get {
                if ((PakningsinfoReseptField == null)) {
                    PakningsinfoReseptField = new XTypedList<PakningsinfoResept>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, XName.Get("PakningsinfoResept", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return PakningsinfoReseptField;
            }
            set {
                if ((value == null)) {
                    this.PakningsinfoReseptField = null;
                }
                else {
                    if ((PakningsinfoReseptField == null)) {
                        PakningsinfoReseptField = XTypedList<PakningsinfoResept>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, XName.Get("PakningsinfoResept", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                        return;
                    }
                    XTypedServices.SetList<PakningsinfoResept>(PakningsinfoReseptField, value);
                }
            }
        }
        
        /// <summary>
        /// Same lazy list pattern for the PrisVare children; the setter's three cases (null, first
        /// assignment, replacement) behave as for Pakningsinfo.
        /// </summary>
        public IList<PrisVare> PrisVare {
            get {
                if ((PrisVareField == null)) {
                    PrisVareField = new XTypedList<PrisVare>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return PrisVareField;
            }
            set {
                if ((value == null)) {
                    this.PrisVareField = null;
                }
                else {
                    if ((PrisVareField == null)) {
                        PrisVareField = XTypedList<PrisVare>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                        return;
                    }
                    XTypedServices.SetList<PrisVare>(PrisVareField, value);
                }
            }
        }
        
        /// <summary>
        /// Single optional child returned as a typed wrapper, like Refusjon; in the content model
        /// it comes after PrisVare and before Preparatomtaleavsnitt.
        /// </summary>
        public Markedsforingsinfo Markedsforingsinfo {
            get {
                return ((Markedsforingsinfo)(GetElement(XName.Get("Markedsforingsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                SetElement(XName.Get("Markedsforingsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Last child in the sequence; same lazy list pattern, so items added here are placed after
        /// every other child kind.
        /// </summary>
        public IList<Preparatomtaleavsnitt> Preparatomtaleavsnitt {
            get {
                if ((PreparatomtaleavsnittField == null)) {
                    PreparatomtaleavsnittField = new XTypedList<Preparatomtaleavsnitt>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return PreparatomtaleavsnittField;
            }
            set {
                if ((value == null)) {
                    this.PreparatomtaleavsnittField = null;
                }
                else {
                    if ((PreparatomtaleavsnittField == null)) {
                        PreparatomtaleavsnittField = XTypedList<Preparatomtaleavsnitt>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                        return;
                    }
                    XTypedServices.SetList<Preparatomtaleavsnitt>(PreparatomtaleavsnittField, value);
                }
            }
        }

        /// <summary>
        /// Explicit interface member, hidden from normal callers, through which the library finds
        /// the CLR type for a child name in the static dictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element this class represents; it must equal the root name of any
        /// XML loaded or cast into this type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        /// <summary>
        /// Marks the class as generated from a global element declaration, not from a named complex
        /// type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Supplies the same type manager used by the cast operator and list wrappers, so type
        /// lookups agree across the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Serializes the Legemiddelpakning instance.
        /// </summary>
        /// <param name="xmlFile">The name of the file.</param>
        public void Save(string xmlFile) {
            // Writes the underlying XElement, Untyped, to the named file, so any change made
            // through the properties is included.
            XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        /// Serializes the Legemiddelpakning instance.
        /// </summary>
        /// <param name="tw">The TextWriter to be used.</param>
        public void Save(TextWriter tw) {
            // Same serialisation as the file overload, written to the caller's TextWriter.
            XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        /// Serializes the Legemiddelpakning instance.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to be used.</param>
        public void Save(XmlWriter xmlWriter) {
            // Same serialisation, written through the caller's XmlWriter; the writer's own
            // settings apply.
            XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Deserializes xmlFile into a Legemiddelpakning instance.
        /// </summary>
        /// <param name="xmlFile">File to deserialize.</param>
        /// <returns>The Legemiddelpakning instance being deserialized.</returns>
        public static Legemiddelpakning Load(string xmlFile) {
            // Reads the file and wraps its root as a Legemiddelpakning through the library's typed
            // loader.
            return XTypedServices.Load<Legemiddelpakning>(xmlFile);
        }
        
        /// <summary>
        /// Deserializes the TextReader into a Legemiddelpakning instance.
        /// </summary>
        /// <param name="xmlFile">TextReader to deserialize.</param>
        /// <returns>The Legemiddelpakning instance being deserialized.</returns>
        public static Legemiddelpakning Load(TextReader xmlFile) {
            // Same as the file overload but reads from an open TextReader.
            return XTypedServices.Load<Legemiddelpakning>(xmlFile);
        }
        
        /// <summary>
        /// Deserializes the input into a Legemiddelpakning instance.
        /// </summary>
        /// <param name="xml">String to deserialize.</param>
        /// <returns>The Legemiddelpakning instance being deserialized.</returns>
        public static Legemiddelpakning Parse(string xml) {
            // Parses XML text held in memory, not a file path, and returns the typed wrapper over
            // the parsed root.
            return XTypedServices.Parse<Legemiddelpakning>(xml);
        }
        
        /// <summary>
        /// Makes a deep copy of Legemiddelpakning instance.
        /// </summary>
        /// <returns>The Legemiddelpakning instance being cloned.</returns>
        public override XTypedElement Clone() {
            // The copy gets its own XML tree, so later edits to either object do not affect the
            // other.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Called only from the static constructor; registers the same 19 names as contentModel, in
        /// the same order, each with its property's item type.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CV));
            // RefVilkar maps to string even though it repeats, because the dictionary holds the
            // item type, not the list type.
            localElementDictionary.Add(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            // Opioidsoknad maps to bool, not bool?; the property adds nullability only to report
            // an absent child.
            localElementDictionary.Add(XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(bool));
            localElementDictionary.Add(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Refusjon));
            localElementDictionary.Add(XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PakningByttegruppe));
            localElementDictionary.Add(XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(AdministreringLegemiddel));
            localElementDictionary.Add(XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Ean", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("IkkeKonservering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(bool));
            // List children map to their item types, here Pakningsinfo; the other repeating
            // children follow the same rule.
            localElementDictionary.Add(XName.Get("Pakningsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Pakningsinfo));
            localElementDictionary.Add(XName.Get("PakningsinfoResept", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PakningsinfoResept));
            localElementDictionary.Add(XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PrisVare));
            localElementDictionary.Add(XName.Get("Markedsforingsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Markedsforingsinfo));
            localElementDictionary.Add(XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Preparatomtaleavsnitt));
        }
        
        /// <summary>
        /// Returns the shared sequence model, used by the library to position children; it is one
        /// static object, so every instance sees the same model.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
