using FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.types;
#pragma warning disable 1591

namespace FM.Core.Repositories.ReseptformidlerWebService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
    public class M96kj {
        
        private object dokumentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public object dokument {
            get {
                return this.dokumentField;
            }
            set {
                this.dokumentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
    public class M95kj {
        
        private object dokumentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public object dokument {
            get {
                return this.dokumentField;
            }
            set {
                this.dokumentField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m1Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public M1 M1Element;
        
        public m1Request() {
        }
        
        public m1Request(M1 M1Element) {
            this.M1Element = M1Element;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m1Response {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        public AppRec AppRecElement;
        
        public m1Response() {
        }
        
        public m1Response(AppRec AppRecElement) {
            this.AppRecElement = AppRecElement;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m5Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public M5 M5Element;
        
        public m5Request() {
        }
        
        public m5Request(M5 M5Element) {
            this.M5Element = M5Element;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m5Response {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        public AppRec AppRecElement;
        
        public m5Response() {
        }
        
        public m5Response(AppRec AppRecElement) {
            this.AppRecElement = AppRecElement;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m9_5Request {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        public M9_5 M9_5Element;
        
        public m9_5Request() {
        }
        
        public m9_5Request(M9_5 M9_5Element) {
            this.M9_5Element = M9_5Element;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m4_1Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public M4_1 M4_1Element;
        
        public m4_1Request() {
        }
        
        public m4_1Request(M4_1 M4_1Element) {
            this.M4_1Element = M4_1Element;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m4_1Response {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        public M4_2 M4_2Element;
        
        public m4_1Response() {
        }
        
        public m4_1Response(M4_2 M4_2Element) {
            this.M4_2Element = M4_2Element;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m24_1Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public M24_1 M24_1Element;
        
        public m24_1Request() {
        }
        
        public m24_1Request(M24_1 M24_1Element) {
            this.M24_1Element = M24_1Element;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m24_1Response {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        public M24_2 M24_2Element;
        
        public m24_1Response() {
        }
        
        public m24_1Response(M24_2 M24_2Element) {
            this.M24_2Element = M24_2Element;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class verifyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public MV MVElement;
        
        public verifyRequest() {
        }
        
        public verifyRequest(MV MVElement) {
            this.MVElement = MVElement;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class verifyResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        public AppRec AppRecElement;
        
        public verifyResponse() {
        }
        
        public verifyResponse(AppRec AppRecElement) {
            this.AppRecElement = AppRecElement;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m25_1Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public M25_1 M25_1Element;
        
        public m25_1Request() {
        }
        
        public m25_1Request(M25_1 M25_1Element) {
            this.M25_1Element = M25_1Element;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m25_1Response {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        public AppRec AppRecElement;
        
        public m25_1Response() {
        }
        
        public m25_1Response(AppRec AppRecElement) {
            this.AppRecElement = AppRecElement;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m27_1Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public M27_1 M27_1Element;
        
        public m27_1Request() {
        }
        
        public m27_1Request(M27_1 M27_1Element) {
            this.M27_1Element = M27_1Element;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m27_1Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public M27_2 M27_2Element;
        
        public m27_1Response() {
        }
        
        public m27_1Response(M27_2 M27_2Element) {
            this.M27_2Element = M27_2Element;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class m9_7Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public M9_7 M9_7Element;
        
        public m9_7Request() {
        }
        
        public m9_7Request(M9_7 M9_7Element) {
            this.M9_7Element = M9_7Element;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RekvirentWebServiceClient : System.ServiceModel.ClientBase<RekvirentWebService>, RekvirentWebService {
        
        public RekvirentWebServiceClient() {
        }
        
        public RekvirentWebServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RekvirentWebServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RekvirentWebServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RekvirentWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        m1Response RekvirentWebService.m1(m1Request request) {
            return base.Channel.m1(request);
        }
        
        public AppRec m1(M1 M1Element) {
            m1Request inValue = new m1Request();
            inValue.M1Element = M1Element;
            m1Response retVal = ((RekvirentWebService)(this)).m1(inValue);
            return retVal.AppRecElement;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        m5Response RekvirentWebService.m5(m5Request request) {
            return base.Channel.m5(request);
        }
        
        public AppRec m5(M5 M5Element) {
            m5Request inValue = new m5Request();
            inValue.M5Element = M5Element;
            m5Response retVal = ((RekvirentWebService)(this)).m5(inValue);
            return retVal.AppRecElement;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        m9_5Response RekvirentWebService.m9_5(m9_5Request request) {
            return base.Channel.m9_5(request);
        }
        
        public M9_6 m9_5(M9_5 M9_5Element) {
            m9_5Request inValue = new m9_5Request();
            inValue.M9_5Element = M9_5Element;
            m9_5Response retVal = ((RekvirentWebService)(this)).m9_5(inValue);
            return retVal.M9_6Element;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        m4_1Response RekvirentWebService.m4_1(m4_1Request request) {
            return base.Channel.m4_1(request);
        }
        
        public M4_2 m4_1(M4_1 M4_1Element) {
            m4_1Request inValue = new m4_1Request();
            inValue.M4_1Element = M4_1Element;
            m4_1Response retVal = ((RekvirentWebService)(this)).m4_1(inValue);
            return retVal.M4_2Element;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        m24_1Response RekvirentWebService.m24_1(m24_1Request request) {
            return base.Channel.m24_1(request);
        }
        
        public M24_2 m24_1(M24_1 M24_1Element) {
            m24_1Request inValue = new m24_1Request();
            inValue.M24_1Element = M24_1Element;
            m24_1Response retVal = ((RekvirentWebService)(this)).m24_1(inValue);
            return retVal.M24_2Element;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        M95kjResponse RekvirentWebService.M95kj(M95kjRequest request) {
            return base.Channel.M95kj(request);
        }

        public M96kj M95kj(M95kj M95kjElement) {
            M95kjRequest inValue = new M95kjRequest();
            inValue.M95kjElement = M95kjElement;
            M95kjResponse retVal = ((RekvirentWebService)(this)).M95kj(inValue);
            return retVal.M96kjElement;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        verifyResponse RekvirentWebService.verify(verifyRequest request) {
            return base.Channel.verify(request);
        }
        
        public AppRec verify(MV MVElement) {
            verifyRequest inValue = new verifyRequest();
            inValue.MVElement = MVElement;
            verifyResponse retVal = ((RekvirentWebService)(this)).verify(inValue);
            return retVal.AppRecElement;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        m25_1Response RekvirentWebService.m25_1(m25_1Request request) {
            return base.Channel.m25_1(request);
        }
        
        public AppRec m25_1(M25_1 M25_1Element) {
            m25_1Request inValue = new m25_1Request();
            inValue.M25_1Element = M25_1Element;
            m25_1Response retVal = ((RekvirentWebService)(this)).m25_1(inValue);
            return retVal.AppRecElement;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        m27_1Response RekvirentWebService.m27_1(m27_1Request request) {
            return base.Channel.m27_1(request);
        }
        
        public M27_2 m27_1(M27_1 M27_1Element) {
            m27_1Request inValue = new m27_1Request();
            inValue.M27_1Element = M27_1Element;
            m27_1Response retVal = ((RekvirentWebService)(this)).m27_1(inValue);
            return retVal.M27_2Element;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        m9_11Response RekvirentWebService.m9_11(m9_11Request request) {
            return base.Channel.m9_11(request);
        }
        
        public M9_12 m9_11(M9_11 M9_11Element) {
            m9_11Request inValue = new m9_11Request();
            inValue.M9_11Element = M9_11Element;
            m9_11Response retVal = ((RekvirentWebService)(this)).m9_11(inValue);
            return retVal.M9_12Element;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        m9_7Response RekvirentWebService.m9_7(m9_7Request request) {
            return base.Channel.m9_7(request);
        }
        
        public M9_8 m9_7(M9_7 M9_7Element) {
            m9_7Request inValue = new m9_7Request();
            inValue.M9_7Element = M9_7Element;
            m9_7Response retVal = ((RekvirentWebService)(this)).m9_7(inValue);
            return retVal.M9_8Element;
        }
    }
}

namespace FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.types {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AppRec", Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/types/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M9_6))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M24_2))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FM.Core.Repositories.ReseptformidlerWebService.M95kj))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FM.Core.Repositories.ReseptformidlerWebService.M96kj))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MV))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M25_1))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M27_1))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M27_2))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M9_11))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M9_12))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M9_5))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M9_7))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M24_1))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M9_8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M1))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M4_1))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M4_2))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(M5))]
    public class AppRec : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private object dokumentField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public object dokument {
            get {
                return this.dokumentField;
            }
            set {
                this.dokumentField = value;
            }
        }
    }
}

#pragma warning restore 1591
