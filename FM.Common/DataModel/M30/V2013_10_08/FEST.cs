/*
 * Gives typed read and write access to a FEST element and its sixteen child elements, while the
 * data itself stays in one wrapped XElement. A static constructor fills a shared name-to-type
 * dictionary and a sequence content model once, and the IXMetaData members hand both to the LINQ
 * to XSD base classes. Each property getter looks up a child by qualified name and either parses
 * its text with a built-in schema datatype or casts it to a typed wrapper; each setter writes back
 * through SetElement. Loading, parsing, the explicit cast and cloning go through FmTypedServices,
 * and saving writes the untyped element.
 */
namespace FM.Common.DataModel.M30.V2013_10_08 {
    
    
    /// <summary>
    /// Each instance is a view over one XElement: no child value is kept in an instance field, so
    /// every property read goes back to the element and every write changes it directly, and two
    /// wrappers over the same element see each other's changes.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xsd2Code.XSD.Xml.Schema.Linq.CodeGenerator.OctopusOutputExtensionEX1", "3.0.99.5")]
    public class FEST : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by every instance, this maps each of the sixteen child element names to the CLR
        /// type its value is read as. It is filled once in the static constructor and is exposed
        /// through IXMetaData.LocalElementsDictionary for the LINQ to XSD base classes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence listing the child names in the order the schema expects them;
        /// GetContentModel returns it, so every instance reports the same fixed order.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts XElement to xtype
        ///
        ///This will not copy the XElement
        ///therefore the xtype element is still linked
        ///
        ///MSDN:The new object still retains a reference to the original XElement or XAttribute
        ///</summary>
        public static explicit operator FEST(global::System.Xml.Linq.XElement xe) {
            // Wraps xe through FmTypedServices using the same type manager instance that
            // IXMetaData.TypeManager returns; if the two ever differed, a cast and the metadata
            // would resolve child types through different managers.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<FEST>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the first instance is made or any static member is used, so all
        /// instances share the dictionary and content model built here.
        /// </summary>
        static FEST() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it; swapping these two lines would throw a NullReferenceException
            // inside the type initializer and leave FEST unusable for the rest of the process.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            // If a name were added twice, Dictionary.Add would throw ArgumentException here, and
            // every later use of FEST would fail with a TypeInitializationException; a new child
            // element therefore needs exactly one entry.
            BuildElementDictionary();
            // The sixteen names follow the same order as the properties and the dictionary
            // entries: HentetDato first, then GyldigFradatoHelfo, then the fourteen Kat elements.
            // Adding a child element means adding it to this sequence, to BuildElementDictionary
            // and as a property, each at the position the schema gives it.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("HentetDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("GyldigFradatoHelfo", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatVilkar", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KatStrDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        /// <summary>
        /// Adds no child elements; values appear only once a setter writes them, or when the
        /// wrapper is built over an existing element by Load, Parse or the explicit cast.
        /// </summary>
        public FEST() {
        }
        
        /// <summary>
        /// Hentingsdato - DateTime
        ///</summary>
        public global::System.DateTime HentetDato {
            // Reads the HentetDato child and parses its text with the xs:dateTime datatype, so a
            // time of day is part of the value.
            get {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(GetElement(global::System.Xml.Linq.XName.Get("HentetDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                // Writes with the same xs:dateTime datatype the getter reads with, so the text the
                // setter produces is in the form the getter expects.
                SetElement(global::System.Xml.Linq.XName.Get("HentetDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        /// <summary>
        /// Optional date child: the getter returns null when the element is absent and otherwise
        /// parses it with xs:date rather than xs:dateTime, which sets it apart from HentetDato.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> GyldigFradatoHelfo {
            get {
                global::System.Xml.Linq.XElement theElement = GetElement(global::System.Xml.Linq.XName.Get("GyldigFradatoHelfo", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                // A FEST with no GyldigFradatoHelfo child yields a Nullable<DateTime> with
                // HasValue false; only a present element reaches ParseValue.
                if ((theElement == null)) {
                    return default(global::System.Nullable<global::System.DateTime>);
                }
                return new global::System.Nullable<global::System.DateTime>(FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(theElement, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set {
                // The nullable value goes to SetElement with the xs:date datatype, matching the
                // getter, although the dictionary still records this child simply as DateTime.
                SetElement(global::System.Xml.Linq.XName.Get("GyldigFradatoHelfo", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        public KatLegemiddelMerkevare KatLegemiddelMerkevare {
            get {
                // Finds the child by qualified name and applies the KatLegemiddelMerkevare
                // explicit cast to it, so the result is a typed view over the same XElement rather
                // than a copy; edits made through it change this FEST's tree.
                return ((KatLegemiddelMerkevare)(GetElement(global::System.Xml.Linq.XName.Get("KatLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                // Passes the typed wrapper to SetElement under the KatLegemiddelMerkevare name.
                // The remaining Kat properties below follow this same pattern of get by name and
                // cast, set by name.
                SetElement(global::System.Xml.Linq.XName.Get("KatLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public KatLegemiddelpakning KatLegemiddelpakning {
            get {
                return ((KatLegemiddelpakning)(GetElement(global::System.Xml.Linq.XName.Get("KatLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("KatLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public KatVirkestoff KatVirkestoff {
            get {
                return ((KatVirkestoff)(GetElement(global::System.Xml.Linq.XName.Get("KatVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("KatVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public KatLegemiddelVirkestoff KatLegemiddelVirkestoff {
            get {
                return ((KatLegemiddelVirkestoff)(GetElement(global::System.Xml.Linq.XName.Get("KatLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("KatLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public KatHandelsvare KatHandelsvare {
            get {
                return ((KatHandelsvare)(GetElement(global::System.Xml.Linq.XName.Get("KatHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("KatHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public KatDiagnose KatDiagnose {
            get {
                return ((KatDiagnose)(GetElement(global::System.Xml.Linq.XName.Get("KatDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("KatDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public KatRefusjon KatRefusjon {
            get {
                return ((KatRefusjon)(GetElement(global::System.Xml.Linq.XName.Get("KatRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("KatRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public KatVilkar KatVilkar {
            get {
                return ((KatVilkar)(GetElement(global::System.Xml.Linq.XName.Get("KatVilkar", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("KatVilkar", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public KatVarselSlv KatVarselSlv {
            get {
                return ((KatVarselSlv)(GetElement(global::System.Xml.Linq.XName.Get("KatVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("KatVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public KatKodeverk KatKodeverk {
            get {
                return ((KatKodeverk)(GetElement(global::System.Xml.Linq.XName.Get("KatKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("KatKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public KatByttegruppe KatByttegruppe {
            get {
                return ((KatByttegruppe)(GetElement(global::System.Xml.Linq.XName.Get("KatByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("KatByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public KatLegemiddeldose KatLegemiddeldose {
            get {
                return ((KatLegemiddeldose)(GetElement(global::System.Xml.Linq.XName.Get("KatLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("KatLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public KatInteraksjon KatInteraksjon {
            get {
                return ((KatInteraksjon)(GetElement(global::System.Xml.Linq.XName.Get("KatInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("KatInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// KatStrDosering is the last name in the content model, so it comes last among the
        /// children in schema order.
        /// </summary>
        public KatStrDosering KatStrDosering {
            get {
                return ((KatStrDosering)(GetElement(global::System.Xml.Linq.XName.Get("KatStrDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(global::System.Xml.Linq.XName.Get("KatStrDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Returns the shared static dictionary itself, not a copy; any change a caller makes to it
        /// affects every FEST instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name of the FEST element itself, in the same namespace as every child name
        /// used in this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("FEST", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        /// <summary>
        /// Reports that this class stands for a schema element, not for a named complex type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Must stay the same instance that the explicit cast passes to ToXTypedElement, so that
        /// metadata lookups and casts agree.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes Untyped, the XElement this wrapper sits on; because property setters change that
        /// element directly, the file reflects every write made so far.
        /// </summary>
        public void Save(string xmlFile) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile,Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw,Untyped);
        }
        
        /// <summary>
        /// All three Save overloads differ only in their target; each hands the same Untyped
        /// element to the matching FmTypedServices.Save overload.
        /// </summary>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter,Untyped);
        }
        
        /// <summary>
        /// Does not copy untyped element so
        /// changes will be reflected to untyped
        /// parents.
        ///</summary>
        public static FEST Load(string xmlFile) {
            // Reads the file and returns it as a FEST through FmTypedServices.Load<FEST>; the
            // TextReader overload below does the same from an open reader.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FEST>(xmlFile);
        }
        
        /// <summary>
        /// Does not copy untyped element so
        /// changes will be reflected to untyped
        /// parents.
        ///</summary>
        public static FEST Load(global::System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FEST>(xmlFile);
        }
        
        /// <summary>
        /// Does not copy untyped element so
        /// changes will be reflected to untyped
        /// parents.
        ///</summary>
        public static FEST Parse(string xml) {
            // Takes XML text rather than a file path or a reader, and builds the FEST through
            // FmTypedServices.Parse<FEST>.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<FEST>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // The result is typed as XTypedElement, so callers need a cast back to FEST to reach
            // its properties.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<FEST>(this);
        }
        
        /// <summary>
        /// Adds one entry per child, sixteen in all, in content-model order. Both date children map
        /// to DateTime even though HentetDato is read as xs:dateTime and GyldigFradatoHelfo as
        /// xs:date; that difference lives only in the properties.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("HentetDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("GyldigFradatoHelfo", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatLegemiddelMerkevare));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatLegemiddelpakning));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatVirkestoff));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatLegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatLegemiddelVirkestoff));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatHandelsvare", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatHandelsvare));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatDiagnose));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatRefusjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatRefusjon));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatVilkar", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatVilkar));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatVarselSlv));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatKodeverk));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatByttegruppe));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatLegemiddeldose));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatInteraksjon));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KatStrDosering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(KatStrDosering));
        }
        
        /// <summary>
        /// Returns the shared sequence built in the static constructor; every instance reports the
        /// same object.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
