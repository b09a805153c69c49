namespace Sydanor.Samlepunktet.Library.Test.DirectoryService {
    using System.Runtime.Serialization;

    // The data contracts of the unit directory service that IDirectoryService names and its generated
    // reference leaves out, with the members their callers use (OrfuWebService asks for the units under a RESH id;
    // UpdateOrganizationHierarchy builds the tree from them); the others carry none.

    [DataContract(Name = "EmployeeData", Namespace = "http://unitdirectory.example/directory")]
    public partial class EmployeeData {
    }

    [DataContract(Name = "UnitRequest", Namespace = "http://unitdirectory.example/directory")]
    public partial class UnitRequest {
        [DataMember]
        public string ReshId { get; set; }

        [DataMember]
        public HierarchicalViewEnum HierarchicalView { get; set; }
    }

    [DataContract(Name = "EmployeeRequest", Namespace = "http://unitdirectory.example/directory")]
    public partial class EmployeeRequest {
    }

    [DataContract(Name = "UnitData", Namespace = "http://unitdirectory.example/directory")]
    public partial class UnitData {
        [DataMember]
        public string ReshId { get; set; }

        [DataMember]
        public string ParentReshId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public UnitTypeEnum UnitType { get; set; }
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
