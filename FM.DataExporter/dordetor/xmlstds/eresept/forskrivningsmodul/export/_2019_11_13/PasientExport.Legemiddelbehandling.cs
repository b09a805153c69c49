/*
 * Maps the Legemiddelbehandling element of the patient export XML onto a typed object, and adds
 * list accessors to the Behandlinger container for its four kinds of treatment element. Each
 * property reads or writes child elements of the wrapped XML in the export namespace, so the data
 * lives in the XML tree rather than in fields, apart from cached list wrappers. A static
 * constructor fills a name-to-type dictionary and an ordered sequence content model, which the
 * explicit IXMetaData members hand to the LINQ to XSD runtime. The ITreatment members expose the
 * same data through shared interfaces: LibId as the treatment id, Prescription children and the
 * LegemiddelForskrivningsInfo entries of PrescriptionDetails cast to IPrescriptionData and
 * IReseptData, and a fixed treatment type of Lib.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.Xml;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Xml.Schema.Linq;
    using System.Xml.Linq;
    
    #region XClasses
    public partial class PasientExport : Xml.Schema.Linq.XTypedElement, IXMetaData {
        public partial class BehandlingerLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
            public partial class LegemiddelbehandlingLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData, ITreatment {
                /// <summary>
                ///Lokale kommentarer for behandlingen.
                ///</summary>
                public partial class LokalKommentarLocalType : Xml.Schema.Linq.XTypedElement, IXMetaData {
                    /// <summary>
                    /// Static per-type metadata for the local comment element: a map from child
                    /// element name to CLR type, hidden from the debugger like the other runtime
                    /// bookkeeping here.
                    /// </summary>
                    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                    private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
                    /// <summary>
                    /// Content model describing the allowed child sequence of a LokalKommentar
                    /// element.
                    /// </summary>
                    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                    private static Xml.Schema.Linq.ContentModelEntity contentModel;
                }
                /// <summary>
                /// Cached list wrapper over the LokalKommentar children; it stays null until the
                /// LokalKommentar getter first runs, and the setter can reset it to null.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private Xml.Schema.Linq.XTypedList<LokalKommentarLocalType> LokalKommentarField;
                /// <summary>
                /// Cached wrapper over the Prescription children, created lazily by the
                /// Prescription getter and shared by every later call, including PrescriptionData.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Prescription> PrescriptionField;
                /// <summary>
                /// Cached wrapper over the Utlevering children, created on first access to
                /// Utlevering.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlevering> UtleveringField;
                /// <summary>
                /// Cached wrapper over the SlvSvar children, created on first access to SlvSvar.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.SlvSvar> SlvSvarField;
                /// <summary>
                /// Cached wrapper over the Sporsmal children, created on first access to Sporsmal.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private Xml.Schema.Linq.XTypedList<SporsmalLocalType> SporsmalField;
                /// <summary>
                /// Shared by all instances: child element name mapped to the CLR type used for it,
                /// filled once by BuildElementDictionary in the static constructor.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
                /// <summary>
                /// Shared ordered sequence of the nine child element names, built once in the
                /// static constructor and returned by GetContentModel.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static Xml.Schema.Linq.ContentModelEntity contentModel;
                /// <summary>
                /// Wraps an existing XElement as this typed class so its children can be read
                /// through the properties below.
                /// </summary>
                public static explicit operator LegemiddelbehandlingLocalType(System.Xml.Linq.XElement xe) {
                    // The type manager resolves the element to the generated type; the typed
                    // object works on the given element rather than on a new one.
                    return Xml.Schema.Linq.XTypedServices.ToXTypedElement<LegemiddelbehandlingLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                /// <summary>
                /// Runs once per process before first use of the type, so the dictionary and
                /// content model are ready before any instance asks for metadata.
                /// </summary>
                static LegemiddelbehandlingLocalType() {
                    // The dictionary must exist before BuildElementDictionary, which only calls
                    // Add on it and would fail on a null reference.
                    localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                    BuildElementDictionary();
                    // The order of this sequence is the schema order of the children: LibId,
                    // DatoOppstart, LokalKommentar, Prescription, PrescriptionDetails, Utlevering,
                    // SlvSvar, InteraksjonHandtert, Sporsmal; the runtime uses it to place newly
                    // set children, so reordering changes the XML written.
                    contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("LokalKommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("SlvSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("InteraksjonHandtert", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                }

                /// <summary>
                /// Creates an empty typed element; children appear only as properties are set.
                /// </summary>
                public LegemiddelbehandlingLocalType() {
                }


                /// <summary>
                /// Text of the LibId child element; it also serves as the ITreatment id through
                /// TreatmentId.
                /// </summary>
                public string LibId {
                    get {
                        // Parses the child's text with the built-in xs:string datatype, so the
                        // value comes back as stored.
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(
this.GetElement(XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                    set {
                        // Writes or replaces the LibId child, serialised as xs:string; the content
                        // model decides where a new child is placed.
                        this.SetElement(XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                    }
                }
                /// <summary>
                /// Start date held in the DatoOppstart child as an xs:date, which carries a
                /// calendar date and no time of day.
                /// </summary>
                public System.DateTime DatoOppstart {
                    get {
                        // Parsed with the xs:date datatype, so a value such as 2020-03-01 becomes
                        // a DateTime at midnight of that day.
                        return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(
this.GetElement(XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                    }
                    set {
                        // Serialised with the xs:date datatype, so any time-of-day part of the
                        // given DateTime is not kept in the XML.
                        this.SetElement(XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                    }
                }
                /// <summary>
                /// Live list over all LokalKommentar children; adding to or removing from the
                /// returned list changes the XML element itself.
                /// </summary>
                public System.Collections.Generic.IList<LokalKommentarLocalType> LokalKommentar {
                    get {
                        // Lazy creation: the wrapper is built on first get, bound to this element
                        // and the child name, and reused afterwards.
                        if ((LokalKommentarField == null)) {
                            LokalKommentarField = new Xml.Schema.Linq.XTypedList<LokalKommentarLocalType>(
                                this, LinqToXsdTypeManager.Instance, XName.Get("LokalKommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return LokalKommentarField;
                    }
                    // A null value only drops the cached wrapper; a non-null value either builds a
                    // wrapper from the given items or replaces the contents of the existing one.
                    set {
                        if ((value == null)) {
                            LokalKommentarField = null;
                        }
                        else {
                            // With no wrapper yet, Initialize creates one bound to this element
                            // and fills it from the given list.
                            if ((LokalKommentarField == null)) {
                                LokalKommentarField = XTypedList<LokalKommentarLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("LokalKommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                // With a wrapper already in place, SetList swaps its contents for
                                // the given items so existing references to the list stay valid.
                                XTypedServices.SetList<LokalKommentarLocalType>(LokalKommentarField, value);
                            }
                        }
                    }
                }
                /// <summary>
                /// Live list over the Prescription children, built with the same lazy-wrapper and
                /// null-reset rules as LokalKommentar; PrescriptionData reads through this getter.
                /// </summary>
                public System.Collections.Generic.IList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Prescription> Prescription {
                    get {
                        if ((PrescriptionField == null)) {
                            PrescriptionField = new Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Prescription>(
                                this, LinqToXsdTypeManager.Instance, XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return PrescriptionField;
                    }
                    set {
                        if ((value == null)) {
                            PrescriptionField = null;
                        }
                        else {
                            if ((PrescriptionField == null)) {
                                PrescriptionField = XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Prescription>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                XTypedServices.SetList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Prescription>(PrescriptionField, value);
                            }
                        }
                    }
                }
                /// <summary>
                /// Single optional PrescriptionDetails child; the getter's cast yields null when
                /// GetElement finds no such child, which ReseptData checks for.
                /// </summary>
                public PrescriptionDetailsLocalType PrescriptionDetails {
                    get {
                        return ((PrescriptionDetailsLocalType)(this.GetElement(XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                    }
                    set {
                        // Setting a value writes or replaces the one PrescriptionDetails child at
                        // its place in the sequence.
                        this.SetElement(XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                    }
                }
                /// <summary>
                /// Live list over the Utlevering children, same lazy-wrapper and null-reset rules
                /// as the other list properties.
                /// </summary>
                public System.Collections.Generic.IList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlevering> Utlevering {
                    get {
                        if ((UtleveringField == null)) {
                            UtleveringField = new Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlevering>(
                                this, LinqToXsdTypeManager.Instance, XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return UtleveringField;
                    }
                    set {
                        if ((value == null)) {
                            UtleveringField = null;
                        }
                        else {
                            if ((UtleveringField == null)) {
                                UtleveringField = XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlevering>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                XTypedServices.SetList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlevering>(UtleveringField, value);
                            }
                        }
                    }
                }
                /// <summary>
                /// Live list over the SlvSvar children, same lazy-wrapper and null-reset rules as
                /// the other list properties.
                /// </summary>
                public System.Collections.Generic.IList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.SlvSvar> SlvSvar {
                    get {
                        if ((SlvSvarField == null)) {
                            SlvSvarField = new Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.SlvSvar>(
                                this, LinqToXsdTypeManager.Instance, XName.Get("SlvSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return SlvSvarField;
                    }
                    set {
                        if ((value == null)) {
                            SlvSvarField = null;
                        }
                        else {
                            if ((SlvSvarField == null)) {
                                SlvSvarField = XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.SlvSvar>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("SlvSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                XTypedServices.SetList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.SlvSvar>(SlvSvarField, value);
                            }
                        }
                    }
                }
                /// <summary>
                /// Single optional InteraksjonHandtert child, read and written directly through
                /// GetElement and SetElement with no cached field.
                /// </summary>
                public InteraksjonHandtertLocalType InteraksjonHandtert {
                    get {
                        return ((InteraksjonHandtertLocalType)(this.GetElement(XName.Get("InteraksjonHandtert", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                    }
                    set {
                        this.SetElement(XName.Get("InteraksjonHandtert", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                    }
                }
                /// <summary>
                /// Live list over the Sporsmal children, same lazy-wrapper and null-reset rules as
                /// the other list properties.
                /// </summary>
                public System.Collections.Generic.IList<SporsmalLocalType> Sporsmal {
                    get {
                        if ((SporsmalField == null)) {
                            SporsmalField = new Xml.Schema.Linq.XTypedList<SporsmalLocalType>(
                                this, LinqToXsdTypeManager.Instance, XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return SporsmalField;
                    }
                    set {
                        if ((value == null)) {
                            SporsmalField = null;
                        }
                        else {
                            if ((SporsmalField == null)) {
                                SporsmalField = XTypedList<SporsmalLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                XTypedServices.SetList<SporsmalLocalType>(SporsmalField, value);
                            }
                        }
                    }
                }

                /// <summary>
                /// Gives the runtime the static name-to-type map so it can type each child element
                /// it meets.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }

                /// <summary>
                /// Qualified name of the element this type stands for, Legemiddelbehandling in the
                /// export namespace.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                System.Xml.Linq.XName IXMetaData.SchemaName {
                    get {
                        return XName.Get("Legemiddelbehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }

                /// <summary>
                /// Marks the type as coming from a schema fragment, a locally declared element,
                /// rather than a global type.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
                    get {
                        return Xml.Schema.Linq.SchemaOrigin.Fragment;
                    }
                }

                /// <summary>
                /// Every instance reports the single shared type manager, the same one used when
                /// wrapping lists and converting elements.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                /// <summary>
                /// Deep copy handled by the runtime helper, which copies the underlying XML along
                /// with the typed wrapper.
                /// </summary>
                public override XTypedElement Clone() {
                    return XTypedServices.CloneXTypedElement(this);
                }

                /// <summary>
                /// Adds one entry per child in the same order as the content model; Dictionary.Add
                /// throws on a repeated name, so each name may appear only once.
                /// </summary>
                private static void BuildElementDictionary() {
                    // Simple-typed children map to CLR types such as string and DateTime, complex
                    // children map to their generated classes.
                    localElementDictionary.Add(XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    localElementDictionary.Add(XName.Get("LokalKommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LokalKommentarLocalType));
                    localElementDictionary.Add(XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Prescription));
                    localElementDictionary.Add(XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PrescriptionDetailsLocalType));
                    localElementDictionary.Add(XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlevering));
                    localElementDictionary.Add(XName.Get("SlvSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.SlvSvar));
                    localElementDictionary.Add(XName.Get("InteraksjonHandtert", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(InteraksjonHandtertLocalType));
                    localElementDictionary.Add(XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(SporsmalLocalType));
                }

                /// <summary>
                /// Returns the sequence built in the static constructor, shared by all instances.
                /// </summary>
                Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
                    return contentModel;
                }
                
                /// <summary>
                /// ITreatment id, taken from LibId; there is no separate identifier.
                /// </summary>
                public string TreatmentId {

                    get { return this.LibId; }
                }

                /// <summary>
                /// ITreatment view of the Prescription children, each cast to IPrescriptionData.
                /// </summary>
                public List<IPrescriptionData> PrescriptionData {
                    get {
                        // The Prescription getter creates its wrapper on first access, so an
                        // element with no Prescription children gives an empty list here.
                        if (this.Prescription == null) return null;

                        // Builds a new List snapshot; later changes to the Prescription children
                        // do not show in it, and a Prescription that does not implement
                        // IPrescriptionData makes the cast throw InvalidCastException.
                        return this.Prescription.Select(x => (IPrescriptionData) x).ToList();
                    }
                }

                /// <summary>
                /// ITreatment view of the prescription detail entries, each cast to IReseptData.
                /// </summary>
                public List<IReseptData> ReseptData {
                    get {
                        // Returns null rather than an empty list when PrescriptionDetails is
                        // absent or has no LegemiddelForskrivningsInfo, so callers must check for
                        // null.
                        if (this.PrescriptionDetails == null || this.PrescriptionDetails.LegemiddelForskrivningsInfo == null) return null;

                        // Like PrescriptionData, this is a new list copied at call time, and an
                        // entry that does not implement IReseptData makes the cast throw.
                        return this.PrescriptionDetails.LegemiddelForskrivningsInfo.Select(x => (IReseptData)x).ToList();
                    }
                }

                /// <summary>
                /// Fixed for this type: every Legemiddelbehandling reports TreatmentType.Lib,
                /// whatever its content.
                /// </summary>
                public TreatmentType TreatmentType {

                    get { return TreatmentType.Lib; }
                }
            }

            /// <summary>
            /// Live list over the Legemiddelbehandling children of Behandlinger; the wrapper is
            /// created on first get and follows the same null-reset and replace rules as the inner
            /// lists.
            /// </summary>
            public System.Collections.Generic.IList<LegemiddelbehandlingLocalType> Legemiddelbehandling {
                get {
                    if ((LegemiddelbehandlingField == null)) {
                        LegemiddelbehandlingField = new Xml.Schema.Linq.XTypedList<LegemiddelbehandlingLocalType>(
                            this, LinqToXsdTypeManager.Instance, XName.Get("Legemiddelbehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return LegemiddelbehandlingField;
                }
                set {
                    if ((value == null)) {
                        LegemiddelbehandlingField = null;
                    }
                    else {
                        if ((LegemiddelbehandlingField == null)) {
                            LegemiddelbehandlingField = XTypedList<LegemiddelbehandlingLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Legemiddelbehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            XTypedServices.SetList<LegemiddelbehandlingLocalType>(LegemiddelbehandlingField, value);
                        }
                    }
                }
            }
            /// <summary>
            /// Live list over the NIBBehandling children, same lazy-wrapper and null-reset rules.
            /// </summary>
            public System.Collections.Generic.IList<NIBBehandlingLocalType> NIBBehandling {
                get {
                    if ((NIBBehandlingField == null)) {
                        NIBBehandlingField = new Xml.Schema.Linq.XTypedList<NIBBehandlingLocalType>(
                            this, LinqToXsdTypeManager.Instance, XName.Get("NIBBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return NIBBehandlingField;
                }
                set {
                    if ((value == null)) {
                        NIBBehandlingField = null;
                    }
                    else {
                        if ((NIBBehandlingField == null)) {
                            NIBBehandlingField = XTypedList<NIBBehandlingLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("NIBBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            XTypedServices.SetList<NIBBehandlingLocalType>(NIBBehandlingField, value);
                        }
                    }
                }
            }
            /// <summary>
            /// Live list over the FIBBehandling children, same lazy-wrapper and null-reset rules.
            /// </summary>
            public System.Collections.Generic.IList<FIBBehandlingLocalType> FIBBehandling {
                get {
                    if ((FIBBehandlingField == null)) {
                        FIBBehandlingField = new Xml.Schema.Linq.XTypedList<FIBBehandlingLocalType>(
                            this, LinqToXsdTypeManager.Instance, XName.Get("FIBBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return FIBBehandlingField;
                }
                set {
                    if ((value == null)) {
                        FIBBehandlingField = null;
                    }
                    else {
                        if ((FIBBehandlingField == null)) {
                            FIBBehandlingField = XTypedList<FIBBehandlingLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("FIBBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            XTypedServices.SetList<FIBBehandlingLocalType>(FIBBehandlingField, value);
                        }
                    }
                }
            }
            /// <summary>
            /// Live list over the VaksineBehandling children, same lazy-wrapper and null-reset
            /// rules.
            /// </summary>
            public System.Collections.Generic.IList<VaksineBehandlingLocalType> VaksineBehandling {
                get {
                    if ((VaksineBehandlingField == null)) {
                        VaksineBehandlingField = new Xml.Schema.Linq.XTypedList<VaksineBehandlingLocalType>(
                            this, LinqToXsdTypeManager.Instance, XName.Get("VaksineBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return VaksineBehandlingField;
                }
                set {
                    if ((value == null)) {
                        VaksineBehandlingField = null;
                    }
                    else {
                        if ((VaksineBehandlingField == null)) {
                            VaksineBehandlingField = XTypedList<VaksineBehandlingLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("VaksineBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            XTypedServices.SetList<VaksineBehandlingLocalType>(VaksineBehandlingField, value);
                        }
                    }
                }
            }

            /// <summary>
            /// Gives the runtime the Behandlinger name-to-type map so each treatment child is
            /// wrapped as its generated class.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }

            /// <summary>
            /// Qualified name of the Behandlinger element in the export namespace.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName IXMetaData.SchemaName {
                get {
                    return XName.Get("Behandlinger", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }

            /// <summary>
            /// Behandlinger is likewise a locally declared element, so it reports a fragment
            /// origin.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
                get {
                    return Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }

            /// <summary>
            /// Reports the same shared type manager as the nested treatment types.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            /// <summary>
            /// Deep copy through the runtime helper, including all treatment children.
            /// </summary>
            public override XTypedElement Clone() {
                return XTypedServices.CloneXTypedElement(this);
            }

            /// <summary>
            /// Four entries, one per treatment kind; as with the inner type, Add throws on a
            /// repeated name, so each may be registered only once.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(XName.Get("Legemiddelbehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(LegemiddelbehandlingLocalType));
                localElementDictionary.Add(XName.Get("NIBBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(NIBBehandlingLocalType));
                localElementDictionary.Add(XName.Get("FIBBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(FIBBehandlingLocalType));
                localElementDictionary.Add(XName.Get("VaksineBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(VaksineBehandlingLocalType));
            }

            /// <summary>
            /// Returns the Behandlinger content model held in its static field.
            /// </summary>
            Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
                return contentModel;
            }
        }

    }
    #endregion
}
