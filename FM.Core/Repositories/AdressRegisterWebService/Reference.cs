namespace FM.Core.Repositories.AdressRegisterWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CitizenIdType", Namespace="http://register.nhn.no/Common")]
    public enum CitizenIdType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SSN = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DN = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HN = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FHN = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invalid = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Flags()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CommunicationPartyType", Namespace="http://register.nhn.no/CommunicationParty")]
    public enum CommunicationPartyType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Person = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Organization = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Department = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Service = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 7,
    }
}
