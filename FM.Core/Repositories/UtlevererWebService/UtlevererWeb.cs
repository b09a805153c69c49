namespace FM.Core.Repositories.UtlevererWebService {
    using System.Xml.Serialization;
    using utleverer.webservices.reseptformidleren.ergo.no;
    
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://utleverer.webservices.reseptformidleren.ergo.no/", ConfigurationName="UtlevererWeb")]
    public interface UtlevererWeb {
        
        // CODEGEN: Generating message contract since the operation UtlevererWebService_verify is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Verify", ReplyAction="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/UtlevererW" +
            "ebService_verifyResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UtlevererWebService_verifyResponse UtlevererWebService_verify(UtlevererWebService_verifyRequest request);
        
        // CODEGEN: Generating message contract since the operation UtlevererWebService_m3 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M3", ReplyAction="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/UtlevererWebS" +
            "ervice_m3Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UtlevererWebService_m3Response UtlevererWebService_m3(UtlevererWebService_m3Request request);
        
        // CODEGEN: Generating message contract since the operation UtlevererWebService_m9_1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_1", ReplyAction="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/UtlevererWebS" +
            "ervice_m9_1Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UtlevererWebService_m9_1Response UtlevererWebService_m9_1(UtlevererWebService_m9_1Request request);
        
        // CODEGEN: Generating message contract since the operation UtlevererWebService_m9_3 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_3", ReplyAction="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/UtlevererWebS" +
            "ervice_m9_3Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UtlevererWebService_m9_3Response UtlevererWebService_m9_3(UtlevererWebService_m9_3Request request);
        
        // CODEGEN: Generating message contract since the operation UtlevererWebService_m10 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M10", ReplyAction="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/Utleverer" +
            "WebService_m10Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UtlevererWebService_m10Response UtlevererWebService_m10(UtlevererWebService_m10Request request);
        
        // CODEGEN: Generating message contract since the operation UtlevererWebService_m25_2 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M25_2", ReplyAction="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/Utleve" +
            "rerWebService_m25_2Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UtlevererWebService_m25_2Response UtlevererWebService_m25_2(UtlevererWebService_m25_2Request request);
        
        // CODEGEN: Generating message contract since the operation UtlevererWebService_m25_3 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M25_3", ReplyAction="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/Utleve" +
            "rerWebService_m25_3Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UtlevererWebService_m25_3Response UtlevererWebService_m25_3(UtlevererWebService_m25_3Request request);
        
        // CODEGEN: Generating message contract since the operation UtlevererWebService_m27_1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M27_1", ReplyAction="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/UtlevererWebS" +
            "ervice_m27_1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.UtlevererWebService.utleverer.webservices.reseptformidleren.ergo.no.AppRecFault), Action="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/UtlevererWebS" +
            "ervice_m27_1/Fault/AppRecFault", Name="AppRecFault")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UtlevererWebService_m27_1Response UtlevererWebService_m27_1(UtlevererWebService_m27_1Request request);
        
        // CODEGEN: Generating message contract since the operation UtlevererWebService_m27_3 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M27_3", ReplyAction="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/UtlevererWebS" +
            "ervice_m27_3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.UtlevererWebService.utleverer.webservices.reseptformidleren.ergo.no.AppRecFault), Action="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/UtlevererWebS" +
            "ervice_m27_3/Fault/AppRecFault", Name="AppRecFault")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UtlevererWebService_m27_3Response UtlevererWebService_m27_3(UtlevererWebService_m27_3Request request);
        
        // CODEGEN: Generating message contract since the operation UtlevererWebService_m9_11 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_11", ReplyAction="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/UtlevererW" +
            "ebService_m9_11Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.UtlevererWebService.utleverer.webservices.reseptformidleren.ergo.no.AppRecFault), Action="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/UtlevererW" +
            "ebService_m9_11/Fault/AppRecFault", Name="AppRecFault")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UtlevererWebService_m9_11Response UtlevererWebService_m9_11(UtlevererWebService_m9_11Request request);
        
        // CODEGEN: Generating message contract since the operation UtlevererWebService_m9_21 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_21", ReplyAction="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/UtlevererW" +
            "ebService_m9_21Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.UtlevererWebService.utleverer.webservices.reseptformidleren.ergo.no.AppRecFault), Action="http://utleverer.webservices.reseptformidleren.ergo.no/UtlevererWeb/UtlevererW" +
            "ebService_m9_21/Fault/AppRecFault", Name="AppRecFault")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        UtlevererWebService_m9_21Response UtlevererWebService_m9_21(UtlevererWebService_m9_21Request request);
    }
}
