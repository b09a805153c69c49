namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class LegemiddelpakningPakningsinfoResept {
        
        private string varenavnField;
        
        private string pakningsstrField;
        
        private CV enhetPakningField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Varenavn {
            get {
                return this.varenavnField;
            }
            set {
                this.varenavnField = value;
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
    }
}
