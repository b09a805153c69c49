namespace FM.Core.Repositories.ReseptformidlerWebService {
    using System.Xml.Serialization;
    using rekvirent.webservices.reseptformidleren.ergo.no;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://rekvirent.webservices.reseptformidleren.ergo.no/", ConfigurationName="RekvirentWeb")]
    public interface RekvirentWeb {
        
        // CODEGEN: Generating message contract since the operation RekvirentWebService_m1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M1", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m1Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RekvirentWebService_m1Response RekvirentWebService_m1(RekvirentWebService_m1Request request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_m1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M1", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m1Response")]
        System.Threading.Tasks.Task<RekvirentWebService_m1Response> RekvirentWebService_m1Async(RekvirentWebService_m1Request request);
        
        // CODEGEN: Generating message contract since the operation RekvirentWebService_m5 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M5", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m5Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RekvirentWebService_m5Response RekvirentWebService_m5(RekvirentWebService_m5Request request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_m5 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M5", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m5Response")]
        System.Threading.Tasks.Task<RekvirentWebService_m5Response> RekvirentWebService_m5Async(RekvirentWebService_m5Request request);
        
        // CODEGEN: Generating message contract since the operation RekvirentWebService_m9_5 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_5", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m9_5Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RekvirentWebService_m9_5Response RekvirentWebService_m9_5(RekvirentWebService_m9_5Request request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_m9_5 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_5", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m9_5Response")]
        System.Threading.Tasks.Task<RekvirentWebService_m9_5Response> RekvirentWebService_m9_5Async(RekvirentWebService_m9_5Request request);
        
        // CODEGEN: Generating message contract since the operation RekvirentWebService_M95kj is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_5kj", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_M95kjResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.AppRecFault), Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_M95kj/Fault/AppRecFault", Name="AppRecFault")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RekvirentWebService_M95kjResponse RekvirentWebService_M95kj(RekvirentWebService_M95kjRequest request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_M95kj is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_5kj", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_M95kjResponse")]
        System.Threading.Tasks.Task<RekvirentWebService_M95kjResponse> RekvirentWebService_M95kjAsync(RekvirentWebService_M95kjRequest request);
        
        // CODEGEN: Generating message contract since the operation RekvirentWebService_m4_1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M4_1", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m4_1Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RekvirentWebService_m4_1Response RekvirentWebService_m4_1(RekvirentWebService_m4_1Request request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_m4_1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M4_1", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m4_1Response")]
        System.Threading.Tasks.Task<RekvirentWebService_m4_1Response> RekvirentWebService_m4_1Async(RekvirentWebService_m4_1Request request);
        
        // CODEGEN: Generating message contract since the operation RekvirentWebService_m24_1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M24_1", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m24_1Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RekvirentWebService_m24_1Response RekvirentWebService_m24_1(RekvirentWebService_m24_1Request request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_m24_1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M24_1", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m24_1Response")]
        System.Threading.Tasks.Task<RekvirentWebService_m24_1Response> RekvirentWebService_m24_1Async(RekvirentWebService_m24_1Request request);
        
        // CODEGEN: Generating message contract since the operation RekvirentWebService_m24_3 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M24_3", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m24_3Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RekvirentWebService_m24_3Response RekvirentWebService_m24_3(RekvirentWebService_m24_3Request request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_m24_3 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M24_3", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m24_3Response")]
        System.Threading.Tasks.Task<RekvirentWebService_m24_3Response> RekvirentWebService_m24_3Async(RekvirentWebService_m24_3Request request);
        
        // CODEGEN: Generating message contract since the operation RekvirentWebService_m25_1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M25_1", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m25_1Response")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RekvirentWebService_m25_1Response RekvirentWebService_m25_1(RekvirentWebService_m25_1Request request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_m25_1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M25_1", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m25_1Response")]
        System.Threading.Tasks.Task<RekvirentWebService_m25_1Response> RekvirentWebService_m25_1Async(RekvirentWebService_m25_1Request request);
        
        // CODEGEN: Generating message contract since the operation RekvirentWebService_m27_1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M27_1", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m27_1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.AppRecFault), Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m27_1/Fault/AppRecFault", Name="AppRecFault")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RekvirentWebService_m27_1Response RekvirentWebService_m27_1(RekvirentWebService_m27_1Request request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_m27_1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M27_1", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m27_1Response")]
        System.Threading.Tasks.Task<RekvirentWebService_m27_1Response> RekvirentWebService_m27_1Async(RekvirentWebService_m27_1Request request);
        
        // CODEGEN: Generating message contract since the operation RekvirentWebService_m9_11 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_11", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m9_11Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.AppRecFault), Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m9_11/Fault/AppRecFault", Name="AppRecFault")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RekvirentWebService_m9_11Response RekvirentWebService_m9_11(RekvirentWebService_m9_11Request request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_m9_11 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_11", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m9_11Response")]
        System.Threading.Tasks.Task<RekvirentWebService_m9_11Response> RekvirentWebService_m9_11Async(RekvirentWebService_m9_11Request request);
        
        // CODEGEN: Generating message contract since the operation RekvirentWebService_m9_7 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_7", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m9_7Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.AppRecFault), Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m9_7/Fault/AppRecFault", Name="AppRecFault")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RekvirentWebService_m9_7Response RekvirentWebService_m9_7(RekvirentWebService_m9_7Request request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_m9_7 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_7", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m9_7Response")]
        System.Threading.Tasks.Task<RekvirentWebService_m9_7Response> RekvirentWebService_m9_7Async(RekvirentWebService_m9_7Request request);
        
        // CODEGEN: Generating message contract since the operation RekvirentWebService_m9_21 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_21", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m9_21Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.ReseptformidlerWebService.rekvirent.webservices.reseptformidleren.ergo.no.AppRecFault), Action="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m9_21/Fault/AppRecFault", Name="AppRecFault")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RekvirentWebService_m9_21Response RekvirentWebService_m9_21(RekvirentWebService_m9_21Request request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_m9_21 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9_21", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_m9_21Response")]
        System.Threading.Tasks.Task<RekvirentWebService_m9_21Response> RekvirentWebService_m9_21Async(RekvirentWebService_m9_21Request request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_verify is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Verify", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_verifyResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        RekvirentWebService_verifyResponse RekvirentWebService_verify(RekvirentWebService_verifyRequest request);

        // CODEGEN: Generating message contract since the operation RekvirentWebService_verify is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Verify", ReplyAction="http://rekvirent.webservices.reseptformidleren.ergo.no/RekvirentWeb/RekvirentWebS" +
            "ervice_verifyResponse")]
        System.Threading.Tasks.Task<RekvirentWebService_verifyResponse> RekvirentWebService_verifyAsync(RekvirentWebService_verifyRequest request);
    }
}
