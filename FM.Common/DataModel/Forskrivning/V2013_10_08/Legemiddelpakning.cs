/*
 * A typed wrapper over one XML element that holds a medicine package record with 21 named child
 * elements. It offers typed access to those children and can project the record into a slimmer
 * form for a prescription message. Each property reads or writes a child through the base class's
 * GetElement/SetElement, or through cached list wrappers. All names are in a single schema
 * namespace. Static tables describe the child names, their .NET types and their required sequence,
 * and IXMetaData hands these to the typing framework. The ILegemiddel members adapt the record to
 * a common medicine interface. GetInstanceForResept returns a trimmed clone.
 * RemoveEmptyElementsAndElementsNotUsedInM1 trims the instance itself, in place.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08 {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Xml.Schema.Linq;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Derives from XTypedElement, so every value lives in the underlying XML tree rather than in
    /// plain fields. Only the list wrappers and allForms are cached on the instance.
    /// </summary>
    public class Legemiddelpakning : XTypedElement, IXMetaData, ILegemiddel, IPrescribableObject {
        
        /// <summary>
        /// The six list fields are created lazily by their property getters and bind to the
        /// repeated child elements of one name. A null field just means no wrapper has been built
        /// yet, not that the list is empty.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> RefVilkarField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Refusjon> RefusjonField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Pakningsinfo> PakningsinfoField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PakningsinfoResept> PakningsinfoReseptField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PrisVare> PrisVareField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Preparatomtaleavsnitt> PreparatomtaleavsnittField;
        
        /// <summary>
        /// Maps each child element name to its .NET type: CV, CS, string, bool or a generated
        /// class. Filled once by BuildElementDictionary and shared by every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// The ordered sequence of the 21 allowed children. It is shared by all instances and
        /// returned through IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Turns an untyped XElement into this class through FmTypedServices.ToXTypedElement, using
        /// the type manager singleton that IXMetaData.TypeManager also returns.
        /// </summary>
        public static explicit operator Legemiddelpakning(XElement xe) {
            return ((Legemiddelpakning)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Legemiddelpakning>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance)));
        }

        /// <summary>
        /// Runs once per type before first use, so the shared tables are ready before any instance
        /// or cast needs them.
        /// </summary>
        static Legemiddelpakning() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            // The dictionary must exist before this call, because BuildElementDictionary only
            // calls Add on it.
            BuildElementDictionary();
            // Entry order here is the order the children must follow in the element. It matches
            // the order in BuildElementDictionary and the order of the properties below.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Ean", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("IkkeKonservering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Oppbevaring", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Pakningsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("PakningsinfoResept", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Markedsforingsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }
        
        public Legemiddelpakning() {
        }
        
        public global::FM.Common.DataModel.Stds.CV Atc {
            get {
                // Returns the Atc child cast to CV. The getter at ILegemiddel.Atc treats a null
                // result as an absent element.
                return ((global::FM.Common.DataModel.Stds.CV)(this.GetElement(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public string NavnFormStyrke {
            get {
                // Text children are read through FmTypedServices.ParseValue with the built-in
                // xs:string datatype. The setter passes the same datatype, so reading and writing
                // stay symmetric.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public global::FM.Common.DataModel.Stds.CS Reseptgruppe {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(this.GetElement(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public global::FM.Common.DataModel.Stds.CV LegemiddelformKort {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(this.GetElement(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Repeated RefVilkar children exposed as a list of strings, typed with the built-in IDREF
        /// datatype rather than plain string.
        /// </summary>
        public IList<string> RefVilkar {
            get {
                // First access builds the wrapper bound to this element and caches it, so later
                // gets return the same list object.
                if ((this.RefVilkarField == null)) {
                    this.RefVilkarField = new XSimpleList<string>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype, global::System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return RefVilkarField;
            }
            set {
                // Assigning null only drops the cached wrapper field; this branch touches no XML
                // itself. The next get builds a fresh wrapper over whatever children are present.
                if ((value == null)) {
                    this.RefVilkarField = null;
                }
                else if ((this.RefVilkarField == null)) {
                    // No wrapper yet: XSimpleList.Initialize builds one from this element, the
                    // IDREF datatype and the supplied values.
                    this.RefVilkarField = XSimpleList<string>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).Datatype, value, global::System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                else {
                    // A wrapper already exists, so the new values are applied to it through
                    // FmTypedServices.SetList instead of replacing the cached object.
                    global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.RefVilkarField, value);
                }
            }
        }
        
        public global::FM.Common.DataModel.Stds.CS Preparattype {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(this.GetElement(global::System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public global::FM.Common.DataModel.Stds.CS TypeSoknadSlv {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(this.GetElement(global::System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Optional flag that reads as null when the child is absent, which separates "not given"
        /// from false.
        /// </summary>
        public global::System.Nullable<global::System.Boolean> Opioidsoknad {
            get {
                global::System.Xml.Linq.XElement e = this.GetElement(global::System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                // Checks for absence before parsing, so ParseValue is never asked to read a
                // missing element.
                if ((e == null)) {
                    return default(global::System.Nullable<global::System.Boolean>);
                }
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.Boolean>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Same lazy pattern as RefVilkar, but with XTypedList and the type manager, so each item
        /// is a typed Refusjon element. The setter again has three cases: null, no wrapper yet, or
        /// an existing wrapper.
        /// </summary>
        public IList<Refusjon> Refusjon {
            get {
                if ((this.RefusjonField == null)) {
                    this.RefusjonField = new XTypedList<Refusjon>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return RefusjonField;
            }
            set {
                if ((value == null)) {
                    this.RefusjonField = null;
                }
                else if ((this.RefusjonField == null)) {
                    this.RefusjonField = XTypedList<Refusjon>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                else {
                    global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.RefusjonField, value);
                }
            }
        }
        
        public PakningByttegruppe PakningByttegruppe {
            get {
                return ((PakningByttegruppe)(this.GetElement(global::System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public AdministreringLegemiddel AdministreringLegemiddel {
            get {
                return ((AdministreringLegemiddel)(this.GetElement(global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Read and written with the built-in xs:ID datatype. This is distinct from ILegemiddel.Id,
        /// which reads Varenr.
        /// </summary>
        public string Id {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Plain xs:string child, and the value the ILegemiddel interface exposes as its
        /// identifier.
        /// </summary>
        public string Varenr {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Ean {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Ean", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Ean", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Nullable like Opioidsoknad: null when the child is absent, otherwise the parsed boolean.
        /// </summary>
        public global::System.Nullable<global::System.Boolean> IkkeKonservering {
            get {
                global::System.Xml.Linq.XElement e = this.GetElement(global::System.Xml.Linq.XName.Get("IkkeKonservering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                if ((e == null)) {
                    return default(global::System.Nullable<global::System.Boolean>);
                }
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.Boolean>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("IkkeKonservering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public global::FM.Common.DataModel.Stds.CS Oppbevaring {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(this.GetElement(global::System.Xml.Linq.XName.Get("Oppbevaring", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Oppbevaring", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Repeated Pakningsinfo children. GetInstanceForResept reads them from the source instance
        /// to build PakningsinfoResept entries on the copy.
        /// </summary>
        public IList<Pakningsinfo> Pakningsinfo {
            get {
                if ((this.PakningsinfoField == null)) {
                    this.PakningsinfoField = new XTypedList<Pakningsinfo>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Pakningsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return PakningsinfoField;
            }
            set {
                if ((value == null)) {
                    this.PakningsinfoField = null;
                }
                else if ((this.PakningsinfoField == null)) {
                    this.PakningsinfoField = XTypedList<Pakningsinfo>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Pakningsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                else {
                    global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.PakningsinfoField, value);
                }
            }
        }
        
        /// <summary>
        /// Repeated PakningsinfoResept children. These are the only list items both trimming
        /// methods keep, and the in-place method recurses into them.
        /// </summary>
        public IList<PakningsinfoResept> PakningsinfoResept {
            get {
                if ((this.PakningsinfoReseptField == null)) {
                    this.PakningsinfoReseptField = new XTypedList<PakningsinfoResept>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("PakningsinfoResept", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return PakningsinfoReseptField;
            }
            set {
                if ((value == null)) {
                    this.PakningsinfoReseptField = null;
                }
                else if ((this.PakningsinfoReseptField == null)) {
                    this.PakningsinfoReseptField = XTypedList<PakningsinfoResept>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("PakningsinfoResept", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                else {
                    global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.PakningsinfoReseptField, value);
                }
            }
        }
        
        /// <summary>
        /// Repeated PrisVare children, emptied by both trimming methods.
        /// </summary>
        public IList<PrisVare> PrisVare {
            get {
                if ((this.PrisVareField == null)) {
                    this.PrisVareField = new XTypedList<PrisVare>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return PrisVareField;
            }
            set {
                if ((value == null)) {
                    this.PrisVareField = null;
                }
                else if ((this.PrisVareField == null)) {
                    this.PrisVareField = XTypedList<PrisVare>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                else {
                    global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.PrisVareField, value);
                }
            }
        }
        
        public Markedsforingsinfo Markedsforingsinfo {
            get {
                return ((Markedsforingsinfo)(this.GetElement(global::System.Xml.Linq.XName.Get("Markedsforingsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Markedsforingsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Repeated Preparatomtaleavsnitt children. ILegemiddel.SpcLink reads them.
        /// </summary>
        public IList<Preparatomtaleavsnitt> Preparatomtaleavsnitt {
            get {
                if ((this.PreparatomtaleavsnittField == null)) {
                    this.PreparatomtaleavsnittField = new XTypedList<Preparatomtaleavsnitt>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return PreparatomtaleavsnittField;
            }
            set {
                if ((value == null)) {
                    this.PreparatomtaleavsnittField = null;
                }
                else if ((this.PreparatomtaleavsnittField == null)) {
                    this.PreparatomtaleavsnittField = XTypedList<Preparatomtaleavsnitt>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                else {
                    global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.PreparatomtaleavsnittField, value);
                }
            }
        }
        
        /// <summary>
        /// Exposes the shared name-to-type table to the typing framework. It is the same static
        /// object for every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name of this element itself, as opposed to its children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from a schema element declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the same type manager singleton used by the explicit cast and the list wrappers,
        /// so every path resolves child types the same way.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the untyped XElement (Untyped) through FmTypedServices.Save.
        /// Only the target differs: file path, TextWriter or XmlWriter.
        /// </summary>
        public void Save(string xmlFile) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads from a file path and casts the result of FmTypedServices.Load to this type.
        /// </summary>
        public static Legemiddelpakning Load(string xmlFile) {
            return ((Legemiddelpakning)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Legemiddelpakning>(xmlFile)));
        }
        
        public static Legemiddelpakning Load(System.IO.TextReader xmlFile) {
            return ((Legemiddelpakning)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Legemiddelpakning>(xmlFile)));
        }
        
        /// <summary>
        /// Parses an XML string into a typed instance through FmTypedServices.Parse.
        /// </summary>
        public static Legemiddelpakning Parse(string xml) {
            return ((Legemiddelpakning)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Legemiddelpakning>(xml)));
        }
        
        /// <summary>
        /// A deep copy made by FmTypedServices.CloneXTypedElement. GetInstanceForResept relies on
        /// it so that its trimming leaves the source untouched.
        /// </summary>
        public override XTypedElement Clone() {
            return ((XTypedElement)(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Legemiddelpakning>(this)));
        }
        
        /// <summary>
        /// Called only from the static constructor. Adding the same name twice would make
        /// Dictionary.Add throw during type initialisation.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            // The type is string because RefVilkar items are IDREF text values, even though the
            // property is a list.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Refusjon));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PakningByttegruppe));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(AdministreringLegemiddel));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Ean", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("IkkeKonservering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Oppbevaring", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Pakningsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Pakningsinfo));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PakningsinfoResept", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PakningsinfoResept));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PrisVare));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Markedsforingsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Markedsforingsinfo));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Preparatomtaleavsnitt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Preparatomtaleavsnitt));
        }

        /// <summary>
        /// Returns the shared sequence built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }

        /// <summary>
        /// Explicit interface member that returns the untyped XElement behind this instance.
        /// </summary>
        XElement IPrescribableObject.UnTyped => Untyped;

        /// <summary>
        /// The interface identifier comes from Varenr, not from the Id child. For example, an
        /// element with Id "X1" and Varenr "123" reports "123".
        /// </summary>
        string ILegemiddel.Id => Varenr;

        /// <summary>
        /// Always reports a package, whatever the element holds.
        /// </summary>
        MedicationType ILegemiddel.MedicationType => MedicationType.Pakning;

        /// <summary>
        /// Falls back to string.Empty when Atc is absent, so callers get "" rather than null. The
        /// same pattern holds for PreparatType and ReseptGruppe.
        /// </summary>
        string ILegemiddel.Atc => Atc != null ? Atc.V : string.Empty;

        CodedValue ILegemiddel.LegemiddelformKort => LegemiddelformKort;

        string ILegemiddel.NavnFormStyrke => NavnFormStyrke;

        bool? ILegemiddel.OpioidSoknad => Opioidsoknad;

        string ILegemiddel.PreparatType => Preparattype != null ? Preparattype.V : string.Empty;

        /// <summary>
        /// False when Preparattype is absent; otherwise the result comes from the == comparison
        /// against CodingSystems.PreparationType.Vaksine.
        /// </summary>
        bool ILegemiddel.IsVaccine => Preparattype != null && Preparattype == CodingSystems.PreparationType.Vaksine;

        /// <summary>
        /// Returns the live lazily built list, so changes through the interface change this
        /// element's RefVilkar children.
        /// </summary>
        IList<string> ILegemiddel.ReferanseTilVilkar => RefVilkar;

        string ILegemiddel.ReseptGruppe => Reseptgruppe != null ? Reseptgruppe.V : string.Empty;

        CodedString ILegemiddel.SoknadsTypeSlv => TypeSoknadSlv;

        IList<Refusjon> ILegemiddel.Refusjon => Refusjon;

        PakningByttegruppe ILegemiddel.PakningByttegruppe => PakningByttegruppe;

        AdministreringLegemiddel ILegemiddel.AdministreringLegemiddel => AdministreringLegemiddel;

        /// <summary>
        /// Calls the typed Clone and casts back, so the copy is again a Legemiddelpakning.
        /// </summary>
        ILegemiddel ILegemiddel.Clone() => (Legemiddelpakning) Clone();

        /// <summary>
        /// The form code list, fetched from CodingSystemsHelper at the start of
        /// RemoveEmptyElementsAndElementsNotUsedInM1 and used there for LegemiddelformKort. It
        /// stays null until that method runs.
        /// </summary>
        private IList<CodedValue> allForms;

        /// <summary>
        /// Copies all fields needed in m1 (the plan)
        /// </summary>
        public Legemiddelpakning GetInstanceForResept(FM.Common.ClientServerApi.IWcfMedicationService wcfMedicationService)
        {
            // All trimming below is applied to the copy, so this instance keeps its full content.
            // The loop further down still reads this instance's Pakningsinfo.
            var legemiddelpakning = (Legemiddelpakning)Clone();
            // Empties the list, then assigns null, which also drops the copy's cached wrapper
            // field.
            if (legemiddelpakning.Refusjon != null)
            {
                legemiddelpakning.Refusjon.Clear();
                legemiddelpakning.Refusjon = null;
            }

            // The getter creates the wrapper when needed, so Clear here never runs on a null
            // reference.
            legemiddelpakning.RefVilkar.Clear();

            // Drops TypeSoknadSlv only when it equals CodingSystems.Soknadstype.NotApply; any
            // other value is kept on the copy.
            if (legemiddelpakning.TypeSoknadSlv != null && legemiddelpakning.TypeSoknadSlv == CodingSystems.Soknadstype.NotApply)
            {
                legemiddelpakning.TypeSoknadSlv = null;
            }

            // Single-valued children that the copy should not carry are assigned null.
            legemiddelpakning.PakningByttegruppe = null;
            legemiddelpakning.AdministreringLegemiddel = null;

            // Reads the source's Pakningsinfo, not the copy's, because the copy's list is emptied
            // after the loop. With no items, the copy keeps whatever PakningsinfoResept the clone
            // already had.
            if (Pakningsinfo != null && Pakningsinfo.Any())
            {
                // Assigning a new empty list starts PakningsinfoResept afresh, so entries from the
                // clone are not kept next to the built ones. For example, two source Pakningsinfo
                // items yield exactly two entries.
                legemiddelpakning.PakningsinfoResept = new List<PakningsinfoResept>();
                foreach (var pakningsinfo in Pakningsinfo)
                {
                    // One service call per Pakningsinfo item, keyed by its RefLegemiddelMerkevare.
                    // A null result leads to an empty Varenavn below rather than an exception.
                    var oppfLegemiddelMerkevare = (FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelMerkevare)wcfMedicationService.GetOppfLegemiddelMerkevareByMerkevareId(pakningsinfo.RefLegemiddelMerkevare);
                    // Each new entry carries the looked-up Varenavn, the Pakningsstr value and a
                    // clone of EnhetPakning, so the new entry does not reuse the source's CV
                    // object.
                    legemiddelpakning.PakningsinfoResept.Add(
                        new PakningsinfoResept
                        {
                            Varenavn = oppfLegemiddelMerkevare != null ? oppfLegemiddelMerkevare.LegemiddelMerkevare.Varenavn : string.Empty,
                            Pakningsstr = pakningsinfo.Pakningsstr,
                            EnhetPakning = (FM.Common.DataModel.Stds.CV)pakningsinfo.EnhetPakning.Clone()
                        });
                }
            }

            // Only runs after the loop above has read the source's Pakningsinfo. The copy's own
            // list, price list, marketing info and text sections are then emptied.
            legemiddelpakning.Pakningsinfo.Clear();
            legemiddelpakning.PrisVare.Clear();
            legemiddelpakning.Markedsforingsinfo = null;
            legemiddelpakning.Preparatomtaleavsnitt.Clear();
            // The caller gets the trimmed copy; the instance this was called on is unchanged.
            return legemiddelpakning;
        }

        /// <summary>
        /// Reads the current Preparatomtaleavsnitt list, so on an instance that either trimming
        /// method has emptied, it works on an empty list.
        /// </summary>
        Uri ILegemiddel.SpcLink => this.Preparatomtaleavsnitt.ExtractSpcLink();

        /// <summary>
        /// Strips empty elements and removes elements that should not be in message to M1
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // Fetched on each call and stored in allForms before LegemiddelformKort is processed
            // below.
            allForms = CodingSystemsHelper.GetInstance().Form.All;

            // Unlike GetInstanceForResept, this works on the instance itself. Children not kept
            // are assigned null or cleared.
            AdministreringLegemiddel = null;
            // Atc, NavnFormStyrke and Varenr are replaced with what GetStrippedValue returns for
            // them.
            Atc = this.GetStrippedValue(Atc);
            Ean = null;
            Id = null;
            Opioidsoknad = null;
            Oppbevaring = null;
            // LegemiddelformKort goes through GetStrippedFixedValue with the form code list just
            // fetched. Reseptgruppe goes through the same call with
            // CodingSystems.PrescriptionGroup.All.
            LegemiddelformKort = this.GetStrippedFixedValue(LegemiddelformKort, allForms);
            Markedsforingsinfo = null;
            NavnFormStyrke = this.GetStrippedValue(NavnFormStyrke);
            PakningByttegruppe = null;
            // Pakningsinfo is emptied; the copies built in GetInstanceForResept live in
            // PakningsinfoResept, which is kept.
            Pakningsinfo.Clear();
            // Each PakningsinfoResept entry is stripped in turn by its own method of the same
            // name, so nested content is trimmed too.
            if (PakningsinfoResept != null)
            {
                foreach (var pakningsinfo in PakningsinfoResept)
                {
                    pakningsinfo.RemoveEmptyElementsAndElementsNotUsedInM1();
                }

            }
            Preparatomtaleavsnitt.Clear();
            Preparattype = null;
            PrisVare.Clear();
            // RefVilkar and Refusjon are emptied; Refusjon also has its cached wrapper dropped, as
            // in GetInstanceForResept. IkkeKonservering is the one child this method leaves
            // untouched.
            RefVilkar.Clear();
            if (Refusjon != null)
            {
                Refusjon.Clear();
                Refusjon = null;
            }
            // Reseptgruppe is kept only in the form GetStrippedFixedValue returns for the
            // PrescriptionGroup code list.
            Reseptgruppe = this.GetStrippedFixedValue(Reseptgruppe, CodingSystems.PrescriptionGroup.All);
            TypeSoknadSlv = null;
            // Varenr is kept, after stripping, because it is the value ILegemiddel.Id reports.
            Varenr = this.GetStrippedValue(Varenr);
        }
    }


}
