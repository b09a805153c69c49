namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class LegemiddelpakningPreparatomtaleavsnittLenke {
        
        private string beskrivelseField;
        
        private URL nhnField;
        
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
        public URL Nhn {
            get {
                return this.nhnField;
            }
            set {
                this.nhnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public URL Www {
            get {
                return this.wwwField;
            }
            set {
                this.wwwField = value;
            }
        }
    }
}
