namespace Sydanor.Samlepunktet.Library.Test.DirectoryService {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://unitdirectory.example/directory", ConfigurationName = "DirectoryService.IDirectoryService")]
    public interface IDirectoryService {

        [System.ServiceModel.OperationContractAttribute(Action = "http://unitdirectory.example/directory/IDirectoryService/GetEmployeesByUnit", ReplyAction = "http://unitdirectory.example/directory/IDirectoryService/GetEmployeesByUnitRes" +
            "ponse")]
        Sydanor.Samlepunktet.Library.Test.DirectoryService.EmployeeData[] GetEmployeesByUnit(Sydanor.Samlepunktet.Library.Test.DirectoryService.UnitRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://unitdirectory.example/directory/IDirectoryService/GetEmployees3", ReplyAction = "http://unitdirectory.example/directory/IDirectoryService/GetEmployees3Res" +
            "ponse")]
        Sydanor.Samlepunktet.Library.Test.DirectoryService.EmployeeData[] GetEmployees3(string searchText, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://unitdirectory.example/directory/IDirectoryService/GetEmployees", ReplyAction = "http://unitdirectory.example/directory/IDirectoryService/GetEmployeesRespo" +
            "nse")]
        Sydanor.Samlepunktet.Library.Test.DirectoryService.EmployeeData[] GetEmployees(Sydanor.Samlepunktet.Library.Test.DirectoryService.EmployeeRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://unitdirectory.example/directory/IDirectoryService/GetUnit", ReplyAction = "http://unitdirectory.example/directory/IDirectoryService/GetUnitRespon" +
            "se")]
        Sydanor.Samlepunktet.Library.Test.DirectoryService.UnitData GetUnit(Sydanor.Samlepunktet.Library.Test.DirectoryService.UnitRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://unitdirectory.example/directory/IDirectoryService/GetUnits", ReplyAction = "http://unitdirectory.example/directory/IDirectoryService/GetUnitsRespon" +
            "se")]
        Sydanor.Samlepunktet.Library.Test.DirectoryService.UnitData[] GetUnits(Sydanor.Samlepunktet.Library.Test.DirectoryService.UnitRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://unitdirectory.example/directory/IDirectoryService/GetCompanyList", ReplyAction = "http://unitdirectory.example/directory/IDirectoryService/GetCompanyLis" +
            "tResponse")]
        Sydanor.Samlepunktet.Library.Test.DirectoryService.CompanyData[] GetCompanyList(Sydanor.Samlepunktet.Library.Test.DirectoryService.CompanyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://unitdirectory.example/directory/IDirectoryService/GetMappingList", ReplyAction = "http://unitdirectory.example/directory/IDirectoryService/GetMappingList" +
            "Response")]
        Sydanor.Samlepunktet.Library.Test.DirectoryService.MappingData[] GetMappingList(Sydanor.Samlepunktet.Library.Test.DirectoryService.MappingRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://unitdirectory.example/directory/IDirectoryService/GetPositionAssignmentT" +
            "ype", ReplyAction = "http://unitdirectory.example/directory/IDirectoryService/GetPositionAssignmentT" +
            "ypeResponse")]
        Sydanor.Samlepunktet.Library.Test.DirectoryService.PositionAssignmentType GetPositionAssignmentType(Sydanor.Samlepunktet.Library.Test.DirectoryService.PositionAssignmentType request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "HierarchicalViewEnum", Namespace = "http://unitdirectory.example/directory")]
    public enum HierarchicalViewEnum : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdministrativeOrganizationalView = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReshOrganizationalView = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "UnitTypeEnum", Namespace = "http://unitdirectory.example/directory")]
    public enum UnitTypeEnum : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownOrNotAvailable = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdministrativeUnit = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClinicalUnit = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdministrativeAndClinicalUnit = 3,
    }
}
