namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kith.no/xmlstds/eresept/m30/2011-01-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class typeEnkeltoppforingFest {
        
        private string idField;
        
        private System.DateTime tidspunktField;
        
        private GXCS statusField;
        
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
        public System.DateTime Tidspunkt {
            get {
                return this.tidspunktField;
            }
            set {
                this.tidspunktField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public GXCS Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
}
