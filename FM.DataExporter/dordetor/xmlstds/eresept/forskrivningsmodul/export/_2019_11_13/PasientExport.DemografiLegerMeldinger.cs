#pragma warning disable 1591

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    public partial class PasientExport : XTypedElement, IXMetaData {

        /// <remarks/>
        public partial class DemografiskInfoLocalType : XTypedElement, IXMetaData {

            /// <remarks/>
            public IList<Address> Address {
                // Creates the list lazily on the first read and caches it in AddressField, so
                // every later read returns the same list object and callers can add to it
                // directly.
                get {
                    // The list is bound to this element and the Address element name, so its items
                    // stand for this element's Address children rather than being a detached copy.
                    if (this.AddressField == null) {
                        this.AddressField = new XTypedList<Address>(this, LinqToXsdTypeManager.Instance, XName.Get("Address", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    // A new DemografiskInfo starts with no cached list; the first read builds one
                    // and a second read returns that same instance.
                    return this.AddressField;
                }
                // The setter has three cases: null clears the cache, a first assignment
                // initialises from the value, and a later assignment replaces the contents of the
                // cached list.
                set {
                    // Assigning null only drops the cached wrapper, so the next read of Address
                    // builds a fresh list bound to this element again rather than returning null.
                    if (value == null) {
                        this.AddressField = null;
                        return;
                    }
                    // With no cached list yet, Initialize creates one bound to this element and
                    // fills it from the given items in a single step.
                    if (this.AddressField == null) {
                        this.AddressField = XTypedList<Address>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Address", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        return;
                    }
                    // Once a list is cached, its object is kept and SetList replaces its contents,
                    // so references handed out by earlier reads still point at the live list.
                    XTypedServices.SetList<Address>(this.AddressField, value);
                }
            }

            /// <remarks/>
            public IList<TeleCom> TeleCom {
                // Follows the same lazy-cache and three-case setter as Address, but uses its own
                // field and the TeleCom name, so changes to one list never touch the other.
                get {
                    if (this.TeleComField == null) {
                        this.TeleComField = new XTypedList<TeleCom>(this, LinqToXsdTypeManager.Instance, XName.Get("TeleCom", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.TeleComField;
                }
                set {
                    if (value == null) {
                        this.TeleComField = null;
                        return;
                    }
                    if (this.TeleComField == null) {
                        this.TeleComField = XTypedList<TeleCom>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("TeleCom", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        return;
                    }
                    XTypedServices.SetList<TeleCom>(this.TeleComField, value);
                }
            }

            /// <summary>
            /// Hands the library the static map from child element names to CLR types, which it
            /// uses to turn each child element into the right typed value.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            /// <summary>
            /// Gives the qualified name of the element this type wraps; here it is DemografiskInfo
            /// in the export namespace.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("DemografiskInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            /// <summary>
            /// LocalElement marks the type as an element declared inside the PasientExport content
            /// rather than as a top-level schema element.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            /// <summary>
            /// All nested types share the single LinqToXsdTypeManager instance, so conversions
            /// between XElement and typed wrappers resolve through one registry.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

            /// <summary>
            /// Clone returns a new wrapper of this same nested type, built by the library helper
            /// from this element.
            /// </summary>
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<PasientExport.DemografiskInfoLocalType>(this);
            }

            /// <summary>
            /// Registers nine child names, each with the CLR type its value converts to.
            /// Dictionary.Add throws on a repeated key, so this must run only once per type, which
            /// the static constructor guarantees.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("FamilyName", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("MiddleName", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("GivenName", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                // Sex and Nationality are both mapped to CS, so they read back as that wrapper
                // type and not as plain strings.
                localElementDictionary.Add(XName.Get("Sex", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
                // DateOfBirth is the only entry here mapped to a value type, System.DateTime; its
                // text is parsed as a date instead of being kept as a string.
                localElementDictionary.Add(XName.Get("DateOfBirth", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                localElementDictionary.Add(XName.Get("Nationality", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
                // Ident, Address and TeleCom map to their own wrapper types; the last two match
                // the element types of the two list properties above.
                localElementDictionary.Add(XName.Get("Ident", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Ident));
                localElementDictionary.Add(XName.Get("Address", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Address));
                localElementDictionary.Add(XName.Get("TeleCom", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(TeleCom));
            }

            /// <summary>
            /// Returns the shared static content model, which tells the library the order of child
            /// elements this type expects.
            /// </summary>
            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
        }

        /// <remarks/>
        public class FastlegeLocalType : XTypedElement, IXMetaData {

            /// <summary>
            /// Static, so one map serves every instance of FastlegeLocalType; it is filled once in
            /// the static constructor and only read after that.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, System.Type> localElementDictionary;

            /// <summary>
            /// Holds the ordered child sequence HprId then Navn that GetContentModel returns for
            /// every instance.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;

            /// <summary>
            /// Wraps an existing XElement as a FastlegeLocalType through the shared type manager,
            /// for example when casting a child element read from a loaded export document.
            /// </summary>
            public static explicit operator PasientExport.FastlegeLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<PasientExport.FastlegeLocalType>(xe, LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// The order matters: the dictionary must exist before BuildElementDictionary adds to
            /// it, or the first Add would throw a NullReferenceException.
            /// </summary>
            static FastlegeLocalType() {
                localElementDictionary = new Dictionary<XName, System.Type>();
                BuildElementDictionary();
                // A sequence with HprId first and Navn second, so a Fastlege element is expected
                // to hold an HprId child ahead of its Navn child.
                contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }

            /// <summary>
            /// The parameterless constructor adds nothing; the base type supplies the underlying
            /// element that the properties read and write.
            /// </summary>
            public FastlegeLocalType() {
            }

            /// <remarks/>
            public string HprId {
                // Reads the HprId child and parses its text with the built-in xs:string datatype,
                // so the text comes back unchanged as a .NET string.
                get {
                    return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                // Writes the value into the HprId child, converting it with the same string
                // datatype the getter uses, so a written value reads back as the same string.
                set {
                    this.SetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }

            /// <remarks/>
            public string Navn {
                // Reads the Navn child in the same way as HprId, as an xs:string value.
                get {
                    return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                // Writes the Navn child; the content model keeps it placed after HprId.
                set {
                    this.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }

            /// <summary>
            /// Returns the two-entry map built in BuildElementDictionary below.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            /// <summary>
            /// The wrapped element is named Fastlege; MultidoseAnsvarligLege below has the same two
            /// children but a different name here.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    return XName.Get("Fastlege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            /// <summary>
            /// Declared inside the PasientExport content, like every other nested type in this
            /// file.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            /// <summary>
            /// Uses the same shared type manager as the other nested types.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

            /// <summary>
            /// Copies this wrapper as a new FastlegeLocalType.
            /// </summary>
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement<PasientExport.FastlegeLocalType>(this);
            }

            /// <summary>
            /// Both children map to string, matching the xs:string datatype their properties pass
            /// to ParseValue and SetElement.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            }

            /// <summary>
            /// Returns the HprId-then-Navn sequence built in the static constructor.
            /// </summary>
            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
        }

        /// <remarks/>
        public class MultidoseAnsvarligLegeLocalType : XTypedElement, IXMetaData {

            /// <summary>
            /// Mirrors FastlegeLocalType member for member; the two classes differ only in the
            /// element name returned by SchemaName, so a change to one's children usually needs the
            /// same change in the other.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, System.Type> localElementDictionary;

            /// <summary>
            /// Holds the same HprId-then-Navn sequence as Fastlege, but as a separate static field
            /// of this class.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;

            /// <summary>
            /// Wraps an XElement as a MultidoseAnsvarligLegeLocalType through the shared type
            /// manager.
            /// </summary>
            public static explicit operator PasientExport.MultidoseAnsvarligLegeLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<PasientExport.MultidoseAnsvarligLegeLocalType>(xe, LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Builds the dictionary before the content model, in the same order and for the same
            /// reason as in FastlegeLocalType.
            /// </summary>
            static MultidoseAnsvarligLegeLocalType() {
                localElementDictionary = new Dictionary<XName, System.Type>();
                BuildElementDictionary();
                contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }

            /// <summary>
            /// Adds nothing beyond the base construction of the underlying element.
            /// </summary>
            public MultidoseAnsvarligLegeLocalType() {
            }

            /// <remarks/>
            public string HprId {
                get {
                    // Parses the HprId child as xs:string, as in Fastlege.
                    return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    // Writes the HprId child with the string datatype.
                    this.SetElement(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }

            /// <remarks/>
            public string Navn {
                get {
                    // Parses the Navn child as xs:string.
                    return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    // Writes the Navn child with the string datatype.
                    this.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
                get {
                    // Returns this class's own two-entry map, separate from Fastlege's even though
                    // the entries match.
                    return localElementDictionary;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    // The element name MultidoseAnsvarligLege is what separates this type from
                    // Fastlege when the library maps a child element to a wrapper.
                    return XName.Get("MultidoseAnsvarligLege", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

            public override XTypedElement Clone() {
                // Copies this wrapper as a new MultidoseAnsvarligLegeLocalType.
                return XTypedServices.CloneXTypedElement<PasientExport.MultidoseAnsvarligLegeLocalType>(this);
            }

            private static void BuildElementDictionary() {
                // Registers HprId and Navn as strings; a repeated Add of either would throw, so
                // this runs only from the static constructor.
                localElementDictionary.Add(XName.Get("HprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            }

            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
        }

        /// <remarks/>
        public class PLOInformasjonLocalType : XTypedElement, IXMetaData {

            /// <summary>
            /// Has three string children, and its identifier is HerId rather than the HprId used by
            /// the two physician types above.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, System.Type> localElementDictionary;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;

            public static explicit operator PasientExport.PLOInformasjonLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<PasientExport.PLOInformasjonLocalType>(xe, LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Fills the dictionary first, then builds a three-part sequence HerId, Navn, Kommune,
            /// in that child order.
            /// </summary>
            static PLOInformasjonLocalType() {
                localElementDictionary = new Dictionary<XName, System.Type>();
                BuildElementDictionary();
                contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(XName.Get("Kommune", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }

            /// <summary>
            /// Adds nothing beyond base construction.
            /// </summary>
            public PLOInformasjonLocalType() {
            }

            /// <remarks/>
            public string HerId {
                get {
                    // Parses the HerId child as xs:string; note the spelling differs from HprId in
                    // the physician types.
                    return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    // Writes the HerId child with the string datatype.
                    this.SetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }

            /// <remarks/>
            public string Navn {
                get {
                    // Parses the Navn child as xs:string.
                    return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    // Writes the Navn child; in schema order it sits between HerId and Kommune.
                    this.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }

            /// <remarks/>
            public string Kommune {
                get {
                    // Parses the Kommune child as xs:string.
                    return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Kommune", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set {
                    // Writes the Kommune child, the last of the three in the sequence.
                    this.SetElement(XName.Get("Kommune", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    // The wrapped element is named PLOInformasjon in the export namespace.
                    return XName.Get("PLOInformasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

            public override XTypedElement Clone() {
                // Copies this wrapper as a new PLOInformasjonLocalType.
                return XTypedServices.CloneXTypedElement<PasientExport.PLOInformasjonLocalType>(this);
            }

            /// <summary>
            /// Three string entries, one for each property above; the dictionary order matches the
            /// content model but lookups go by name.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(XName.Get("Kommune", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            }

            ContentModelEntity IXMetaData.GetContentModel() {
                // Returns the HerId, Navn, Kommune sequence.
                return contentModel;
            }
        }

        /// <remarks/>
        public partial class MeldingerLocalType : XTypedElement, IXMetaData {

            /// <summary>
            /// Per-instance cache for the Melding list, set lazily by the getter; unlike the static
            /// fields it is not shared between instances.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private XTypedList<PasientExport.MeldingerLocalType.MeldingLocalType> MeldingField;

            /// <summary>
            /// Holds a single entry mapping Melding to the nested MeldingLocalType.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, System.Type> localElementDictionary;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;

            /// <summary>
            /// Wraps an XElement as a MeldingerLocalType through the shared type manager.
            /// </summary>
            public static explicit operator PasientExport.MeldingerLocalType(XElement xe) {
                return XTypedServices.ToXTypedElement<PasientExport.MeldingerLocalType>(xe, LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Builds the one-entry dictionary, then a sequence with the single name Melding, which
            /// the list property repeats.
            /// </summary>
            static MeldingerLocalType() {
                localElementDictionary = new Dictionary<XName, System.Type>();
                BuildElementDictionary();
                contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("Melding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }

            /// <summary>
            /// Adds nothing beyond base construction.
            /// </summary>
            public MeldingerLocalType() {
            }

            /// <remarks/>
            public IList<PasientExport.MeldingerLocalType.MeldingLocalType> Melding {
                // Built lazily and cached, like Address, so an element with three Melding children
                // gives a list of three MeldingLocalType wrappers, and later reads return that
                // same list.
                get {
                    if (this.MeldingField == null) {
                        this.MeldingField = new XTypedList<PasientExport.MeldingerLocalType.MeldingLocalType>(this, LinqToXsdTypeManager.Instance, XName.Get("Melding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.MeldingField;
                }
                // Null clears the cache; otherwise the first assignment initialises a new list and
                // later ones replace the contents of the cached list in place.
                set {
                    if (value == null) {
                        this.MeldingField = null;
                        return;
                    }
                    if (this.MeldingField == null) {
                        this.MeldingField = XTypedList<PasientExport.MeldingerLocalType.MeldingLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Melding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        return;
                    }
                    XTypedServices.SetList<PasientExport.MeldingerLocalType.MeldingLocalType>(this.MeldingField, value);
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName {
                get {
                    // The wrapped element is named Meldinger; each child of it is a Melding.
                    return XName.Get("Meldinger", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return SchemaOrigin.LocalElement;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

            public override XTypedElement Clone() {
                // Copies this wrapper as a new MeldingerLocalType.
                return XTypedServices.CloneXTypedElement<PasientExport.MeldingerLocalType>(this);
            }

            private static void BuildElementDictionary() {
                // Maps Melding to the nested wrapper type, so the library converts each Melding
                // child with MeldingLocalType's own metadata.
                localElementDictionary.Add(XName.Get("Melding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PasientExport.MeldingerLocalType.MeldingLocalType));
            }

            ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }

            /// <remarks/>
            public partial class MeldingLocalType : XTypedElement, IXMetaData {

                /// <summary>
                /// The nested class declares its own static fields, so its eight-entry map stays
                /// apart from the one-entry map of the enclosing Meldinger type.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private static Dictionary<XName, System.Type> localElementDictionary;

                /// <summary>
                /// Holds the eight-name sequence for a single Melding element.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                private static ContentModelEntity contentModel;

                /// <summary>
                /// Wraps an XElement as a MeldingLocalType, as is done for items of the Melding
                /// list.
                /// </summary>
                public static explicit operator PasientExport.MeldingerLocalType.MeldingLocalType(XElement xe) {
                    return XTypedServices.ToXTypedElement<PasientExport.MeldingerLocalType.MeldingLocalType>(xe, LinqToXsdTypeManager.Instance);
                }

                /// <summary>
                /// Creates the dictionary before filling it, then builds the sequence Id, ParentId,
                /// Korrespondance, State, MsgId, Type, GenDate, MeldingsFil, in that child order.
                /// </summary>
                static MeldingLocalType() {
                    localElementDictionary = new Dictionary<XName, System.Type>();
                    BuildElementDictionary();
                    contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("ParentId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Korrespondance", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("State", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("MsgId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("GenDate", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("MeldingsFil", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                }

                /// <summary>
                /// Adds nothing beyond base construction of the underlying element.
                /// </summary>
                public MeldingLocalType() {
                }
            }
        }
    }
}

        #pragma warning restore 1591
