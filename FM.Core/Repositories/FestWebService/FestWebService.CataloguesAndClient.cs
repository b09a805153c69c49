namespace FM.Core.Repositories.FestWebService
{
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfKatKodeverkOppfKodeverkOppfKodeverk : typeEnkeltoppforingFest {
        
        private ArrayOfKatKodeverkOppfKodeverkOppfKodeverkInfo infoField;
        
        private ArrayOfKatKodeverkOppfKodeverkOppfKodeverkElement[] elementField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ArrayOfKatKodeverkOppfKodeverkOppfKodeverkInfo Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Element", Order=1)]
        public ArrayOfKatKodeverkOppfKodeverkOppfKodeverkElement[] Element {
            get {
                return this.elementField;
            }
            set {
                this.elementField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfKatKodeverkOppfKodeverkOppfKodeverkInfo {
        
        private string idField;
        
        private string betegnelseField;
        
        private string kortnavnField;
        
        private string ansvarligUtgiverField;
        
        private string merknadField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Betegnelse {
            get {
                return this.betegnelseField;
            }
            set {
                this.betegnelseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Kortnavn {
            get {
                return this.kortnavnField;
            }
            set {
                this.kortnavnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AnsvarligUtgiver {
            get {
                return this.ansvarligUtgiverField;
            }
            set {
                this.ansvarligUtgiverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Merknad {
            get {
                return this.merknadField;
            }
            set {
                this.merknadField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfKatKodeverkOppfKodeverkOppfKodeverkElement {
        
        private string idField;
        
        private string parentIdField;
        
        private string kodeField;
        
        private ArrayOfKatKodeverkOppfKodeverkOppfKodeverkElementTerm[] termField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="ID", Order=0)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF", Order=1)]
        public string ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Kode {
            get {
                return this.kodeField;
            }
            set {
                this.kodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Term", Order=3)]
        public ArrayOfKatKodeverkOppfKodeverkOppfKodeverkElementTerm[] Term {
            get {
                return this.termField;
            }
            set {
                this.termField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfKatKodeverkOppfKodeverkOppfKodeverkElementTerm {
        
        private string termField;
        
        private string beskrivelseTermField;
        
        private CS sprakField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Term {
            get {
                return this.termField;
            }
            set {
                this.termField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BeskrivelseTerm {
            get {
                return this.beskrivelseTermField;
            }
            set {
                this.beskrivelseTermField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CS Sprak {
            get {
                return this.sprakField;
            }
            set {
                this.sprakField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfKatByttegruppeOppfByttegruppeOppfByttegruppe : typeEnkeltoppforingFest {
        
        private ArrayOfKatByttegruppeOppfByttegruppeOppfByttegruppeByttegruppe byttegruppeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ArrayOfKatByttegruppeOppfByttegruppeOppfByttegruppeByttegruppe Byttegruppe {
            get {
                return this.byttegruppeField;
            }
            set {
                this.byttegruppeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfKatByttegruppeOppfByttegruppeOppfByttegruppeByttegruppe {
        
        private string idField;
        
        private CS kodeField;
        
        private bool merknadTilByttbarhetField;
        
        private string beskrivelseByttbarhetField;
        
        private System.DateTime gyldigFraDatoField;
        
        private bool gyldigFraDatoFieldSpecified;
        
        private System.DateTime gyldigTilDatoField;
        
        private bool gyldigTilDatoFieldSpecified;
        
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
        public CS Kode {
            get {
                return this.kodeField;
            }
            set {
                this.kodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool MerknadTilByttbarhet {
            get {
                return this.merknadTilByttbarhetField;
            }
            set {
                this.merknadTilByttbarhetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string BeskrivelseByttbarhet {
            get {
                return this.beskrivelseByttbarhetField;
            }
            set {
                this.beskrivelseByttbarhetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=4)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=5)]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfKatLegemiddeldoseOppfLegemiddeldoseOppfLegemiddeldose : typeEnkeltoppforingFest {
        
        private Legemiddeldose legemiddeldoseField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08", Order=0)]
        public Legemiddeldose Legemiddeldose {
            get {
                return this.legemiddeldoseField;
            }
            set {
                this.legemiddeldoseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Legemiddeldose : typeLegemiddel {
        
        private string idField;
        
        private string lmrLopenrField;
        
        private PQ mengdeField;
        
        private CV pakningstypeField;
        
        private string refLegemiddelMerkevareField;
        
        private string[] refPakningField;
        
        private LegemiddeldosePakningskomponent[] pakningskomponentField;
        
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
        public string LmrLopenr {
            get {
                return this.lmrLopenrField;
            }
            set {
                this.lmrLopenrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PQ Mengde {
            get {
                return this.mengdeField;
            }
            set {
                this.mengdeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF", Order=4)]
        public string RefLegemiddelMerkevare {
            get {
                return this.refLegemiddelMerkevareField;
            }
            set {
                this.refLegemiddelMerkevareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RefPakning", DataType="IDREF", Order=5)]
        public string[] RefPakning {
            get {
                return this.refPakningField;
            }
            set {
                this.refPakningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Pakningskomponent", Order=6)]
        public LegemiddeldosePakningskomponent[] Pakningskomponent {
            get {
                return this.pakningskomponentField;
            }
            set {
                this.pakningskomponentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LegemiddeldosePakningskomponent {
        
        private CV pakningstypeField;
        
        private PQ mengdeField;
        
        private int antallField;
        
        private bool antallFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CV Pakningstype {
            get {
                return this.pakningstypeField;
            }
            set {
                this.pakningstypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PQ Mengde {
            get {
                return this.mengdeField;
            }
            set {
                this.mengdeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjon : typeEnkeltoppforingFest {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("Interaksjon", typeof(ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjonInteraksjon), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("InteraksjonIkkeVurdert", typeof(ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjonInteraksjonIkkeVurdert), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjonInteraksjon {
        
        private string idField;
        
        private CS relevansField;
        
        private string situasjonskriteriumField;
        
        private string kliniskKonsekvensField;
        
        private string interaksjonsmekanismeField;
        
        private CS kildegrunnlagField;
        
        private string handteringField;
        
        private CV[] visningsregelField;
        
        private ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjonInteraksjonReferanse[] referanseField;
        
        private ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjonInteraksjonSubstansgruppe[] substansgruppeField;
        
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
        public CS Relevans {
            get {
                return this.relevansField;
            }
            set {
                this.relevansField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Situasjonskriterium {
            get {
                return this.situasjonskriteriumField;
            }
            set {
                this.situasjonskriteriumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string KliniskKonsekvens {
            get {
                return this.kliniskKonsekvensField;
            }
            set {
                this.kliniskKonsekvensField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Interaksjonsmekanisme {
            get {
                return this.interaksjonsmekanismeField;
            }
            set {
                this.interaksjonsmekanismeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public CS Kildegrunnlag {
            get {
                return this.kildegrunnlagField;
            }
            set {
                this.kildegrunnlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Handtering {
            get {
                return this.handteringField;
            }
            set {
                this.handteringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Visningsregel", Order=7)]
        public CV[] Visningsregel {
            get {
                return this.visningsregelField;
            }
            set {
                this.visningsregelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Referanse", Order=8)]
        public ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjonInteraksjonReferanse[] Referanse {
            get {
                return this.referanseField;
            }
            set {
                this.referanseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Substansgruppe", Order=9)]
        public ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjonInteraksjonSubstansgruppe[] Substansgruppe {
            get {
                return this.substansgruppeField;
            }
            set {
                this.substansgruppeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjonInteraksjonReferanse {
        
        private string kildeField;
        
        private URL lenkeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Kilde {
            get {
                return this.kildeField;
            }
            set {
                this.kildeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public URL Lenke {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjonInteraksjonSubstansgruppe {
        
        private string navnField;
        
        private ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjonInteraksjonSubstansgruppeSubstans[] substansField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Navn {
            get {
                return this.navnField;
            }
            set {
                this.navnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Substans", Order=1)]
        public ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjonInteraksjonSubstansgruppeSubstans[] Substans {
            get {
                return this.substansField;
            }
            set {
                this.substansField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjonInteraksjonSubstansgruppeSubstans {
        
        private string substansField;
        
        private CV atcField;

        private string[] refVirkestoffField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Substans {
            get {
                return this.substansField;
            }
            set {
                this.substansField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CV Atc {
            get {
                return this.atcField;
            }
            set {
                this.atcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RefVirkestoff", DataType="IDREF", Order=2)]
        public string[] RefVirkestoff {
            get {
                return this.refVirkestoffField;
            }
            set {
                this.refVirkestoffField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ArrayOfKatInteraksjonOppfInteraksjonOppfInteraksjonInteraksjonIkkeVurdert {
        
        private CV atcField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CV Atc {
            get {
                return this.atcField;
            }
            set {
                this.atcField = value;
            }
        }
    }
}

namespace FM.Core.Repositories.FestWebService
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetM30", WrapperNamespace="http://www.slv.no/20131008/", IsWrapped=true)]
    public class GetM30Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.slv.no/20131008/", Order=0)]
        public FilterEnum filter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.slv.no/20131008/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> incrementalDate;
        
        public GetM30Request() {
        }
        
        public GetM30Request(FilterEnum filter, System.Nullable<System.DateTime> incrementalDate) {
            this.filter = filter;
            this.incrementalDate = incrementalDate;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetM30Response", WrapperNamespace="http://www.slv.no/20131008/", IsWrapped=true)]
    public class GetM30Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.slv.no/20131008/", Order=0)]
        public M30Response GetM30Result;
        
        public GetM30Response() {
        }
        
        public GetM30Response(M30Response GetM30Result) {
            this.GetM30Result = GetM30Result;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FestService250Client : System.ServiceModel.ClientBase<FestService250>, FestService250 {
        
        public FestService250Client() {
        }
        
        public FestService250Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FestService250Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FestService250Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FestService250Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetM30Response FestService250.GetM30(GetM30Request request) {
            return base.Channel.GetM30(request);
        }
        
        public M30Response GetM30(FilterEnum filter, System.Nullable<System.DateTime> incrementalDate) {
            GetM30Request inValue = new GetM30Request();
            inValue.filter = filter;
            inValue.incrementalDate = incrementalDate;
            GetM30Response retVal = ((FestService250)(this)).GetM30(inValue);
            return retVal.GetM30Result;
        }
    }
}
