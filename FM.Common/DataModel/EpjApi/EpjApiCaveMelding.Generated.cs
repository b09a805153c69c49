/*
 * Defines four XML-bound types, CaveVarsel, LesVarslinger, LesVarslingerSvar and Varsling, each
 * wrapping an XElement and exposing its child elements as typed properties that read and write
 * through the Xml.Schema.Linq base class. For each type, a static constructor fills a per-type
 * name-to-type dictionary and a sequence content model, which the library reads back through the
 * explicitly implemented IXMetaData members. LesVarslinger carries a LoginInfo child, and
 * LesVarslingerSvar carries a return code, two message strings and a repeating list of Varsling.
 * Each Varsling holds a VarslingId, a Pasient and two strings. Instances come from Parse, Load,
 * the explicit XElement conversion or the default constructor, and Save writes the underlying
 * element back out.
 */
namespace FM.Common.DataModel.EpjApi {
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System;
    using System.IO;
    using System.Xml;
    
    
    /// <summary>
    /// Typed view of a CaveVarsel element. It holds a repeating CaveId string list followed by a
    /// single BegrunnelseTilOverstyring string, both in the same namespace as the element itself.
    /// </summary>
    public class CaveVarsel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {

        /// <summary>
        /// Cached list view over the CaveId children. It stays null until the CaveId getter first
        /// runs, and assigning null to CaveId puts it back to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> CaveIdField;

        /// <summary>
        /// One dictionary per type, shared by every CaveVarsel instance. The static constructor
        /// fills it exactly once, and after that it is only read through LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Sequence model shared by all instances, built once in the static constructor and handed
        /// out by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Turns an existing XElement into a CaveVarsel by passing it to ToXTypedElement with
        /// LinqToXsdTypeManager.Instance. That is the same manager the TypeManager member returns,
        /// so typed lookups from either path go through one registry.
        /// </summary>
        public static explicit operator CaveVarsel(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<CaveVarsel>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must be allocated before BuildElementDictionary runs, because that method
        /// adds to the field directly. Swapping these two lines would throw a
        /// NullReferenceException inside the type initializer and leave the type unusable.
        /// </summary>
        static CaveVarsel() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The order of the entries is the order of the sequence: every CaveId entry comes
            // first, then BegrunnelseTilOverstyring. Any new child must be placed here at its
            // schema position and also added to BuildElementDictionary.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CaveId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("BegrunnelseTilOverstyring", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        public CaveVarsel() {
        }

        /// <summary>
        /// Returns a live list bound to this element and the CaveId name, with values typed as
        /// xs:string. Callers add to or remove from this list rather than replacing it.
        /// </summary>
        public System.Collections.Generic.IList<string> CaveId {
            get {
                // The list view is created lazily on first access and then reused, so repeated
                // reads of CaveId return the same list object.
                if ((this.CaveIdField == null)) {
                    this.CaveIdField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, System.Xml.Linq.XName.Get("CaveId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.CaveIdField;
            }
            set {
                // Assigning null only clears the cached list field. The next get builds a fresh
                // list view over the same element and name.
                if ((value == null)) {
                    this.CaveIdField = null;
                    return;
                }
                // With no cached list yet, Initialize creates one bound to this element from the
                // supplied values, and that list becomes the cache.
                if ((this.CaveIdField == null)) {
                    this.CaveIdField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, value, System.Xml.Linq.XName.Get("CaveId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    return;
                }
                // With a list already cached, SetList brings the existing list in line with the
                // supplied values rather than building a new one, so earlier references from the
                // getter stay the same object.
                Xml.Schema.Linq.XTypedServices.SetList(this.CaveIdField, value);
            }
        }
        
        /// <summary>
        /// Single string child. The getter fetches the BegrunnelseTilOverstyring element with
        /// GetElement and parses its text using the built-in xs:string datatype. The setter hands
        /// the value and the same datatype to SetElement, which places the child according to the
        /// content model.
        /// </summary>
        public string BegrunnelseTilOverstyring {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("BegrunnelseTilOverstyring", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("BegrunnelseTilOverstyring", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Explicit IXMetaData member that the library uses to map child element names to CLR
        /// types. It returns the static dictionary, so every instance sees one shared map.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return CaveVarsel.localElementDictionary;
            }
        }

        /// <summary>
        /// Qualified name the library reports for this type: local name CaveVarsel in the same
        /// namespace as its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("CaveVarsel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        /// <summary>
        /// Always reports CreateFromLinq as the origin of the type's metadata.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.CreateFromLinq;
            }
        }

        /// <summary>
        /// Returns the shared type manager instance, the same one passed by the explicit conversion
        /// and by the CaveId list view.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Writes the underlying untyped element to the named file, so the output reflects every
        /// change made through the typed properties.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>Initializes a new instance XTypedElement based on a provided XML file.</summary>
        /// <param name="xmlFile">The name of the file to be loaded</param>
        public static CaveVarsel Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<CaveVarsel>(xmlFile);
        }

        /// <summary>Initializes a new instance XTypedElement based on a provided TextReader.</summary>
        /// <param name="xmlFile">The TextReader holding the XML to be loaded</param>
        public static CaveVarsel Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<CaveVarsel>(xmlFile);
        }
        
        /// <summary>Initializes a new instance XTypedElement using the provided XML.</summary>
        /// <param name="xml">The XML to be parsed into an XTypedElement</param>
        public static CaveVarsel Parse(string xml) {
            // Parses the XML text and returns it as a CaveVarsel. The root element is expected to
            // fit this type.
            return Xml.Schema.Linq.XTypedServices.Parse<CaveVarsel>(xml);
        }
        
        /// <summary>
        /// Returns a copy typed as CaveVarsel through CloneXTypedElement. The static dictionary and
        /// content model are shared rather than copied, since they belong to the type.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<CaveVarsel>(this);
        }
        
        /// <summary>
        /// Maps both CaveVarsel children to string. Dictionary.Add throws on a duplicate key, so
        /// listing one name twice would fail in the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CaveId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("BegrunnelseTilOverstyring", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }
        
        /// <summary>
        /// Hands the library the static sequence model built in the static constructor. It is the
        /// same object for every instance.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of a LesVarslinger element, whose only child is a LoginInfo element.
    /// </summary>
    public class LesVarslinger : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {

        /// <summary>
        /// Per-type name-to-type map, filled once by the static constructor with the single
        /// LoginInfo entry.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement as LesVarslinger with the shared type manager, in the same
        /// way the other types in this namespace do.
        /// </summary>
        public static explicit operator LesVarslinger(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<LesVarslinger>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// As in the other types, the dictionary is allocated before BuildElementDictionary fills
        /// it, and the content model is built afterwards.
        /// </summary>
        static LesVarslinger() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // A sequence with one named entry, LoginInfo, which is the only child this type
            // exposes.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        public LesVarslinger() {
        }

        /// <summary>
        /// The getter fetches the LoginInfo child with GetElement and casts it to the LoginInfo
        /// type. The setter passes the typed value to SetElement under the same qualified name.
        /// </summary>
        public LoginInfo LoginInfo {
            get {
                return ((LoginInfo)(this.GetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// Exposes the shared static dictionary to the library through IXMetaData.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return LesVarslinger.localElementDictionary;
            }
        }

        /// <summary>
        /// Reports LesVarslinger as the type's qualified name, in the shared namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("LesVarslinger", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.CreateFromLinq;
            }
        }

        /// <summary>
        /// Returns the same shared type manager used by the explicit conversion above.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Serializes the untyped element to a file path. The two overloads below write to a
        /// TextWriter or an XmlWriter instead.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>Initializes a new instance XTypedElement based on a provided XML file.</summary>
        /// <param name="xmlFile">The name of the file to be loaded</param>
        public static LesVarslinger Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<LesVarslinger>(xmlFile);
        }

        /// <summary>Initializes a new instance XTypedElement based on a provided TextReader.</summary>
        /// <param name="xmlFile">The TextReader holding the XML to be loaded</param>
        public static LesVarslinger Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<LesVarslinger>(xmlFile);
        }
        
        /// <summary>Initializes a new instance XTypedElement using the provided XML.</summary>
        /// <param name="xml">The XML to be parsed into an XTypedElement</param>
        public static LesVarslinger Parse(string xml) {
            // Parses the XML text into a LesVarslinger through the library's generic Parse.
            return Xml.Schema.Linq.XTypedServices.Parse<LesVarslinger>(xml);
        }
        
        /// <summary>
        /// Produces a LesVarslinger-typed copy through CloneXTypedElement.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<LesVarslinger>(this);
        }
        
        /// <summary>
        /// Registers LoginInfo as the CLR type for the LoginInfo child. The key must match the name
        /// used in the content model and in the property.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of a LesVarslingerSvar element. It carries an optional integer Returkode, two
    /// message strings, Feilmelding and InternFeilmelding, and a repeating list of Varsling
    /// children. It also implements IEpjApiSvar.
    /// </summary>
    public class LesVarslingerSvar : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, IEpjApiSvar {

        /// <summary>
        /// Cached typed list over the Varsling children. It is created lazily by the getter and
        /// reset to null by a null assignment, following the same pattern as CaveIdField in
        /// CaveVarsel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Varsling> VarslingField;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement as LesVarslingerSvar with the shared type manager.
        /// </summary>
        public static explicit operator LesVarslingerSvar(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<LesVarslingerSvar>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary is allocated before BuildElementDictionary, and the content model is
        /// built after it, so both are ready before any instance member runs.
        /// </summary>
        static LesVarslingerSvar() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Sequence order is Returkode, Feilmelding, InternFeilmelding, then the Varsling
            // entries. This is the order the library uses when it places children into the
            // element.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Varsling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        public LesVarslingerSvar() {
        }

        /// <summary>
        /// Nullable so that an absent Returkode element can be told apart from a present value of
        /// 0.
        /// </summary>
        public int? Returkode {
            get {
                System.Xml.Linq.XElement elem = this.GetElement(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // If the child element is missing, the getter returns null. For example, a reply
                // with no Returkode child yields null, while one containing the text 0 yields 0.
                if ((elem == null)) {
                    return new System.Nullable<int>();
                }
                // The element text is parsed with the built-in xs:int datatype, whose range
                // matches the 32-bit int range of the return type.
                return Xml.Schema.Linq.XTypedServices.ParseValue<int>(elem, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set {
                // Passes the nullable value straight to SetElement, using the xs:int datatype to
                // format it as element text.
                this.SetElement(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// The getter parses the Feilmelding child as xs:string, and the setter writes it back
        /// through SetElement with the same datatype.
        /// </summary>
        public string Feilmelding {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same read and write path as Feilmelding, but for the InternFeilmelding child element.
        /// </summary>
        public string InternFeilmelding {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Returns a live typed list of Varsling children bound to this element. Each item is one
        /// Varsling child in document order.
        /// </summary>
        public System.Collections.Generic.IList<Varsling> Varsling {
            get {
                // The list is built on first access and then reused, so every read returns the
                // same list object until a null assignment clears it.
                if ((this.VarslingField == null)) {
                    this.VarslingField = new Xml.Schema.Linq.XTypedList<Varsling>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Varsling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return this.VarslingField;
            }
            set {
                // A null assignment only drops the cached list field. The next read creates a new
                // list view over the same element.
                if ((value == null)) {
                    this.VarslingField = null;
                    return;
                }
                // With no cached list, Initialize builds one from the supplied Varsling items and
                // binds it to this element under the Varsling name.
                if ((this.VarslingField == null)) {
                    this.VarslingField = Xml.Schema.Linq.XTypedList<Varsling>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Varsling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    return;
                }
                // With an existing list, SetList updates it to match the supplied items, so
                // references obtained earlier from the getter remain the same object.
                Xml.Schema.Linq.XTypedServices.SetList(this.VarslingField, value);
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return LesVarslingerSvar.localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("LesVarslingerSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.CreateFromLinq;
            }
        }

        /// <summary>
        /// Returns the shared type manager, which is also passed to the Varsling list view so its
        /// items resolve as Varsling.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Writes the underlying untyped element to a file, including any Varsling children added
        /// through the list.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>Initializes a new instance XTypedElement based on a provided XML file.</summary>
        /// <param name="xmlFile">The name of the file to be loaded</param>
        public static LesVarslingerSvar Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<LesVarslingerSvar>(xmlFile);
        }

        /// <summary>Initializes a new instance XTypedElement based on a provided TextReader.</summary>
        /// <param name="xmlFile">The TextReader holding the XML to be loaded</param>
        public static LesVarslingerSvar Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<LesVarslingerSvar>(xmlFile);
        }
        
        /// <summary>Initializes a new instance XTypedElement using the provided XML.</summary>
        /// <param name="xml">The XML to be parsed into an XTypedElement</param>
        public static LesVarslingerSvar Parse(string xml) {
            // Parses the XML text into a LesVarslingerSvar. The Varsling list is not built here;
            // it is created on first access.
            return Xml.Schema.Linq.XTypedServices.Parse<LesVarslingerSvar>(xml);
        }
        
        /// <summary>
        /// Returns a LesVarslingerSvar-typed copy through CloneXTypedElement.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<LesVarslingerSvar>(this);
        }
        
        /// <summary>
        /// Registers the four child names with their CLR types. Returkode is mapped to int, not to
        /// the nullable type the property returns, because nullability comes only from the getter's
        /// missing-element check.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Varsling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Varsling));
        }
        
        /// <summary>
        /// Hands out the shared four-entry sequence model built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of a single Varsling element, the item type held by the list in
    /// LesVarslingerSvar. Its children are VarslingId, Pasient, Melding and Avsender.
    /// </summary>
    public class Varsling : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement as Varsling with the shared type manager. The same manager is
        /// used by the Varsling list in LesVarslingerSvar.
        /// </summary>
        public static explicit operator Varsling(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Varsling>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary is allocated first, filled by BuildElementDictionary, and then the
        /// four-entry sequence model is built.
        /// </summary>
        static Varsling() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Sequence order is VarslingId, Pasient, Melding, Avsender. A new child must go here
            // at its schema position and also be added to BuildElementDictionary under the same
            // name.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("VarslingId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Melding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Avsender", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }

        public Varsling() {
        }

        /// <summary>
        /// The getter casts the VarslingId child element to the VarslingId type, and the setter
        /// stores the typed value under the same qualified name through SetElement.
        /// </summary>
        public VarslingId VarslingId {
            get {
                return ((VarslingId)(this.GetElement(System.Xml.Linq.XName.Get("VarslingId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("VarslingId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// Same pattern as VarslingId: the Pasient child element is cast to the Pasient type on
        /// read and passed to SetElement on write.
        /// </summary>
        public Pasient Pasient {
            get {
                return ((Pasient)(this.GetElement(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// The getter parses the Melding child as xs:string, and the setter writes it back through
        /// SetElement with that datatype.
        /// </summary>
        public string Melding {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Melding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Melding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same read and write path as Melding, but for the Avsender child element.
        /// </summary>
        public string Avsender {
            get {
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Avsender", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Avsender", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Exposes the shared static dictionary so the library can map VarslingId and Pasient to
        /// their typed wrappers.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return Varsling.localElementDictionary;
            }
        }

        /// <summary>
        /// Reports Varsling as the qualified name, matching the name under which LesVarslingerSvar
        /// registers and lists these children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Varsling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.CreateFromLinq;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Writes this single Varsling element to a file, not the LesVarslingerSvar element that
        /// may contain it.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>Initializes a new instance XTypedElement based on a provided XML file.</summary>
        /// <param name="xmlFile">The name of the file to be loaded</param>
        public static Varsling Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Varsling>(xmlFile);
        }

        /// <summary>Initializes a new instance XTypedElement based on a provided TextReader.</summary>
        /// <param name="xmlFile">The TextReader holding the XML to be loaded</param>
        public static Varsling Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Varsling>(xmlFile);
        }
        
        /// <summary>Initializes a new instance XTypedElement using the provided XML.</summary>
        /// <param name="xml">The XML to be parsed into an XTypedElement</param>
        public static Varsling Parse(string xml) {
            // Parses XML text whose root is a Varsling element into this type.
            return Xml.Schema.Linq.XTypedServices.Parse<Varsling>(xml);
        }
        
        /// <summary>
        /// Returns a Varsling-typed copy through CloneXTypedElement.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Varsling>(this);
        }
        
        /// <summary>
        /// Maps VarslingId and Pasient to their own typed wrappers and the two text children to
        /// string. As in the other types, a duplicate key would make Dictionary.Add throw in the
        /// static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("VarslingId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(VarslingId));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Pasient));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Melding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Avsender", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }
        
        /// <summary>
        /// Returns the shared sequence model that fixes the order of the four children.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
