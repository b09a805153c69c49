/*
 * Typed wrappers over XML elements for typeEnkeltoppforingFest and four subclasses, built on the
 * LinqToXsd XTypedElement base. The base class reads and writes three child elements, Id,
 * Tidspunkt and Status, in the m30 namespace. Each subclass adds children from the forskrivning
 * namespace and re-implements IXMetaData, so the runtime sees that class's own element table and
 * schema name. Each class's static constructor fills a private per-class dictionary that maps
 * element names to CLR types. Conversion from an XElement goes through FmTypedServices with the
 * shared MsgHead type manager. The base class also converts instances of its deprecated namesake.
 */
namespace FM.Common.DataModel.M30.V2013_10_08 {
    /// <summary>
    /// Holds the three elements shared by every class here. The properties store no fields: they
    /// read and write child elements of the underlying XML through GetElement and SetElement, so a
    /// value set here shows in the XML itself.
    /// </summary>
    public class typeEnkeltoppforingFest : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Static, so all instances of this class share one table. It maps each child element's
        /// qualified name to the CLR type it is read as, and the IXMetaData.LocalElementsDictionary
        /// getter hands out this same instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// Built once in the static constructor. It fixes the child order as Id, then Tidspunkt,
        /// then Status, and GetContentModel returns it unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        /// <summary>
        /// Lets callers write (typeEnkeltoppforingFest)element. The work is delegated to
        /// FmTypedServices.ToXTypedElement with the MsgHead type manager instance, the same one the
        /// TypeManager property reports.
        /// </summary>
        public static explicit operator FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        /// <summary>
        /// Runs once, before the first use of the type, so the dictionary and content model are
        /// ready before any IXMetaData member can return them.
        /// </summary>
        static typeEnkeltoppforingFest() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // calls Add on it. Swapping these two lines would throw inside the static constructor,
            // and every later use of the type would fail with TypeInitializationException.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest.BuildElementDictionary();
            // The sequence order, Id, Tidspunkt, Status, matches the order of the entries in
            // BuildElementDictionary. Both tables name the same three m30 elements, so a new child
            // has to be added to both.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        /// <summary>
        /// Creates no child elements itself; Id, Tidspunkt and Status appear only once their
        /// setters run.
        /// </summary>
        public typeEnkeltoppforingFest() {
        }
        /// <summary>
        /// Parsed with the built-in xs:ID datatype rather than as free text. The getter goes
        /// through FmTypedServices.ParseValue, while the setter writes through the base SetElement
        /// with the same datatype.
        /// </summary>
        public string Id {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        /// <summary>
        /// Read and written with the xs:dateTime datatype. The getter turns the element text into a
        /// DateTime through ParseValue, and the setter passes the DateTime with that same datatype.
        /// </summary>
        public System.DateTime Tidspunkt {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(this.GetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        /// <summary>
        /// Status is a typed element, so no datatype argument is passed. The getter casts the
        /// XElement from GetElement to CS through CS's own explicit conversion, and the setter
        /// stores the typed element as the child.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Status {
            get {
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        /// <summary>
        /// Explicit IXMetaData members are reached only through the interface. All of them return
        /// static values, so every instance of the class reports the same metadata.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest.localElementDictionary;
            }
        }
        /// <summary>
        /// The qualified schema type name, in the same m30 namespace as the three children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("typeEnkeltoppforingFest", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        /// <summary>
        /// Marks the type as coming from a local schema; each subclass returns the same value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.LocalSchemaLinqToXsd;
            }
        }
        /// <summary>
        /// Returns the MsgHead manager rather than one named for M30, so every type here shares the
        /// manager that the explicit XElement conversion also uses.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Overridden with this class as the type argument. Each subclass overrides again with its
        /// own type, so a call made through a base reference reaches the subclass's override.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest>(this);
        }
        /// <summary>
        /// Three entries, one per child. A duplicate key here would make Dictionary.Add throw
        /// during static initialisation.
        /// </summary>
        private static void BuildElementDictionary() {
            FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest.localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest.localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest.localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
        }
        /// <summary>
        /// The subclasses return ContentModelEntity.Default; only this base class supplies the
        /// explicit three-element sequence built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest.contentModel;
        }
        /// <summary>
        /// DEPRECATED: Convert conformance type from deprecated namespace to the latest namespace
        /// </summary>
        public typeEnkeltoppforingFest(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.typeEnkeltoppforingFest enkeltoppforingFest) {
            // Copies each value through the setters, so each assignment creates its child element
            // on the new instance, in the order the content model sequence lists them. A null
            // argument throws NullReferenceException here; the implicit operator below checks for
            // null before calling this constructor.
            this.Id = enkeltoppforingFest.Id;
            this.Tidspunkt = enkeltoppforingFest.Tidspunkt;
            this.Status = enkeltoppforingFest.Status;
        }
        /// <summary>
        /// DEPRECATED: Convert conformance type from deprecated namespace to the latest namespace
        /// </summary>
        public static implicit operator FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.typeEnkeltoppforingFest enkeltoppforingFest)
        {
            // Null maps to null rather than to an empty instance, so a missing deprecated value
            // stays missing after the implicit conversion. Any non-null value goes through the
            // copying constructor above.
            if (enkeltoppforingFest != null)
            {
                return new FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest(enkeltoppforingFest);
            }
            return null;
        }
    }
    /// <summary>
    /// Adds one forskrivning child, LegemiddelMerkevare, to the three inherited ones. Because the
    /// class lists IXMetaData again, it re-implements the interface, so its explicit members below
    /// answer for instances of this type. Without that, the runtime would see the base's
    /// three-entry table and schema name.
    /// </summary>
    public class OppfLegemiddelMerkevare : FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData, IOppfLegemiddel {
        /// <summary>
        /// A separate static table from the base class's private one. It repeats the three
        /// inherited m30 entries and adds LegemiddelMerkevare, four entries in all.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// Same conversion path as the base class, with this class as the target type argument.
        /// </summary>
        public static explicit operator FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelMerkevare(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelMerkevare>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        /// <summary>
        /// Fills only this class's table. The base class's sequence is not reused here, since
        /// GetContentModel below returns the default entity.
        /// </summary>
        static OppfLegemiddelMerkevare() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelMerkevare.BuildElementDictionary();
        }
        public OppfLegemiddelMerkevare() {
        }
        /// <summary>
        /// This child is in the forskrivning namespace, not m30, so GetElement would not find an
        /// element with the same local name under m30. The getter casts the result through
        /// LegemiddelMerkevare's explicit conversion.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare LegemiddelMerkevare {
            get {
                return ((FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare)(this.GetElement(System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        /// <summary>
        /// Through the re-implemented interface, this returns the subclass table rather than the
        /// base's, so the name-to-type lookup includes LegemiddelMerkevare.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelMerkevare.localElementDictionary;
            }
        }
        /// <summary>
        /// Reports this class's own schema name in the m30 namespace, distinct from the base's
        /// typeEnkeltoppforingFest.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("OppfLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.LocalSchemaLinqToXsd;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Keeps OppfLegemiddelMerkevare as the type argument. Copying this line into another
        /// subclass without changing the type would clone under the wrong type.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelMerkevare>(this);
        }
        /// <summary>
        /// Each table is built on its own, so the three inherited entries are written again here.
        /// An entry left out would not be listed in this class's metadata, even though the
        /// inherited property would still read the element directly.
        /// </summary>
        private static void BuildElementDictionary() {
            FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelMerkevare.localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelMerkevare.localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelMerkevare.localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelMerkevare.localElementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare));
        }
        /// <summary>
        /// Returns the library default instead of a sequence, so this class declares no child
        /// sequence of its own.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
        /// <summary>
        /// C# allows no user-defined conversion to an interface, so this is a plain reference
        /// conversion that returns the same object as LegemiddelMerkevare. Each call looks up the
        /// child element again.
        /// </summary>
        public global::FM.Common.DataModel.ILegemiddel Legemiddel {
            get {
                return this.LegemiddelMerkevare;
            }
        }
        /// <summary>
        /// FestDate, FestStatus and FestId give the inherited Tidspunkt, Status and Id properties
        /// the names used by OppfLegemiddelMerkevare and OppfLegemiddelVirkestoff, so callers can
        /// handle both classes alike. They are read-only and add no logic.
        /// </summary>
        public System.DateTime FestDate {
            get {
                return this.Tidspunkt;
            }
        }
        public FM.Common.DataModel.Stds.CS FestStatus {
            get {
                return this.Status;
            }
        }
        public string FestId {
            get {
                return this.Id;
            }
        }
    }
    /// <summary>
    /// Adds three forskrivning children: Brystprotese, MedForbMatr and Naringsmiddel. It does not
    /// list IOppfLegemiddel, so it has none of the Legemiddel or Fest properties. Like the other
    /// subclasses, it re-implements IXMetaData to expose its own six-entry table.
    /// </summary>
    public class OppfHandelsvare : FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// Same conversion path as the base class, with OppfHandelsvare as the target type.
        /// </summary>
        public static explicit operator FM.Common.DataModel.M30.V2013_10_08.OppfHandelsvare(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<FM.Common.DataModel.M30.V2013_10_08.OppfHandelsvare>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        /// <summary>
        /// Builds this class's own table; the dictionary must be created before
        /// BuildElementDictionary adds to it.
        /// </summary>
        static OppfHandelsvare() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            FM.Common.DataModel.M30.V2013_10_08.OppfHandelsvare.BuildElementDictionary();
        }
        public OppfHandelsvare() {
        }
        /// <summary>
        /// The three properties are independent, each with its own element name; setting one leaves
        /// the other two as they are.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese Brystprotese {
            get {
                return ((FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese)(this.GetElement(System.Xml.Linq.XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        public global::FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr MedForbMatr {
            get {
                return ((FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr)(this.GetElement(System.Xml.Linq.XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        public global::FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel Naringsmiddel {
            get {
                return ((FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel)(this.GetElement(System.Xml.Linq.XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        /// <summary>
        /// Answers for OppfHandelsvare instances through the re-implemented interface, returning
        /// the six-entry table rather than the base's three.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return FM.Common.DataModel.M30.V2013_10_08.OppfHandelsvare.localElementDictionary;
            }
        }
        /// <summary>
        /// This class's own schema type name, in the m30 namespace even though its added children
        /// are in forskrivning.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("OppfHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.LocalSchemaLinqToXsd;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Overrides with OppfHandelsvare as the type argument, so a call through a base reference
        /// reaches this version.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<FM.Common.DataModel.M30.V2013_10_08.OppfHandelsvare>(this);
        }
        /// <summary>
        /// Six entries: the inherited three in m30, then the three added children in forskrivning.
        /// </summary>
        private static void BuildElementDictionary() {
            FM.Common.DataModel.M30.V2013_10_08.OppfHandelsvare.localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            FM.Common.DataModel.M30.V2013_10_08.OppfHandelsvare.localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            FM.Common.DataModel.M30.V2013_10_08.OppfHandelsvare.localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            FM.Common.DataModel.M30.V2013_10_08.OppfHandelsvare.localElementDictionary.Add(System.Xml.Linq.XName.Get("Brystprotese", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese));
            FM.Common.DataModel.M30.V2013_10_08.OppfHandelsvare.localElementDictionary.Add(System.Xml.Linq.XName.Get("MedForbMatr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr));
            FM.Common.DataModel.M30.V2013_10_08.OppfHandelsvare.localElementDictionary.Add(System.Xml.Linq.XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel));
        }
        /// <summary>
        /// Default entity again; only the base class declares a sequence.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    /// <summary>
    /// Adds Virkestoff and VirkestoffMedStyrke. Unlike the two classes that list IOppfLegemiddel,
    /// it has no Legemiddel property, so callers read the two children directly.
    /// </summary>
    public class OppfVirkestoff : FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// Same conversion path as the base class, with OppfVirkestoff as the target type.
        /// </summary>
        public static explicit operator FM.Common.DataModel.M30.V2013_10_08.OppfVirkestoff(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<FM.Common.DataModel.M30.V2013_10_08.OppfVirkestoff>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        static OppfVirkestoff() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            FM.Common.DataModel.M30.V2013_10_08.OppfVirkestoff.BuildElementDictionary();
        }
        public OppfVirkestoff() {
        }
        /// <summary>
        /// Looked up by name in the forskrivning namespace and cast through Virkestoff's explicit
        /// conversion. It is separate from VirkestoffMedStyrke below, which has its own element
        /// name.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff Virkestoff {
            get {
                return ((FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff)(this.GetElement(System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        /// <summary>
        /// Independent of Virkestoff above; writing one does not touch the other.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.V2013_10_08.VirkestoffMedStyrke VirkestoffMedStyrke {
            get {
                return ((FM.Common.DataModel.Forskrivning.V2013_10_08.VirkestoffMedStyrke)(this.GetElement(System.Xml.Linq.XName.Get("VirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("VirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        /// <summary>
        /// Returns the five-entry table of this class rather than the base's.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return FM.Common.DataModel.M30.V2013_10_08.OppfVirkestoff.localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("OppfVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.LocalSchemaLinqToXsd;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<FM.Common.DataModel.M30.V2013_10_08.OppfVirkestoff>(this);
        }
        /// <summary>
        /// Five entries: the inherited three plus the two children above.
        /// </summary>
        private static void BuildElementDictionary() {
            FM.Common.DataModel.M30.V2013_10_08.OppfVirkestoff.localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            FM.Common.DataModel.M30.V2013_10_08.OppfVirkestoff.localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            FM.Common.DataModel.M30.V2013_10_08.OppfVirkestoff.localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            FM.Common.DataModel.M30.V2013_10_08.OppfVirkestoff.localElementDictionary.Add(System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff));
            FM.Common.DataModel.M30.V2013_10_08.OppfVirkestoff.localElementDictionary.Add(System.Xml.Linq.XName.Get("VirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.VirkestoffMedStyrke));
        }
        /// <summary>
        /// Default entity; no sequence is declared for this class.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    /// <summary>
    /// Mirrors OppfLegemiddelMerkevare, with LegemiddelVirkestoff as its single added child. Its
    /// IOppfLegemiddel members are the same four properties, differing only in which child
    /// Legemiddel returns.
    /// </summary>
    public class OppfLegemiddelVirkestoff : FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest, Xml.Schema.Linq.IXMetaData, IOppfLegemiddel {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// Same conversion path as the base class, with OppfLegemiddelVirkestoff as the target
        /// type.
        /// </summary>
        public static explicit operator FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelVirkestoff(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelVirkestoff>(xe, ((Xml.Schema.Linq.ILinqToXsdTypeManager)(FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }
        static OppfLegemiddelVirkestoff() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelVirkestoff.BuildElementDictionary();
        }
        public OppfLegemiddelVirkestoff() {
        }
        /// <summary>
        /// Read from the forskrivning namespace. The same element is also reachable as ILegemiddel
        /// through the Legemiddel property below.
        /// </summary>
        public global::FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff LegemiddelVirkestoff {
            get {
                return ((FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff)(this.GetElement(System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns this class's four-entry table through the re-implemented interface.
                return FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelVirkestoff.localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("OppfLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.LocalSchemaLinqToXsd;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelVirkestoff>(this);
        }
        /// <summary>
        /// Four entries. Keep them in step with the properties: a property reads the XML directly
        /// and still works for a child left out here, but the metadata would not list it.
        /// </summary>
        private static void BuildElementDictionary() {
            FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelVirkestoff.localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelVirkestoff.localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelVirkestoff.localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelVirkestoff.localElementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff));
        }
        /// <summary>
        /// Default entity, the same as the other subclasses.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
        /// <summary>
        /// A plain reference conversion to ILegemiddel, so callers using IOppfLegemiddel get the
        /// same object this class exposes as LegemiddelVirkestoff.
        /// </summary>
        public global::FM.Common.DataModel.ILegemiddel Legemiddel {
            get {
                return this.LegemiddelVirkestoff;
            }
        }
        /// <summary>
        /// Same renaming as in OppfLegemiddelMerkevare. FestDate, FestStatus and FestId each
        /// forward to one inherited element property and read the XML again on every call.
        /// </summary>
        public System.DateTime FestDate {
            get {
                return this.Tidspunkt;
            }
        }
        public FM.Common.DataModel.Stds.CS FestStatus {
            get {
                return this.Status;
            }
        }
        public string FestId {
            get {
                return this.Id;
            }
        }
    }
}
