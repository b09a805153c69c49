namespace FM.Core.Repositories.FestWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class typeVarePrisVare
    {

        private CV typeField;

        private MO prisField;

        private System.DateTime gyldigFraDatoField;

        private bool gyldigFraDatoFieldSpecified;

        private System.DateTime gyldigTilDatoField;

        private bool gyldigTilDatoFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public CV Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public MO Pris
        {
            get
            {
                return this.prisField;
            }
            set
            {
                this.prisField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 2)]
        public System.DateTime GyldigFraDato
        {
            get
            {
                return this.gyldigFraDatoField;
            }
            set
            {
                this.gyldigFraDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigFraDatoSpecified
        {
            get
            {
                return this.gyldigFraDatoFieldSpecified;
            }
            set
            {
                this.gyldigFraDatoFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 3)]
        public System.DateTime GyldigTilDato
        {
            get
            {
                return this.gyldigTilDatoField;
            }
            set
            {
                this.gyldigTilDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigTilDatoSpecified
        {
            get
            {
                return this.gyldigTilDatoFieldSpecified;
            }
            set
            {
                this.gyldigTilDatoFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds")]
    public class MO
    {

        private decimal vField;

        private bool vFieldSpecified;

        private string uField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal V
        {
            get
            {
                return this.vField;
            }
            set
            {
                this.vField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VSpecified
        {
            get
            {
                return this.vFieldSpecified;
            }
            set
            {
                this.vFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "token")]
        public string U
        {
            get
            {
                return this.uField;
            }
            set
            {
                this.uField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class typeVareRefusjon
    {

        private string[] refRefusjonsgruppeField;

        private System.DateTime gyldigFraDatoField;

        private System.DateTime forskrivesTilDatoField;

        private bool forskrivesTilDatoFieldSpecified;

        private System.DateTime utleveresTilDatoField;

        private bool utleveresTilDatoFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("RefRefusjonsgruppe", DataType = "IDREF", Order = 0)]
        public string[] RefRefusjonsgruppe
        {
            get
            {
                return this.refRefusjonsgruppeField;
            }
            set
            {
                this.refRefusjonsgruppeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 1)]
        public System.DateTime GyldigFraDato
        {
            get
            {
                return this.gyldigFraDatoField;
            }
            set
            {
                this.gyldigFraDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 2)]
        public System.DateTime ForskrivesTilDato
        {
            get
            {
                return this.forskrivesTilDatoField;
            }
            set
            {
                this.forskrivesTilDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForskrivesTilDatoSpecified
        {
            get
            {
                return this.forskrivesTilDatoFieldSpecified;
            }
            set
            {
                this.forskrivesTilDatoFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 3)]
        public System.DateTime UtleveresTilDato
        {
            get
            {
                return this.utleveresTilDatoField;
            }
            set
            {
                this.utleveresTilDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UtleveresTilDatoSpecified
        {
            get
            {
                return this.utleveresTilDatoFieldSpecified;
            }
            set
            {
                this.utleveresTilDatoFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds")]
    public class URL
    {

        private string vField;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "anyURI")]
        public string V
        {
            get
            {
                return this.vField;
            }
            set
            {
                this.vField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class typeLegemiddel
    {

        private CV atcField;

        private string navnFormStyrkeField;

        private CS reseptgruppeField;

        private CV legemiddelformKortField;

        private string[] refVilkarField;

        private CS preparattypeField;

        private CS typeSoknadSlvField;

        private bool opioidsoknadField;

        private bool opioidsoknadFieldSpecified;

        private typeLegemiddelRefusjon[] refusjonField;

        private typeLegemiddelPakningByttegruppe pakningByttegruppeField;

        private typeLegemiddelAdministreringLegemiddel administreringLegemiddelField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public CV Atc
        {
            get
            {
                return this.atcField;
            }
            set
            {
                this.atcField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string NavnFormStyrke
        {
            get
            {
                return this.navnFormStyrkeField;
            }
            set
            {
                this.navnFormStyrkeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public CS Reseptgruppe
        {
            get
            {
                return this.reseptgruppeField;
            }
            set
            {
                this.reseptgruppeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public CV LegemiddelformKort
        {
            get
            {
                return this.legemiddelformKortField;
            }
            set
            {
                this.legemiddelformKortField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RefVilkar", DataType = "IDREF", Order = 4)]
        public string[] RefVilkar
        {
            get
            {
                return this.refVilkarField;
            }
            set
            {
                this.refVilkarField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public CS Preparattype
        {
            get
            {
                return this.preparattypeField;
            }
            set
            {
                this.preparattypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public CS TypeSoknadSlv
        {
            get
            {
                return this.typeSoknadSlvField;
            }
            set
            {
                this.typeSoknadSlvField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public bool Opioidsoknad
        {
            get
            {
                return this.opioidsoknadField;
            }
            set
            {
                this.opioidsoknadField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpioidsoknadSpecified
        {
            get
            {
                return this.opioidsoknadFieldSpecified;
            }
            set
            {
                this.opioidsoknadFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Refusjon", Order = 8)]
        public typeLegemiddelRefusjon[] Refusjon
        {
            get
            {
                return this.refusjonField;
            }
            set
            {
                this.refusjonField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public typeLegemiddelPakningByttegruppe PakningByttegruppe
        {
            get
            {
                return this.pakningByttegruppeField;
            }
            set
            {
                this.pakningByttegruppeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public typeLegemiddelAdministreringLegemiddel AdministreringLegemiddel
        {
            get
            {
                return this.administreringLegemiddelField;
            }
            set
            {
                this.administreringLegemiddelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class typeLegemiddelRefusjon
    {

        private string[] refRefusjonsgruppeField;

        private System.DateTime gyldigFraDatoField;

        private System.DateTime forskrivesTilDatoField;

        private bool forskrivesTilDatoFieldSpecified;

        private System.DateTime utleveresTilDatoField;

        private bool utleveresTilDatoFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("RefRefusjonsgruppe", DataType = "IDREF", Order = 0)]
        public string[] RefRefusjonsgruppe
        {
            get
            {
                return this.refRefusjonsgruppeField;
            }
            set
            {
                this.refRefusjonsgruppeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 1)]
        public System.DateTime GyldigFraDato
        {
            get
            {
                return this.gyldigFraDatoField;
            }
            set
            {
                this.gyldigFraDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 2)]
        public System.DateTime ForskrivesTilDato
        {
            get
            {
                return this.forskrivesTilDatoField;
            }
            set
            {
                this.forskrivesTilDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForskrivesTilDatoSpecified
        {
            get
            {
                return this.forskrivesTilDatoFieldSpecified;
            }
            set
            {
                this.forskrivesTilDatoFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 3)]
        public System.DateTime UtleveresTilDato
        {
            get
            {
                return this.utleveresTilDatoField;
            }
            set
            {
                this.utleveresTilDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UtleveresTilDatoSpecified
        {
            get
            {
                return this.utleveresTilDatoFieldSpecified;
            }
            set
            {
                this.utleveresTilDatoFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class typeLegemiddelPakningByttegruppe
    {

        private string refByttegruppeField;

        private System.DateTime gyldigFraDatoField;

        private bool gyldigFraDatoFieldSpecified;

        private System.DateTime gyldigTilDatoField;

        private bool gyldigTilDatoFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "IDREF", Order = 0)]
        public string RefByttegruppe
        {
            get
            {
                return this.refByttegruppeField;
            }
            set
            {
                this.refByttegruppeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 1)]
        public System.DateTime GyldigFraDato
        {
            get
            {
                return this.gyldigFraDatoField;
            }
            set
            {
                this.gyldigFraDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigFraDatoSpecified
        {
            get
            {
                return this.gyldigFraDatoFieldSpecified;
            }
            set
            {
                this.gyldigFraDatoFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date", Order = 2)]
        public System.DateTime GyldigTilDato
        {
            get
            {
                return this.gyldigTilDatoField;
            }
            set
            {
                this.gyldigTilDatoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigTilDatoSpecified
        {
            get
            {
                return this.gyldigTilDatoFieldSpecified;
            }
            set
            {
                this.gyldigTilDatoFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class typeLegemiddelAdministreringLegemiddel
    {

        private bool blandingsveskeField;

        private bool blandingsveskeFieldSpecified;

        private string[] refBlandingsveskeField;

        private CV[] administrasjonsveiField;

        private CS kanKnusesField;

        private CS kanApnesField;

        private CS bolusField;

        private CS injeksjonshastighetBolusField;

        private CS delingField;

        private CV[] enhetDoseringField;

        private CV[] kortdoseField;

        private CV[] forhandsregelInntakField;

        private CV[] bruksomradeEtikettField;

        private CV dosEnhetForordningField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool Blandingsveske
        {
            get
            {
                return this.blandingsveskeField;
            }
            set
            {
                this.blandingsveskeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlandingsveskeSpecified
        {
            get
            {
                return this.blandingsveskeFieldSpecified;
            }
            set
            {
                this.blandingsveskeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RefBlandingsveske", DataType = "IDREF", Order = 1)]
        public string[] RefBlandingsveske
        {
            get
            {
                return this.refBlandingsveskeField;
            }
            set
            {
                this.refBlandingsveskeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Administrasjonsvei", Order = 2)]
        public CV[] Administrasjonsvei
        {
            get
            {
                return this.administrasjonsveiField;
            }
            set
            {
                this.administrasjonsveiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public CS KanKnuses
        {
            get
            {
                return this.kanKnusesField;
            }
            set
            {
                this.kanKnusesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public CS KanApnes
        {
            get
            {
                return this.kanApnesField;
            }
            set
            {
                this.kanApnesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public CS Bolus
        {
            get
            {
                return this.bolusField;
            }
            set
            {
                this.bolusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public CS InjeksjonshastighetBolus
        {
            get
            {
                return this.injeksjonshastighetBolusField;
            }
            set
            {
                this.injeksjonshastighetBolusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public CS Deling
        {
            get
            {
                return this.delingField;
            }
            set
            {
                this.delingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("EnhetDosering", Order = 8)]
        public CV[] EnhetDosering
        {
            get
            {
                return this.enhetDoseringField;
            }
            set
            {
                this.enhetDoseringField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Kortdose", Order = 9)]
        public CV[] Kortdose
        {
            get
            {
                return this.kortdoseField;
            }
            set
            {
                this.kortdoseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ForhandsregelInntak", Order = 10)]
        public CV[] ForhandsregelInntak
        {
            get
            {
                return this.forhandsregelInntakField;
            }
            set
            {
                this.forhandsregelInntakField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("BruksomradeEtikett", Order = 11)]
        public CV[] BruksomradeEtikett
        {
            get
            {
                return this.bruksomradeEtikettField;
            }
            set
            {
                this.bruksomradeEtikettField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public CV DosEnhetForordning
        {
            get
            {
                return this.dosEnhetForordningField;
            }
            set
            {
                this.dosEnhetForordningField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds")]
    public class PQ
    {

        private double vField;

        private bool vFieldSpecified;

        private string uField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double V
        {
            get
            {
                return this.vField;
            }
            set
            {
                this.vField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VSpecified
        {
            get
            {
                return this.vFieldSpecified;
            }
            set
            {
                this.vFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "token")]
        public string U
        {
            get
            {
                return this.uField;
            }
            set
            {
                this.uField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class typeDose
    {

        private PQ mengdeField;

        private PQ intervallField;

        private typeDoseInfusjonshastighet infusjonshastighetField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public PQ Mengde
        {
            get
            {
                return this.mengdeField;
            }
            set
            {
                this.mengdeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public PQ Intervall
        {
            get
            {
                return this.intervallField;
            }
            set
            {
                this.intervallField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public typeDoseInfusjonshastighet Infusjonshastighet
        {
            get
            {
                return this.infusjonshastighetField;
            }
            set
            {
                this.infusjonshastighetField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class typeDoseInfusjonshastighet
    {

        private PQ volumField;

        private CS tidsenhetField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public PQ Volum
        {
            get
            {
                return this.volumField;
            }
            set
            {
                this.volumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public CS Tidsenhet
        {
            get
            {
                return this.tidsenhetField;
            }
            set
            {
                this.tidsenhetField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds")]
    public class TS
    {

        private string vField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string V
        {
            get
            {
                return this.vField;
            }
            set
            {
                this.vField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KatStrDoseringOppfStrDosering))]
    public class typeEnkeltoppforingFest
    {

        private string idField;

        private System.DateTime tidspunktField;

        private CS statusField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "ID", Order = 0)]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public System.DateTime Tidspunkt
        {
            get
            {
                return this.tidspunktField;
            }
            set
            {
                this.tidspunktField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public CS Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class KatStrDoseringOppfStrDosering : typeEnkeltoppforingFest
    {

        private KatStrDoseringOppfStrDoseringKortdose kortdoseField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public KatStrDoseringOppfStrDoseringKortdose Kortdose
        {
            get
            {
                return this.kortdoseField;
            }
            set
            {
                this.kortdoseField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class KatStrDoseringOppfStrDoseringKortdose
    {

        private CV kortdoseField;

        private string beskrivelseTermField;

        private KatStrDoseringOppfStrDoseringKortdoseLegemiddelforbruk[] legemiddelforbrukField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public CV Kortdose
        {
            get
            {
                return this.kortdoseField;
            }
            set
            {
                this.kortdoseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string BeskrivelseTerm
        {
            get
            {
                return this.beskrivelseTermField;
            }
            set
            {
                this.beskrivelseTermField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Legemiddelforbruk", Order = 2)]
        public KatStrDoseringOppfStrDoseringKortdoseLegemiddelforbruk[] Legemiddelforbruk
        {
            get
            {
                return this.legemiddelforbrukField;
            }
            set
            {
                this.legemiddelforbrukField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class KatStrDoseringOppfStrDoseringKortdoseLegemiddelforbruk
    {

        private int lopenrField;

        private decimal mengdeField;

        private string periodeField;

        private int iterasjonerField;

        private bool iterasjonerFieldSpecified;

        private Dosering doseringField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public int Lopenr
        {
            get
            {
                return this.lopenrField;
            }
            set
            {
                this.lopenrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public decimal Mengde
        {
            get
            {
                return this.mengdeField;
            }
            set
            {
                this.mengdeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "duration", Order = 2)]
        public string Periode
        {
            get
            {
                return this.periodeField;
            }
            set
            {
                this.periodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public int Iterasjoner
        {
            get
            {
                return this.iterasjonerField;
            }
            set
            {
                this.iterasjonerField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IterasjonerSpecified
        {
            get
            {
                return this.iterasjonerFieldSpecified;
            }
            set
            {
                this.iterasjonerFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08", Order = 4)]
        public Dosering Dosering
        {
            get
            {
                return this.doseringField;
            }
            set
            {
                this.doseringField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class Dosering
    {

        private TS starttidspunktField;

        private TS sluttidspunktField;

        private DoseringDoseringsregel doseringsregelField;

        private typeDose[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public TS Starttidspunkt
        {
            get
            {
                return this.starttidspunktField;
            }
            set
            {
                this.starttidspunktField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public TS Sluttidspunkt
        {
            get
            {
                return this.sluttidspunktField;
            }
            set
            {
                this.sluttidspunktField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public DoseringDoseringsregel Doseringsregel
        {
            get
            {
                return this.doseringsregelField;
            }
            set
            {
                this.doseringsregelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DoseEtterBehov", typeof(DoseringDoseEtterBehov), Order = 3)]
        [System.Xml.Serialization.XmlElementAttribute("DoseFastTidspunkt", typeof(DoseringDoseFastTidspunkt), Order = 3)]
        public typeDose[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class DoseringDoseringsregel
    {

        private CS doseresEtterField;

        private string merknadField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public CS DoseresEtter
        {
            get
            {
                return this.doseresEtterField;
            }
            set
            {
                this.doseresEtterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Merknad
        {
            get
            {
                return this.merknadField;
            }
            set
            {
                this.merknadField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class DoseringDoseEtterBehov : typeDose
    {

        private PQ doseDognMaksField;

        private PQ doseTidsromMaksField;

        private PQ tidsromField;

        private PQ doseIntervallMinField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public PQ DoseDognMaks
        {
            get
            {
                return this.doseDognMaksField;
            }
            set
            {
                this.doseDognMaksField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public PQ DoseTidsromMaks
        {
            get
            {
                return this.doseTidsromMaksField;
            }
            set
            {
                this.doseTidsromMaksField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public PQ Tidsrom
        {
            get
            {
                return this.tidsromField;
            }
            set
            {
                this.tidsromField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public PQ DoseIntervallMin
        {
            get
            {
                return this.doseIntervallMinField;
            }
            set
            {
                this.doseIntervallMinField = value;
            }
        }
    }
}
