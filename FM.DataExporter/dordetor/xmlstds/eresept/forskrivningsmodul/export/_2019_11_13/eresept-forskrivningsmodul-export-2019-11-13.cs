/*
 * Wraps XML elements in typed objects using the Xml.Schema.Linq (LINQ to XSD) library:
 * Naringsmiddel covers an element with seven named children, and StyrkeFormStoff covers one with
 * three. Each property getter looks up its child element by qualified name in a single schema
 * namespace and converts it to a string or a typed wrapper, and each setter writes through the
 * base element. Each class has a static constructor that fills a shared name-to-type dictionary
 * and a sequence content model once, and hands both to the library through the IXMetaData members.
 * Repeated children (PrisVare, Stoff) go through list wrappers that are created on first use and
 * cached per instance. Save, Load, Parse and Clone pass the untyped element or the class type to
 * XTypedServices.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.IO;
    using System.Collections;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// There are no comments for Naringsmiddel in the schema.
    /// </summary>
    public class Naringsmiddel : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached wrapper over the repeated PrisVare children, held per instance. It stays null
        /// until the PrisVare getter or setter first creates it, and assigning null to the property
        /// clears it again.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PrisVare> PrisVareField;
        
        /// <summary>
        /// Static, so every Naringsmiddel instance shares this one map from child element name to
        /// CLR type. The static constructor fills it once, and the
        /// IXMetaData.LocalElementsDictionary member hands it to the library.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        /// <summary>
        /// Sequence model of the seven children in schema order, built once in the static
        /// constructor and returned by IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an untyped XElement to this class through XTypedServices with this namespace's
        /// type manager. The ProduktInfoVare-style property getters cast child elements through the
        /// matching operator on each child type.
        /// </summary>
        public static explicit operator Naringsmiddel(XElement xe) {
            return XTypedServices.ToXTypedElement<Naringsmiddel>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is filled before the content model is built, and both exist before any
        /// instance can reach them through IXMetaData. Because the runtime runs a static
        /// constructor only once, the dictionary Adds cannot repeat and throw.
        /// </summary>
        static Naringsmiddel() {
            BuildElementDictionary();
            // The seven names appear in the same order as in BuildElementDictionary. Any change to
            // the child list must touch both places, and the accessor methods, so that they stay
            // in step.
            contentModel = new SequenceContentModelEntity(
                        new ContentModelEntity[] {
                                new NamedContentModelEntity(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))}
            );
        }
        
        public Naringsmiddel() {
        }
        
        /// <summary>
        /// There are no comments for Nr in the schema.
        /// </summary>
        public string Nr {
            // Finds the Nr child by its qualified name and parses its text through the built-in
            // xs:string datatype. The Navn and StyrkeFormStoff.Styrke/Form getters follow the same
            // pattern.
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            // Writes through this.SetElement with the same xs:string datatype the getter reads
            // with, so both directions use one conversion.
            set {
                this.SetElement(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for Navn in the schema.
        /// </summary>
        public string Navn {
            // Same lookup as Nr, but keyed on the Navn child name.
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for ProduktInfoVare in the schema.
        /// </summary>
        public ProduktInfoVare ProduktInfoVare {
            // The cast turns the child element into the typed ProduktInfoVare wrapper. Leverandor,
            // Refusjon and StyrkeFormStoff use the same cast-on-read pattern.
            get {
                return ((ProduktInfoVare)(base.GetElement(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            // Complex children are set as typed objects and get no datatype argument, unlike the
            // string setters that pass xs:string.
            set {
                base.SetElement(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// There are no comments for Leverandor in the schema.
        /// </summary>
        public Leverandor Leverandor {
            get {
                return ((Leverandor)(base.GetElement(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// There are no comments for PrisVare in the schema.
        /// </summary>
        public IList<PrisVare> PrisVare {
            // Creates the list wrapper once, bound to this element, the type manager and the
            // PrisVare name, and returns that same cached object on every later call. Items added
            // to the returned list therefore go through the wrapper for this element.
            get {
                if ((this.PrisVareField == null)) {
                    this.PrisVareField = new XTypedList<PrisVare>(this, LinqToXsdTypeManager.Instance, XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.PrisVareField;
            }
            set {
                // Assigning null only clears the cached field in this branch; the next get builds
                // a fresh wrapper over the same element.
                if ((value == null)) {
                    this.PrisVareField = null;
                }
                else {
                    // The first non-null assignment builds the wrapper from the given items
                    // through Initialize. Later assignments keep the existing wrapper and hand the
                    // new items to XTypedServices.SetList.
                    if ((this.PrisVareField == null)) {
                        this.PrisVareField = XTypedList<PrisVare>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        XTypedServices.SetList(this.PrisVareField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Refusjon in the schema.
        /// </summary>
        public Refusjon Refusjon {
            get {
                return ((Refusjon)(base.GetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// There are no comments for StyrkeFormStoff in the schema.
        /// </summary>
        public StyrkeFormStoff StyrkeFormStoff {
            get {
                return ((StyrkeFormStoff)(base.GetElement(XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Returns the static dictionary, so every instance reports the same name-to-type map.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name under which the library knows this type; it uses the same namespace as
        /// every child name in the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Reports this type's origin to the library as SchemaOrigin.Fragment.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Points the library at the shared LinqToXsdTypeManager singleton, the same one the
        /// explicit operator and the PrisVare list use.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The three Save overloads all write Untyped, the XElement behind this object, to a file
        /// path, a TextWriter or an XmlWriter.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Reads XML from a path through XTypedServices.Load and returns it typed as Naringsmiddel.
        /// The TextReader overload below does the same from an open reader.
        /// </summary>
        public static Naringsmiddel Load(string xmlFile) {
            return XTypedServices.Load<Naringsmiddel>(xmlFile);
        }
        
        public static Naringsmiddel Load(TextReader xmlFile) {
            return XTypedServices.Load<Naringsmiddel>(xmlFile);
        }
        
        /// <summary>
        /// Builds a typed Naringsmiddel from an XML string rather than a file or reader.
        /// </summary>
        public static Naringsmiddel Parse(string xml) {
            return XTypedServices.Parse<Naringsmiddel>(xml);
        }
        
        /// <summary>
        /// Delegates the copy to XTypedServices.CloneXTypedElement and returns it as the base
        /// XTypedElement type.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Each child maps to its CLR type. PrisVare maps to the item type PrisVare, not to a list,
        /// even though it repeats. Dictionary.Add throws on a duplicate key, so each name may
        /// appear only once. The method is private and is called only from the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ProduktInfoVare));
            localElementDictionary.Add(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Leverandor));
            localElementDictionary.Add(XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PrisVare));
            localElementDictionary.Add(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Refusjon));
            localElementDictionary.Add(XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(StyrkeFormStoff));
        }
        
        /// <summary>
        /// Returns the sequence built in the static constructor, the same object for every
        /// instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no comments for StyrkeFormStoff in the schema.
    /// </summary>
    public class StyrkeFormStoff : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached string-list wrapper over the repeated Stoff children. It starts null and is
        /// created on first get or non-null set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> StoffField;
        
        /// <summary>
        /// Shared static map from the three child names to string, filled once by the static
        /// constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        /// <summary>
        /// Sequence model of Styrke, Form and Stoff in that order, built in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an untyped element to this type. Naringsmiddel.StyrkeFormStoff relies on this
        /// operator when it casts its child.
        /// </summary>
        public static explicit operator StyrkeFormStoff(XElement xe) {
            return XTypedServices.ToXTypedElement<StyrkeFormStoff>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Fills the dictionary first and then builds the three-name sequence; the runtime runs
        /// this once, before first use of the type.
        /// </summary>
        static StyrkeFormStoff() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                        new ContentModelEntity[] {
                                new NamedContentModelEntity(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new NamedContentModelEntity(XName.Get("Stoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))}
            );
        }
        
        public StyrkeFormStoff() {
        }
        
        /// <summary>
        /// There are no comments for Styrke in the schema.
        /// </summary>
        public string Styrke {
            // Parses the Styrke child's text through xs:string, the same pattern as
            // Naringsmiddel.Nr.
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Writes Styrke with the same xs:string datatype the getter uses.
                this.SetElement(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for Form in the schema.
        /// </summary>
        public string Form {
            // Reads Form the same way as Styrke, keyed on the Form name.
            get {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// There are no comments for Stoff in the schema.
        /// </summary>
        public IList<string> Stoff {
            // Unlike PrisVare, this is an XSimpleList. Each Stoff child is a plain string
            // converted through xs:string rather than a typed wrapper, and no type manager is
            // passed. The wrapper is created once per instance and the same one is returned
            // afterwards.
            get {
                if ((this.StoffField == null)) {
                    this.StoffField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("Stoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                }
                return this.StoffField;
            }
            set {
                // Null only drops the cached wrapper; the next get rebuilds it over this element.
                if ((value == null)) {
                    this.StoffField = null;
                }
                else {
                    // The first non-null value goes through Initialize with the xs:string
                    // datatype; later values reuse the wrapper through XTypedServices.SetList.
                    if ((this.StoffField == null)) {
                        this.StoffField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("Stoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    else {
                        XTypedServices.SetList(this.StoffField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Exposes the shared static map to the library.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name the library uses for this type, in the same namespace as its children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("StyrkeFormStoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Reports this type's origin as SchemaOrigin.Fragment, as Naringsmiddel does.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Returns the same LinqToXsdTypeManager singleton that the explicit operator uses.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The Save overloads write the underlying untyped element to a path, a TextWriter or an
        /// XmlWriter.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// Loads from a path or a TextReader and returns the result typed as StyrkeFormStoff.
        /// </summary>
        public static StyrkeFormStoff Load(string xmlFile) {
            return XTypedServices.Load<StyrkeFormStoff>(xmlFile);
        }
        
        public static StyrkeFormStoff Load(TextReader xmlFile) {
            return XTypedServices.Load<StyrkeFormStoff>(xmlFile);
        }
        
        /// <summary>
        /// Parses an XML string into a typed StyrkeFormStoff.
        /// </summary>
        public static StyrkeFormStoff Parse(string xml) {
            return XTypedServices.Parse<StyrkeFormStoff>(xml);
        }
        
        /// <summary>
        /// Copies this element through XTypedServices.CloneXTypedElement.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// All three names map to string, so repeated Stoff is recorded by its item type, as
        /// PrisVare is in Naringsmiddel. A duplicate name here would make Add throw during the
        /// static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("Form", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("Stoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
        }
        
        /// <summary>
        /// Returns the static sequence model shared by all instances.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
