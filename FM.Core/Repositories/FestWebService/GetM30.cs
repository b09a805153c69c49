namespace FM.Core.Repositories.FestWebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://slv.no/fest/2.0/entities")]
    public partial class m30Request {
        
        private System.DateTime sistOppdatertField;
        
        private bool sistOppdatertFieldSpecified;
        
        private CS filterField;
        
        private string m30VersjonField;
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime SistOppdatert {
            get {
                return this.sistOppdatertField;
            }
            set {
                this.sistOppdatertField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SistOppdatertSpecified {
            get {
                return this.sistOppdatertFieldSpecified;
            }
            set {
                this.sistOppdatertFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CS Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string M30Versjon {
            get {
                return this.m30VersjonField;
            }
            set {
                this.m30VersjonField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://slv.no/fest/2.0/entities")]
    public partial class m30Response {
        
        private string m30MessageField;
        
        private string m30VersjonField;
        
        private CS returkodeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string M30Message {
            get {
                return this.m30MessageField;
            }
            set {
                this.m30MessageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string M30Versjon {
            get {
                return this.m30VersjonField;
            }
            set {
                this.m30VersjonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CS Returkode {
            get {
                return this.returkodeField;
            }
            set {
                this.returkodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetM30SoapClient : System.ServiceModel.ClientBase<GetM30Soap>, GetM30Soap {
        
        public GetM30SoapClient() {
        }

        public GetM30SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public GetM30SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public GetM30SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public GetM30SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetM30Response GetM30Soap.GetM30(GetM30Request request) {
            return base.Channel.GetM30(request);
        }

        public m30Response GetM30(m30Request GetM30Request1) {
            GetM30Request inValue = new GetM30Request();
            inValue.GetM30Request1 = GetM30Request1;
            GetM30Response retVal = ((GetM30Soap)(this)).GetM30(inValue);
            return retVal.GetM30Response1;
        }
    }
}
