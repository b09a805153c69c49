namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class LegemiddelMerkevarePreparatomtaleavsnitt {
        
        private CS avsnittoverskriftField;
        
        private LegemiddelMerkevarePreparatomtaleavsnittLenke lenkeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CS Avsnittoverskrift {
            get {
                return this.avsnittoverskriftField;
            }
            set {
                this.avsnittoverskriftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LegemiddelMerkevarePreparatomtaleavsnittLenke Lenke {
            get {
                return this.lenkeField;
            }
            set {
                this.lenkeField = value;
            }
        }
    }
}
