/*
 * Wraps XML elements for the address, additional id, URL, sender and receiver parts of an
 * application receipt as typed classes. Every child element sits in one shared schema namespace.
 * Each class with children builds two static structures once, in its static constructor: a
 * dictionary from child name to CLR type, and an ordered sequence of child names. It hands both
 * out through explicit IXMetaData members. Properties read children by qualified name: typed
 * children by downcasting GetElement, and text children through FmTypedServices.ParseValue with
 * the xs:string datatype. Every class reports the same MsgHead type manager instance, and Address
 * and AdditionalId also offer Save, Load and Parse through FmTypedServices.
 */
namespace FM.Common.DataModel.AppRec.V2004_11_20 {
    using System.Xml.Linq;
    using System.Diagnostics;

    #pragma warning disable 1591
    
    #region XElements
    #endregion

    #region XSimpleTypes
    #endregion

    #region Model
    /// <summary>
    /// There are no comments for Address in the schema.
    /// </summary>
    public class Address : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        #pragma warning disable 0169
        /// <summary>
        /// Caches the list view that TeleAddress builds on first read. It stays null until then,
        /// and it goes back to null when null is assigned, so the next read builds a fresh list.
        /// Like the other infrastructure fields here, it is hidden from debugger variable windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<FM.Common.DataModel.AppRec.V2004_11_20.URL> TeleAddressField;

        #pragma warning restore 0169

        /// <summary>
        /// Maps each child's qualified name to the CLR type it is read as: CS for coded children,
        /// string for text children and URL for TeleAddress. It is static, so every Address
        /// instance shares it. The static constructor fills it once, and
        /// IXMetaData.LocalElementsDictionary returns it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// The ordered list of child names for Address. It is built once in the static constructor
        /// and returned by GetContentModel for every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Lets callers write (Address)element to wrap an existing XElement. The conversion uses
        /// FmTypedServices.ToXTypedElement with the MsgHead type manager instance, the same manager
        /// that TypeManager reports and that the TeleAddress list is bound to.
        /// </summary>
        public static explicit operator Address(XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Address>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);}
        
        /// <summary>
        /// Runs once, before Address is first used. The dictionary must exist before
        /// BuildElementDictionary runs, because that method calls Add on the static field and would
        /// hit a null reference otherwise. Any exception here, such as a duplicate key, surfaces as
        /// TypeInitializationException and leaves Address unusable for the rest of the process.
        /// </summary>
        static Address() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Lists eight names in the same order as the properties and BuildElementDictionary:
            // Type, StreetAdr, PostalCode, City, County, Country, CityDistr, TeleAddress. To add,
            // remove or move a child, change all three places together so they stay in step.
            contentModel = (
                new Xml.Schema.Linq.SequenceContentModelEntity(
                new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("StreetAdr", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("PostalCode", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("City", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("County", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("Country", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("CityDistr", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("TeleAddress", "http://www.kith.no/xmlstds/apprec/2004-11-21"))})
            );
        }
        /// <summary>
        /// Creates an Address with no children; set its parts through the properties afterwards.
        /// </summary>
        public Address() {
        }
        /// <summary>
        /// The getter downcasts the typed element under the Type name to CS. If that element is
        /// present but wrapped as a different typed class, the cast throws InvalidCastException.
        /// The setter passes the CS object to SetElement under the same name.
        /// </summary>
        public CS Type {
            get {
                return ((CS)(base.GetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));}
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);}
        }
        
        /// <summary>
        /// Text child: the getter passes the StreetAdr element and the built-in xs:string datatype
        /// to FmTypedServices.ParseValue&lt;string&gt;. The setter writes the value with that same
        /// datatype, so reading and writing follow one conversion rule.
        /// </summary>
        public string StreetAdr {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("StreetAdr", "http://www.kith.no/xmlstds/apprec/2004-11-21")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);}
            set {
                base.SetElement(System.Xml.Linq.XName.Get("StreetAdr", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);}
        }
        
        /// <summary>
        /// Held as xs:string rather than a numeric type, so leading zeros are kept: a code written
        /// as "0150" reads back as "0150".
        /// </summary>
        public string PostalCode {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("PostalCode", "http://www.kith.no/xmlstds/apprec/2004-11-21")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);}
            set {
                base.SetElement(System.Xml.Linq.XName.Get("PostalCode", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);}
        }
        
        /// <summary>
        /// Follows the same string pattern as StreetAdr and PostalCode, keyed by the City name.
        /// </summary>
        public string City {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("City", "http://www.kith.no/xmlstds/apprec/2004-11-21")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);}
            set {
                base.SetElement(System.Xml.Linq.XName.Get("City", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);}
        }
        
        /// <summary>
        /// County, Country and CityDistr follow the Type pattern: each is a CS child, read by
        /// downcast and written through SetElement.
        /// </summary>
        public CS County {
            get {
                return ((CS)(base.GetElement(System.Xml.Linq.XName.Get("County", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));}
            set {
                base.SetElement(System.Xml.Linq.XName.Get("County", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);}
        }
        
        public CS Country {
            get {
                return ((CS)(base.GetElement(System.Xml.Linq.XName.Get("Country", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));}
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Country", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);}
        }
        
        /// <summary>
        /// Same CS pattern as County, under the CityDistr name; it is the seventh entry in the
        /// sequence.
        /// </summary>
        public CS CityDistr {
            get {
                return ((CS)(base.GetElement(System.Xml.Linq.XName.Get("CityDistr", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));}
            set {
                base.SetElement(System.Xml.Linq.XName.Get("CityDistr", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);}
        }
        
        /// <summary>
        /// The only repeating child of Address, exposed as a list of URL objects rather than a
        /// single value.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.AppRec.V2004_11_20.URL> TeleAddress {
            get {
                // Builds the list on first read, bound to this element, the type manager and the
                // TeleAddress name. Later reads return that same cached object, so edits made
                // through it apply to this Address.
                if ((this.TeleAddressField == null)) {
                    this.TeleAddressField = new Xml.Schema.Linq.XTypedList<FM.Common.DataModel.AppRec.V2004_11_20.URL>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("TeleAddress", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                }
                return this.TeleAddressField;}
            set {
                // Assigning null only drops the cached list; the next read of the getter builds a
                // new one.
                if ((value == null)) {
                    this.TeleAddressField = null;
                }
                else {
                    // No cached list yet, so XTypedList.Initialize builds one from the assigned
                    // items and stores it in the field.
                    if ((this.TeleAddressField == null)) {
                        this.TeleAddressField = Xml.Schema.Linq.XTypedList<FM.Common.DataModel.AppRec.V2004_11_20.URL>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("TeleAddress", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                    }
                    else {
                        // A list is already cached, so FmTypedServices.SetList fills it from value
                        // and the field keeps the same object. A list obtained earlier from the
                        // getter therefore remains the cached one.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<FM.Common.DataModel.AppRec.V2004_11_20.URL>(this.TeleAddressField, value);
                    }
                }}
        }
        /// <summary>
        /// An explicit interface member, so it is reachable only through an IXMetaData reference
        /// and not on Address itself. It returns the shared static dictionary, so a change made
        /// through it would affect every Address.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            // The schema type name, in the same namespace as the child elements.
            get {
                return System.Xml.Linq.XName.Get("Address", "http://www.kith.no/xmlstds/apprec/2004-11-21");}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            // Address reports Fragment as its origin, as AdditionalId does, while URL, Sender and
            // Receiver report Element.
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            // The same manager instance used by the explicit conversion and by the TeleAddress
            // list.
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;}
        }
        /// <summary>
        /// The Save overloads pass Untyped, the underlying XElement, to FmTypedServices.Save. The
        /// file path, TextWriter and XmlWriter versions differ only in where the output goes.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);}
        
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);}
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);}
        
        /// <summary>
        /// Load and Parse are static factories that turn XML into a new Address through
        /// FmTypedServices. They read from a file path, a TextReader or an in-memory string.
        /// </summary>
        public static FM.Common.DataModel.AppRec.V2004_11_20.Address Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FM.Common.DataModel.AppRec.V2004_11_20.Address>(xmlFile);}
        
        public static FM.Common.DataModel.AppRec.V2004_11_20.Address Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FM.Common.DataModel.AppRec.V2004_11_20.Address>(xmlFile);}
        
        public static FM.Common.DataModel.AppRec.V2004_11_20.Address Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<FM.Common.DataModel.AppRec.V2004_11_20.Address>(xml);}
        
        /// <summary>
        /// Delegates to FmTypedServices.CloneXTypedElement. The declared return type is the base
        /// class, so callers cast the result back to Address.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);}
        
        /// <summary>
        /// Called only from the static constructor, after the dictionary is created. Dictionary.Add
        /// throws on a repeated key, so each child name may appear here only once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("StreetAdr", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PostalCode", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("City", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("County", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Country", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CityDistr", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TeleAddress", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.URL));
        }
        /// <summary>
        /// Returns the shared sequence built in the static constructor; every instance gets the
        /// same object.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no comments for AdditionalId in the schema.
    /// </summary>
    public class AdditionalId : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Holds two entries, Id as string and Type as CS, filled once by the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an XElement as AdditionalId through the same ToXTypedElement call and type manager
        /// that Address uses.
        /// </summary>
        public static explicit operator AdditionalId(XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<AdditionalId>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);}
        
        /// <summary>
        /// Follows the same order as Address: create the dictionary, fill it, then build the
        /// sequence, which here is Id followed by Type.
        /// </summary>
        static AdditionalId() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = (
                new Xml.Schema.Linq.SequenceContentModelEntity(
                new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21"))})
            );
        }
        public AdditionalId() {
        }
        /// <summary>
        /// Text child read and written with the xs:string datatype; for example, assigning "12345"
        /// and reading it back returns "12345".
        /// </summary>
        public string Id {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);}
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);}
        }
        
        /// <summary>
        /// A CS child read by downcast, so a differently typed element under this name makes the
        /// cast throw InvalidCastException.
        /// </summary>
        public CS Type {
            get {
                return ((CS)(base.GetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));}
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);}
        }
        /// <summary>
        /// Returns the static dictionary that all AdditionalId instances share.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema type name, in the same namespace as the Id and Type children.
                return System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21");}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Fragment origin, the same as Address.
                return Xml.Schema.Linq.SchemaOrigin.Fragment;}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;}
        }
        /// <summary>
        /// Writes the underlying XElement through FmTypedServices.Save; the other two overloads
        /// differ only in the output target.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);}
        
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);}
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);}
        
        /// <summary>
        /// Static factories that read XML into a new AdditionalId through FmTypedServices, from a
        /// path, a TextReader or a string.
        /// </summary>
        public static FM.Common.DataModel.AppRec.V2004_11_20.AdditionalId Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FM.Common.DataModel.AppRec.V2004_11_20.AdditionalId>(xmlFile);}
        
        public static FM.Common.DataModel.AppRec.V2004_11_20.AdditionalId Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FM.Common.DataModel.AppRec.V2004_11_20.AdditionalId>(xmlFile);}
        
        public static FM.Common.DataModel.AppRec.V2004_11_20.AdditionalId Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<FM.Common.DataModel.AppRec.V2004_11_20.AdditionalId>(xml);}
        
        /// <summary>
        /// Copies through FmTypedServices.CloneXTypedElement; callers cast the base-typed result
        /// back to AdditionalId.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);}
        
        /// <summary>
        /// Adds entries in the same order as the sequence built in the static constructor; a
        /// repeated name would make Add throw during type initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.CS));
        }
        /// <summary>
        /// Returns the static Id-then-Type sequence.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no comments for URL in the schema.
    /// </summary>
    public class URL : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Wraps an XElement as URL, the item type of Address.TeleAddress.
        /// </summary>
        public static explicit operator URL(XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<URL>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);}
        
        /// <summary>
        /// Creates a URL whose V attribute is unset until it is assigned.
        /// </summary>
        public URL() {
        }
        /// <summary>
        /// V is an attribute, not a child element. The getter parses it through the xs:anyURI
        /// datatype into System.Uri, and the setter writes it with that same datatype. With no
        /// child elements, URL keeps no dictionary or sequence.
        /// </summary>
        public System.Uri V {
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.Uri>(base.Attribute(System.Xml.Linq.XName.Get("V", "")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);}
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("V", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema name URL, in the same namespace as the Address children.
                return System.Xml.Linq.XName.Get("URL", "http://www.kith.no/xmlstds/apprec/2004-11-21");}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Element origin, unlike the Fragment origin of Address and AdditionalId.
                return Xml.Schema.Linq.SchemaOrigin.Element;}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The shared MsgHead manager instance, the same one the TeleAddress list is bound
                // to.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;}
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Copies through FmTypedServices.CloneXTypedElement and returns the base type.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);}
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Has no children to order, so it returns the library's ContentModelEntity.Default
            // instead of a static sequence.
            return Xml.Schema.Linq.ContentModelEntity.Default;}
    }
    
    /// <summary>
    /// There are no comments for Sender in the schema.
    /// </summary>
    public class Sender : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Maps Role and HCP to their own typed classes, filled once by the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an XElement as Sender through ToXTypedElement with the shared type manager.
        /// </summary>
        public static explicit operator Sender(XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Sender>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);}
        
        /// <summary>
        /// Creates the dictionary before BuildElementDictionary fills it, then builds a sequence of
        /// Role followed by HCP.
        /// </summary>
        static Sender() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = (
                new Xml.Schema.Linq.SequenceContentModelEntity(
                new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("Role", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("HCP", "http://www.kith.no/xmlstds/apprec/2004-11-21"))})
            );
        }
        /// <summary>
        /// Creates a Sender with neither child set.
        /// </summary>
        public Sender() {
        }
        /// <summary>
        /// Downcasts the Role child to the Role class; another typed wrapper under this name would
        /// make the cast throw InvalidCastException.
        /// </summary>
        public FM.Common.DataModel.AppRec.V2004_11_20.Role Role {
            get {
                return ((FM.Common.DataModel.AppRec.V2004_11_20.Role)(base.GetElement(System.Xml.Linq.XName.Get("Role", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));}
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Role", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);}
        }
        
        /// <summary>
        /// Same downcast pattern as Role, for the HCP child.
        /// </summary>
        public FM.Common.DataModel.AppRec.V2004_11_20.HCP HCP {
            get {
                return ((FM.Common.DataModel.AppRec.V2004_11_20.HCP)(base.GetElement(System.Xml.Linq.XName.Get("HCP", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));}
            set {
                base.SetElement(System.Xml.Linq.XName.Get("HCP", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);}
        }
        /// <summary>
        /// Returns the static dictionary that all Sender instances share.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema name Sender; apart from this name, the shown members match those of
                // Receiver.
                return System.Xml.Linq.XName.Get("Sender", "http://www.kith.no/xmlstds/apprec/2004-11-21");}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Element origin. Unlike Address, this class offers no Save, Load or Parse; only
                // the explicit conversion and Clone move instances in or out.
                return Xml.Schema.Linq.SchemaOrigin.Element;}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same manager instance used by every other class in this namespace.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;}
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Copies through FmTypedServices.CloneXTypedElement; callers cast the result back to
            // Sender.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);}
        
        /// <summary>
        /// Adds Role, then HCP, matching the sequence order; a repeated name would make the static
        /// constructor fail.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Role", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.Role));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HCP", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.HCP));
        }
        /// <summary>
        /// Returns the static Role-then-HCP sequence.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no comments for Receiver in the schema.
    /// </summary>
    public class Receiver : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Holds the same two entries as Sender's dictionary, Role and HCP, but as a separate
        /// static object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an XElement as Receiver through ToXTypedElement with the shared type manager.
        /// </summary>
        public static explicit operator Receiver(XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Receiver>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);}
        
        /// <summary>
        /// Same initialization order as Sender: create the dictionary, fill it, then build the
        /// Role-then-HCP sequence.
        /// </summary>
        static Receiver() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = (
                new Xml.Schema.Linq.SequenceContentModelEntity(
                new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("Role", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                    new Xml.Schema.Linq.NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("HCP", "http://www.kith.no/xmlstds/apprec/2004-11-21"))})
            );
        }
        /// <summary>
        /// Creates a Receiver with neither child set.
        /// </summary>
        public Receiver() {
        }
        /// <summary>
        /// Downcasts the Role child to the Role class, the same way Sender.Role does.
        /// </summary>
        public FM.Common.DataModel.AppRec.V2004_11_20.Role Role {
            get {
                return ((FM.Common.DataModel.AppRec.V2004_11_20.Role)(base.GetElement(System.Xml.Linq.XName.Get("Role", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));}
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Role", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);}
        }
        
        /// <summary>
        /// Downcasts the HCP child, following the same pattern as Role.
        /// </summary>
        public FM.Common.DataModel.AppRec.V2004_11_20.HCP HCP {
            get {
                return ((FM.Common.DataModel.AppRec.V2004_11_20.HCP)(base.GetElement(System.Xml.Linq.XName.Get("HCP", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));}
            set {
                base.SetElement(System.Xml.Linq.XName.Get("HCP", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);}
        }
        /// <summary>
        /// Returns Receiver's own static dictionary, which is separate from Sender's.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The schema name Receiver; the children, their order and the origin match Sender,
                // and this name is the only difference.
                return System.Xml.Linq.XName.Get("Receiver", "http://www.kith.no/xmlstds/apprec/2004-11-21");}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Element origin, so as with Sender there are no Save, Load or Parse members.
                return Xml.Schema.Linq.SchemaOrigin.Element;}
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The shared MsgHead manager instance.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;}
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Copies through FmTypedServices.CloneXTypedElement; callers cast the result back to
            // Receiver.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);}
        
        /// <summary>
        /// Adds Role, then HCP, in sequence order; each name may appear only once because
        /// Dictionary.Add throws on a repeat.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Role", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.Role));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HCP", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(FM.Common.DataModel.AppRec.V2004_11_20.HCP));
        }
        /// <summary>
        /// Returns the static sequence built once in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    #endregion
    #pragma warning restore 1591
}
