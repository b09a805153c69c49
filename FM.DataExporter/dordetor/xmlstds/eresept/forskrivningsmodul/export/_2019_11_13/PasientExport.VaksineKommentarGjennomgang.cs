/*
 * Maps parts of a patient export onto typed wrappers over LINQ to XML: a vaccine treatment with
 * its prescription details, a dispensing request comment, and a medication review with its
 * registered reviews. These wrappers keep a static table of child element names to CLR types and a
 * sequence content model. They hand both to the LinqToXsd library through explicit IXMetaData
 * members. Scalar properties read and write child elements through GetElement, SetElement and
 * ParseValue against a built-in XML Schema datatype. Repeating children are exposed as lazily
 * created XTypedList wrappers cached in instance fields. The vaccine treatment also implements
 * ITreatment, projecting its identifier, prescriptions and prescription details into new lists of
 * interface references.
 */
using System.Collections.Generic;
using System.Linq;

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    public partial class PasientExport : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        public new partial class BehandlingerLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
            
            public new partial class VaksineBehandlingLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData, ITreatment 
                {
                #region Child member validation and collection initialization
                
                /// <summary>
                /// Gives the library the static name-to-type table that BuildElementDictionary
                /// fills; every instance returns the same dictionary object, so a change to it
                /// affects all of them.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                    get { return localElementDictionary; }
                }
                
                /// <summary>
                /// The qualified name this wrapper answers to; every child name in this type uses
                /// the same namespace, so a child element in any other namespace is not matched by
                /// these lookups.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
                    get { return global::System.Xml.Linq.XName.Get("VaksineBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"); }
                }
                
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
                    get { return global::Xml.Schema.Linq.SchemaOrigin.Fragment; }
                }
                
                /// <summary>
                /// All typed lists and casts in this namespace go through this one type manager
                /// instance, which is how the library maps element names back to these wrapper
                /// classes.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
                    get { return global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.LinqToXsdTypeManager.Instance; }
                }
                
                /// <summary>
                /// The copy comes back typed as XTypedElement, so callers that need the
                /// vaccine-specific members must cast it back to this class.
                /// </summary>
                public override global::Xml.Schema.Linq.XTypedElement Clone() {
                    return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
                }

                /// <summary>
                /// Returns the shared static content model, which the library consults when it
                /// places child elements in their schema order.
                /// </summary>
                global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
                    return contentModel;
                }
                
                /// <summary>
                /// Registers six child names with their CLR types by writing into
                /// localElementDictionary, so that dictionary must already exist when this runs. It
                /// cannot run twice on the same dictionary, because Dictionary.Add throws
                /// ArgumentException for a name already present.
                /// </summary>
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    // DatoOppstart maps to DateTime and LibId maps to string; the remaining
                    // entries map to wrapper classes.
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::System.DateTime));
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Prescription));
                    // PrescriptionDetails maps to the nested class declared below rather than to a
                    // shared type, so its content is described by that class's own one-entry table
                    // and model.
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PasientExport.BehandlingerLocalType.VaksineBehandlingLocalType.PrescriptionDetailsLocalType));
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlevering));
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SlvSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.SlvSvar));
                }
                #endregion
                
                #region Attributes
                #endregion
                
                #region Child elements
                /// <summary>
                /// Exposes the Utlevering children as a list whose wrapper is created on first read
                /// and cached in UtleveringField, so repeated reads return the same list object.
                /// </summary>
                public global::System.Collections.Generic.IList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlevering> Utlevering {
                    get {
                        // Lazy creation means an element with no Utlevering children still yields
                        // an empty list, never null.
                        if ((this.UtleveringField == null)) {
                            this.UtleveringField = new global::Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlevering>(((global::Xml.Schema.Linq.XTypedElement)(this)), LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.UtleveringField;
                    }
                    set {
                        // Assigning null only drops the cached wrapper; this setter does not
                        // remove anything from the XML, and the next read builds a new wrapper
                        // over the current children.
                        if ((value == null)) {
                            this.UtleveringField = null;
                        }
                        else {
                            if ((this.UtleveringField == null)) {
                                // With no cached wrapper yet, Initialize builds one and fills it
                                // from value in one step.
                                this.UtleveringField = global::Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlevering>.Initialize(((global::Xml.Schema.Linq.XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                // With a wrapper already cached, SetList replaces its contents
                                // with the items of value, keeping the same list object that
                                // earlier readers may still hold.
                                global::Xml.Schema.Linq.XTypedServices.SetList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlevering>(this.UtleveringField, value);
                            }
                        }
                    }
                }
                
                /// <summary>
                /// Same lazy, cached pattern as Utlevering, here for SlvSvar children; reads never
                /// return null, and the setter distinguishes a null value, a first assignment and a
                /// later assignment in the same way.
                /// </summary>
                public global::System.Collections.Generic.IList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.SlvSvar> SlvSvar {
                    get {
                        if ((this.SlvSvarField == null)) {
                            this.SlvSvarField = new global::Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.SlvSvar>(((global::Xml.Schema.Linq.XTypedElement)(this)), LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("SlvSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.SlvSvarField;
                    }
                    set {
                        // As with Utlevering, null clears only SlvSvarField and leaves the XML as
                        // it is.
                        if ((value == null)) {
                            this.SlvSvarField = null;
                        }
                        else {
                            if ((this.SlvSvarField == null)) {
                                this.SlvSvarField = global::Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.SlvSvar>.Initialize(((global::Xml.Schema.Linq.XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("SlvSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                global::Xml.Schema.Linq.XTypedServices.SetList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.SlvSvar>(this.SlvSvarField, value);
                            }
                        }
                    }
                }
                #endregion
                
                #region ITreatment members
                /// <summary>
                /// The ITreatment identifier is the LibId child, so anything that changes LibId
                /// changes the identity reported through the interface; there is no setter on this
                /// side.
                /// </summary>
                public string TreatmentId {
                    get {
                        return LibId;
                    }
                }
                
                public List<IPrescriptionData> PrescriptionData {
                    get {
                        // Builds a new List on each call by casting every Prescription item to
                        // IPrescriptionData, so adding to or removing from the result leaves the
                        // XML untouched. The null-conditional yields null when Prescription is
                        // null and an empty list when it has no items.
                        return Prescription?.Select(x => (IPrescriptionData)x).ToList();
                    }
                }
                
                public List<IReseptData> ReseptData {
                    get {
                        // Returns null only when PrescriptionDetails is null, because the nested
                        // LegemiddelForskrivningsInfo getter creates its list on demand and never
                        // returns null. For example, a PrescriptionDetails element with two
                        // LegemiddelForskrivningsInfo children gives a new two-item list, and one
                        // with none gives an empty list.
                        return PrescriptionDetails?.LegemiddelForskrivningsInfo?.Select(x => (IReseptData)x).ToList();
                    }
                }
                
                public TreatmentType TreatmentType {
                    get {
                        // A constant: every instance reports TreatmentType.Vaksine whatever its
                        // content.
                        return global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.TreatmentType.Vaksine;
                    }
                }
                #endregion
                
                
                public partial class PrescriptionDetailsLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
                    
                    #region Child member validation and collection initialization
                    
                    #region Child content model validation and collection initialization static resources
                    
                    /// <summary>
                    /// A nested class has its own statics, so this table is separate from the
                    /// enclosing vaccine treatment's table of the same name and holds just one
                    /// entry.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    private static  global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
                    
                    /// <summary>
                    /// A sequence with the single particle LegemiddelForskrivningsInfo, set once in
                    /// the static constructor.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
                    
                    /// <summary>
                    /// Wraps an existing PrescriptionDetails XElement as this type through the
                    /// shared type manager, giving a typed view over that element.
                    /// </summary>
                    public static explicit operator PrescriptionDetailsLocalType(global::System.Xml.Linq.XElement xe) { return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<PrescriptionDetailsLocalType>(xe, LinqToXsdTypeManager.Instance); }
                    
                    /// <summary>
                    /// The runtime runs this once for the type, before its first use. The
                    /// dictionary must be created before BuildElementDictionary adds to it, or that
                    /// call fails on a null field. The content model is built afterwards and does
                    /// not depend on the dictionary.
                    /// </summary>
                    static PrescriptionDetailsLocalType() {
                        localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
                        BuildElementDictionary();
                        contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[]{
                                new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LegemiddelForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        });
                    }
                    #endregion
                    /// <summary>
                    /// Cache for the list wrapper; it stays null until the property is first read
                    /// or assigned a non-null list.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    private global::Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.LegemiddelForskrivningsInfo> LegemiddelForskrivningsInfoField;
                    
                    #region Attributes
                    #endregion
                    
                    #region Child elements
                    /// <summary>
                    /// Children here are what the vaccine treatment's ReseptData projects into
                    /// IReseptData items. The getter never returns null, which is why ReseptData's
                    /// second null-conditional never short-circuits.
                    /// </summary>
                    public global::System.Collections.Generic.IList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.LegemiddelForskrivningsInfo> LegemiddelForskrivningsInfo {
                        get {
                            if ((this.LegemiddelForskrivningsInfoField == null)) {
                                this.LegemiddelForskrivningsInfoField = new global::Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.LegemiddelForskrivningsInfo>(((global::Xml.Schema.Linq.XTypedElement)(this)), LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("LegemiddelForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            return this.LegemiddelForskrivningsInfoField;
                        }
                        set {
                            if ((value == null)) {
                                // Null clears only the cache; the children stay in the XML and
                                // reappear on the next read.
                                this.LegemiddelForskrivningsInfoField = null;
                            }
                            else {
                                if ((this.LegemiddelForskrivningsInfoField == null)) {
                                    // First non-null assignment builds the wrapper and fills it
                                    // from value together.
                                    this.LegemiddelForskrivningsInfoField = global::Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.LegemiddelForskrivningsInfo>.Initialize(((global::Xml.Schema.Linq.XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("LegemiddelForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                                }
                                else {
                                    // Later assignments reuse the cached wrapper, replacing its
                                    // items with those of value.
                                    global::Xml.Schema.Linq.XTypedServices.SetList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.LegemiddelForskrivningsInfo>(this.LegemiddelForskrivningsInfoField, value);
                                }
                            }
                        }
                    }
                    #endregion
                    
                    /// <summary>
                    /// Returns this nested class's one-entry table, not the enclosing type's.
                    /// </summary>
                    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                        get { return localElementDictionary; }
                    }
                    
                    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
                        // PrescriptionDetails is also the name under which the enclosing vaccine
                        // treatment registers this class, which ties the child element to this
                        // wrapper type.
                        get { return global::System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"); }
                    }
                    
                    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
                        get { return global::Xml.Schema.Linq.SchemaOrigin.Fragment; }
                    }
                    
                    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
                        // The same type manager instance as the enclosing types, so lists and
                        // casts on both levels resolve names the same way.
                        get { return global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.LinqToXsdTypeManager.Instance; }
                    }
                    
                    public override global::Xml.Schema.Linq.XTypedElement Clone() {
                        // Returns an XTypedElement, so callers cast it back to
                        // PrescriptionDetailsLocalType to reach LegemiddelForskrivningsInfo.
                        return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
                    }

                    global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
                        // Same static model for every instance, built in the static constructor.
                        return contentModel;
                    }
                    
                    /// <summary>
                    /// Adds one entry, so it must run once per dictionary; the static constructor
                    /// that calls it is run once by the runtime.
                    /// </summary>
                    private static void BuildElementDictionary() {
                        localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LegemiddelForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.LegemiddelForskrivningsInfo));
                    }
                    #endregion
                }
            }
        }
        
        public new partial class EkspederingsAnmodningKommentarLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
            
            #region Child member validation and collection initialization
            
            #region Child content model validation and collection initialization static resources
            
            /// <summary>
            /// Static per-type table with two entries, Kommentar as string and IsDefault as bool.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static  global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
            
            /// <summary>
            /// Sequence of Kommentar followed by IsDefault. The library uses this order when it
            /// inserts a child, so setting IsDefault before Kommentar still writes Kommentar first
            /// in the XML.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Wraps a raw EkspederingsAnmodningKommentar element as this type through the shared
            /// type manager.
            /// </summary>
            public static explicit operator EkspederingsAnmodningKommentarLocalType(global::System.Xml.Linq.XElement xe) { return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<EkspederingsAnmodningKommentarLocalType>(xe, LinqToXsdTypeManager.Instance); }
            
            /// <summary>
            /// Runs once for the type before first use; the dictionary is created before
            /// BuildElementDictionary fills it, and the two-particle sequence is built last.
            /// </summary>
            static EkspederingsAnmodningKommentarLocalType() {
                localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
                BuildElementDictionary();
                contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[]{
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("IsDefault", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                });
            }
            #endregion
            
            #region Attributes
            #endregion
            
            #region Child elements
            public string Kommentar {
                get {
                    // Parsed with the XML Schema string type. Unlike the nullable properties of
                    // the review type below, nothing here checks for a missing element first, so
                    // how absence is handled is left to ParseValue.
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                  }
                set {
                    // SetElement creates or replaces the Kommentar child and places it by the
                    // content model, so it stays ahead of IsDefault.
                    this.SetElement(global::System.Xml.Linq.XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                  }
            }
            
            /// <summary>
            /// A plain bool rather than bool?, so this property has no way to report a missing
            /// IsDefault as null; EkskluderPasient below returns null when its element is absent.
            /// </summary>
            public bool IsDefault {
                get {
                    // The XML Schema boolean type accepts true, false, 1 and 0, so an element
                    // holding 1 reads as true here.
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(this.GetElement(global::System.Xml.Linq.XName.Get("IsDefault", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                  }
                set {
                    // Written through the same boolean datatype, so the value lands in the XML in
                    // schema form rather than through ToString.
                    this.SetElement(global::System.Xml.Linq.XName.Get("IsDefault", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                  }
            }
            #endregion
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                // Hands the library this type's two-entry table; all instances share it.
                get { return localElementDictionary; }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
                // The schema name matches the element this wrapper represents; a cast from an
                // element with a different name does not change this value.
                get { return global::System.Xml.Linq.XName.Get("EkspederingsAnmodningKommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"); }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get { return global::Xml.Schema.Linq.SchemaOrigin.Fragment; }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
                // Shared type manager, the same instance every type in this namespace returns.
                get { return global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.LinqToXsdTypeManager.Instance; }
            }
            
            public override global::Xml.Schema.Linq.XTypedElement Clone() {
                // Callers get an XTypedElement back and cast it to reach Kommentar and IsDefault.
                return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
            }

            /// <summary>
            /// The types registered here must agree with the property types: string for Kommentar
            /// and bool for IsDefault.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("IsDefault", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
            }
            #endregion
            
            #region Child content model validation and collection initialization static resources
            #endregion
            #region Validation

            global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
                // The static two-step sequence from the static constructor.
                return contentModel;
            }
            #endregion
        }
        
        public new partial class LegemiddelgjennomgangLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
            
            #region Child member validation and collection initialization
            
            #region Child content model validation and collection initialization static resources
            
            /// <summary>
            /// Three entries: a date, a bool and the nested registered-review type.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static  global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
            
            /// <summary>
            /// Sequence of DatoNestePlanlagt, EkskluderPasient and RegistrertLegemiddelgjennomgang
            /// in that order; inserts follow it, so setting the flag before the date still writes
            /// the date first.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Wraps a raw Legemiddelgjennomgang element as this type through the shared type
            /// manager.
            /// </summary>
            public static explicit operator LegemiddelgjennomgangLocalType(global::System.Xml.Linq.XElement xe) { return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<LegemiddelgjennomgangLocalType>(xe, LinqToXsdTypeManager.Instance); }
            
            /// <summary>
            /// The dictionary is created before BuildElementDictionary adds to it; the content
            /// model is built last and does not read the dictionary.
            /// </summary>
            static LegemiddelgjennomgangLocalType() {
                localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
                BuildElementDictionary();
                contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[]{
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DatoNestePlanlagt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("EkskluderPasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RegistrertLegemiddelgjennomgang", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                });
            }
            #endregion
            /// <summary>
            /// Cache for the list of registered reviews; null until first read or a non-null
            /// assignment.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private global::Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PasientExport.LegemiddelgjennomgangLocalType.RegistrertLegemiddelgjennomgangLocalType> RegistrertLegemiddelgjennomgangField;
            
            #region Attributes
            #endregion
            
            #region Child elements
            /// <summary>
            /// Optional date: null when the DatoNestePlanlagt child is missing, otherwise its
            /// parsed value.
            /// </summary>
            public global::System.Nullable<global::System.DateTime> DatoNestePlanlagt {
                get {
                    // The element is looked up once and reused, so the presence check and the
                    // parse see the same node.
                    global::System.Xml.Linq.XElement d = this.GetElement(global::System.Xml.Linq.XName.Get("DatoNestePlanlagt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    if ((d == null)) {
                        return default(global::System.Nullable<global::System.DateTime>);
                    }
                    // Parsed with the XML Schema date type, which has no time of day; Dato in the
                    // registered review uses dateTime instead.
                    return new global::System.Nullable<global::System.DateTime>(global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(d, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
                  }
                set {
                    // Written with the date type, so only the date part of the value goes into the
                    // XML. A null value makes SetElement remove the child, after which the getter
                    // returns null again.
                    this.SetElement(global::System.Xml.Linq.XName.Get("DatoNestePlanlagt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
                  }
            }
            
            /// <summary>
            /// Three states: null when EkskluderPasient is absent, otherwise the parsed true or
            /// false, so null must not be read as false.
            /// </summary>
            public global::System.Nullable<bool> EkskluderPasient {
                get {
                    global::System.Xml.Linq.XElement d = this.GetElement(global::System.Xml.Linq.XName.Get("EkskluderPasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    if ((d == null)) {
                        return default(global::System.Nullable<bool>);
                    }
                    // Uses the same boolean type as IsDefault, so 1 and 0 in the element read as
                    // true and false.
                    return new global::System.Nullable<bool>(global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(d, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
                  }
                set {
                    // Assigning null removes the element rather than writing false, which keeps
                    // the three states distinct.
                    this.SetElement(global::System.Xml.Linq.XName.Get("EkskluderPasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                  }
            }
            
            /// <summary>
            /// Lazily created, cached list of registered reviews; reads never return null, and an
            /// element with no reviews gives an empty list.
            /// </summary>
            public global::System.Collections.Generic.IList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PasientExport.LegemiddelgjennomgangLocalType.RegistrertLegemiddelgjennomgangLocalType> RegistrertLegemiddelgjennomgang {
                get {
                    if ((this.RegistrertLegemiddelgjennomgangField == null)) {
                        this.RegistrertLegemiddelgjennomgangField = new global::Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PasientExport.LegemiddelgjennomgangLocalType.RegistrertLegemiddelgjennomgangLocalType>(((global::Xml.Schema.Linq.XTypedElement)(this)), LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("RegistrertLegemiddelgjennomgang", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return this.RegistrertLegemiddelgjennomgangField;
                }
                set {
                    // Null only drops the cached wrapper; existing review elements stay and come
                    // back on the next read.
                    if ((value == null)) {
                        this.RegistrertLegemiddelgjennomgangField = null;
                    }
                    else {
                        if ((this.RegistrertLegemiddelgjennomgangField == null)) {
                            // First non-null assignment builds the wrapper and fills it from value
                            // at once.
                            this.RegistrertLegemiddelgjennomgangField = global::Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PasientExport.LegemiddelgjennomgangLocalType.RegistrertLegemiddelgjennomgangLocalType>.Initialize(((global::Xml.Schema.Linq.XTypedElement)(this)), LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("RegistrertLegemiddelgjennomgang", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else {
                            // Later assignments replace the items of the existing wrapper, so list
                            // references handed out earlier see the new contents.
                            global::Xml.Schema.Linq.XTypedServices.SetList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PasientExport.LegemiddelgjennomgangLocalType.RegistrertLegemiddelgjennomgangLocalType>(this.RegistrertLegemiddelgjennomgangField, value);
                        }
                    }
                }
            }
            #endregion
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                // This type's three-entry table, shared by all instances.
                get { return localElementDictionary; }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
                // The schema name of the review element; the child names in the tables above share
                // its namespace.
                get { return global::System.Xml.Linq.XName.Get("Legemiddelgjennomgang", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"); }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get { return global::Xml.Schema.Linq.SchemaOrigin.Fragment; }
            }
            
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
                // Same type manager as the other wrappers, so the nested review type resolves
                // through it too.
                get { return global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.LinqToXsdTypeManager.Instance; }
            }
            
            public override global::Xml.Schema.Linq.XTypedElement Clone() {
                // Returns an XTypedElement that callers cast back to reach the date, flag and
                // review list.
                return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
            }

            /// <summary>
            /// Types must match the properties: DateTime for the date-only child, bool for the
            /// flag, and the nested class for the repeating reviews. Running this twice on one
            /// dictionary would throw on the first duplicate name.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DatoNestePlanlagt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::System.DateTime));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("EkskluderPasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RegistrertLegemiddelgjennomgang", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PasientExport.LegemiddelgjennomgangLocalType.RegistrertLegemiddelgjennomgangLocalType));
            }
            #endregion
            #region Validation

            global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
                // The static three-step sequence from the static constructor.
                return contentModel;
            }
            #endregion
            
            
            public partial class RegistrertLegemiddelgjennomgangLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
                
                #region Child member validation and collection initialization
                
                #region Child content model validation and collection initialization static resources
                
                /// <summary>
                /// Per-type table for the registered review, separate from the enclosing review
                /// type's table of the same name.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private static  global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
                
                /// <summary>
                /// Five-particle sequence built in the static constructor.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
                
                /// <summary>
                /// Wraps a raw RegistrertLegemiddelgjennomgang element as this nested type through
                /// the shared type manager.
                /// </summary>
                public static explicit operator RegistrertLegemiddelgjennomgangLocalType(global::System.Xml.Linq.XElement xe) { return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<RegistrertLegemiddelgjennomgangLocalType>(xe, LinqToXsdTypeManager.Instance); }
                
                /// <summary>
                /// The dictionary is created before BuildElementDictionary fills it, or that call
                /// would fail on a null field; the content model follows.
                /// </summary>
                static RegistrertLegemiddelgjennomgangLocalType() {
                    localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
                    BuildElementDictionary();
                    // The order Dato, BrukerId, Kommentar, Kilde, M251MessageId is the order the
                    // library keeps when it inserts any of these children.
                    contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[]{
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kommentar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kilde", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("M251MessageId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    });
                }
                #endregion
                /// <summary>
                /// Cache for the Kilde list wrapper with element type CS; null until a wrapper is
                /// created.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private global::Xml.Schema.Linq.XTypedList<global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS> KildeField;
                
                #region Attributes
                #endregion
                
                #region Child elements
                /// <summary>
                /// A plain DateTime with no missing-element check, unlike the nullable date on the
                /// enclosing review type.
                /// </summary>
                public global::System.DateTime Dato {
                    get {
                        // Parsed with the XML Schema dateTime type, so both date and time of day
                        // are read, in contrast with the date-only DatoNestePlanlagt.
                        return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(this.GetElement(global::System.Xml.Linq.XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                      }
                    set {
                        // Written with the dateTime type, so the time of day is kept in the XML,
                        // and SetElement places Dato first by the content model.
                        this.SetElement(global::System.Xml.Linq.XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                      }
                }
                #endregion
                #endregion
            }
        }
    }
}
