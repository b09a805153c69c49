/*
 * Wraps an M96 XML element in typed properties: each property reads or writes one named child
 * through the base class's GetElement and SetElement, and simple values are converted with the
 * built-in XML Schema datatypes, so the data itself lives in the underlying XElement tree. Each
 * type's static constructor fills a map from child name to CLR type and builds a sequence content
 * model, and the IXMetaData members pass these, with the shared type manager, to the
 * Xml.Schema.Linq runtime. Repeated children (Listeelement, Utlevering) are exposed as list
 * wrappers bound to the parent element and created on first access. Load, Parse and Save move
 * whole documents in and out through XTypedServices.
 */
namespace FM.Common.DataModel.M96.V2018_07_01 {
    
    
    /// <summary>
    /// Typed root element of the shown types. It reports SchemaOrigin.Element, while
    /// ListeelementLocalType and PasientInfo report Fragment, and it is the only one of them with
    /// Load, Parse and Save.
    /// </summary>
    public class M96 : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper for the Listeelement children. It is null until the getter first
        /// runs, and null again after the setter receives null; the next get then builds a new
        /// wrapper.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<M96.ListeelementLocalType> ListeelementField;
        
        /// <summary>
        /// Built once in the static constructor and handed out by GetContentModel. It lists the
        /// children in the order PasientInfo, LastResept, Pasientreservasjon, StatusSok,
        /// Listeelement.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Maps each child element name to the CLR type used for it. It is static, so one map is
        /// shared by every instance, and BuildElementDictionary fills it once.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Casting an XElement to M96 goes through ToXTypedElement with the same type manager
        /// instance that the TypeManager member reports.
        /// </summary>
        public static explicit operator M96(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<M96>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary adds to it, so this order
        /// matters. Dictionary.Add throws on a duplicate name, and filling the map only here, once
        /// per type, keeps that from happening.
        /// </summary>
        static M96() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // These names must match those in BuildElementDictionary and in the property accessors
            // exactly, namespace URI included, because XName equality compares both parts.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("PasientInfo", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LastResept", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Pasientreservasjon", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("StatusSok", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Listeelement", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"))});
        }
        
        /// <summary>
        /// Creates an empty element. LastResept and Pasientreservasjon read as null until they are
        /// set, because their getters check for a missing child.
        /// </summary>
        public M96() {
        }
        
        /// <summary>
        /// The getter converts the child through the explicit cast that PasientInfo defines. The
        /// setter gives the typed object to SetElement, which stores it under the PasientInfo name.
        /// </summary>
        public PasientInfo PasientInfo {
            get {
                return ((PasientInfo)(this.GetElement(System.Xml.Linq.XName.Get("PasientInfo", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("PasientInfo", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value);
            }
        }
        
        /// <summary>
        /// An absent child gives null instead of a parse. A present child is parsed as xs:boolean,
        /// whose lexical forms are true, false, 1 and 0, so the text "1" reads as true.
        /// </summary>
        public bool? LastResept {
            get {
                System.Xml.Linq.XElement e = this.GetElement(System.Xml.Linq.XName.Get("LastResept", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"));
                if ((e == null)) {
                    return null;
                }
                // Text outside the xs:boolean lexical forms is not turned into null here; the
                // parse itself fails.
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                // The value goes through the same xs:boolean datatype that the getter uses, so a
                // value written here reads back the same way.
                this.SetElement(System.Xml.Linq.XName.Get("LastResept", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Follows the same null-or-parse pattern as LastResept, but for a separate boolean child
        /// with its own name.
        /// </summary>
        public bool? Pasientreservasjon {
            get {
                System.Xml.Linq.XElement e = this.GetElement(System.Xml.Linq.XName.Get("Pasientreservasjon", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"));
                if ((e == null)) {
                    return null;
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Pasientreservasjon", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Typed as CS through a cast. Unlike the boolean properties, this getter has no null check
        /// of its own.
        /// </summary>
        public FM.Common.DataModel.Stds.CS StatusSok {
            get {
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(System.Xml.Linq.XName.Get("StatusSok", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("StatusSok", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value);
            }
        }
        
        /// <summary>
        /// Each get after the first returns the same wrapper object. The wrapper reads and writes
        /// this element's Listeelement children, so adding an item to it adds a child element.
        /// </summary>
        public System.Collections.Generic.IList<M96.ListeelementLocalType> Listeelement {
            get {
                if ((this.ListeelementField == null)) {
                    // Built on first access and bound to this element, the shared type manager and
                    // the Listeelement name.
                    this.ListeelementField = new Xml.Schema.Linq.XTypedList<M96.ListeelementLocalType>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Listeelement", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"));
                }
                return this.ListeelementField;
            }
            // There are three cases. Null only clears the cached wrapper and touches no XML, so
            // the next get wraps whatever Listeelement children remain. With no wrapper yet,
            // Initialize builds one from the given items. Otherwise SetList replaces the wrapper's
            // content with the given items.
            set {
                if ((value == null)) {
                    this.ListeelementField = null;
                }
                else {
                    if ((this.ListeelementField == null)) {
                        this.ListeelementField = Xml.Schema.Linq.XTypedList<M96.ListeelementLocalType>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Listeelement", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.ListeelementField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Explicit interface members do not show on the public surface of M96. This one returns
        /// the static dictionary itself, not a copy, so changes to it would affect every instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name M96, in the same namespace URI as its children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("M96", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01");
            }
        }
        
        /// <summary>
        /// Element marks M96 as a top-level schema element, in contrast to the Fragment origin of
        /// the nested types.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the type manager from the MsgHead.V2006_05_24 namespace, the same instance used
        /// by the explicit cast and by the list wrappers.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// All three Save overloads write Untyped, the XElement behind this object, so XML added
        /// directly to that element is saved as well.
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
        
        /// <summary>
        /// Load and Parse read a whole document and return it typed as M96 through XTypedServices.
        /// </summary>
        public static M96 Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<M96>(xmlFile);
        }
        
        public static M96 Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<M96>(xmlFile);
        }
        
        public static M96 Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<M96>(xml);
        }
        
        /// <summary>
        /// The copy comes back typed as the base XTypedElement, so callers cast it to M96 to use
        /// the typed properties.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Five entries, one for each name in the content model. The boolean children map to bool,
        /// not to the bool? type of their properties.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PasientInfo", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(PasientInfo));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("LastResept", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Pasientreservasjon", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("StatusSok", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Listeelement", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(ListeelementLocalType));
        }
        
        /// <summary>
        /// GetContentModel is the only member that hands the static contentModel to callers.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // The sequence content model keeps the root's children in schema order, like the
            // nested types.
            return contentModel;
        }
        
        /// <summary>
        /// Nested type used for each item in M96.Listeelement. It reports Fragment and has no Load
        /// or Save, so instances come from that list or from the explicit cast.
        /// </summary>
        public class ListeelementLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
            
            /// <summary>
            /// Cached wrapper for the Utlevering children. It follows the same null-until-first-get
            /// rule as M96's ListeelementField.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Xml.Schema.Linq.XTypedList<Utlevering> UtleveringField;
            
            /// <summary>
            /// A separate static map from M96's map, even though the two fields share a name; each
            /// nested type has its own statics.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Converts with the same shared type manager as M96's cast, so items reached through
            /// the list and items made by a cast use one manager.
            /// </summary>
            public static explicit operator M96.ListeelementLocalType(System.Xml.Linq.XElement xe) {
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<M96.ListeelementLocalType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            /// Fills the name map first, then builds an eight-entry sequence from ReseptId through
            /// Utlevering. The reason for this order is the same as in M96's static constructor.
            /// </summary>
            static ListeelementLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("NavnUtleverer", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SendtSLVDato", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Status", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TilbakekallingStatus", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Utlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"))});
            }
            
            public ListeelementLocalType() {
            }
            
            /// <summary>
            /// Unlike the nullable properties, this string getter passes GetElement's result
            /// straight to ParseValue without its own null check.
            /// </summary>
            public string ReseptId {
                get {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// Follows the same string pattern as ReseptId, with its own element name.
            /// </summary>
            public string NavnUtleverer {
                get {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("NavnUtleverer", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set {
                    this.SetElement(System.Xml.Linq.XName.Get("NavnUtleverer", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// An absent child gives null. A present child is parsed with the xs:date datatype,
            /// whose lexical form has no time of day, so text that includes a time does not parse.
            /// </summary>
            public System.Nullable<System.DateTime> SendtSLVDato {
                get {
                    System.Xml.Linq.XElement e = this.GetElement(System.Xml.Linq.XName.Get("SendtSLVDato", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"));
                    if ((e == null)) {
                        return null;
                    }
                    return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
                set {
                    this.SetElement(System.Xml.Linq.XName.Get("SendtSLVDato", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
            }
            
            /// <summary>
            /// Status and StatusSoknadSlv both use the CS type, and only their element names tell
            /// them apart.
            /// </summary>
            public FM.Common.DataModel.Stds.CS Status {
                get {
                    return ((FM.Common.DataModel.Stds.CS)(this.GetElement(System.Xml.Linq.XName.Get("Status", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"))));
                }
                set {
                    this.SetElement(System.Xml.Linq.XName.Get("Status", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value);
                }
            }
            
            public FM.Common.DataModel.Stds.CS StatusSoknadSlv {
                get {
                    return ((FM.Common.DataModel.Stds.CS)(this.GetElement(System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"))));
                }
                set {
                    this.SetElement(System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value);
                }
            }
            
            /// <summary>
            /// Follows the same null-or-parse xs:boolean pattern as M96.LastResept.
            /// </summary>
            public bool? TilbakekallingStatus {
                get {
                    System.Xml.Linq.XElement e = this.GetElement(System.Xml.Linq.XName.Get("TilbakekallingStatus", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"));
                    if ((e == null)) {
                        return null;
                    }
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
                set {
                    this.SetElement(System.Xml.Linq.XName.Get("TilbakekallingStatus", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            
            /// <summary>
            /// The only child typed as CV, which matches the type given for Arsak in
            /// BuildElementDictionary.
            /// </summary>
            public FM.Common.DataModel.Stds.CV Arsak {
                get {
                    return ((FM.Common.DataModel.Stds.CV)(this.GetElement(System.Xml.Linq.XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"))));
                }
                set {
                    this.SetElement(System.Xml.Linq.XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), value);
                }
            }
            
            /// <summary>
            /// Uses the same lazy wrapper and the same three-case setter as M96.Listeelement, here
            /// over the Utlevering children.
            /// </summary>
            public System.Collections.Generic.IList<Utlevering> Utlevering {
                get {
                    if ((this.UtleveringField == null)) {
                        this.UtleveringField = new Xml.Schema.Linq.XTypedList<Utlevering>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Utlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"));
                    }
                    return this.UtleveringField;
                }
                set {
                    // Null only drops the cached wrapper. Existing Utlevering children stay in the
                    // XML, and the next get wraps them again.
                    if ((value == null)) {
                        this.UtleveringField = null;
                    }
                    else {
                        if ((this.UtleveringField == null)) {
                            this.UtleveringField = Xml.Schema.Linq.XTypedList<Utlevering>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Utlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"));
                        }
                        else {
                            Xml.Schema.Linq.XTypedServices.SetList(this.UtleveringField, value);
                        }
                    }
                }
            }

            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    // Returns Listeelement, the element name this type stands for inside M96, not
                    // a type name of its own.
                    return System.Xml.Linq.XName.Get("Listeelement", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01");
                }
            }
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    // Fragment marks this type as a local part of M96, not a top-level element.
                    return Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            /// The result is typed as XTypedElement, so callers cast it back to
            /// ListeelementLocalType.
            /// </summary>
            public override Xml.Schema.Linq.XTypedElement Clone() {
                return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
            }
            
            /// <summary>
            /// Eight entries, matching the content model. SendtSLVDato maps to DateTime and
            /// TilbakekallingStatus to bool, not to their nullable property types.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptId", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(string));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("NavnUtleverer", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(string));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("SendtSLVDato", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(System.DateTime));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Status", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(FM.Common.DataModel.Stds.CS));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("StatusSoknadSlv", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(FM.Common.DataModel.Stds.CS));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("TilbakekallingStatus", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(bool));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Arsak", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(FM.Common.DataModel.Stds.CV));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Utlevering", "http://www.ehelse.no/xmlstds/eresept/m96/2018-07-01"), typeof(Utlevering));
            }
            
            Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
    }
}
