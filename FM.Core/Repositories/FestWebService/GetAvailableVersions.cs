namespace FM.Core.Repositories.FestWebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://slv.no/fest/2.0/messages")]
    public partial class GetAvailableVersionsResponse {
        
        private M30Versjon[] m30VersjonField;
        
        private string emptyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("M30Versjon", Order=0)]
        public M30Versjon[] M30Versjon {
            get {
                return this.m30VersjonField;
            }
            set {
                this.m30VersjonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string empty {
            get {
                return this.emptyField;
            }
            set {
                this.emptyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAvailableVersionsResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://slv.no/fest/2.0/messages", Order=0)]
        public GetAvailableVersionsResponse GetAvailableVersionsResponse;

        public GetAvailableVersionsResponse1() {
        }

        public GetAvailableVersionsResponse1(GetAvailableVersionsResponse GetAvailableVersionsResponse) {
            this.GetAvailableVersionsResponse = GetAvailableVersionsResponse;
        }
    }
}
