namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class Legemiddelpakning : typeLegemiddel {
        
        private string varenrField;
        
        private string eanField;
        
        private bool ikkeKonserveringField;
        
        private bool ikkeKonserveringFieldSpecified;
        
        private LegemiddelpakningPakningsinfo[] pakningsinfoField;
        
        private LegemiddelpakningPakningsinfoResept[] pakningsinfoReseptField;
        
        private LegemiddelpakningPrisVare[] prisVareField;
        
        private LegemiddelpakningMarkedsforingsinfo markedsforingsinfoField;
        
        private LegemiddelpakningPreparatomtaleavsnitt[] preparatomtaleavsnittField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Varenr {
            get {
                return this.varenrField;
            }
            set {
                this.varenrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Ean {
            get {
                return this.eanField;
            }
            set {
                this.eanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("Pakningsinfo", Order=3)]
        public LegemiddelpakningPakningsinfo[] Pakningsinfo {
            get {
                return this.pakningsinfoField;
            }
            set {
                this.pakningsinfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PakningsinfoResept", Order=4)]
        public LegemiddelpakningPakningsinfoResept[] PakningsinfoResept {
            get {
                return this.pakningsinfoReseptField;
            }
            set {
                this.pakningsinfoReseptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PrisVare", Order=5)]
        public LegemiddelpakningPrisVare[] PrisVare {
            get {
                return this.prisVareField;
            }
            set {
                this.prisVareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public LegemiddelpakningMarkedsforingsinfo Markedsforingsinfo {
            get {
                return this.markedsforingsinfoField;
            }
            set {
                this.markedsforingsinfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Preparatomtaleavsnitt", Order=7)]
        public LegemiddelpakningPreparatomtaleavsnitt[] Preparatomtaleavsnitt {
            get {
                return this.preparatomtaleavsnittField;
            }
            set {
                this.preparatomtaleavsnittField = value;
            }
        }
    }
}
