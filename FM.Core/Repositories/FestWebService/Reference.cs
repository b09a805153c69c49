namespace FM.Core.Repositories.FestWebService {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class DoseringDoseFastTidspunkt : typeDose {
        
        private System.DateTime klokkeslettField;
        
        private bool klokkeslettFieldSpecified;
        
        private CS tidsomradeField;
        
        private bool gisEksaktField;
        
        private DoseringDoseFastTidspunktFastDose fastDoseField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=0)]
        public System.DateTime Klokkeslett {
            get {
                return this.klokkeslettField;
            }
            set {
                this.klokkeslettField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KlokkeslettSpecified {
            get {
                return this.klokkeslettFieldSpecified;
            }
            set {
                this.klokkeslettFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CS Tidsomrade {
            get {
                return this.tidsomradeField;
            }
            set {
                this.tidsomradeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool GisEksakt {
            get {
                return this.gisEksaktField;
            }
            set {
                this.gisEksaktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DoseringDoseFastTidspunktFastDose FastDose {
            get {
                return this.fastDoseField;
            }
            set {
                this.fastDoseField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class DoseringDoseFastTidspunktFastDose {
        
        private CS[] fasteUkedagerField;
        
        private int dagerPaField;
        
        private bool dagerPaFieldSpecified;
        
        private int dagerAvField;
        
        private bool dagerAvFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("FasteUkedager", Order=0)]
        public CS[] FasteUkedager {
            get {
                return this.fasteUkedagerField;
            }
            set {
                this.fasteUkedagerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int DagerPa {
            get {
                return this.dagerPaField;
            }
            set {
                this.dagerPaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DagerPaSpecified {
            get {
                return this.dagerPaFieldSpecified;
            }
            set {
                this.dagerPaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int DagerAv {
            get {
                return this.dagerAvField;
            }
            set {
                this.dagerAvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DagerAvSpecified {
            get {
                return this.dagerAvFieldSpecified;
            }
            set {
                this.dagerAvFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08", IsNullable=false)]
    public class FEST {
        
        private System.DateTime hentetDatoField;
        
        private System.DateTime gyldigFradatoHelfoField;
        
        private bool gyldigFradatoHelfoFieldSpecified;
        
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
        
        private KatStrDoseringOppfStrDosering[] katStrDoseringField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime HentetDato {
            get {
                return this.hentetDatoField;
            }
            set {
                this.hentetDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime GyldigFradatoHelfo {
            get {
                return this.gyldigFradatoHelfoField;
            }
            set {
                this.gyldigFradatoHelfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GyldigFradatoHelfoSpecified {
            get {
                return this.gyldigFradatoHelfoFieldSpecified;
            }
            set {
                this.gyldigFradatoHelfoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfLegemiddelMerkevare", IsNullable=false)]
        public ArrayOfKatLegemiddelMerkevareOppfLegemiddelMerkevareOppfLegemiddelMerkevare[] KatLegemiddelMerkevare {
            get {
                return this.katLegemiddelMerkevareField;
            }
            set {
                this.katLegemiddelMerkevareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfLegemiddelpakning", IsNullable=false)]
        public ArrayOfKatLegemiddelpakningOppfLegemiddelpakningOppfLegemiddelpakning[] KatLegemiddelpakning {
            get {
                return this.katLegemiddelpakningField;
            }
            set {
                this.katLegemiddelpakningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfVirkestoff", IsNullable=false)]
        public ArrayOfKatVirkestoffOppfVirkestoffOppfVirkestoff[] KatVirkestoff {
            get {
                return this.katVirkestoffField;
            }
            set {
                this.katVirkestoffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfLegemiddelVirkestoff", IsNullable=false)]
        public ArrayOfKatLegemiddelVirkestoffOppfLegemiddelVirkestoffOppfLegemiddelVirkestoff[] KatLegemiddelVirkestoff {
            get {
                return this.katLegemiddelVirkestoffField;
            }
            set {
                this.katLegemiddelVirkestoffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfHandelsvare", IsNullable=false)]
        public ArrayOfKatHandelsvareOppfHandelsvareOppfHandelsvare[] KatHandelsvare {
            get {
                return this.katHandelsvareField;
            }
            set {
                this.katHandelsvareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfDiagnose", IsNullable=false)]
        public ArrayOfKatDiagnoseOppfDiagnoseOppfDiagnose[] KatDiagnose {
            get {
                return this.katDiagnoseField;
            }
            set {
                this.katDiagnoseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfRefusjon", IsNullable=false)]
        public ArrayOfKatRefusjonOppfRefusjonOppfRefusjon[] KatRefusjon {
            get {
                return this.katRefusjonField;
            }
            set {
                this.katRefusjonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfVilkar", IsNullable=false)]
        public ArrayOfKatVilkarOppfVilkarOppfVilkar[] KatVilkar {
            get {
                return this.katVilkarField;
            }
            set {
                this.katVilkarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfVarselSlv", IsNullable=false)]
        public ArrayOfKatVarselSlvOppfVarselSlvOppfVarselSlv[] KatVarselSlv {
            get {
                return this.katVarselSlvField;
            }
            set {
                this.katVarselSlvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfKodeverk", IsNullable=false)]
        public ArrayOfKatKodeverkOppfKodeverkOppfKodeverk[] KatKodeverk {
            get {
                return this.katKodeverkField;
            }
            set {
                this.katKodeverkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfByttegruppe", IsNullable=false)]
        public ArrayOfKatByttegruppeOppfByttegruppeOppfByttegruppe[] KatByttegruppe {
            get {
                return this.katByttegruppeField;
            }
            set {
                this.katByttegruppeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfLegemiddeldose", IsNullable=false)]
        public ArrayOfKatLegemiddeldoseOppfLegemiddeldoseOppfLegemiddeldose[] KatLegemiddeldose {
            get {
                return this.katLegemiddeldoseField;
            }
            set {
                this.katLegemiddeldoseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfInteraksjon", IsNullable=false)]
        public ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjon[] KatInteraksjon {
            get {
                return this.katInteraksjonField;
            }
            set {
                this.katInteraksjonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OppfStrDosering", IsNullable=false)]
        public KatStrDoseringOppfStrDosering[] KatStrDosering {
            get {
                return this.katStrDoseringField;
            }
            set {
                this.katStrDoseringField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatLegemiddelMerkevareOppfLegemiddelMerkevareOppfLegemiddelMerkevare : typeEnkeltoppforingFest {
        
        private LegemiddelMerkevare legemiddelMerkevareField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08", Order=0)]
        public LegemiddelMerkevare LegemiddelMerkevare {
            get {
                return this.legemiddelMerkevareField;
            }
            set {
                this.legemiddelMerkevareField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelMerkevare : typeLegemiddel {
        
        private string idField;
        
        private string varenavnField;
        
        private string legemiddelformLangField;
        
        private LegemiddelMerkevareSortertVirkestoffMedStyrke[] sortertVirkestoffMedStyrkeField;
        
        private CS smakField;
        
        private string[] refvirkestoffField;
        
        private LegemiddelMerkevareProduktInfo produktInfoField;
        
        private LegemiddelMerkevareReseptgyldighet[] reseptgyldighetField;
        
        private LegemiddelMerkevareHjelpestoff[] hjelpestoffField;
        
        private LegemiddelMerkevarePreparatomtaleavsnitt[] preparatomtaleavsnittField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="ID", Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Varenavn {
            get {
                return this.varenavnField;
            }
            set {
                this.varenavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LegemiddelformLang {
            get {
                return this.legemiddelformLangField;
            }
            set {
                this.legemiddelformLangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SortertVirkestoffMedStyrke", Order=3)]
        public LegemiddelMerkevareSortertVirkestoffMedStyrke[] SortertVirkestoffMedStyrke {
            get {
                return this.sortertVirkestoffMedStyrkeField;
            }
            set {
                this.sortertVirkestoffMedStyrkeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CS Smak {
            get {
                return this.smakField;
            }
            set {
                this.smakField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Refvirkestoff", DataType="IDREF", Order=5)]
        public string[] Refvirkestoff {
            get {
                return this.refvirkestoffField;
            }
            set {
                this.refvirkestoffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public LegemiddelMerkevareProduktInfo ProduktInfo {
            get {
                return this.produktInfoField;
            }
            set {
                this.produktInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Reseptgyldighet", Order=7)]
        public LegemiddelMerkevareReseptgyldighet[] Reseptgyldighet {
            get {
                return this.reseptgyldighetField;
            }
            set {
                this.reseptgyldighetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Hjelpestoff", Order=8)]
        public LegemiddelMerkevareHjelpestoff[] Hjelpestoff {
            get {
                return this.hjelpestoffField;
            }
            set {
                this.hjelpestoffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Preparatomtaleavsnitt", Order=9)]
        public LegemiddelMerkevarePreparatomtaleavsnitt[] Preparatomtaleavsnitt {
            get {
                return this.preparatomtaleavsnittField;
            }
            set {
                this.preparatomtaleavsnittField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelMerkevareSortertVirkestoffMedStyrke {
        
        private int sorteringField;
        
        private string refVirkestoffMedStyrkeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Sortering {
            get {
                return this.sorteringField;
            }
            set {
                this.sorteringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF", Order=1)]
        public string RefVirkestoffMedStyrke {
            get {
                return this.refVirkestoffMedStyrkeField;
            }
            set {
                this.refVirkestoffMedStyrkeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelMerkevareProduktInfo {
        
        private bool varseltrekantField;
        
        private bool varseltrekantFieldSpecified;
        
        private string referanseproduktField;
        
        private CV vaksinestandardField;
        
        private string produsentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Varseltrekant {
            get {
                return this.varseltrekantField;
            }
            set {
                this.varseltrekantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VarseltrekantSpecified {
            get {
                return this.varseltrekantFieldSpecified;
            }
            set {
                this.varseltrekantFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Referanseprodukt {
            get {
                return this.referanseproduktField;
            }
            set {
                this.referanseproduktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CV Vaksinestandard {
            get {
                return this.vaksinestandardField;
            }
            set {
                this.vaksinestandardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Produsent {
            get {
                return this.produsentField;
            }
            set {
                this.produsentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelMerkevareReseptgyldighet {
        
        private CS kjonnField;
        
        private string varighetField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CS Kjonn {
            get {
                return this.kjonnField;
            }
            set {
                this.kjonnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="duration", Order=1)]
        public string Varighet {
            get {
                return this.varighetField;
            }
            set {
                this.varighetField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelMerkevareHjelpestoff {
        
        private string navnField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelMerkevarePreparatomtaleavsnitt {
        
        private CS avsnittoverskriftField;
        
        private LegemiddelMerkevarePreparatomtaleavsnittLenke lenkeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CS Avsnittoverskrift {
            get {
                return this.avsnittoverskriftField;
            }
            set {
                this.avsnittoverskriftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LegemiddelMerkevarePreparatomtaleavsnittLenke Lenke {
            get {
                return this.lenkeField;
            }
            set {
                this.lenkeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelMerkevarePreparatomtaleavsnittLenke {
        
        private string beskrivelseField;
        
        private URL wwwField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Beskrivelse {
            get {
                return this.beskrivelseField;
            }
            set {
                this.beskrivelseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public URL Www {
            get {
                return this.wwwField;
            }
            set {
                this.wwwField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public class ArrayOfKatLegemiddelpakningOppfLegemiddelpakningOppfLegemiddelpakning : typeEnkeltoppforingFest {
        
        private Legemiddelpakning legemiddelpakningField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08", Order=0)]
        public Legemiddelpakning Legemiddelpakning {
            get {
                return this.legemiddelpakningField;
            }
            set {
                this.legemiddelpakningField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class Legemiddelpakning : typeLegemiddel {
        
        private string idField;
        
        private string varenrField;
        
        private string eanField;
        
        private bool ikkeKonserveringField;
        
        private bool ikkeKonserveringFieldSpecified;
        
        private CS oppbevaringField;
        
        private LegemiddelpakningPakningsinfo[] pakningsinfoField;
        
        private LegemiddelpakningPakningsinfoResept[] pakningsinfoReseptField;
        
        private LegemiddelpakningPrisVare[] prisVareField;
        
        private LegemiddelpakningMarkedsforingsinfo markedsforingsinfoField;
        
        private LegemiddelpakningPreparatomtaleavsnitt[] preparatomtaleavsnittField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="ID", Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Varenr {
            get {
                return this.varenrField;
            }
            set {
                this.varenrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool IkkeKonservering {
            get {
                return this.ikkeKonserveringField;
            }
            set {
                this.ikkeKonserveringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IkkeKonserveringSpecified {
            get {
                return this.ikkeKonserveringFieldSpecified;
            }
            set {
                this.ikkeKonserveringFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CS Oppbevaring {
            get {
                return this.oppbevaringField;
            }
            set {
                this.oppbevaringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Pakningsinfo", Order=5)]
        public LegemiddelpakningPakningsinfo[] Pakningsinfo {
            get {
                return this.pakningsinfoField;
            }
            set {
                this.pakningsinfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PakningsinfoResept", Order=6)]
        public LegemiddelpakningPakningsinfoResept[] PakningsinfoResept {
            get {
                return this.pakningsinfoReseptField;
            }
            set {
                this.pakningsinfoReseptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PrisVare", Order=7)]
        public LegemiddelpakningPrisVare[] PrisVare {
            get {
                return this.prisVareField;
            }
            set {
                this.prisVareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public LegemiddelpakningMarkedsforingsinfo Markedsforingsinfo {
            get {
                return this.markedsforingsinfoField;
            }
            set {
                this.markedsforingsinfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Preparatomtaleavsnitt", Order=9)]
        public LegemiddelpakningPreparatomtaleavsnitt[] Preparatomtaleavsnitt {
            get {
                return this.preparatomtaleavsnittField;
            }
            set {
                this.preparatomtaleavsnittField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    public class LegemiddelpakningPakningsinfo {
        
        private string refLegemiddelMerkevareField;
        
        private string pakningsstrField;
        
        private CV enhetPakningField;
        
        private CV pakningstypeField;
        
        private int multippelField;
        
        private bool multippelFieldSpecified;
        
        private int antallField;
        
        private bool antallFieldSpecified;
        
        private decimal mengdeField;
        
        private int sorteringField;
        
        private bool sorteringFieldSpecified;
        
        private PQ dDDField;
        
        private decimal statistikkfaktorField;
        
        private bool statistikkfaktorFieldSpecified;
        
        private LegemiddelpakningPakningsinfoPakningskomponent[] pakningskomponentField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF", Order=0)]
        public string RefLegemiddelMerkevare {
            get {
                return this.refLegemiddelMerkevareField;
            }
            set {
                this.refLegemiddelMerkevareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Pakningsstr {
            get {
                return this.pakningsstrField;
            }
            set {
                this.pakningsstrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CV EnhetPakning {
            get {
                return this.enhetPakningField;
            }
            set {
                this.enhetPakningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CV Pakningstype {
            get {
                return this.pakningstypeField;
            }
            set {
                this.pakningstypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int Multippel {
            get {
                return this.multippelField;
            }
            set {
                this.multippelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MultippelSpecified {
            get {
                return this.multippelFieldSpecified;
            }
            set {
                this.multippelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int Antall {
            get {
                return this.antallField;
            }
            set {
                this.antallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AntallSpecified {
            get {
                return this.antallFieldSpecified;
            }
            set {
                this.antallFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal Mengde {
            get {
                return this.mengdeField;
            }
            set {
                this.mengdeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int Sortering {
            get {
                return this.sorteringField;
            }
            set {
                this.sorteringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SorteringSpecified {
            get {
                return this.sorteringFieldSpecified;
            }
            set {
                this.sorteringFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public PQ DDD {
            get {
                return this.dDDField;
            }
            set {
                this.dDDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal Statistikkfaktor {
            get {
                return this.statistikkfaktorField;
            }
            set {
                this.statistikkfaktorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatistikkfaktorSpecified {
            get {
                return this.statistikkfaktorFieldSpecified;
            }
            set {
                this.statistikkfaktorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Pakningskomponent", Order=10)]
        public LegemiddelpakningPakningsinfoPakningskomponent[] Pakningskomponent {
            get {
                return this.pakningskomponentField;
            }
            set {
                this.pakningskomponentField = value;
            }
        }
    }
}
