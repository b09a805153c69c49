namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class LegemiddelMerkevareProduktInfo {
        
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
}
