namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class LegemiddelMerkevare : typeLegemiddel {
        
        private string idField;
        
        private string varenavnField;
        
        private string legemiddelformLangField;
        
        private LegemiddelMerkevareSortertVirkestoffMedStyrke[] sortertVirkestoffMedStyrkeField;
        
        private string[] refvirkestoffField;
        
        private string lopenrField;
        
        private LegemiddelMerkevareProduktInfo produktInfoField;
        
        private LegemiddelMerkevareReseptgyldighet[] reseptgyldighetField;
        
        private LegemiddelMerkevareHjelpestoff[] hjelpestoffField;
        
        private LegemiddelMerkevarePreparatomtaleavsnitt[] preparatomtaleavsnittField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="ID")]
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
        
        [System.Xml.Serialization.XmlElementAttribute("Refvirkestoff", Order=4, DataType="IDREF")]
        public string[] Refvirkestoff {
            get {
                return this.refvirkestoffField;
            }
            set {
                this.refvirkestoffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Lopenr {
            get {
                return this.lopenrField;
            }
            set {
                this.lopenrField = value;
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
}
