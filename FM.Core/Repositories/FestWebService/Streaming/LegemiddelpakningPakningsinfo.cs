namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class LegemiddelpakningPakningsinfo {
        
        private string refLegemiddelMerkevareField;
        
        private string pakningsstrField;
        
        private CV enhetPakningField;
        
        private CV pakningstypeField;
        
        private int multippelField;
        
        private bool multippelFieldSpecified;
        
        private int antallField;
        
        private bool antallFieldSpecified;
        
        private decimal mengdeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="IDREF")]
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
    }
}
