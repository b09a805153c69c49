namespace FM.Core.Repositories.FestWebService.Streaming {
    using System.Xml.Serialization;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2011-01-01")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ArrayOfKatLegemiddelpakningOppfLegemiddelpakningOppfLegemiddelpakning : typeEnkeltoppforingFest {
        
        private Legemiddelpakning legemiddelpakningField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01", Order=0)]
        public Legemiddelpakning Legemiddelpakning {
            get {
                return this.legemiddelpakningField;
            }
            set {
                this.legemiddelpakningField = value;
            }
        }
    }
}
