namespace FM.Core.Repositories.FestWebService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.slv.no/20131008/", ConfigurationName="FM.Core.Repositories.FestWebService.FestService250")]
    public interface FestService250 {
        
        [OperationContractAttribute(Action="http://www.slv.no/20131008/FestService250/GetM30", ReplyAction="http://www.slv.no/20131008/FestService250/GetM30Response")]
        [ServiceKnownTypeAttribute(typeof(FM.Core.Repositories.FestWebService.typeLegemiddel))]
        [ServiceKnownTypeAttribute(typeof(FM.Core.Repositories.FestWebService.typeDose))]
        [ServiceKnownTypeAttribute(typeof(FM.Core.Repositories.FestWebService.typeEnkeltoppforingFest))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetM30Response GetM30(GetM30Request request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.slv.no/20131008/")]
    public enum FilterEnum {
        
        Farmalogg,
        
        Rekvirent,
        
        Bandasjist,
        
        Veterinær,
    }
}
