/*
 * Maps parts of a patient-export XML document to typed LINQ to XSD objects: a question with its
 * answers under a drug treatment, a NIB treatment, and the prescription-details child of that
 * treatment. Each class builds a static map from child element name to CLR type, plus a sequence
 * content model, once in its static constructor, and hands both to the library through explicit
 * IXMetaData members. Single-valued properties read and write child elements through GetElement
 * and SetElement. Repeating children are exposed as lazily created XTypedList views bound to the
 * owning element. NIBBehandlingLocalType also adapts its XML data to ITreatment, and the
 * System.Linq import supplies the Select and ToList calls used there.
 */
using System.Linq;

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    
    
    public partial class PasientExport : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        public partial class BehandlingerLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
            
            public partial class LegemiddelbehandlingLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, ITreatment {
                
                public partial class SporsmalLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
                    
                    /// <summary>
                    /// The dictionary must be created before BuildElementDictionary runs, because
                    /// that method only calls Add on the existing field and would throw a
                    /// NullReferenceException on a null one. The runtime runs a static constructor
                    /// once per type before first use, so the map and the content model are shared
                    /// by every SporsmalLocalType instance.
                    /// </summary>
                    static SporsmalLocalType() {
                        localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                        BuildElementDictionary();
                        // Lists the six child elements as one sequence in schema order, all in the
                        // same 2019-11-13 namespace. IXMetaData.GetContentModel returns this
                        // object to the library, so a new child element added to this list must
                        // keep the same position here as it has in the schema.
                        contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Stiller", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Mottaker", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                    }
                    
                    /// <summary>
                    /// Creates an empty question element; child elements appear as the properties
                    /// below are assigned.
                    /// </summary>
                    public SporsmalLocalType() {
                    }
                    
                    /// <summary>
                    /// The cast yields null when no Kode child exists, so callers must check the
                    /// result before reading its members. The setter passes the typed CV element
                    /// itself, with no simple-type datatype argument.
                    /// </summary>
                    public CV Kode {
                        get {
                            return ((CV)(base.GetElement(System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                        }
                        set {
                            base.SetElement(System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                        }
                    }
                    
                    /// <summary>
                    /// Text child parsed and written with the built-in xs:string datatype. The
                    /// other string properties in this file (Stiller, Mottaker, Merknad in Svar,
                    /// LibId) follow the same get and set pattern with only the element name
                    /// changed.
                    /// </summary>
                    public string Merknad {
                        get {
                            return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                        }
                        set {
                            base.SetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                        }
                    }
                    
                    /// <summary>
                    /// Uses XmlTypeCode.DateTime, so both date and time of day are written.
                    /// DatoOppstart on NIBBehandlingLocalType uses XmlTypeCode.Date instead and
                    /// writes only the date.
                    /// </summary>
                    public System.DateTime Tidspunkt {
                        get {
                            return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(base.GetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                        }
                        set {
                            base.SetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                        }
                    }
                    
                    /// <summary>
                    /// Same xs:string handling as Merknad, applied to the Stiller child.
                    /// </summary>
                    public string Stiller {
                        get {
                            return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Stiller", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                        }
                        set {
                            base.SetElement(System.Xml.Linq.XName.Get("Stiller", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                        }
                    }
                    
                    /// <summary>
                    /// Same xs:string handling as Merknad, applied to the Mottaker child.
                    /// </summary>
                    public string Mottaker {
                        get {
                            return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Mottaker", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                        }
                        set {
                            base.SetElement(System.Xml.Linq.XName.Get("Mottaker", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                        }
                    }
                    
                    /// <summary>
                    /// Repeating Svar children of this question, each wrapped as a SvarLocalType.
                    /// </summary>
                    public System.Collections.Generic.IList<PasientExport.BehandlingerLocalType.LegemiddelbehandlingLocalType.SporsmalLocalType.SvarLocalType> Svar {
                        get {
                            // The list is created on first read and stored in SvarField, and later
                            // reads return that same instance. Because the getter creates a list
                            // whenever the field is null, it returns an empty list rather than
                            // null when there are no Svar children.
                            if ((this.SvarField == null)) {
                                this.SvarField = new Xml.Schema.Linq.XTypedList<PasientExport.BehandlingerLocalType.LegemiddelbehandlingLocalType.SporsmalLocalType.SvarLocalType>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            return this.SvarField;
                        }
                        set {
                            // Assigning null only clears the cached wrapper, so the next read
                            // builds a new list bound to this element.
                            if ((value == null)) {
                                this.SvarField = null;
                            }
                            else {
                                // With no cached wrapper, Initialize builds one from the given
                                // items. Otherwise SetList replaces the contents of the existing
                                // wrapper. For example, assigning a two-item list twice first
                                // creates the wrapper and then reuses it, so the cached reference
                                // stays the same.
                                if ((this.SvarField == null)) {
                                    this.SvarField = Xml.Schema.Linq.XTypedList<PasientExport.BehandlingerLocalType.LegemiddelbehandlingLocalType.SporsmalLocalType.SvarLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                                }
                                else {
                                    Xml.Schema.Linq.XTypedServices.SetList<PasientExport.BehandlingerLocalType.LegemiddelbehandlingLocalType.SporsmalLocalType.SvarLocalType>(this.SvarField, value);
                                }
                            }
                        }
                    }
                    
                    /// <summary>
                    /// Exposes the shared static name-to-type map to the library through the
                    /// interface only, so it does not appear on the public surface of the class.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                        get {
                            return localElementDictionary;
                        }
                    }
                    
                    /// <summary>
                    /// Names the element this type maps to: Sporsmal in the export namespace.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                        get {
                            return System.Xml.Linq.XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                        }
                    }
                    
                    /// <summary>
                    /// LocalElement marks this as a type declared inline within its parent element,
                    /// not a global schema type; the other two classes in this file report the same
                    /// origin.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                        get {
                            return Xml.Schema.Linq.SchemaOrigin.LocalElement;
                        }
                    }
                    
                    /// <summary>
                    /// Every class in this file returns the same LinqToXsdTypeManager singleton,
                    /// which the lists and the explicit conversions also use.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                        get {
                            return LinqToXsdTypeManager.Instance;
                        }
                    }
                    
                    /// <summary>
                    /// Deep-copies through the library helper; the return type is the base
                    /// XTypedElement, so callers cast back to SporsmalLocalType.
                    /// </summary>
                    public override Xml.Schema.Linq.XTypedElement Clone() {
                        return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
                    }
                    
                    /// <summary>
                    /// Fills the map with the six children, each mapped to the CLR type its
                    /// property uses; for example Kode maps to CV and Tidspunkt to DateTime.
                    /// Dictionary.Add throws on a repeated key, so every name may appear only once,
                    /// and the method must run only from the static constructor.
                    /// </summary>
                    private static void BuildElementDictionary() {
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("Stiller", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("Mottaker", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PasientExport.BehandlingerLocalType.LegemiddelbehandlingLocalType.SporsmalLocalType.SvarLocalType));
                    }
                    
                    /// <summary>
                    /// Returns the shared sequence built in the static constructor.
                    /// </summary>
                    Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                        return contentModel;
                    }
                    
                    /// <summary>
                    /// An answer inside a question, with a code, a note and a timestamp; it is
                    /// reached through the Svar list of its parent.
                    /// </summary>
                    public class SvarLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
                        
                        /// <summary>
                        /// Static per type: this map is separate from the one with the same name in
                        /// SporsmalLocalType.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
                        
                        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                        private static Xml.Schema.Linq.ContentModelEntity contentModel;
                        
                        /// <summary>
                        /// Converts a raw XElement into this typed wrapper through the type
                        /// manager, e.g. (SvarLocalType)someElement when reading an answer found by
                        /// name.
                        /// </summary>
                        public static explicit operator PasientExport.BehandlingerLocalType.LegemiddelbehandlingLocalType.SporsmalLocalType.SvarLocalType(System.Xml.Linq.XElement xe) {
                            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PasientExport.BehandlingerLocalType.LegemiddelbehandlingLocalType.SporsmalLocalType.SvarLocalType>(xe, LinqToXsdTypeManager.Instance);
                        }
                        
                        /// <summary>
                        /// Same order as the parent's static constructor: create the map, fill it,
                        /// then build a three-element sequence of Kode, Merknad and Tidspunkt.
                        /// </summary>
                        static SvarLocalType() {
                            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                            BuildElementDictionary();
                            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                        }
                        
                        /// <summary>
                        /// Creates an empty answer element to be filled through its properties
                        /// before adding it to a Svar list.
                        /// </summary>
                        public SvarLocalType() {
                        }
                        
                        /// <summary>
                        /// Returns null when the answer has no Kode child; the setter stores the CV
                        /// element as given.
                        /// </summary>
                        public CV Kode {
                            get {
                                return ((CV)(base.GetElement(System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                            }
                            set {
                                base.SetElement(System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                            }
                        }
                        
                        /// <summary>
                        /// The answer note, read and written as xs:string.
                        /// </summary>
                        public string Merknad {
                            get {
                                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                            }
                            set {
                                base.SetElement(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                            }
                        }
                        
                        /// <summary>
                        /// DateTime datatype, so the answer time keeps both date and time of day,
                        /// matching Tidspunkt on the question.
                        /// </summary>
                        public System.DateTime Tidspunkt {
                            get {
                                return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(base.GetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                            }
                            set {
                                base.SetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                            }
                        }
                        
                        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                        global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                            get {
                                return localElementDictionary;
                            }
                        }
                        
                        /// <summary>
                        /// Names the element this type maps to: Svar, which is also the name the
                        /// parent's list uses for its items.
                        /// </summary>
                        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                            get {
                                return System.Xml.Linq.XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                            }
                        }
                        
                        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                            get {
                                return Xml.Schema.Linq.SchemaOrigin.LocalElement;
                            }
                        }
                        
                        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                            get {
                                return LinqToXsdTypeManager.Instance;
                            }
                        }
                        
                        /// <summary>
                        /// Deep copy through the library helper, returned as the base type.
                        /// </summary>
                        public override Xml.Schema.Linq.XTypedElement Clone() {
                            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
                        }
                        
                        /// <summary>
                        /// Three unique keys matching the three properties; adding a child element
                        /// means updating this map, the content model and a property together.
                        /// </summary>
                        private static void BuildElementDictionary() {
                            localElementDictionary.Add(System.Xml.Linq.XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
                            localElementDictionary.Add(System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                            localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                        }
                        
                        /// <summary>
                        /// Returns the three-element sequence shared by all answers.
                        /// </summary>
                        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                            return contentModel;
                        }
                    }
                }
            }
            
            public partial class NIBBehandlingLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, ITreatment {
                
                /// <summary>
                /// Cached list wrapper for the Prescription children, created lazily by the
                /// Prescription property.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private Xml.Schema.Linq.XTypedList<Prescription> PrescriptionField;
                
                /// <summary>
                /// Cached list wrapper for the Utlevering children, created lazily by the
                /// Utlevering property.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private Xml.Schema.Linq.XTypedList<Utlevering> UtleveringField;
                
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
                
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private static Xml.Schema.Linq.ContentModelEntity contentModel;
                
                /// <summary>
                /// Wraps a raw XElement as a NIBBehandlingLocalType through the type manager.
                /// </summary>
                public static explicit operator PasientExport.BehandlingerLocalType.NIBBehandlingLocalType(System.Xml.Linq.XElement xe) {
                    return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PasientExport.BehandlingerLocalType.NIBBehandlingLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                
                /// <summary>
                /// Creates the map before filling it, then builds a six-element sequence in schema
                /// order: LibId, DatoOppstart, Seponering, Prescription, PrescriptionDetails and
                /// Utlevering.
                /// </summary>
                static NIBBehandlingLocalType() {
                    localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                    BuildElementDictionary();
                    contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                }
                
                public NIBBehandlingLocalType() {
                }
                
                /// <summary>
                /// Identifier text of the treatment; TreatmentId below returns this value
                /// unchanged.
                /// </summary>
                public string LibId {
                    get {
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        base.SetElement(System.Xml.Linq.XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Written with the xs:date datatype, so only the calendar date is serialized,
                /// unlike the DateTime fields of questions and answers.
                /// </summary>
                public System.DateTime DatoOppstart {
                    get {
                        return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(base.GetElement(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
                    }
                    set {
                        base.SetElement(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
                    }
                }
                
                /// <summary>
                /// Typed Seponering child; null when the element is absent.
                /// </summary>
                public Seponering Seponering {
                    get {
                        return ((Seponering)(base.GetElement(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                    }
                    set {
                        base.SetElement(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                    }
                }
                
                /// <summary>
                /// Lazy list over the Prescription children. It never returns null, so
                /// PrescriptionData below always gets a list, empty when there are no Prescription
                /// elements.
                /// </summary>
                public System.Collections.Generic.IList<Prescription> Prescription {
                    get {
                        if ((this.PrescriptionField == null)) {
                            this.PrescriptionField = new Xml.Schema.Linq.XTypedList<Prescription>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.PrescriptionField;
                    }
                    set {
                        // Null clears the cache; a non-null value either initializes a new wrapper
                        // or replaces the items in the existing one through SetList.
                        if ((value == null)) {
                            this.PrescriptionField = null;
                        }
                        else {
                            if ((this.PrescriptionField == null)) {
                                this.PrescriptionField = Xml.Schema.Linq.XTypedList<Prescription>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                Xml.Schema.Linq.XTypedServices.SetList<Prescription>(this.PrescriptionField, value);
                            }
                        }
                    }
                }
                
                /// <summary>
                /// Single PrescriptionDetails child. The cast gives null when it is missing, which
                /// ReseptData handles with the null-conditional operator.
                /// </summary>
                public PasientExport.BehandlingerLocalType.NIBBehandlingLocalType.PrescriptionDetailsLocalType PrescriptionDetails {
                    get {
                        return ((PasientExport.BehandlingerLocalType.NIBBehandlingLocalType.PrescriptionDetailsLocalType)(base.GetElement(System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                    }
                    set {
                        base.SetElement(System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                    }
                }
                
                /// <summary>
                /// Lazy list over the Utlevering children, with the same create-on-read and set
                /// rules as Prescription.
                /// </summary>
                public System.Collections.Generic.IList<Utlevering> Utlevering {
                    get {
                        if ((this.UtleveringField == null)) {
                            this.UtleveringField = new Xml.Schema.Linq.XTypedList<Utlevering>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.UtleveringField;
                    }
                    set {
                        if ((value == null)) {
                            this.UtleveringField = null;
                        }
                        else {
                            if ((this.UtleveringField == null)) {
                                this.UtleveringField = Xml.Schema.Linq.XTypedList<Utlevering>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                Xml.Schema.Linq.XTypedServices.SetList<Utlevering>(this.UtleveringField, value);
                            }
                        }
                    }
                }
                
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                global::System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }
                
                /// <summary>
                /// Names the element this type maps to: NIBBehandling in the export namespace.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                    get {
                        return System.Xml.Linq.XName.Get("NIBBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }
                
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                    get {
                        return Xml.Schema.Linq.SchemaOrigin.LocalElement;
                    }
                }
                
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                
                public override Xml.Schema.Linq.XTypedElement Clone() {
                    return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
                }
                
                /// <summary>
                /// Six unique name-to-type entries; Dictionary.Add would throw if any name were
                /// added twice.
                /// </summary>
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(System.Xml.Linq.XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    localElementDictionary.Add(System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Seponering));
                    localElementDictionary.Add(System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Prescription));
                    localElementDictionary.Add(System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PasientExport.BehandlingerLocalType.NIBBehandlingLocalType.PrescriptionDetailsLocalType));
                    localElementDictionary.Add(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Utlevering));
                }
                
                Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                    return contentModel;
                }
                
                /// <summary>
                /// ITreatment identifier, taken directly from the LibId child.
                /// </summary>
                public string TreatmentId
                {
                    get { return LibId; }
                }

                public System.Collections.Generic.List<IPrescriptionData> PrescriptionData
                {
                    get
                    {
                        // Casts each Prescription to IPrescriptionData and copies the result into
                        // a new List. Adding to or removing from the returned list therefore does
                        // not change the XML. With three Prescription children the result holds
                        // three items, and with none it is empty.
                        return Prescription?.Select(x => (IPrescriptionData) x).ToList();
                    }
                }

                public System.Collections.Generic.List<IReseptData> ReseptData
                {
                    get
                    {
                        // Returns null when PrescriptionDetails is missing or its
                        // HandelsvareForskrivningsInfo is null. Otherwise it returns a new List
                        // with each item cast to IReseptData, detached from the XML.
                        return PrescriptionDetails?.HandelsvareForskrivningsInfo?.Select(x => (IReseptData)x).ToList();
                    }
                }

                /// <summary>
                /// Constant discriminator: every instance of this class reports TreatmentType.Nib.
                /// </summary>
                public TreatmentType TreatmentType
                {
                    get { return TreatmentType.Nib; }
                }

                public partial class PrescriptionDetailsLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
                    
                    /// <summary>
                    /// Cached wrapper for the repeating HandelsvareForskrivningsInfo children.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    private Xml.Schema.Linq.XTypedList<HandelsvareForskrivningsInfo> HandelsvareForskrivningsInfoField;
                    
                    /// <summary>
                    /// Static per type, like the matching fields of the other classes, so it is
                    /// shared by all PrescriptionDetailsLocalType instances.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
                    
                    /// <summary>
                    /// Content model shared by all instances of this type, returned to the library
                    /// in the same way as the others.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    private static Xml.Schema.Linq.ContentModelEntity contentModel;
                }
            }
        }
    }
}
