namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class LegemiddelpakningPrisVare {
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, DataType="date")]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, DataType="date")]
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
