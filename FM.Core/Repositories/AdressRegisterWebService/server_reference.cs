namespace FM.Core.Repositories.AdressRegisterWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationPersonCreate", Namespace="http://register.nhn.no/CommunicationParty")]
    public partial class OrganizationPersonCreate : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ElectronicAddress[] ElectronicAddressesField;
        
        private string HprNumberField;
        
        private int ParentHerIdField;
        
        private PhysicalAddress[] PhysicalAddressesField;
        
        private string[] ProfessionsField;
        
        private Code[] PropertiesField;
        
        private string[] SpecialitiesField;
        
        private string TitleField;
        
        private Period ValidField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElectronicAddress[] ElectronicAddresses {
            get {
                return this.ElectronicAddressesField;
            }
            set {
                this.ElectronicAddressesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HprNumber {
            get {
                return this.HprNumberField;
            }
            set {
                this.HprNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParentHerId {
            get {
                return this.ParentHerIdField;
            }
            set {
                this.ParentHerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PhysicalAddress[] PhysicalAddresses {
            get {
                return this.PhysicalAddressesField;
            }
            set {
                this.PhysicalAddressesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Professions {
            get {
                return this.ProfessionsField;
            }
            set {
                this.ProfessionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Code[] Properties {
            get {
                return this.PropertiesField;
            }
            set {
                this.PropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Specialities {
            get {
                return this.SpecialitiesField;
            }
            set {
                this.SpecialitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                this.TitleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Period Valid {
            get {
                return this.ValidField;
            }
            set {
                this.ValidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceCreate", Namespace="http://register.nhn.no/CommunicationParty")]
    public partial class ServiceCreate : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ElectronicAddress[] ElectronicAddressesField;
        
        private string LocationDescriptionField;
        
        private int ParentHerIdField;
        
        private PhysicalAddress[] PhysicalAddressesField;
        
        private Code ServiceCodeField;
        
        private Period ValidField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElectronicAddress[] ElectronicAddresses {
            get {
                return this.ElectronicAddressesField;
            }
            set {
                this.ElectronicAddressesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationDescription {
            get {
                return this.LocationDescriptionField;
            }
            set {
                this.LocationDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParentHerId {
            get {
                return this.ParentHerIdField;
            }
            set {
                this.ParentHerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PhysicalAddress[] PhysicalAddresses {
            get {
                return this.PhysicalAddressesField;
            }
            set {
                this.PhysicalAddressesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Code ServiceCode {
            get {
                return this.ServiceCodeField;
            }
            set {
                this.ServiceCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Period Valid {
            get {
                return this.ValidField;
            }
            set {
                this.ValidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationCreate", Namespace="http://register.nhn.no/CommunicationParty")]
    public partial class OrganizationCreate : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Code BusinessTypeField;
        
        private string DisplayNameField;
        
        private ElectronicAddress[] ElectronicAddressesField;
        
        private int OrganizationNumberField;
        
        private PhysicalAddress[] PhysicalAddressesField;
        
        private Period ValidField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Code BusinessType {
            get {
                return this.BusinessTypeField;
            }
            set {
                this.BusinessTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElectronicAddress[] ElectronicAddresses {
            get {
                return this.ElectronicAddressesField;
            }
            set {
                this.ElectronicAddressesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrganizationNumber {
            get {
                return this.OrganizationNumberField;
            }
            set {
                this.OrganizationNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PhysicalAddress[] PhysicalAddresses {
            get {
                return this.PhysicalAddressesField;
            }
            set {
                this.PhysicalAddressesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Period Valid {
            get {
                return this.ValidField;
            }
            set {
                this.ValidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DepartmentCreate", Namespace="http://register.nhn.no/CommunicationParty")]
    public partial class DepartmentCreate : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Code BusinessTypeField;
        
        private string DisplayNameField;
        
        private ElectronicAddress[] ElectronicAddressesField;
        
        private int ParentHerIdField;
        
        private PhysicalAddress[] PhysicalAddressesField;
        
        private Period ValidField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Code BusinessType {
            get {
                return this.BusinessTypeField;
            }
            set {
                this.BusinessTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElectronicAddress[] ElectronicAddresses {
            get {
                return this.ElectronicAddressesField;
            }
            set {
                this.ElectronicAddressesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParentHerId {
            get {
                return this.ParentHerIdField;
            }
            set {
                this.ParentHerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PhysicalAddress[] PhysicalAddresses {
            get {
                return this.PhysicalAddressesField;
            }
            set {
                this.PhysicalAddressesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Period Valid {
            get {
                return this.ValidField;
            }
            set {
                this.ValidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GenericFault", Namespace="http://register.nhn.no/Common")]
    public partial class GenericFault : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ErrorCodeField;
        
        private string MessageField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class CommunicationPartyServiceClient : System.ServiceModel.ClientBase<ICommunicationPartyService>, ICommunicationPartyService {
        
        public CommunicationPartyServiceClient() {
        }
        
        public CommunicationPartyServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CommunicationPartyServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CommunicationPartyServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CommunicationPartyServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string Ping() {
            return base.Channel.Ping();
        }
        
        public SearchResult Search(CommunicationPartySearch search1) {
            return base.Channel.Search(search1);
        }
        
        public CommunicationParty[] SearchById(string id) {
            return base.Channel.SearchById(id);
        }
        
        public CommunicationParty GetCommunicationPartyDetails(int herId) {
            return base.Channel.GetCommunicationPartyDetails(herId);
        }
        
        public Organization GetOrganizationDetails(int herId) {
            return base.Channel.GetOrganizationDetails(herId);
        }
        
        public Department GetDepartmentDetails(int herId) {
            return base.Channel.GetDepartmentDetails(herId);
        }
        
        public Service GetServiceDetails(int herId) {
            return base.Channel.GetServiceDetails(herId);
        }
        
        public OrganizationPerson GetOrganizationPersonDetails(int herId) {
            return base.Channel.GetOrganizationPersonDetails(herId);
        }
        
        public void UpdateOrganizationPersonDetails(OrganizationPersonUpdate p) {
            base.Channel.UpdateOrganizationPersonDetails(p);
        }
        
        public void UpdateServiceDetails(ServiceUpdate t) {
            base.Channel.UpdateServiceDetails(t);
        }
        
        public void UpdateOrganizationDetails(OrganizationUpdate org) {
            base.Channel.UpdateOrganizationDetails(org);
        }
        
        public void UpdateDepartmentDetails(DepartmentUpdate org) {
            base.Channel.UpdateDepartmentDetails(org);
        }
        
        public OrganizationPerson CreateOrganizationPerson(OrganizationPersonCreate p) {
            return base.Channel.CreateOrganizationPerson(p);
        }
        
        public Service CreateService(ServiceCreate t) {
            return base.Channel.CreateService(t);
        }
        
        public Organization CreateOrganization(OrganizationCreate org) {
            return base.Channel.CreateOrganization(org);
        }
        
        public Department CreateDepartment(DepartmentCreate org) {
            return base.Channel.CreateDepartment(org);
        }
        
        public void SetCommunicationPartyValid(int herId, Period period) {
            base.Channel.SetCommunicationPartyValid(herId, period);
        }
    }
}
