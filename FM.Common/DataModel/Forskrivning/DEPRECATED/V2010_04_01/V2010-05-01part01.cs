/*
 * Wraps two XML elements from the forskrivning 2010-04-01 namespace, LegemiddelVirkestoff and
 * Virkestoff, as typed LinqToXsd objects whose properties read and write named child elements
 * through the base class GetElement and SetElement. Simple values are converted with built-in XML
 * Schema datatypes, and object-valued children are cast to their own typed wrappers. Each class
 * has a static constructor that builds, once per class, a name-to-type dictionary and a sequence
 * content model. The library reads these through the explicitly implemented IXMetaData members,
 * together with the shared LinqToXsdTypeManager instance. Load, Parse, Save, Clone and the
 * explicit XElement conversion all hand off to XTypedServices, so the typed object never holds its
 * own copy of scalar values.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    using System.Diagnostics;
    
    
    /// <summary>
    /// Typed view of an element with thirteen child names in a fixed sequence. Scalar and
    /// single-child properties keep no state of their own and go straight to the underlying XML.
    /// Only the two list properties cache a wrapper object in an instance field.
    /// </summary>
    public class LegemiddelVirkestoff : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefVilkarField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<SortertVirkestoffMedStyrke> SortertVirkestoffMedStyrkeField;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Wraps an existing XElement instead of building a new one, using the shared type manager.
        /// Writing (LegemiddelVirkestoff)someElement gives a typed object whose property reads come
        /// from that element's children.
        /// </summary>
        public static explicit operator LegemiddelVirkestoff(System.Xml.Linq.XElement xe) { 
          return Xml.Schema.Linq.XTypedServices.ToXTypedElement<LegemiddelVirkestoff>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance); 
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// The order inside the static constructor matters. The dictionary must exist before
        /// BuildElementDictionary calls Add on it, or that call throws a NullReferenceException. A
        /// duplicate name added there would make Dictionary.Add throw, and the class would then
        /// fail to initialize at all.
        /// </summary>
        static LegemiddelVirkestoff() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // A child added or renamed here must also be changed in BuildElementDictionary and in
            // its property. Otherwise the name would be ordered without a type mapping, or mapped
            // without a place in the sequence.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        /// <summary>
        /// Creates an element with no children. Every getter then reports absence: null for
        /// references and strings, an empty Nullable for Opioidsoknad, and empty lists.
        /// </summary>
        public LegemiddelVirkestoff() {
        }
        
        /// <summary>
        /// Casts the Atc child to the shared CV type. The setter hands the typed value to
        /// SetElement under the same qualified name.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Atc {
            get {
                return (FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public string NavnFormStyrke {
            get {
                // Reads the NavnFormStyrke child's text through the xs:string datatype, so the
                // value comes back as written, with no numeric or date conversion.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Reseptgruppe uses the coded CS type, while Atc and LegemiddelformKort use CV. The
        /// BuildElementDictionary entries have to match these casts.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Reseptgruppe {
            get {
                return (FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CV LegemiddelformKort {
            get {
                return (FM.Common.DataModel.Stds.CV)(base.GetElement(System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Exposes the repeated RefVilkar children as one list of strings. Each item is checked
        /// against the xs:IDREF datatype, not plain xs:string, so an item must be a valid XML name
        /// rather than arbitrary text.
        /// </summary>
        public System.Collections.Generic.IList<string> RefVilkar {
            get {
                if ((this.RefVilkarField == null)) {
                    // Creates the wrapper lazily and keeps it. Every later get returns the same
                    // list object, and edits made through it go to this element's XML.
                    this.RefVilkarField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype, ((System.Xml.Linq.XName)(System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
                }
                return this.RefVilkarField;
            }
            set {
                // Assigning null only discards the cached wrapper. The next get builds a new
                // wrapper over this element.
                if ((value == null)) {
                    this.RefVilkarField = null;
                }
                else {
                    if ((this.RefVilkarField == null)) {
                        // On the first non-null assignment, Initialize builds the wrapper from the
                        // supplied items and binds it to this element and the RefVilkar name.
                        this.RefVilkarField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype, value, ((System.Xml.Linq.XName)(System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
                    }
                    else {
                        // When a wrapper already exists, it is kept and given the new items
                        // through SetList. A list reference taken earlier from the getter is the
                        // same object the setter updates.
                        Xml.Schema.Linq.XTypedServices.SetList<string>(this.RefVilkarField, value);
                    }
                }
            }
        }
        
        public FM.Common.DataModel.Stds.CS Preparattype {
            get {
                return (FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CS TypeSoknadSlv {
            get {
                return (FM.Common.DataModel.Stds.CS)(base.GetElement(System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        /// Returns an empty Nullable when no Opioidsoknad child exists. Otherwise it parses the
        /// text as xs:boolean, whose lexical forms are true, false, 1 and 0, so a child containing
        /// 1 reads as true.
        /// </summary>
        public System.Nullable<bool> Opioidsoknad {
            get {
                System.Xml.Linq.XElement x = base.GetElement(System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((x == null)) {
                    return new System.Nullable<bool>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(x, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                // The nullable value is passed to SetElement together with the xs:boolean
                // datatype, so the written text uses the boolean lexical form.
                base.SetElement(System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Refusjon, PakningByttegruppe and AdministreringLegemiddel are typed wrappers declared in
        /// this namespace. Each getter casts the child found under its own name.
        /// </summary>
        public Refusjon Refusjon {
            get {
                return ((Refusjon)(base.GetElement(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public PakningByttegruppe PakningByttegruppe {
            get {
                return ((PakningByttegruppe)(base.GetElement(System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public AdministreringLegemiddel AdministreringLegemiddel {
            get {
                return ((AdministreringLegemiddel)(base.GetElement(System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public string Id {
            get {
                // Uses the xs:ID datatype, so the value must be a valid XML name. In XML Schema,
                // xs:IDREF values such as the RefVilkar items refer to xs:ID values in the same
                // document.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Typed list over the repeated SortertVirkestoffMedStyrke children. It passes the type
        /// manager so that each child element is wrapped as a SortertVirkestoffMedStyrke when it is
        /// read.
        /// </summary>
        public System.Collections.Generic.IList<SortertVirkestoffMedStyrke> SortertVirkestoffMedStyrke {
            get {
                if ((this.SortertVirkestoffMedStyrkeField == null)) {
                    // The wrapper is built lazily on the first get and reused afterwards, so
                    // additions and removals through it go to this element.
                    this.SortertVirkestoffMedStyrkeField = new Xml.Schema.Linq.XTypedList<SortertVirkestoffMedStyrke>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, ((System.Xml.Linq.XName)(System.Xml.Linq.XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
                }
                return this.SortertVirkestoffMedStyrkeField;
            }
            set {
                if ((value == null)) {
                    this.SortertVirkestoffMedStyrkeField = null;
                }
                else {
                    if ((this.SortertVirkestoffMedStyrkeField == null)) {
                        // Set with a non-null value: the first assignment initializes the wrapper
                        // from value, and later assignments reuse the cached wrapper through
                        // SetList. A null value only clears the cache.
                        this.SortertVirkestoffMedStyrkeField = Xml.Schema.Linq.XTypedList<SortertVirkestoffMedStyrke>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, ((System.Xml.Linq.XName)(System.Xml.Linq.XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList<SortertVirkestoffMedStyrke>(this.SortertVirkestoffMedStyrkeField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// This member is implemented explicitly, so it is reachable only through IXMetaData. It
        /// returns the shared static dictionary the library uses to find the CLR type for a child
        /// name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name of this element in the forskrivning 2010-04-01 namespace. It
                // pairs with TypeOrigin to describe what this class maps to.
                return System.Xml.Linq.XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Reports that the class maps a schema element rather than a named complex type.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Returns the same type manager instance that the explicit conversion operator and
                // the typed list already use.
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Writes the underlying XElement, so whatever the properties and lists have changed is
            // exactly what is saved.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Static factory that reads XML from a file path and returns it typed as
        /// LegemiddelVirkestoff. The returned object has not been changed by any property yet.
        /// </summary>
        public static LegemiddelVirkestoff Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<LegemiddelVirkestoff>(xmlFile);
        }
        
        /// <summary>
        /// Same as the path overload, but reads from an already open TextReader, which the caller
        /// continues to own.
        /// </summary>
        public static LegemiddelVirkestoff Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<LegemiddelVirkestoff>(xmlFile);
        }
        
        public static LegemiddelVirkestoff Parse(string xml) {
            // Builds the typed object from an XML string instead of a file or reader.
            return Xml.Schema.Linq.XTypedServices.Parse<LegemiddelVirkestoff>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The declared return type is the base XTypedElement, but CloneXTypedElement is called
            // with LegemiddelVirkestoff, so callers cast the result back.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<LegemiddelVirkestoff>(this);
        }

        /// <summary>
        /// Maps each of the thirteen child names to the CLR type the library uses for it. Simple
        /// children map to string or bool, and RefVilkar maps to string even though its property is
        /// a list of strings.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Refusjon));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PakningByttegruppe));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(AdministreringLegemiddel));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(SortertVirkestoffMedStyrke));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the static sequence built in the constructor. The same instance is shared by
            // every LegemiddelVirkestoff.
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of an element with two simple children, Id followed by Navn. It has no list
    /// properties, so it keeps no instance fields and all state lives in the XML.
    /// </summary>
    public class Virkestoff : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator Virkestoff(System.Xml.Linq.XElement xe) { 
          // Wraps an existing XElement as a Virkestoff using the same type manager instance as
          // LegemiddelVirkestoff.
          return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Virkestoff>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance); 
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// The dictionary is created before BuildElementDictionary fills it. Then the two-entry
        /// sequence Id, Navn is built, and its order must match the dictionary entries.
        /// </summary>
        static Virkestoff() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        /// <summary>
        /// Creates an element with no children. Id and Navn are absent until they are set.
        /// </summary>
        public Virkestoff() {
        }
        
        public string Id {
            get {
                // Reads Id through the xs:ID datatype, with the same constraint as
                // LegemiddelVirkestoff.Id: the value must be a valid XML name.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        public string Navn {
            get {
                // Reads Navn through the xs:string datatype, so any text is accepted.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name of this element, in the same namespace as LegemiddelVirkestoff.
                return System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Like LegemiddelVirkestoff, this class maps a schema element, not a named complex
                // type.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Saves the underlying XElement, the same way LegemiddelVirkestoff.Save does.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static Virkestoff Load(string xmlFile) {
            // Static factory that reads from a file path and returns the root element typed as
            // Virkestoff.
            return Xml.Schema.Linq.XTypedServices.Load<Virkestoff>(xmlFile);
        }
        
        public static Virkestoff Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Virkestoff>(xmlFile);
        }
        
        public static Virkestoff Parse(string xml) {
            // Builds a Virkestoff from an XML string.
            return Xml.Schema.Linq.XTypedServices.Parse<Virkestoff>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns a base XTypedElement built for Virkestoff, so callers cast it back to
            // Virkestoff.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Virkestoff>(this);
        }

        /// <summary>
        /// Both children map to string. Id and Navn differ only in the datatype their properties
        /// pass, not in this mapping.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the two-entry sequence shared by every Virkestoff instance.
            return contentModel;
        }
    }
}
#pragma warning restore 1591
