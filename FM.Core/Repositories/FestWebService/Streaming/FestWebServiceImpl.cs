#pragma warning disable 1591

namespace FM.Core.Repositories.FestWebService.Streaming {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kith.no/xmlstds/eresept/m30/2011-01-01")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.kith.no/xmlstds/eresept/m30/2011-01-01", IsNullable=false)]
    public partial class FEST {
        
        private System.DateTime hentetDatoField;
        
        private ArrayOfKatLegemiddelMerkevareOppfLegemiddelMerkevareOppfLegemiddelMerkevare[] katLegemiddelMerkevareField;
        
        private ArrayOfKatLegemiddelpakningOppfLegemiddelpakningOppfLegemiddelpakning[] katLegemiddelpakningField;
        
        private ArrayOfKatVirkestoffOppfVirkestoffOppfVirkestoff[] katVirkestoffField;
        
        private ArrayOfKatLegemiddelVirkestoffOppfLegemiddelVirkestoffOppfLegemiddelVirkestoff[] katLegemiddelVirkestoffField;
        
        private ArrayOfKatHandelsvareOppfHandelsvareOppfHandelsvare[] katHandelsvareField;
        
        private ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnose[] katDiagnoseField;
        
        private ArrayOfKatRefusjonOppfRefusjonOppfRefusjon[] katRefusjonField;
        
        private ArrayOfKatVilkarOppfVilkarOppfVilkar[] katVilkarField;
        
        private ArrayOfKatVarselSlvOppfVarselSlvOppfVarselSlv[] katVarselSlvField;
        
        private ArrayOfKatKodeverkOppfKodeverkOppfKodeverk[] katKodeverkField;
        
        private ArrayOfKatByttegruppeOppfByttegruppeOppfByttegruppe[] katByttegruppeField;
        
        private ArrayOfKatLegemiddeldoseOppfLegemiddeldoseOppfLegemiddeldose[] katLegemiddeldoseField;
        
        private ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjon[] katInteraksjonField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime HentetDato {
            get {
                return this.hentetDatoField;
            }
            set {
                this.hentetDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfLegemiddelMerkevare", IsNullable=false)]
        public ArrayOfKatLegemiddelMerkevareOppfLegemiddelMerkevareOppfLegemiddelMerkevare[] KatLegemiddelMerkevare {
            get {
                return this.katLegemiddelMerkevareField;
            }
            set {
                this.katLegemiddelMerkevareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfLegemiddelpakning", IsNullable=false)]
        public ArrayOfKatLegemiddelpakningOppfLegemiddelpakningOppfLegemiddelpakning[] KatLegemiddelpakning {
            get {
                return this.katLegemiddelpakningField;
            }
            set {
                this.katLegemiddelpakningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfVirkestoff", IsNullable=false)]
        public ArrayOfKatVirkestoffOppfVirkestoffOppfVirkestoff[] KatVirkestoff {
            get {
                return this.katVirkestoffField;
            }
            set {
                this.katVirkestoffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfLegemiddelVirkestoff", IsNullable=false)]
        public ArrayOfKatLegemiddelVirkestoffOppfLegemiddelVirkestoffOppfLegemiddelVirkestoff[] KatLegemiddelVirkestoff {
            get {
                return this.katLegemiddelVirkestoffField;
            }
            set {
                this.katLegemiddelVirkestoffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfHandelsvare", IsNullable=false)]
        public ArrayOfKatHandelsvareOppfHandelsvareOppfHandelsvare[] KatHandelsvare {
            get {
                return this.katHandelsvareField;
            }
            set {
                this.katHandelsvareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfDiagnose", IsNullable=false)]
        public ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnose[] KatDiagnose {
            get {
                return this.katDiagnoseField;
            }
            set {
                this.katDiagnoseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfRefusjon", IsNullable=false)]
        public ArrayOfKatRefusjonOppfRefusjonOppfRefusjon[] KatRefusjon {
            get {
                return this.katRefusjonField;
            }
            set {
                this.katRefusjonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfVilkar", IsNullable=false)]
        public ArrayOfKatVilkarOppfVilkarOppfVilkar[] KatVilkar {
            get {
                return this.katVilkarField;
            }
            set {
                this.katVilkarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfVarselSlv", IsNullable=false)]
        public ArrayOfKatVarselSlvOppfVarselSlvOppfVarselSlv[] KatVarselSlv {
            get {
                return this.katVarselSlvField;
            }
            set {
                this.katVarselSlvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfKodeverk", IsNullable=false)]
        public ArrayOfKatKodeverkOppfKodeverkOppfKodeverk[] KatKodeverk {
            get {
                return this.katKodeverkField;
            }
            set {
                this.katKodeverkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfByttegruppe", IsNullable=false)]
        public ArrayOfKatByttegruppeOppfByttegruppeOppfByttegruppe[] KatByttegruppe {
            get {
                return this.katByttegruppeField;
            }
            set {
                this.katByttegruppeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfLegemiddeldose", IsNullable=false)]
        public ArrayOfKatLegemiddeldoseOppfLegemiddeldoseOppfLegemiddeldose[] KatLegemiddeldose {
            get {
                return this.katLegemiddeldoseField;
            }
            set {
                this.katLegemiddeldoseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfInteraksjon", IsNullable=false)]
        public ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjon[] KatInteraksjon {
            get {
                return this.katInteraksjonField;
            }
            set {
                this.katInteraksjonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.slv.no/20110101/")]
    public partial class M30Response {
        
        private CS returkodeField;
        
        private FEST m30MessageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CS Returkode {
            get {
                return this.returkodeField;
            }
            set {
                this.returkodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FEST M30Message {
            get {
                return this.m30MessageField;
            }
            set {
                this.m30MessageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    public partial class typeVare {
        
        private string nrField;
        
        private string navnField;
        
        private typeVareProduktInfoVare produktInfoVareField;
        
        private typeVareLeverandor leverandorField;
        
        private typeVarePrisVare[] prisVareField;
        
        private typeVareRefusjon refusjonField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Nr {
            get {
                return this.nrField;
            }
            set {
                this.nrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public typeVareProduktInfoVare ProduktInfoVare {
            get {
                return this.produktInfoVareField;
            }
            set {
                this.produktInfoVareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public typeVareLeverandor Leverandor {
            get {
                return this.leverandorField;
            }
            set {
                this.leverandorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PrisVare", Order=4)]
        public typeVarePrisVare[] PrisVare {
            get {
                return this.prisVareField;
            }
            set {
                this.prisVareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public typeVareRefusjon Refusjon {
            get {
                return this.refusjonField;
            }
            set {
                this.refusjonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    public partial class typeVareProduktInfoVare {
        
        private string produktNrField;
        
        private string volumField;
        
        private CV enhetStorrelseField;
        
        private int antPerPakningField;
        
        private string[] refVilkarField;
        
        private bool tillattMerMaksprisField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ProduktNr {
            get {
                return this.produktNrField;
            }
            set {
                this.produktNrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Volum {
            get {
                return this.volumField;
            }
            set {
                this.volumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CV EnhetStorrelse {
            get {
                return this.enhetStorrelseField;
            }
            set {
                this.enhetStorrelseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int AntPerPakning {
            get {
                return this.antPerPakningField;
            }
            set {
                this.antPerPakningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RefVilkar", DataType="IDREF", Order=4)]
        public string[] RefVilkar {
            get {
                return this.refVilkarField;
            }
            set {
                this.refVilkarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool TillattMerMakspris {
            get {
                return this.tillattMerMaksprisField;
            }
            set {
                this.tillattMerMaksprisField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    public partial class typeVareLeverandor {
        
        private string navnField;
        
        private string adresseField;
        
        private string telefonField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Telefon {
            get {
                return this.telefonField;
            }
            set {
                this.telefonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    public partial class typeVarePrisVare {
        
        private CV typeField;
        
        private MO prisField;
        
        private System.DateTime gyldigFraDatoField;
        
        private bool gyldigFraDatoFieldSpecified;
        
        private System.DateTime gyldigTilDatoField;
        
        private bool gyldigTilDatoFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CV Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MO Pris {
            get {
                return this.prisField;
            }
            set {
                this.prisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime GyldigFraDato {
            get {
                return this.gyldigFraDatoField;
            }
            set {
                this.gyldigFraDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigFraDatoSpecified {
            get {
                return this.gyldigFraDatoFieldSpecified;
            }
            set {
                this.gyldigFraDatoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime GyldigTilDato {
            get {
                return this.gyldigTilDatoField;
            }
            set {
                this.gyldigTilDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigTilDatoSpecified {
            get {
                return this.gyldigTilDatoFieldSpecified;
            }
            set {
                this.gyldigTilDatoFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    public partial class typeVareRefusjon {
        
        private string[] refRefusjonsgruppeField;
        
        private System.DateTime gyldigFraDatoField;
        
        private System.DateTime forskrivesTilDatoField;
        
        private bool forskrivesTilDatoFieldSpecified;
        
        private System.DateTime utleveresTilDatoField;
        
        private bool utleveresTilDatoFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("RefRefusjonsgruppe", DataType="IDREF", Order=0)]
        public string[] RefRefusjonsgruppe {
            get {
                return this.refRefusjonsgruppeField;
            }
            set {
                this.refRefusjonsgruppeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime GyldigFraDato {
            get {
                return this.gyldigFraDatoField;
            }
            set {
                this.gyldigFraDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime ForskrivesTilDato {
            get {
                return this.forskrivesTilDatoField;
            }
            set {
                this.forskrivesTilDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForskrivesTilDatoSpecified {
            get {
                return this.forskrivesTilDatoFieldSpecified;
            }
            set {
                this.forskrivesTilDatoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime UtleveresTilDato {
            get {
                return this.utleveresTilDatoField;
            }
            set {
                this.utleveresTilDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UtleveresTilDatoSpecified {
            get {
                return this.utleveresTilDatoFieldSpecified;
            }
            set {
                this.utleveresTilDatoFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kith.no/xmlstds")]
    public partial class URL {
        
        private string vField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string V {
            get {
                return this.vField;
            }
            set {
                this.vField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    public partial class typeLegemiddel {
        
        private CV atcField;
        
        private string navnFormStyrkeField;
        
        private CS reseptgruppeField;
        
        private CV legemiddelformKortField;
        
        private string[] refVilkarField;
        
        private CS preparattypeField;
        
        private CS typeSoknadSlvField;
        
        private bool opioidsoknadField;
        
        private bool opioidsoknadFieldSpecified;
        
        private typeLegemiddelRefusjon refusjonField;
        
        private typeLegemiddelPakningByttegruppe pakningByttegruppeField;
        
        private typeLegemiddelAdministreringLegemiddel administreringLegemiddelField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CV Atc {
            get {
                return this.atcField;
            }
            set {
                this.atcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string NavnFormStyrke {
            get {
                return this.navnFormStyrkeField;
            }
            set {
                this.navnFormStyrkeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CS Reseptgruppe {
            get {
                return this.reseptgruppeField;
            }
            set {
                this.reseptgruppeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CV LegemiddelformKort {
            get {
                return this.legemiddelformKortField;
            }
            set {
                this.legemiddelformKortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RefVilkar", DataType="IDREF", Order=4)]
        public string[] RefVilkar {
            get {
                return this.refVilkarField;
            }
            set {
                this.refVilkarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public CS Preparattype {
            get {
                return this.preparattypeField;
            }
            set {
                this.preparattypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CS TypeSoknadSlv {
            get {
                return this.typeSoknadSlvField;
            }
            set {
                this.typeSoknadSlvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool Opioidsoknad {
            get {
                return this.opioidsoknadField;
            }
            set {
                this.opioidsoknadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpioidsoknadSpecified {
            get {
                return this.opioidsoknadFieldSpecified;
            }
            set {
                this.opioidsoknadFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public typeLegemiddelRefusjon Refusjon {
            get {
                return this.refusjonField;
            }
            set {
                this.refusjonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public typeLegemiddelPakningByttegruppe PakningByttegruppe {
            get {
                return this.pakningByttegruppeField;
            }
            set {
                this.pakningByttegruppeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public typeLegemiddelAdministreringLegemiddel AdministreringLegemiddel {
            get {
                return this.administreringLegemiddelField;
            }
            set {
                this.administreringLegemiddelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    public partial class typeLegemiddelRefusjon {
        
        private string[] refRefusjonsgruppeField;
        
        private System.DateTime gyldigFraDatoField;
        
        private System.DateTime forskrivesTilDatoField;
        
        private bool forskrivesTilDatoFieldSpecified;
        
        private System.DateTime utleveresTilDatoField;
        
        private bool utleveresTilDatoFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("RefRefusjonsgruppe", DataType="IDREF", Order=0)]
        public string[] RefRefusjonsgruppe {
            get {
                return this.refRefusjonsgruppeField;
            }
            set {
                this.refRefusjonsgruppeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime GyldigFraDato {
            get {
                return this.gyldigFraDatoField;
            }
            set {
                this.gyldigFraDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime ForskrivesTilDato {
            get {
                return this.forskrivesTilDatoField;
            }
            set {
                this.forskrivesTilDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForskrivesTilDatoSpecified {
            get {
                return this.forskrivesTilDatoFieldSpecified;
            }
            set {
                this.forskrivesTilDatoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime UtleveresTilDato {
            get {
                return this.utleveresTilDatoField;
            }
            set {
                this.utleveresTilDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UtleveresTilDatoSpecified {
            get {
                return this.utleveresTilDatoFieldSpecified;
            }
            set {
                this.utleveresTilDatoFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    public partial class typeLegemiddelPakningByttegruppe {
        
        private string refByttegruppeField;
        
        private System.DateTime gyldigFraDatoField;
        
        private bool gyldigFraDatoFieldSpecified;
        
        private System.DateTime gyldigTilDatoField;
        
        private bool gyldigTilDatoFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF", Order=0)]
        public string RefByttegruppe {
            get {
                return this.refByttegruppeField;
            }
            set {
                this.refByttegruppeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime GyldigFraDato {
            get {
                return this.gyldigFraDatoField;
            }
            set {
                this.gyldigFraDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigFraDatoSpecified {
            get {
                return this.gyldigFraDatoFieldSpecified;
            }
            set {
                this.gyldigFraDatoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime GyldigTilDato {
            get {
                return this.gyldigTilDatoField;
            }
            set {
                this.gyldigTilDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigTilDatoSpecified {
            get {
                return this.gyldigTilDatoFieldSpecified;
            }
            set {
                this.gyldigTilDatoFieldSpecified = value;
            }
        }
    }
}

#pragma warning restore 1591
