namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class LegemiddelMerkevareReseptgyldighet {
        
        private CS kjonnField;
        
        private string varighetField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CS Kjonn {
            get {
                return this.kjonnField;
            }
            set {
                this.kjonnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, DataType="duration")]
        public string Varighet {
            get {
                return this.varighetField;
            }
            set {
                this.varighetField = value;
            }
        }
    }
}
