/*
 * Defines typed wrappers over the XML elements of a patient export: SvarLocalType and
 * SlettetLocalType inside SoknadLocalType, and HandterteInteraksjonerLocalType, which holds
 * repeating HandertInteraksjon children. Each wrapper keeps its data in the underlying XElement
 * and copies nothing. Property getters find a named child through GetElement and parse it against
 * a built-in XML Schema type, and setters write it back through SetElement. Each type's static
 * constructor builds a shared map from child element name to CLR type and a sequence content model
 * that fixes the child order. The IXMetaData members hand the map, the element name and the type
 * manager to the LINQ to XSD library.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    public partial class PasientExport : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        public partial class HelfoSoknaderLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
            public partial class SoknadLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
                public partial class SvarLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
                    /// <summary>
                    /// Runs once per type, before first use. It must create the dictionary before
                    /// BuildElementDictionary adds to it, or the first Add would throw a
                    /// NullReferenceException on a null field.
                    /// </summary>
                    static SvarLocalType() {
                        // The map is static, so all SvarLocalType instances share one copy. It is
                        // keyed by the full XName, local name plus the schema's target namespace.
                        localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                        // Fills the map with the seven children declared below. Each name may
                        // appear only once, because Dictionary.Add throws on a duplicate key and
                        // that would fail the type initializer.
                        BuildElementDictionary();
                        // A sequence model lists the children in the order the schema expects:
                        // M12MeldingsId, Tidspunkt, Beslutning, Avslagsgrunn, Begrunnelse,
                        // Vedtaksdato, GyldigTil. Reordering these entries changes the order the
                        // library assumes for this element's content.
                        contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("M12MeldingsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Beslutning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Avslagsgrunn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Vedtaksdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GyldigTil", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                    }
                    
                    /// <summary>
                    /// Creates an empty wrapper. Children appear only when the property setters are
                    /// called.
                    /// </summary>
                    public SvarLocalType() {
                    }
                    
                    /// <summary>
                    /// Holds the M12MeldingsId child as an xs:string. The getter looks the child up
                    /// by its namespaced name, so a child in a different namespace is not found.
                    /// </summary>
                    public string M12MeldingsId {
                        get {
                            // GetElement fetches the child element, and ParseValue converts its
                            // text using the xs:string datatype.
                            return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("M12MeldingsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                        }
                        set {
                            // Writes the value as the M12MeldingsId child, formatted by the
                            // xs:string datatype.
                            this.SetElement(System.Xml.Linq.XName.Get("M12MeldingsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                        }
                    }
                    
                    /// <summary>
                    /// In this type Tidspunkt is an xs:int, unlike the xs:dateTime Tidspunkt in
                    /// SlettetLocalType and HandertInteraksjonLocalType. That works because each
                    /// type has its own element map, so the same local name maps to typeof(int)
                    /// here and typeof(System.DateTime) there.
                    /// </summary>
                    public int Tidspunkt {
                        get {
                            // Parses the child's text as xs:int into an int. The return type is a
                            // plain int, so this getter has no null result for a missing child.
                            return Xml.Schema.Linq.XTypedServices.ParseValue<int>(this.GetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
                        }
                        set {
                            this.SetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
                        }
                    }
                    
                    /// <summary>
                    /// Beslutning is a complex child wrapped as CS rather than a simple value, so
                    /// no schema datatype is passed.
                    /// </summary>
                    public CS Beslutning {
                        get {
                            // The XElement from GetElement is cast to CS through that type's
                            // explicit conversion.
                            return ((CS)(this.GetElement(System.Xml.Linq.XName.Get("Beslutning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                        }
                        set {
                            // This SetElement overload takes the typed element itself, so it
                            // carries no simple-type datatype argument.
                            this.SetElement(System.Xml.Linq.XName.Get("Beslutning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                        }
                    }
                    
                    /// <summary>
                    /// Avslagsgrunn uses the same CS wrapper and access pattern as Beslutning. Only
                    /// the element name differs.
                    /// </summary>
                    public CS Avslagsgrunn {
                        get {
                            return ((CS)(this.GetElement(System.Xml.Linq.XName.Get("Avslagsgrunn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                        }
                        set {
                            this.SetElement(System.Xml.Linq.XName.Get("Avslagsgrunn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                        }
                    }
                    
                    /// <summary>
                    /// Begrunnelse text is read and written as xs:string.
                    /// </summary>
                    public string Begrunnelse {
                        get {
                            return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                        }
                        set {
                            this.SetElement(System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                        }
                    }
                    
                    /// <summary>
                    /// Vedtaksdato uses the xs:date schema type, not xs:dateTime. Its lexical form
                    /// carries a calendar date and no time of day.
                    /// </summary>
                    public System.DateTime Vedtaksdato {
                        get {
                            // Parses with the xs:date datatype into a non-nullable DateTime.
                            // Unlike GyldigTil, this getter has no explicit branch for a missing
                            // child.
                            return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(this.GetElement(System.Xml.Linq.XName.Get("Vedtaksdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
                        }
                        set {
                            this.SetElement(System.Xml.Linq.XName.Get("Vedtaksdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
                        }
                    }
                    
                    /// <summary>
                    /// GyldigTil is the only property in SvarLocalType with a nullable type. Its
                    /// getter checks for a missing child itself, so an absent GyldigTil reads as
                    /// null instead of being parsed.
                    /// </summary>
                    public System.Nullable<System.DateTime> GyldigTil {
                        get {
                            // The child is fetched once into a local, so the null test and the
                            // parse use the same element.
                            System.Xml.Linq.XElement x = this.GetElement(System.Xml.Linq.XName.Get("GyldigTil", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            // No GyldigTil child means no value. Returning here skips ParseValue
                            // entirely.
                            if ((x == null)) {
                                return default(System.Nullable<System.DateTime>);
                            }
                            // When the child exists, its text is parsed as xs:date and wrapped in
                            // a Nullable that has a value.
                            return new System.Nullable<System.DateTime>(Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(x, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype));
                        }
                        set {
                            // Passes the Nullable value straight to SetElement with the xs:date
                            // datatype.
                            this.SetElement(System.Xml.Linq.XName.Get("GyldigTil", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
                        }
                    }
                    
                    /// <summary>
                    /// DebuggerBrowsable(Never) hides this metadata from debugger views. The
                    /// library reads the property through the IXMetaData interface to map child
                    /// names to CLR types.
                    /// </summary>
                    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                    System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                        get {
                            return localElementDictionary;
                        }
                    }
                    
                    /// <summary>
                    /// Reports the element name this wrapper stands for: Svar in the schema
                    /// namespace.
                    /// </summary>
                    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                    System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                        get {
                            return System.Xml.Linq.XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                        }
                    }
                    
                    /// <summary>
                    /// Reports SchemaOrigin.Fragment for this type, as for the other nested local
                    /// types here.
                    /// </summary>
                    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                    Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                        get {
                            return Xml.Schema.Linq.SchemaOrigin.Fragment;
                        }
                    }
                    
                    /// <summary>
                    /// Returns the shared LinqToXsdTypeManager singleton, the same manager the
                    /// explicit casts pass to ToXTypedElement.
                    /// </summary>
                    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                    Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                        get {
                            return LinqToXsdTypeManager.Instance;
                        }
                    }

                    /// <summary>
                    /// Copies this element through CloneXTypedElement, with SvarLocalType as the
                    /// type argument.
                    /// </summary>
                    public override Xml.Schema.Linq.XTypedElement Clone() {
                        return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SvarLocalType>(this);
                    }
                    
                    /// <summary>
                    /// Maps each child name to the CLR type its property uses: string, int, CS or
                    /// DateTime. GyldigTil is listed as DateTime even though its property is
                    /// nullable.
                    /// </summary>
                    private static void BuildElementDictionary() {
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("M12MeldingsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(int));
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("Beslutning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("Avslagsgrunn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("Vedtaksdato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("GyldigTil", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    }
                    
                    /// <summary>
                    /// Returns the sequence model built once in the static constructor. All
                    /// instances share it.
                    /// </summary>
                    Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                        return contentModel;
                    }
                }
                
                /// <summary>
                /// Wraps a Slettet element with two children, a Tidspunkt of type xs:dateTime and a
                /// BrukerId string.
                /// </summary>
                public class SlettetLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
                    /// <summary>
                    /// Static map from child name to CLR type. It is shared by all instances and
                    /// filled once in the static constructor.
                    /// </summary>
                    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                    private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
                    
                    /// <summary>
                    /// Static sequence model for Tidspunkt followed by BrukerId, built once in the
                    /// static constructor.
                    /// </summary>
                    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                    private static Xml.Schema.Linq.ContentModelEntity contentModel;
                    
                    /// <summary>
                    /// Attaches a SlettetLocalType wrapper to an existing XElement through
                    /// ToXTypedElement and the shared type manager. The element's data is not
                    /// copied into new storage by this code.
                    /// </summary>
                    public static explicit operator PasientExport.HelfoSoknaderLocalType.SoknadLocalType.SlettetLocalType(System.Xml.Linq.XElement xe) {
                        return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PasientExport.HelfoSoknaderLocalType.SoknadLocalType.SlettetLocalType>(xe, LinqToXsdTypeManager.Instance);
                    }

                    /// <summary>
                    /// The same creation order applies here as in SvarLocalType: create the
                    /// dictionary, fill it, then build the content model.
                    /// </summary>
                    static SlettetLocalType() {
                        localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                        // Adds the Tidspunkt and BrukerId entries to the dictionary created on the
                        // line above.
                        BuildElementDictionary();
                        // Tidspunkt must come before BrukerId in this sequence.
                        contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                    new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                    }
                    
                    public SlettetLocalType() {
                    }
                    
                    /// <summary>
                    /// Read and written with the xs:dateTime datatype, so the time of day is kept,
                    /// unlike the xs:date properties in SvarLocalType.
                    /// </summary>
                    public System.DateTime Tidspunkt {
                        get {
                            return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(this.GetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                        }
                        set {
                            this.SetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                        }
                    }
                    
                    /// <summary>
                    /// BrukerId is stored as a plain xs:string.
                    /// </summary>
                    public string BrukerId {
                        get {
                            return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                        }
                        set {
                            this.SetElement(System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                        }
                    }
                    
                    /// <summary>
                    /// Returns the static map filled by BuildElementDictionary, hidden from
                    /// debugger views.
                    /// </summary>
                    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                    System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                        get {
                            return localElementDictionary;
                        }
                    }
                    
                    /// <summary>
                    /// Reports the element name Slettet in the schema namespace.
                    /// </summary>
                    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                    System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                        get {
                            return System.Xml.Linq.XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                        }
                    }
                    
                    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                    Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                        get {
                            return Xml.Schema.Linq.SchemaOrigin.Fragment;
                        }
                    }
                    
                    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                    Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                        get {
                            return LinqToXsdTypeManager.Instance;
                        }
                    }

                    /// <summary>
                    /// Copies this element through CloneXTypedElement, with SlettetLocalType as the
                    /// type argument.
                    /// </summary>
                    public override Xml.Schema.Linq.XTypedElement Clone() {
                        return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SlettetLocalType>(this);
                    }
                    
                    /// <summary>
                    /// The DateTime entry for Tidspunkt must match the xs:dateTime handling in the
                    /// property above.
                    /// </summary>
                    private static void BuildElementDictionary() {
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                        localElementDictionary.Add(System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    }
                    
                    /// <summary>
                    /// Returns the two-entry sequence model built in the static constructor.
                    /// </summary>
                    Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                        return contentModel;
                    }
                }
            }
        }

        public partial class HandterteInteraksjonerLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
            /// <summary>
            /// Cached list view over the HandertInteraksjon children. It stays null until the
            /// getter first runs or the setter assigns a non-null list.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Xml.Schema.Linq.XTypedList<PasientExport.HandterteInteraksjonerLocalType.HandertInteraksjonLocalType> HandertInteraksjonField;
            
            /// <summary>
            /// Per-type static map. This type's only entry maps HandertInteraksjon to the nested
            /// HandertInteraksjonLocalType.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Attaches a HandterteInteraksjonerLocalType wrapper to an existing XElement through
            /// the shared type manager.
            /// </summary>
            public static explicit operator PasientExport.HandterteInteraksjonerLocalType(System.Xml.Linq.XElement xe) {
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PasientExport.HandterteInteraksjonerLocalType>(xe, LinqToXsdTypeManager.Instance);
            }

            /// <summary>
            /// Creates the dictionary, fills it, then builds a one-entry sequence model. The
            /// HandertInteraksjon children come under this single model entry.
            /// </summary>
            static HandterteInteraksjonerLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("HandertInteraksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }
            
            public HandterteInteraksjonerLocalType() {
            }
            
            /// <summary>
            /// Exposes the HandertInteraksjon children as a typed list. Reading creates the view
            /// lazily; assigning either replaces the list's contents or resets the cached view.
            /// </summary>
            public System.Collections.Generic.IList<PasientExport.HandterteInteraksjonerLocalType.HandertInteraksjonLocalType> HandertInteraksjon {
                get {
                    // First access creates an XTypedList bound to this element and the
                    // HandertInteraksjon name. Later reads return the same cached instance.
                    if ((this.HandertInteraksjonField == null)) {
                        this.HandertInteraksjonField = new Xml.Schema.Linq.XTypedList<PasientExport.HandterteInteraksjonerLocalType.HandertInteraksjonLocalType>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("HandertInteraksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.HandertInteraksjonField;
                }
                set {
                    // Assigning null only sets the cached field to null. The next read of the
                    // getter then builds a fresh list view.
                    if ((value == null)) {
                        this.HandertInteraksjonField = null;
                    }
                    else {
                        // With no cached view yet, Initialize builds a list bound to this element
                        // from the given items.
                        if ((this.HandertInteraksjonField == null)) {
                            this.HandertInteraksjonField = Xml.Schema.Linq.XTypedList<PasientExport.HandterteInteraksjonerLocalType.HandertInteraksjonLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("HandertInteraksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            // With a cached view, SetList puts the given items into that existing
                            // list, so callers holding the old reference see the change.
                            Xml.Schema.Linq.XTypedServices.SetList<PasientExport.HandterteInteraksjonerLocalType.HandertInteraksjonLocalType>(this.HandertInteraksjonField, value);
                        }
                    }
                }
            }
            
            /// <summary>
            /// Returns the static single-entry map, hidden from debugger views.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            
            /// <summary>
            /// Reports the element name HandterteInteraksjoner in the schema namespace.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    return System.Xml.Linq.XName.Get("HandterteInteraksjoner", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }
            
            /// <summary>
            /// Returns the same LinqToXsdTypeManager singleton the XTypedList instances above are
            /// built with.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }

            /// <summary>
            /// Copies this element through CloneXTypedElement, with HandterteInteraksjonerLocalType
            /// as the type argument.
            /// </summary>
            public override Xml.Schema.Linq.XTypedElement Clone() {
                return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<HandterteInteraksjonerLocalType>(this);
            }
            
            /// <summary>
            /// The mapped type must be the nested HandertInteraksjonLocalType, so the library wraps
            /// each child with the same class the list property exposes.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("HandertInteraksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PasientExport.HandterteInteraksjonerLocalType.HandertInteraksjonLocalType));
            }
            
            Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
            
            public partial class HandertInteraksjonLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
                /// <summary>
                /// Static map for the seven child elements. It is shared by all HandertInteraksjon
                /// wrappers.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
                
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static Xml.Schema.Linq.ContentModelEntity contentModel;
                
                /// <summary>
                /// Attaches a HandertInteraksjonLocalType wrapper to an existing XElement through
                /// the shared type manager.
                /// </summary>
                public static explicit operator PasientExport.HandterteInteraksjonerLocalType.HandertInteraksjonLocalType(System.Xml.Linq.XElement xe) {
                    return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PasientExport.HandterteInteraksjonerLocalType.HandertInteraksjonLocalType>(xe, LinqToXsdTypeManager.Instance);
                }

                /// <summary>
                /// Follows the same order as the other types here: create the dictionary, fill it
                /// through BuildElementDictionary, then build the model.
                /// </summary>
                static HandertInteraksjonLocalType() {
                    localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                    BuildElementDictionary();
                    // Expected child order: LibId1, LibId2, FestInteraksjonsId, Aktiv,
                    // Begrunnelse, Tidspunkt, BrukerId.
                    contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LibId1", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("LibId2", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("FestInteraksjonsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                }
                
                public HandertInteraksjonLocalType() {
                }
                
                /// <summary>
                /// LibId1 and LibId2 are separate xs:string children, each read and written by its
                /// own name.
                /// </summary>
                public string LibId1 {
                    get {
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("LibId1", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(System.Xml.Linq.XName.Get("LibId1", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                public string LibId2 {
                    get {
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("LibId2", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(System.Xml.Linq.XName.Get("LibId2", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                public string FestInteraksjonsId {
                    get {
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("FestInteraksjonsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(System.Xml.Linq.XName.Get("FestInteraksjonsId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Aktiv uses the xs:boolean datatype, whose lexical forms are true, false, 1 and
                /// 0. The getter returns a plain bool.
                /// </summary>
                public bool Aktiv {
                    get {
                        return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(this.GetElement(System.Xml.Linq.XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                    }
                    set {
                        this.SetElement(System.Xml.Linq.XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                    }
                }
                
                /// <summary>
                /// This Begrunnelse belongs to this type's own map, separate from the Begrunnelse
                /// in SvarLocalType, though both use xs:string.
                /// </summary>
                public string Begrunnelse {
                    get {
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Tidspunkt is xs:dateTime here, as in SlettetLocalType, and so differs from the
                /// int Tidspunkt in SvarLocalType.
                /// </summary>
                public System.DateTime Tidspunkt {
                    get {
                        return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(this.GetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                    }
                    set {
                        this.SetElement(System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                    }
                }
                
                /// <summary>
                /// BrukerId is stored as a plain xs:string.
                /// </summary>
                public string BrukerId {
                    get {
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Returns the static map for the seven children, hidden from debugger views.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }
                
                /// <summary>
                /// Reports the element name HandertInteraksjon, the same name the parent's list
                /// property and map use for its children.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                    get {
                        return System.Xml.Linq.XName.Get("HandertInteraksjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }
                
                /// <summary>
                /// Reports SchemaOrigin.Fragment, like the other local types in this file.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                    get {
                        return Xml.Schema.Linq.SchemaOrigin.Fragment;
                    }
                }
            }
        }
    }
}
