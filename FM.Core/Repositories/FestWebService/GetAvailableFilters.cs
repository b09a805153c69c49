namespace FM.Core.Repositories.FestWebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://slv.no/fest/2.0/messages")]
    public partial class GetAvailableFiltersRequest {
        
        private CS m30VersionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CS M30Version {
            get {
                return this.m30VersionField;
            }
            set {
                this.m30VersionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://slv.no/fest/2.0/messages")]
    public partial class GetAvailableFiltersResponse {
        
        private Filter[] filterField;
        
        private string emptyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Filter", Order=0)]
        public Filter[] Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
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
    public partial class GetAvailableFiltersResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://slv.no/fest/2.0/messages", Order=0)]
        public GetAvailableFiltersResponse GetAvailableFiltersResponse;

        public GetAvailableFiltersResponse1() {
        }

        public GetAvailableFiltersResponse1(GetAvailableFiltersResponse GetAvailableFiltersResponse) {
            this.GetAvailableFiltersResponse = GetAvailableFiltersResponse;
        }
    }
}
