namespace FM.Core.Repositories.FestWebService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://slv.no/fest/2.0/services/FestServiceWS", ConfigurationName="FM.Core.Repositories.FestWebService.GetAvailableFiltersSoap")]
    public interface GetAvailableFiltersSoap {
        
        // CODEGEN: Generating message contract since element name request from namespace http://slv.no/fest/2.0/messages is not marked nillable
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(REAL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PQ))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(@base))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BL))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CV))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="urn:#GetAvailableFilters", ReplyAction="*")]
        GetAvailableFiltersResponse1 GetAvailableFilters(GetAvailableFiltersRequest1 request);
    }
}
