#pragma warning disable 1591
using System.Linq;

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    
    
    /// <summary>
    ///Angir hvilke data som identifiserer pasienten, og inneholder behandlingene pasienten har på det aktuelle eResept-serveren</summary>
    public partial class PasientExport : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        ///Lokal type</summary>
        public partial class BehandlingerLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
            /// <summary>
            ///Lokal type</summary>
            public partial class NIBBehandlingLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ITreatment {
                /// <summary>
                ///Lokal type</summary>
                public partial class PrescriptionDetailsLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    public static explicit operator PrescriptionDetailsLocalType(global::System.Xml.Linq.XElement xe) {
                        return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PrescriptionDetailsLocalType>(xe, LinqToXsdTypeManager.Instance);
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    static PrescriptionDetailsLocalType() {
                        localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
                        BuildElementDictionary();
                        contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                    new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("HandelsvareForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    public PrescriptionDetailsLocalType() {
                    }
                    
                    /// <summary>
                    ///Handelsvare</summary>
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    [global::System.Xml.Serialization.XmlElementAttribute(typeof(HandelsvareForskrivningsInfo), ElementName="HandelsvareForskrivningsInfo")]
                    public global::System.Collections.Generic.IList<HandelsvareForskrivningsInfo> HandelsvareForskrivningsInfo {
                        get {
                            if ((HandelsvareForskrivningsInfoField == null)) {
                                HandelsvareForskrivningsInfoField = new Xml.Schema.Linq.XTypedList<HandelsvareForskrivningsInfo>(
                                        this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("HandelsvareForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            return HandelsvareForskrivningsInfoField;
                        }
                        set {
                            if ((value == null)) {
                                HandelsvareForskrivningsInfoField = null;
                            }
                            else {
                                if ((HandelsvareForskrivningsInfoField == null)) {
                                    HandelsvareForskrivningsInfoField = Xml.Schema.Linq.XTypedList<HandelsvareForskrivningsInfo>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("HandelsvareForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                                }
                                else {
                                    Xml.Schema.Linq.XTypedServices.SetList<HandelsvareForskrivningsInfo>(HandelsvareForskrivningsInfoField, value);
                                }
                            }
                        }
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                        get {
                            return localElementDictionary;
                        }
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                        get {
                            return global::System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                        }
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                        get {
                            return Xml.Schema.Linq.SchemaOrigin.Fragment;
                        }
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                        get {
                            return LinqToXsdTypeManager.Instance;
                        }
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    public override Xml.Schema.Linq.XTypedElement Clone() {
                        return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<PrescriptionDetailsLocalType>(this);
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    private static void BuildElementDictionary() {
                        localElementDictionary.Add(global::System.Xml.Linq.XName.Get("HandelsvareForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(HandelsvareForskrivningsInfo));
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                        return contentModel;
                    }
                }
            }
            
            /// <summary>
            ///Lokal type</summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
            [global::System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
            public class FIBBehandlingLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ITreatment {
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private Xml.Schema.Linq.XTypedList<Prescription> PrescriptionField;
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private Xml.Schema.Linq.XTypedList<Utlevering> UtleveringField;
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private static Xml.Schema.Linq.ContentModelEntity contentModel;
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                public static explicit operator FIBBehandlingLocalType(global::System.Xml.Linq.XElement xe) {
                    return Xml.Schema.Linq.XTypedServices.ToXTypedElement<FIBBehandlingLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                static FIBBehandlingLocalType() {
                    localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
                    BuildElementDictionary();
                    contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                public FIBBehandlingLocalType() {
                }
                
                [global::System.Xml.Serialization.XmlElementAttribute(ElementName="LibId")]
                public string LibId {
                    get {
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(global::System.Xml.Linq.XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                ///Starten på behandlingen</summary>
                [global::System.Xml.Serialization.XmlElementAttribute(ElementName="DatoOppstart")]
                public System.DateTime DatoOppstart {
                    get {
                        return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(this.GetElement(global::System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
                    }
                    set {
                        this.SetElement(global::System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
                    }
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Xml.Serialization.XmlElementAttribute(ElementName="Seponering")]
                public Seponering Seponering {
                    get {
                        return ((Seponering)(this.GetElement(global::System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                    }
                    set {
                        this.SetElement(global::System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                    }
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Xml.Serialization.XmlElementAttribute(typeof(Prescription), ElementName="Prescription")]
                public global::System.Collections.Generic.IList<Prescription> Prescription {
                    get {
                        if ((this.PrescriptionField == null)) {
                            this.PrescriptionField = new Xml.Schema.Linq.XTypedList<Prescription>(
                                    this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.PrescriptionField;
                    }
                    set {
                        if ((value == null)) {
                            this.PrescriptionField = null;
                        }
                        else {
                            if ((this.PrescriptionField == null)) {
                                this.PrescriptionField = Xml.Schema.Linq.XTypedList<Prescription>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                Xml.Schema.Linq.XTypedServices.SetList<Prescription>(this.PrescriptionField, value);
                            }
                        }
                    }
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Xml.Serialization.XmlElementAttribute(ElementName="PrescriptionDetails")]
                public PrescriptionDetailsLocalType PrescriptionDetails {
                    get {
                        return ((PrescriptionDetailsLocalType)(this.GetElement(global::System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                    }
                    set {
                        this.SetElement(global::System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                    }
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Xml.Serialization.XmlElementAttribute(typeof(Utlevering), ElementName="Utlevering")]
                public global::System.Collections.Generic.IList<Utlevering> Utlevering {
                    get {
                        if ((this.UtleveringField == null)) {
                            this.UtleveringField = new Xml.Schema.Linq.XTypedList<Utlevering>(
                                    this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.UtleveringField;
                    }
                    set {
                        if ((value == null)) {
                            this.UtleveringField = null;
                        }
                        else {
                            if ((this.UtleveringField == null)) {
                                this.UtleveringField = Xml.Schema.Linq.XTypedList<Utlevering>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                Xml.Schema.Linq.XTypedServices.SetList<Utlevering>(this.UtleveringField, value);
                            }
                        }
                    }
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                    get {
                        return global::System.Xml.Linq.XName.Get("FIBBehandling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                    get {
                        return Xml.Schema.Linq.SchemaOrigin.Fragment;
                    }
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                public override Xml.Schema.Linq.XTypedElement Clone() {
                    return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<FIBBehandlingLocalType>(this);
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(System.DateTime));
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Seponering));
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Prescription));
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(PrescriptionDetailsLocalType));
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Utlevering));
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                    return contentModel;
                }
                
                public string TreatmentId {
                    get {
                        return this.LibId;
                    }
                }
                
                public global::System.Collections.Generic.List<IPrescriptionData> PrescriptionData {
                    get {
                        if ((this.Prescription == null)) {
                            return null;
                        }
                        return this.Prescription.Select<Prescription, IPrescriptionData>(x => x).ToList();
                    }
                }
                
                public global::System.Collections.Generic.List<IReseptData> ReseptData {
                    get {
                        if ((this.PrescriptionDetails == null) || (this.PrescriptionDetails.HandelsvareForskrivningsInfo == null)) {
                            return null;
                        }
                        return this.PrescriptionDetails.HandelsvareForskrivningsInfo.Select<HandelsvareForskrivningsInfo, IReseptData>(x => x).ToList();
                    }
                }
                
                public TreatmentType TreatmentType {
                    get {
                        return global::dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.TreatmentType.FIb;
                    }
                }
                
                /// <summary>
                ///Lokal type</summary>
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
                public class PrescriptionDetailsLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    private Xml.Schema.Linq.XTypedList<HandelsvareForskrivningsInfo> HandelsvareForskrivningsInfoField;
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    private static Xml.Schema.Linq.ContentModelEntity contentModel;
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    public static explicit operator PrescriptionDetailsLocalType(global::System.Xml.Linq.XElement xe) {
                        return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PrescriptionDetailsLocalType>(xe, LinqToXsdTypeManager.Instance);
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    static PrescriptionDetailsLocalType() {
                        localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
                        BuildElementDictionary();
                        contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                    new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("HandelsvareForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    public PrescriptionDetailsLocalType() {
                    }
                    
                    /// <summary>
                    ///Handelsvare (kun for resepter og utleveringer)</summary>
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    [global::System.Xml.Serialization.XmlElementAttribute(typeof(HandelsvareForskrivningsInfo), ElementName="HandelsvareForskrivningsInfo")]
                    public global::System.Collections.Generic.IList<HandelsvareForskrivningsInfo> HandelsvareForskrivningsInfo {
                        get {
                            if ((HandelsvareForskrivningsInfoField == null)) {
                                HandelsvareForskrivningsInfoField = new Xml.Schema.Linq.XTypedList<HandelsvareForskrivningsInfo>(
                                        this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("HandelsvareForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            return HandelsvareForskrivningsInfoField;
                        }
                        set {
                            if ((value == null)) {
                                HandelsvareForskrivningsInfoField = null;
                            }
                            else {
                                if ((HandelsvareForskrivningsInfoField == null)) {
                                    HandelsvareForskrivningsInfoField = Xml.Schema.Linq.XTypedList<HandelsvareForskrivningsInfo>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("HandelsvareForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                                }
                                else {
                                    Xml.Schema.Linq.XTypedServices.SetList<HandelsvareForskrivningsInfo>(HandelsvareForskrivningsInfoField, value);
                                }
                            }
                        }
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                        get {
                            return localElementDictionary;
                        }
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                        get {
                            return global::System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                        }
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                        get {
                            return Xml.Schema.Linq.SchemaOrigin.Fragment;
                        }
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                    Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                        get {
                            return LinqToXsdTypeManager.Instance;
                        }
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    public override Xml.Schema.Linq.XTypedElement Clone() {
                        return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<PrescriptionDetailsLocalType>(this);
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    private static void BuildElementDictionary() {
                        localElementDictionary.Add(global::System.Xml.Linq.XName.Get("HandelsvareForskrivningsInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(HandelsvareForskrivningsInfo));
                    }
                    
                    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                    Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                        return contentModel;
                    }
                }
            }
            
            /// <summary>
            ///Lokal type</summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
            [global::System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
            public partial class VaksineBehandlingLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData, dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ITreatment {
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private Xml.Schema.Linq.XTypedList<Prescription> PrescriptionField;
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private Xml.Schema.Linq.XTypedList<Utlevering> UtleveringField;
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private Xml.Schema.Linq.XTypedList<SlvSvar> SlvSvarField;
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private static Xml.Schema.Linq.ContentModelEntity contentModel;
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                public static explicit operator VaksineBehandlingLocalType(global::System.Xml.Linq.XElement xe) {
                    return Xml.Schema.Linq.XTypedServices.ToXTypedElement<VaksineBehandlingLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                static VaksineBehandlingLocalType() {
                    localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
                    BuildElementDictionary();
                    contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), 
                                new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SlvSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                public VaksineBehandlingLocalType() {
                }
                
                /// <summary>
                ///SLV-spesifikt felt. Skal inneholde DocumentId for tilhørende Vaksine-forskrivning</summary>
                [global::System.Xml.Serialization.XmlElementAttribute(ElementName="LibId")]
                public string LibId {
                    get {
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        this.SetElement(global::System.Xml.Linq.XName.Get("LibId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                ///Starten på behandlingen</summary>
                [global::System.Xml.Serialization.XmlElementAttribute(ElementName="DatoOppstart")]
                public System.DateTime DatoOppstart {
                    get {
                        return Xml.Schema.Linq.XTypedServices.ParseValue<System.DateTime>(this.GetElement(global::System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
                    }
                    set {
                        this.SetElement(global::System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
                    }
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Xml.Serialization.XmlElementAttribute(typeof(Prescription), ElementName="Prescription")]
                public global::System.Collections.Generic.IList<Prescription> Prescription {
                    get {
                        if ((this.PrescriptionField == null)) {
                            this.PrescriptionField = new Xml.Schema.Linq.XTypedList<Prescription>(
                                    this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        return this.PrescriptionField;
                    }
                    set {
                        if ((value == null)) {
                            this.PrescriptionField = null;
                        }
                        else {
                            if ((this.PrescriptionField == null)) {
                                this.PrescriptionField = Xml.Schema.Linq.XTypedList<Prescription>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                            }
                            else {
                                Xml.Schema.Linq.XTypedServices.SetList<Prescription>(this.PrescriptionField, value);
                            }
                        }
                    }
                }
                
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "2.9.27.0")]
                [global::System.Xml.Serialization.XmlElementAttribute(ElementName="PrescriptionDetails")]
                public PrescriptionDetailsLocalType PrescriptionDetails {
                    get {
                        return ((PrescriptionDetailsLocalType)(this.GetElement(global::System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                    }
                    set {
                        this.SetElement(global::System.Xml.Linq.XName.Get("PrescriptionDetails", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                    }
                }
            }
        }
    }
}
#pragma warning restore 1591
