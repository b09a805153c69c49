namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class LegemiddelMerkevareSortertVirkestoffMedStyrke {
        
        private int sorteringField;
        
        private string refVirkestoffMedStyrkeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Sortering {
            get {
                return this.sorteringField;
            }
            set {
                this.sorteringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, DataType="IDREF")]
        public string RefVirkestoffMedStyrke {
            get {
                return this.refVirkestoffMedStyrkeField;
            }
            set {
                this.refVirkestoffMedStyrkeField = value;
            }
        }
    }
}
