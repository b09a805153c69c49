namespace FM.Core.Repositories.ReseptformidlerWebService {
    using System;
    using System.ServiceModel;
    using rekvirent.webservices.reseptformidleren.ergo.no.types;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", ConfigurationName="RekvirentWebService")]
    public interface RekvirentWebService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m1Request", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m1Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        m1Response m1(m1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m5Request", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m5Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        m5Response m5(m5Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m9_5Request", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m9_5Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        m9_5Response m9_5(m9_5Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m4_1Request", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m4_1Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        m4_1Response m4_1(m4_1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m24_1Request", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m24_1Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        m24_1Response m24_1(m24_1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/M95kjRequest", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/M95kjResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="AppRecElement")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        M95kjResponse M95kj(M95kjRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/verifyRequest", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/verifyResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        verifyResponse verify(verifyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m25_1Request", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m25_1Response")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        m25_1Response m25_1(m25_1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m27_1Request", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m27_1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="AppRecElement")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        m27_1Response m27_1(m27_1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m9_11Request", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m9_11Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="AppRecElement")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        m9_11Response m9_11(m9_11Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m9_7Request", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWebService/m9_7Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.types.AppRec), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="AppRecElement")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        m9_7Response m9_7(m9_7Request request);
    }
}
