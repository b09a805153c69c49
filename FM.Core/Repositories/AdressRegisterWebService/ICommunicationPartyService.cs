namespace FM.Core.Repositories.AdressRegisterWebService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://register.nhn.no/CommunicationParty", ConfigurationName="FM.Core.Repositories.AdressRegisterWebService.ICommunicationPartyService")]
    public interface ICommunicationPartyService {
        
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/Ping", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/PingRespo" +
            "nse")]
        string Ping();
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SearchGeneri" +
            "cFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/Search", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SearchResp" +
            "onse")]
        SearchResult Search(
                    [System.ServiceModel.MessageParameterAttribute(Name="search")] CommunicationPartySearch search1);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SearchById" +
            "GenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SearchById", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/Search" +
            "ByIdResponse")]
        CommunicationParty[] SearchById(string id);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetCommun" +
            "icationPartyDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetCommunicationPartyDetai" +
            "ls", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetComm" +
            "unicationPartyDetailsResponse")]
        CommunicationParty GetCommunicationPartyDetails(int herId);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetOrgani" +
            "zationDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetOrganizationDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetOr" +
            "ganizationDetailsResponse")]
        Organization GetOrganizationDetails(int herId);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetDepart" +
            "mentDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetDepartmentDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetDe" +
            "partmentDetailsResponse")]
        Department GetDepartmentDetails(int herId);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetServic" +
            "eDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetServiceDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetSe" +
            "rviceDetailsResponse")]
        Service GetServiceDetails(int herId);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetOrgani" +
            "zationPersonDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetOrganizationPersonDeta" +
            "ils", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/GetO" +
            "rganizationPersonDetailsResponse")]
        OrganizationPerson GetOrganizationPersonDetails(int herId);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateOrg" +
            "anizationPersonDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateOrganizationPersonDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationParty" +
            "Service/UpdateOrganizationPersonDetailsResponse")]
        void UpdateOrganizationPersonDetails(FM.Core.Repositories.AdressRegisterWebService.OrganizationPersonUpdate p);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateServi" +
            "ceDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateServiceDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationParty" +
            "Service/UpdateServiceDetailsResponse")]
        void UpdateServiceDetails(FM.Core.Repositories.AdressRegisterWebService.ServiceUpdate t);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateOrg" +
            "anizationDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateOrganizationDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationParty" +
            "Service/UpdateOrganizationDetailsResponse")]
        void UpdateOrganizationDetails(FM.Core.Repositories.AdressRegisterWebService.OrganizationUpdate org);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateDepa" +
            "rtmentDetailsGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/UpdateDepartmentDetails", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationParty" +
            "Service/UpdateDepartmentDetailsResponse")]
        void UpdateDepartmentDetails(FM.Core.Repositories.AdressRegisterWebService.DepartmentUpdate org);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateOrga" +
            "nizationPersonGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateOrganizationPerson", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationParty" +
            "Service/CreateOrganizationPersonResponse")]
        FM.Core.Repositories.AdressRegisterWebService.OrganizationPerson CreateOrganizationPerson(FM.Core.Repositories.AdressRegisterWebService.OrganizationPersonCreate p);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateServi" +
            "ceGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateService", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationParty" +
            "Service/CreateServiceResponse")]
        FM.Core.Repositories.AdressRegisterWebService.Service CreateService(FM.Core.Repositories.AdressRegisterWebService.ServiceCreate t);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateOrga" +
            "nizationGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateOrganization", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationParty" +
            "Service/CreateOrganizationResponse")]
        FM.Core.Repositories.AdressRegisterWebService.Organization CreateOrganization(FM.Core.Repositories.AdressRegisterWebService.OrganizationCreate org);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateDepar" +
            "tmentGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/CreateDepartment", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationParty" +
            "Service/CreateDepartmentResponse")]
        FM.Core.Repositories.AdressRegisterWebService.Department CreateDepartment(FM.Core.Repositories.AdressRegisterWebService.DepartmentCreate org);
        
        [FaultContractAttribute(typeof(GenericFault), Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SetCommun" +
            "icationPartyValidGenericFaultFault", Name="GenericFault", Namespace="http://register.nhn.no/Common")]
        [OperationContractAttribute(Action="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SetCommunicationPartyValid" +
            "", ReplyAction="http://register.nhn.no/CommunicationParty/ICommunicationPartyService/SetComm" +
            "unicationPartyValidResponse")]
        void SetCommunicationPartyValid(int herId, FM.Core.Repositories.AdressRegisterWebService.Period period);
    }
}
