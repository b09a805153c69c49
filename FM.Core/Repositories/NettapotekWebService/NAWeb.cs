namespace FM.Core.Repositories.NettapotekWebService {
    using System.Xml.Serialization;
    using na.webservices.reseptformidleren.ergo.no;
    
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://na.webservices.reseptformidleren.ergo.no/", ConfigurationName="NAWeb")]
    public interface NAWeb {
        
        // CODEGEN: Generating message contract since the operation NAWebService_m9na1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9na1", ReplyAction="http://na.webservices.reseptformidleren.ergo.no/NAWeb/NAWebService_m9na1Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.NettapotekWebService.na.webservices.reseptformidleren.ergo.no.AppRecFault), Action="http://na.webservices.reseptformidleren.ergo.no/NAWeb/NAWebService_m9na1/Fault/AppRecFa" +
            "ult", Name="AppRecFault")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        NAWebService_m9na1Response NAWebService_m9na1(NAWebService_m9na1Request request);
        
        // CODEGEN: Generating message contract since the operation NAWebService_m9na3 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="M9na3", ReplyAction="http://na.webservices.reseptformidleren.ergo.no/NAWeb/NAWebService_m9na3Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(FM.Core.Repositories.NettapotekWebService.na.webservices.reseptformidleren.ergo.no.AppRecFault), Action="http://na.webservices.reseptformidleren.ergo.no/NAWeb/NAWebService_m9na3/Fault/AppRecFa" +
            "ult", Name="AppRecFault")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AppRecFault))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        NAWebService_m9na3Response NAWebService_m9na3(NAWebService_m9na3Request request);
    }
}
