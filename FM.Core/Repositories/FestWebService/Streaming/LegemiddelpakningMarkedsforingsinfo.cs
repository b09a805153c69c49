namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class LegemiddelpakningMarkedsforingsinfo {
        
        private string varenrUtgaendeField;
        
        private System.DateTime markedsforingsdatoField;
        
        private bool markedsforingsdatoFieldSpecified;
        
        private System.DateTime avregDatoField;
        
        private bool avregDatoFieldSpecified;
        
        private System.DateTime midlUtgattDatoField;
        
        private bool midlUtgattDatoFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VarenrUtgaende {
            get {
                return this.varenrUtgaendeField;
            }
            set {
                this.varenrUtgaendeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, DataType="date")]
        public System.DateTime Markedsforingsdato {
            get {
                return this.markedsforingsdatoField;
            }
            set {
                this.markedsforingsdatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarkedsforingsdatoSpecified {
            get {
                return this.markedsforingsdatoFieldSpecified;
            }
            set {
                this.markedsforingsdatoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, DataType="date")]
        public System.DateTime AvregDato {
            get {
                return this.avregDatoField;
            }
            set {
                this.avregDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvregDatoSpecified {
            get {
                return this.avregDatoFieldSpecified;
            }
            set {
                this.avregDatoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, DataType="date")]
        public System.DateTime MidlUtgattDato {
            get {
                return this.midlUtgattDatoField;
            }
            set {
                this.midlUtgattDatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MidlUtgattDatoSpecified {
            get {
                return this.midlUtgattDatoFieldSpecified;
            }
            set {
                this.midlUtgattDatoFieldSpecified = value;
            }
        }
    }
}
