/*
 * Typed LINQ to XSD wrappers for four schema types in the 2013-10-08 prescription namespace. Each
 * class is an XTypedElement that keeps its data in an underlying XElement rather than in fields of
 * its own. Property getters and setters read and write named child elements through the base
 * GetElement and SetElement calls, and list properties wrap repeated children in list objects that
 * are created on first use. Each class that has children builds, once per type in its static
 * constructor, a dictionary from child XName to CLR type and a sequence content model. The
 * explicit IXMetaData members pass these, together with the schema name, the origin and one shared
 * type manager, to the library, and casts and clones go through FmTypedServices with that same
 * manager.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08 {
    
    
    /// <summary>
    /// Typed view of an element whose only declared child is Mengde, a PQ value. It is the one
    /// class here that reports an Element origin, and the only one with Load, Parse and Save entry
    /// points.
    /// </summary>
    public class MengdeBestanddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by every instance. It maps each allowed child element name to the CLR type its
        /// content is read as, is filled once by the static constructor, and is exposed through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence content model built in the static constructor and returned by GetContentModel.
        /// It lists the child names in schema order.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as this type through FmTypedServices. It uses the same type
        /// manager instance that the TypeManager property reports, so a cast and the metadata agree
        /// on how child elements are typed.
        /// </summary>
        public static explicit operator MengdeBestanddel(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<MengdeBestanddel>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static MengdeBestanddel() {
            // The dictionary has to exist before BuildElementDictionary adds to it. Reversing
            // these two steps would make the Add call hit a null field, and type initialization
            // would fail.
            MengdeBestanddel.localElementDictionary = new global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, global::System.Type>();
            MengdeBestanddel.BuildElementDictionary();
            // There is a single named particle, Mengde, and its XName must match the key added in
            // BuildElementDictionary, because both describe the same child.
            MengdeBestanddel.contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }
        
        public MengdeBestanddel() {
        }
        
        /// <summary>
        /// Reads and writes the Mengde child in the prescription namespace. The getter casts the
        /// base result to PQ, which matches the type the dictionary records for this name, so
        /// changing one without the other breaks the cast.
        /// </summary>
        public FM.Common.DataModel.Stds.PQ Mengde {
            get {
                return ((FM.Common.DataModel.Stds.PQ)(base.GetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Explicit interface members keep the metadata out of the public surface, and the library
        /// reads them through IXMetaData. This returns the static dictionary itself, so a change
        /// made through it would affect every instance of the type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return MengdeBestanddel.localElementDictionary;
            }
        }
        
        /// <summary>
        /// The schema-level name of this type: MengdeBestanddel in the prescription namespace, the
        /// same namespace used for its child.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        
        /// <summary>
        /// Element origin, unlike the three Fragment types further down in this namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the same singleton that the explicit cast, Load and Parse rely on. Keeping the
        /// two identical keeps the typed lookups consistent.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload passes the underlying untyped XElement to the matching
        /// FmTypedServices.Save overload. The overloads differ only in the target: a file path, a
        /// TextWriter or an XmlWriter.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load from a path, Load from a TextReader and Parse from a string each build a
        /// MengdeBestanddel through the generic FmTypedServices helpers, with this class as the
        /// type argument.
        /// </summary>
        public static MengdeBestanddel Load(string xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<MengdeBestanddel>(xmlFile);
        }
        
        public static MengdeBestanddel Load(global::System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<MengdeBestanddel>(xmlFile);
        }
        
        public static MengdeBestanddel Parse(string xml) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<MengdeBestanddel>(xml);
        }
        
        /// <summary>
        /// The declared return type is XTypedElement, so callers cast the result back to
        /// MengdeBestanddel. The copy is made by FmTypedServices.CloneXTypedElement.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Called only from the static constructor. Dictionary.Add throws on a repeated key, so
        /// each child name may be added only once.
        /// </summary>
        private static void BuildElementDictionary() {
            MengdeBestanddel.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.PQ));
        }
        
        /// <summary>
        /// Returns the shared sequence built in the static constructor rather than building a new
        /// one on each call.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return MengdeBestanddel.contentModel;
        }
        
        /// <summary>
        /// Writes back into Mengde whatever GetStrippedValue returns for this element and its
        /// current Mengde. The value goes through the Mengde setter, and no other child is touched.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1() {
            this.Mengde = XTypedElementExtensionMethods.GetStrippedValue(this, this.Mengde);
        }
    }
    
    /// <summary>
    /// Doseringen defineres av Intervall og/eller Doseringsdager-elementene, som supplerer hverandre. 
    ///                 Man kan spesifisere en maksimumsdose i begge, siden den kan være et enkelt tall 
    ///                 eller utgjøres av et intervall.
    ///</summary>
    public class typeDose : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// typeDose is a Fragment type with three children, Mengde, Intervall and
        /// Infusjonshastighet, in that sequence. Unlike MengdeBestanddel it has no Load, Parse or
        /// Save methods. This shared map holds the three child names and their CLR types.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared three-particle sequence. It is built once in the static constructor and returned
        /// by GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit cast from XElement. It is built the same way as in the other classes and uses
        /// the shared type manager.
        /// </summary>
        public static explicit operator typeDose(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<typeDose>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is created first, then filled, then the content model is built. The three
        /// particles are listed in the same order as the dictionary entries and the properties.
        /// </summary>
        static typeDose() {
            typeDose.localElementDictionary = new global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, global::System.Type>();
            typeDose.BuildElementDictionary();
            typeDose.contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }
        
        public typeDose() {
        }
        
        /// <summary>
        /// Mengde and Intervall are both PQ children read by a cast on the base result. They share
        /// a CLR type and are told apart only by element name.
        /// </summary>
        public FM.Common.DataModel.Stds.PQ Mengde {
            get {
                return ((FM.Common.DataModel.Stds.PQ)(base.GetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.PQ Intervall {
            get {
                return ((FM.Common.DataModel.Stds.PQ)(base.GetElement(global::System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Kun hvis legemiddelformen er en injeksjonsvæske.
        ///</summary>
        public Infusjonshastighet Infusjonshastighet {
            // Casts to the Infusjonshastighet type, which is the type the dictionary maps this
            // element name to.
            get {
                return ((Infusjonshastighet)(base.GetElement(global::System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Returns the static three-entry dictionary that all typeDose instances share.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return typeDose.localElementDictionary;
            }
        }
        
        /// <summary>
        /// Reports typeDose in the prescription namespace as the schema type name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("typeDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        
        /// <summary>
        /// Fragment origin, the same as typeLegemiddel and typeBestanddel, and unlike
        /// MengdeBestanddel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns an XTypedElement copy made by FmTypedServices, so callers cast it back to
        /// typeDose.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Three Add calls, one per child. A duplicate name here would throw while the type
        /// initializes.
        /// </summary>
        private static void BuildElementDictionary() {
            typeDose.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.PQ));
            typeDose.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.PQ));
            typeDose.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Infusjonshastighet));
        }
        
        global::Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return typeDose.contentModel;
        }
    }
    
    /// <summary>
    /// Typen brukes for å beskrive ufullstendige forskrivninger, hvor legemiddelet er identifisert ved legemiddelreferanse. Supplert med informasjon om styrke og form.
    ///                 Inneholder: Atc, navn på legemiddel, reseptgruppe, akseptkoder, reguleringsstatus, refusjon, (preparatbyttegruppe, prisgruppe) og legemiddelform.
    ///</summary>
    public class typeLegemiddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// typeLegemiddel has eleven child particles. Two of them, RefVilkar and Refusjon, are
        /// exposed as lists, and each list wrapper is cached in a per-instance field. This field
        /// holds the RefVilkar wrapper: it is created on the first read of RefVilkar and is
        /// constructed with this element and the RefVilkar name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> RefVilkarField;
        
        /// <summary>
        /// Cached typed list for the Refusjon children. It is created lazily, like RefVilkarField,
        /// and is bound to this element and the shared type manager.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Refusjon> RefusjonField;
        
        /// <summary>
        /// Shared map of the eleven child names to their CLR types, filled once in the static
        /// constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit cast from XElement through FmTypedServices, with the same type manager that
        /// TypeManager reports.
        /// </summary>
        public static explicit operator typeLegemiddel(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<typeLegemiddel>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Eleven names go into both the dictionary and the sequence, in the same order as the
        /// properties below. A name added to one of them should be added to the other as well.
        /// </summary>
        static typeLegemiddel() {
            typeLegemiddel.localElementDictionary = new global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, global::System.Type>();
            typeLegemiddel.BuildElementDictionary();
            typeLegemiddel.contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }
        
        public typeLegemiddel() {
        }
        
        /// <summary>
        /// Spesifiserer Anatomisk Terapeutisk Kjemisk kode (ATC-kode).
        ///</summary>
        public FM.Common.DataModel.Stds.CV Atc {
            // Atc and LegemiddelformKort are CV values. Reseptgruppe, Preparattype and
            // TypeSoknadSlv are CS values. Each getter casts the base result to the type the
            // dictionary records for that name, so the cast and the dictionary entry must change
            // together.
            get {
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public string NavnFormStyrke {
            get {
                // A simple string child: the getter parses the element text with the built-in
                // xs:string datatype, and the setter writes with the same datatype. This child
                // therefore holds plain text rather than a typed wrapper.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).@Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).@Datatype);
            }
        }
        
        public FM.Common.DataModel.Stds.CS Reseptgruppe {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CV LegemiddelformKort {
            get {
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Liste av referanser til gyldige refusjonsvilkår for den aktuelle forskrivningen. Det er ofte referanse til kun ett vilkår.
        ///</summary>
        public System.Collections.Generic.IList<string> RefVilkar {
            get {
                // The first read creates an XSimpleList over the RefVilkar children, using the
                // xs:IDREF datatype, so each item is a string naming an ID. Later reads return the
                // same cached list.
                if ((this.RefVilkarField == null)) {
                    this.RefVilkarField = new Xml.Schema.Linq.XSimpleList<string>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).@Datatype, global::System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.RefVilkarField;
            }
            set {
                // A null value only drops the cached wrapper, and the next read builds a new one
                // over this element. A non-null value either initializes a new wrapper from it or,
                // when a wrapper is already cached, is passed with that wrapper to
                // FmTypedServices.SetList.
                if ((value == null)) {
                    this.RefVilkarField = null;
                }
                else {
                    if ((this.RefVilkarField == null)) {
                        this.RefVilkarField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Idref).@Datatype, value, global::System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<string>(this.RefVilkarField, value);
                    }
                }
            }
        }
        
        public FM.Common.DataModel.Stds.CS Preparattype {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Hentes fra MPU dersom det eksisterer en søknad på legemiddelet. Enkelte søknader kan være godkjent dersom lege fyller ut særskilt skjema.
        ///</summary>
        public FM.Common.DataModel.Stds.CS TypeSoknadSlv {
            get {
                return ((FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Om det foreligger en oppdatert opioidsøknad som ikke er noterer i refusjonsregisteret.
        ///</summary>
        public System.Nullable<bool> Opioidsoknad {
            get {
                // Looks up the Opioidsoknad child once and decides from that lookup whether there
                // is a value.
                global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                // With no child, the getter returns an empty Nullable<bool>, so an absent child
                // and false stay distinct. Otherwise the text is parsed with the xs:boolean
                // datatype, whose lexical forms are true, false, 1 and 0.
                if ((element == null)) {
                    return new System.Nullable<bool>();
                }
                return new System.Nullable<bool>(FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).@Datatype));
            }
            set {
                // The nullable value and the boolean datatype are passed straight to SetElement,
                // and what a null does to the child is left to that call.
                this.SetElement(global::System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).@Datatype);
            }
        }
        
        public System.Collections.Generic.IList<Refusjon> Refusjon {
            get {
                // The first read creates a typed Refusjon list bound to this element and the
                // shared type manager. Later reads return the same list instance.
                if ((this.RefusjonField == null)) {
                    this.RefusjonField = new Xml.Schema.Linq.XTypedList<Refusjon>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.RefusjonField;
            }
            set {
                // Same pattern as RefVilkar: null clears only the cached field. Otherwise a new
                // list is initialized from the value, or the cached list and the value are handed
                // to SetList.
                if ((value == null)) {
                    this.RefusjonField = null;
                }
                else {
                    if ((this.RefusjonField == null)) {
                        this.RefusjonField = Xml.Schema.Linq.XTypedList<Refusjon>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<Refusjon>(this.RefusjonField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Brukes til å identifisere forvekslingsrisikoområde når brukeren skal velge et preparat. Ikke detaljhandelspakninger (refusjonspakning)
        ///</summary>
        public PakningByttegruppe PakningByttegruppe {
            // Complex child typed as the PakningByttegruppe class. Its getter and setter follow
            // the same cast-and-store pattern as the code-valued properties.
            get {
                return ((PakningByttegruppe)(base.GetElement(global::System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Dersom det skal avvikes fra informasjonen i legemiddelforskrivningsdatabasen eller akseptert forskrivningsliste.
        ///</summary>
        public AdministreringLegemiddel AdministreringLegemiddel {
            // Complex child typed as the AdministreringLegemiddel class, matching its dictionary
            // entry, and read and written like PakningByttegruppe.
            get {
                return ((AdministreringLegemiddel)(base.GetElement(global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Returns the static eleven-entry dictionary that all typeLegemiddel instances share.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return typeLegemiddel.localElementDictionary;
            }
        }
        
        /// <summary>
        /// Reports typeLegemiddel in the prescription namespace as the schema type name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("typeLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        
        /// <summary>
        /// Fragment origin, as for typeDose.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// Returns the same type manager instance that the Refusjon list and the explicit cast use.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns an XTypedElement copy made by FmTypedServices, so callers cast it back to
        /// typeLegemiddel.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// One Add for each of the eleven children. A repeated name would throw during type
        /// initialization.
        /// </summary>
        private static void BuildElementDictionary() {
            typeLegemiddel.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            typeLegemiddel.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            typeLegemiddel.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            typeLegemiddel.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            // RefVilkar is recorded as string here, while the list property reads it with the
            // IDREF datatype. Both give string values.
            typeLegemiddel.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            typeLegemiddel.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Preparattype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            typeLegemiddel.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TypeSoknadSlv", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            // Opioidsoknad maps to bool, which matches the datatype its property parses with. The
            // property wraps that bool in a Nullable.
            typeLegemiddel.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Opioidsoknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(bool));
            typeLegemiddel.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Refusjon));
            typeLegemiddel.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PakningByttegruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PakningByttegruppe));
            typeLegemiddel.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AdministreringLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(AdministreringLegemiddel));
        }
        
        /// <summary>
        /// Returns the shared eleven-particle sequence built in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return typeLegemiddel.contentModel;
        }
    }
    
    /// <summary>
    /// Informasjon om bestanddeler som angis i forskrivning utarbeidet etter standarden.
    ///             Benyttes for å gjengi informasjon om av legemiddeler som kan opptre i foreskrivninger
    ///             Skal benyttes til å informere pasienten om alle relevante bestanddeler for kjente alvorlige overfølsomhetsreaksjoner, jamfør kapittel 6 i forskrift om rekvirering og utlevering av legemidler.
    ///</summary>
    public class typeBestanddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// typeBestanddel declares no children: it has no dictionary or content model fields and no
        /// properties, so an instance is only a typed handle on its element. This cast wraps an
        /// XElement with the shared type manager.
        /// </summary>
        public static explicit operator typeBestanddel(System.Xml.Linq.XElement xe) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<typeBestanddel>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public typeBestanddel() {
        }
        
        /// <summary>
        /// Reports typeBestanddel in the prescription namespace as the schema type name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("typeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        
        /// <summary>
        /// Fragment origin, like typeDose and typeLegemiddel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Returns an XTypedElement copy made by FmTypedServices, so callers cast it back to
        /// typeBestanddel.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// This class builds no sequence of its own, so it returns the library's default content
        /// model instead of one held in a field.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
