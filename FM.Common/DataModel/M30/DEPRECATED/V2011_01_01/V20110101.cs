/*
 * Typed wrappers over XML elements in one eResept M30 namespace, built on the LINQ to XSD runtime
 * (Xml.Schema.Linq). Each class keeps its data in the underlying XElement rather than in CLR
 * fields, so every property getter reads a child element by qualified name and every setter writes
 * one back. Each static constructor fills two shared per-class tables, a name-to-CLR-type
 * dictionary and a sequence content model, and the runtime reads both through the explicit
 * IXMetaData members. Interaksjon also caches lazily created list wrappers for its repeating
 * children. Both classes resolve nested types through the same LinqToXsdTypeManager.Instance.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01 {
    
    
    /// <summary>
    /// Wraps a Byttegruppe element with six child elements: Id, Kode, MerknadTilByttbarhet,
    /// BeskrivelseByttbarhet and two optional validity dates. Every accessor goes straight to the
    /// wrapped XElement, so a change to that element is visible on the next property read with no
    /// copying.
    /// </summary>
    public class Byttegruppe : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Maps each child element name to the CLR type its value is read as. It is static, so all
        /// instances share it, and it is filled once by BuildElementDictionary when the type is
        /// initialised.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
        
        /// <summary>
        /// Ordered sequence of the child element names. The runtime gets it through
        /// GetContentModel, which appears to let SetElement place new children in schema order
        /// rather than appending them.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts an untyped XElement into a Byttegruppe through the shared type manager, so
        /// callers can write (Byttegruppe)element after selecting nodes with plain LINQ to XML.
        /// </summary>
        public static explicit operator Byttegruppe(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Byttegruppe>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor: it runs once per AppDomain before first use, so both static tables
        /// are ready before any instance or the explicit operator can reach them.
        /// </summary>
        static Byttegruppe() {
            // Fills the dictionary first. Add throws on a repeated name, so a duplicate entry
            // would fail type initialisation and make every later use of Byttegruppe throw
            // TypeInitializationException.
            BuildElementDictionary();
            // The six names are listed in the same order as the properties below. Adding a child
            // element means extending this sequence, the dictionary and the properties together.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("MerknadTilByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BeskrivelseByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        /// <summary>
        /// Creates an instance with no child elements. Properties must be set afterwards to build
        /// the content.
        /// </summary>
        public Byttegruppe() {
        }
        
        /// <summary>
        /// Reads and writes the Id child through the built-in XSD ID simple type, not plain string.
        /// Text that is not a valid ID may therefore be rejected on parse or write.
        /// </summary>
        public string Id {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Returns the Kode child cast to the CS type. The setter passes no datatype because CS is
        /// itself a typed element and not a simple value.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Kode {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        /// <summary>
        /// Non-nullable bool parsed as xs:boolean, so "true", "false", "1" and "0" are the accepted
        /// lexical forms. Unlike the date properties below, the getter has no null check for a
        /// missing element.
        /// </summary>
        public bool MerknadTilByttbarhet {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(base.GetElement(global::System.Xml.Linq.XName.Get("MerknadTilByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("MerknadTilByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Plain xs:string child. Its text is returned as parsed, with no trimming in this code.
        /// </summary>
        public string BeskrivelseByttbarhet {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("BeskrivelseByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("BeskrivelseByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Optional start date parsed as xs:date. Because the return type is nullable, an absent
        /// element is reported as null rather than a default DateTime.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> GyldigFraDato {
            get {
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                // A null check is needed before ParseValue<DateTime>. Without it, a missing
                // optional element could not be turned into the null that the nullable return type
                // promises.
                if ((e == null)) {
                    return null;
                }
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Optional end date, handled exactly like GyldigFraDato. An absent element gives null; a
        /// present one is parsed through the xs:date datatype.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> GyldigTilDato {
            get {
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                if ((e == null)) {
                    return null;
                }
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }

        /// <summary>
        /// Hands the shared static dictionary to the runtime. It is implemented explicitly, so it
        /// appears only when an instance is used as IXMetaData.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element this class stands for: local name Byttegruppe in the m30
        /// namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Byttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        /// <summary>
        /// Marks the schema item as an element declaration, not a named complex type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Gives the runtime the same type manager instance that the explicit operator uses, so
        /// nested children resolve to the same typed classes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the Untyped XElement, which holds all state. There is no
        /// separate typed copy that could drift out of sync.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(@xmlFile, this.Untyped);
        }

        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Both Load overloads read XML and return it typed as Byttegruppe. They assume the root
        /// element is this type, and the runtime decides what happens if it is not.
        /// </summary>
        public static Byttegruppe Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Byttegruppe>(xmlFile);
        }
        
        public static Byttegruppe Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Byttegruppe>(xmlFile);
        }
        
        /// <summary>
        /// Same as Load, but takes the XML text in memory instead of a file path or reader.
        /// </summary>
        public static Byttegruppe Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Byttegruppe>(xml);
        }

        /// <summary>
        /// Clones through the runtime and returns the base type, so callers cast the result back to
        /// Byttegruppe.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Byttegruppe>(this);
        }

        /// <summary>
        /// Called only from the static constructor. Each child name maps to the CLR type its
        /// property uses, with date children mapped to DateTime rather than the nullable form of
        /// the properties.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MerknadTilByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BeskrivelseByttbarhet", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::System.DateTime));
        }

        /// <summary>
        /// Returns the sequence built in the static constructor. It would be null only if called
        /// before type initialisation, which the static constructor prevents.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// Wraps an Interaksjon element: seven single-valued children followed by three repeating ones
    /// (Visningsregel, Referanse, Substansgruppe). The repeating ones are exposed as lazily created
    /// list views that stay bound to this element.
    /// </summary>
    public class Interaksjon : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {

        /// <summary>
        /// The three list fields are per-instance caches, created on the first get of their
        /// property and tied to this element and its child name. They hold no data of their own;
        /// the list contents are the child elements.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV> VisningsregelField;
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<Referanse> ReferanseField;
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<Substansgruppe> SubstansgruppeField;
        
        /// <summary>
        /// Shared name-to-type map for the ten child names, filled once in the static constructor
        /// like Byttegruppe's.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Same conversion pattern as Byttegruppe's operator, yielding an Interaksjon view over the
        /// given XElement.
        /// </summary>
        public static explicit operator Interaksjon(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Interaksjon>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds the dictionary and then the ten-entry sequence. Add throws on a duplicate name,
        /// so the two lists must stay in step when a child is added.
        /// </summary>
        static Interaksjon() {
            BuildElementDictionary();
            // Single-valued children come first and the three repeating children last. The
            // sequence order matches the order of the properties below.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Relevans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Situasjonskriterium", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KliniskKonsekvens", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Interaksjonsmekanisme", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kildegrunnlag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Handtering", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Referanse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Substansgruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))});
        }
        
        public Interaksjon() {
        }

        /// <summary>
        /// Here Id is parsed with the built-in xs:string datatype, not the ID type that Byttegruppe
        /// uses, so any text is accepted.
        /// </summary>
        public string Id {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Relevans and Kildegrunnlag are CS-typed children, cast directly from the child element.
        /// Their setters pass no simple datatype.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Relevans {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Relevans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Relevans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        /// <summary>
        /// Situasjonskriterium, KliniskKonsekvens, Interaksjonsmekanisme and Handtering are all
        /// plain xs:string children that follow the same read and write pattern.
        /// </summary>
        public string Situasjonskriterium {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Situasjonskriterium", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Situasjonskriterium", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string KliniskKonsekvens {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("KliniskKonsekvens", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KliniskKonsekvens", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Interaksjonsmekanisme {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Interaksjonsmekanisme", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Interaksjonsmekanisme", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public global::FM.Common.DataModel.Stds.CS Kildegrunnlag {
            get {
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Kildegrunnlag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Kildegrunnlag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public string Handtering {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Handtering", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Handtering", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Exposes every Visningsregel child as an IList of CV. Adding to or removing from the
        /// returned list acts on child elements of this Interaksjon.
        /// </summary>
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Stds.CV> Visningsregel {
            get {
                // Creates the wrapper on the first read only. Later reads return the same object,
                // so a list reference a caller holds stays live.
                if ((this.VisningsregelField == null)) {
                    this.VisningsregelField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.VisningsregelField;
            }
            set {
                // Assigning null only drops the cached wrapper; this branch touches no child
                // elements. The next get then builds a fresh wrapper over whatever Visningsregel
                // elements remain.
                if ((value == null)) {
                    this.VisningsregelField = null;
                }
                else {
                    // With no wrapper yet, Initialize builds one bound to this element and loads
                    // it from the given list.
                    if ((this.VisningsregelField == null)) {
                        this.VisningsregelField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        // With an existing wrapper, SetList replaces its contents in place.
                        // References a caller already holds therefore see the new items instead of
                        // going stale.
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.VisningsregelField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy-wrapper and setter logic as Visningsregel, over Referanse children typed as
        /// Referanse.
        /// </summary>
        public global::System.Collections.Generic.IList<Referanse> Referanse {
            get {
                if ((this.ReferanseField == null)) {
                    this.ReferanseField = new global::Xml.Schema.Linq.XTypedList<Referanse>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Referanse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.ReferanseField;
            }
            set {
                if ((value == null)) {
                    this.ReferanseField = null;
                }
                else {
                    if ((this.ReferanseField == null)) {
                        this.ReferanseField = global::Xml.Schema.Linq.XTypedList<Referanse>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Referanse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.ReferanseField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern again for the Substansgruppe children. A null assignment clears only the
        /// cache, and a non-null one either initialises the wrapper or replaces its contents.
        /// </summary>
        public global::System.Collections.Generic.IList<Substansgruppe> Substansgruppe {
            get {
                if ((this.SubstansgruppeField == null)) {
                    this.SubstansgruppeField = new global::Xml.Schema.Linq.XTypedList<Substansgruppe>(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Substansgruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.SubstansgruppeField;
            }
            set {
                if ((value == null)) {
                    this.SubstansgruppeField = null;
                }
                else {
                    if ((this.SubstansgruppeField == null)) {
                        this.SubstansgruppeField = global::Xml.Schema.Linq.XTypedList<Substansgruppe>.Initialize(this, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Substansgruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    }
                    else {
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.SubstansgruppeField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Hands the runtime the shared ten-entry dictionary, which includes the element types of
        /// the three repeating children.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name Interaksjon in the same m30 namespace as Byttegruppe.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Interaksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The same shared type manager that the list wrappers and the explicit operator use, so
        /// nested Referanse and Substansgruppe elements come back typed.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The Save overloads write the underlying XElement, including any changes made through the
        /// list wrappers, since those act on its children directly.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(@xmlFile, this.Untyped);
        }

        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load reads from a path or TextReader and returns the root typed as Interaksjon.
        /// </summary>
        public static Interaksjon Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Interaksjon>(xmlFile);
        }
        
        public static Interaksjon Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Interaksjon>(xmlFile);
        }
        
        /// <summary>
        /// Parses XML text held in memory into an Interaksjon.
        /// </summary>
        public static Interaksjon Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Interaksjon>(xml);
        }
        
        /// <summary>
        /// The clone comes back as XTypedElement. The list caches are instance fields, so it is
        /// assumed the clone builds its own wrappers on first access.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Interaksjon>(this);
        }

        /// <summary>
        /// The repeating children map to their element types (CV, Referanse, Substansgruppe), not
        /// to list types, because each entry describes one child element.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Relevans", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Situasjonskriterium", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KliniskKonsekvens", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Interaksjonsmekanisme", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kildegrunnlag", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Handtering", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Referanse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Referanse));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Substansgruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Substansgruppe));
        }

        /// <summary>
        /// Returns the ten-name sequence prepared by the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
