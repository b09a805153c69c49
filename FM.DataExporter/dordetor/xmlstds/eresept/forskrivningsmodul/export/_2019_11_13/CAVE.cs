/*
 * Wraps a CAVE XML element as a typed object: each property reads or writes one child element in
 * the schema's export namespace through the base XTypedElement, converting text with a built-in
 * XML Schema datatype. A static dictionary is filled once by the static constructor and maps each
 * child name to its CLR type. The library reads that dictionary through the explicit IXMetaData
 * members, together with the schema name, origin, type manager and content model. Complex children
 * such as Virkestoff, CV and CS come back as their own typed wrappers, cast from the underlying
 * XElement. The nested OppdagetLocalType wraps the Oppdaget child, whose content is a choice among
 * four elements.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    
    /// <summary>
    /// Each instance sits over one untyped XElement, exposed as Untyped. Every getter and setter
    /// below works directly on that element's children instead of on fields, so the XML is the only
    /// state an instance holds.
    /// </summary>
    public class CAVE : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// One dictionary is shared by every CAVE instance. It is keyed by namespace-qualified
        /// XName, so a child with a matching local name in a different namespace is not found in
        /// it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Lets code write (CAVE)someXElement. The conversion uses the same
        /// LinqToXsdTypeManager.Instance that IXMetaData.TypeManager returns, so both paths resolve
        /// child types the same way.
        /// </summary>
        public static explicit operator CAVE(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<CAVE>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the first use of CAVE, so the dictionary exists before any instance
        /// can hand it to the library. The dictionary must be created before BuildElementDictionary
        /// runs, because its Add calls would otherwise throw NullReferenceException.
        /// </summary>
        static CAVE() {
            localElementDictionary = new System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
        }
        
        /// <summary>
        /// No child elements are added here; each one appears when its property is set.
        /// </summary>
        public CAVE() {
        }

        /// <summary>
        /// The element found by GetElement goes straight to ParseValue as xs:string text, without
        /// the absent-element check that the bool? properties make.
        /// </summary>
        public string CAVEId {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("CAVEId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("CAVEId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Returns null when the HjelpestoffReaksjon child is absent, so callers can tell "not
        /// given" apart from false. Otherwise the text is parsed as xs:boolean, whose lexical forms
        /// are true, false, 1 and 0; for example "1" reads as true.
        /// </summary>
        public bool? HjelpestoffReaksjon {
            get {
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("HjelpestoffReaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if ((e == null)) {
                    return new global::System.Nullable<bool>();
                }
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            // Writes the value as xs:boolean text through the same datatype that the getter parses
            // with, so a value that is set reads back unchanged.
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("HjelpestoffReaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Same pattern as CAVEId: plain xs:string text, read and written without conversion.
        /// </summary>
        public string GrunnlagForCAVE {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("GrunnlagForCAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("GrunnlagForCAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Unlike Dato inside Oppdaget, this property is not nullable. It is typed xs:date, so the
        /// element's text carries a calendar date with no time of day.
        /// </summary>
        public System.DateTime RegisteringsDato {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(base.GetElement(global::System.Xml.Linq.XName.Get("RegisteringsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("RegisteringsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Plain xs:string like CAVEId; nothing in this class checks its form or content.
        /// </summary>
        public string Signatur {
            get {
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Signatur", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Signatur", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Same three-state reading as HjelpestoffReaksjon: null when the element is absent,
        /// otherwise the parsed xs:boolean.
        /// </summary>
        public bool? Innaktiv {
            get {
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("Innaktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if ((e == null)) {
                    return new global::System.Nullable<bool>();
                }
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Innaktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Complex child: the XElement that GetElement finds is cast to LegemiddelMerkevare through
        /// that type's explicit operator. The setter passes the typed object itself and no
        /// datatype, because its content is its own child elements rather than text.
        /// </summary>
        public LegemiddelMerkevare LegemiddelMerkevare {
            get {
                return ((LegemiddelMerkevare)(base.GetElement(global::System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Returns the Virkestoff wrapper from this namespace, whose sequence content model places
        /// VirkestoffId before VirkestoffNavn.
        /// </summary>
        public Virkestoff Virkestoff {
            get {
                return ((Virkestoff)(base.GetElement(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Same cast-and-wrap pattern as LegemiddelMerkevare, here for the ATC child.
        /// </summary>
        public ATC ATC {
            get {
                return ((ATC)(base.GetElement(global::System.Xml.Linq.XName.Get("ATC", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("ATC", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Reaksjon, Kilde and Sannsynlighet all use the CV type and differ only by element name.
        /// Each name is also registered as CV in BuildElementDictionary, so the cast and the
        /// dictionary agree.
        /// </summary>
        public CV Reaksjon {
            get {
                return ((CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Reaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Reaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Same CV wrapper as Reaksjon, stored under the Kilde element name.
        /// </summary>
        public CV Kilde {
            get {
                return ((CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Alvorlighetsgrad is the only coded child typed CS rather than CV. Changing the type here
        /// without changing its BuildElementDictionary entry would leave the property and the
        /// dictionary disagreeing.
        /// </summary>
        public CS Alvorlighetsgrad {
            get {
                return ((CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Same CV wrapper as Reaksjon, stored under the Sannsynlighet element name.
        /// </summary>
        public CV Sannsynlighet {
            get {
                return ((CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Sannsynlighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Sannsynlighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Three-state like HjelpestoffReaksjon: null when the Avkreftet element is missing,
        /// otherwise its parsed xs:boolean value.
        /// </summary>
        public bool? Avkreftet {
            get {
                global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("Avkreftet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                if ((e == null)) {
                    return new global::System.Nullable<bool>();
                }
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Avkreftet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Wraps the Oppdaget child in the nested OppdagetLocalType, whose content model offers one
        /// of Dato, Alder, IkkeOppgitt or Ukjent.
        /// </summary>
        public OppdagetLocalType Oppdaget {
            get {
                return ((OppdagetLocalType)(base.GetElement(global::System.Xml.Linq.XName.Get("Oppdaget", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Oppdaget", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        /// Explicit interface members stay out of CAVE's public surface and are reachable only
        /// through an IXMetaData reference. This getter returns the shared static dictionary
        /// itself, not a copy, so a change made through it affects every CAVE.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Gives the qualified name of the element this type wraps; its namespace is the same one
        /// every child property uses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("CAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        /// <summary>
        /// Element marks CAVE as a top-level schema element, whereas the nested OppdagetLocalType
        /// reports LocalElement.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the same type manager as the cast operator and the nested type, so metadata
        /// lookups and conversions agree on which wrapper class belongs to each schema name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the underlying Untyped element, so the output is exactly the
        /// current child elements in their current order.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse are static factories that read XML from a file path, a TextReader or a
        /// string and return it wrapped as CAVE.
        /// </summary>
        public static CAVE Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<CAVE>(xmlFile);
        }
        
        public static CAVE Load(global::System.IO.TextReader xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<CAVE>(xmlFile);
        }
        
        public static CAVE Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<CAVE>(xml);
        }
        
        /// <summary>
        /// The return type is XTypedElement, so callers must cast the result back to CAVE.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Each Add registers one child name with the CLR type the library should produce for it.
        /// The bool and DateTime entries name the underlying value type even where the property is
        /// nullable. Dictionary.Add throws on a repeated key, so listing a name twice would make
        /// the static constructor fail, and every later use of CAVE would throw
        /// TypeInitializationException.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("CAVEId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("HjelpestoffReaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("GrunnlagForCAVE", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RegisteringsDato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Signatur", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Innaktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LegemiddelMerkevare));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Virkestoff));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ATC", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(ATC));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Reaksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Alvorlighetsgrad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Sannsynlighet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Avkreftet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Oppdaget", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(OppdagetLocalType));
        }
        
        /// <summary>
        /// Returns the library's default model instead of a sequence or choice built in the static
        /// constructor, as OppdagetLocalType and Virkestoff have, so no child ordering or
        /// alternatives are described for CAVE.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
        
        /// <summary>
        /// Nested and reported as LocalElement, this type has no Save, Load or Parse of its own. It
        /// is reached through the parent's Oppdaget property or an explicit cast.
        /// </summary>
        public class OppdagetLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
            
            /// <summary>
            /// Holds the four alternatives' names and types; it is separate from CAVE's dictionary
            /// of the same name.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
            
            public static explicit operator OppdagetLocalType(global::System.Xml.Linq.XElement xe) {
                return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<OppdagetLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// Built once in the static constructor and handed out by GetContentModel; every
            /// instance shares it.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
            /// <summary>
            /// The choice groups Dato, Alder, IkkeOppgitt and Ukjent as alternatives rather than a
            /// sequence. The dictionary must be created before BuildElementDictionary fills it.
            /// </summary>
            static OppdagetLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
                BuildElementDictionary();
                contentModel = new global::Xml.Schema.Linq.ChoiceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Alder", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("IkkeOppgitt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Ukjent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }
            
            public OppdagetLocalType() {
            }
            
            /// <summary>
            /// Returns null when Dato is absent, which is the usual case when another alternative
            /// of the choice was used. The text is read as xs:date, like RegisteringsDato.
            /// </summary>
            public System.DateTime? Dato {
                get {
                    global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    if ((e == null)) {
                        return new global::System.Nullable<System.DateTime>();
                    }
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
                set {
                    base.SetElement(global::System.Xml.Linq.XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
            }
            
            /// <summary>
            /// Parsed and written as xs:int, so the value must fit a 32-bit signed integer; text
            /// such as "4.5" does not parse as xs:int.
            /// </summary>
            public int? Alder {
                get {
                    global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("Alder", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    if ((e == null)) {
                        return new global::System.Nullable<int>();
                    }
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<int>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
                }
                set {
                    base.SetElement(global::System.Xml.Linq.XName.Get("Alder", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
                }
            }
            
            /// <summary>
            /// A flag alternative: null means the element is absent. Present text is parsed as
            /// xs:boolean, so an element holding "false" reads as false, not null.
            /// </summary>
            public bool? IkkeOppgitt {
                get {
                    global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("IkkeOppgitt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    if ((e == null)) {
                        return new global::System.Nullable<bool>();
                    }
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
                set {
                    base.SetElement(global::System.Xml.Linq.XName.Get("IkkeOppgitt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            
            /// <summary>
            /// Same three-state reading as IkkeOppgitt, for the Ukjent alternative.
            /// </summary>
            public bool? Ukjent {
                get {
                    global::System.Xml.Linq.XElement e = base.GetElement(global::System.Xml.Linq.XName.Get("Ukjent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    if ((e == null)) {
                        return new global::System.Nullable<bool>();
                    }
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
                set {
                    base.SetElement(global::System.Xml.Linq.XName.Get("Ukjent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            /// <summary>
            /// Oppdaget is the child name under which CAVE stores this type, matching the name the
            /// parent property uses.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    return global::System.Xml.Linq.XName.Get("Oppdaget", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return global::Xml.Schema.Linq.SchemaOrigin.LocalElement;
                }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// Returns an XTypedElement, which callers cast back to OppdagetLocalType.
            /// </summary>
            public override global::Xml.Schema.Linq.XTypedElement Clone() {
                return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
            }
            
            /// <summary>
            /// Registers the four alternatives; Dato and Alder map to the underlying DateTime and
            /// int types even though their properties are nullable. A repeated name would make Add
            /// throw inside the static constructor.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Alder", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(int));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("IkkeOppgitt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Ukjent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            }
            
            /// <summary>
            /// Returns the shared choice model from the static constructor, not a new one per call.
            /// </summary>
            global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
    }
}
