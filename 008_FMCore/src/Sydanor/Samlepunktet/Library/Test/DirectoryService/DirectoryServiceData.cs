namespace Sydanor.Samlepunktet.Library.Test.DirectoryService {
    using System.Runtime.Serialization;

    // The data contracts of the unit directory service that IDirectoryService names and its generated
    // reference leaves out. No caller reads a member of them yet, so they carry none.

    [DataContract(Name = "EmployeeData", Namespace = "http://unitdirectory.example/directory")]
    public partial class EmployeeData {
    }

    [DataContract(Name = "UnitRequest", Namespace = "http://unitdirectory.example/directory")]
    public partial class UnitRequest {
    }

    [DataContract(Name = "EmployeeRequest", Namespace = "http://unitdirectory.example/directory")]
    public partial class EmployeeRequest {
    }

    [DataContract(Name = "UnitData", Namespace = "http://unitdirectory.example/directory")]
    public partial class UnitData {
    }

    [DataContract(Name = "CompanyData", Namespace = "http://unitdirectory.example/directory")]
    public partial class CompanyData {
    }

    [DataContract(Name = "CompanyRequest", Namespace = "http://unitdirectory.example/directory")]
    public partial class CompanyRequest {
    }

    [DataContract(Name = "MappingData", Namespace = "http://unitdirectory.example/directory")]
    public partial class MappingData {
    }

    [DataContract(Name = "MappingRequest", Namespace = "http://unitdirectory.example/directory")]
    public partial class MappingRequest {
    }

    [DataContract(Name = "PositionAssignmentType", Namespace = "http://unitdirectory.example/directory")]
    public partial class PositionAssignmentType {
    }
}
