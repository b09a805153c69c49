namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class typeLegemiddelAdministreringLegemiddel {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Blandingsveske {
            get {
                return this.blandingsveskeField;
            }
            set {
                this.blandingsveskeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlandingsveskeSpecified {
            get {
                return this.blandingsveskeFieldSpecified;
            }
            set {
                this.blandingsveskeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("RefBlandingsveske", Order=1, DataType="IDREF")]
        public string[] RefBlandingsveske {
            get {
                return this.refBlandingsveskeField;
            }
            set {
                this.refBlandingsveskeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Administrasjonsvei", Order=2)]
        public CV[] Administrasjonsvei {
            get {
                return this.administrasjonsveiField;
            }
            set {
                this.administrasjonsveiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CS KanKnuses {
            get {
                return this.kanKnusesField;
            }
            set {
                this.kanKnusesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CS KanApnes {
            get {
                return this.kanApnesField;
            }
            set {
                this.kanApnesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public CS Bolus {
            get {
                return this.bolusField;
            }
            set {
                this.bolusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public CS InjeksjonshastighetBolus {
            get {
                return this.injeksjonshastighetBolusField;
            }
            set {
                this.injeksjonshastighetBolusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CS Deling {
            get {
                return this.delingField;
            }
            set {
                this.delingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EnhetDosering", Order=8)]
        public CV[] EnhetDosering {
            get {
                return this.enhetDoseringField;
            }
            set {
                this.enhetDoseringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Kortdose", Order=9)]
        public CV[] Kortdose {
            get {
                return this.kortdoseField;
            }
            set {
                this.kortdoseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ForhandsregelInntak", Order=10)]
        public CV[] ForhandsregelInntak {
            get {
                return this.forhandsregelInntakField;
            }
            set {
                this.forhandsregelInntakField = value;
            }
        }
    }
}
