/*
 * WCF contract for reading and saving OrganizationHierarchy trees. Trees are looked up by root
 * Guid, sub-node Guid, node type or RESH id string, and the contract also offers institution,
 * hyperlink and default prescription type lookups by RESH id.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfOrganizationHierarchyService
  {
    [OperationContract]
    IList<OrganizationHierarchy> GetByType(NodeType nodeType, Guid? filterByRoot, string currentWardName);

    [OperationContract]
    OrganizationHierarchy Get(Guid rootId);

    [OperationContract]
    OrganizationHierarchy GetBySubNode(Guid nodeId);

    [OperationContract]
    Tuple<OrganizationHierarchy, bool> GetByIdWithCountInfo(Guid id);

    [OperationContract]
    void SaveOrganizationHierachyAndDefaultPrescriptionTypes(OrganizationHierarchy organizationHierarchy);

    [OperationContract]
    CodedString GetDefaultPrescriptionType(string reshId);

    [OperationContract]
    IList<OrganizationHierarchy> GetAll();

    [OperationContract]
    IList<Hyperlink> GetHyperLinksbyReshId(string reshId);

    [OperationContract]
    OrganizationHierarchy GetHierarchyOrganizationbyResh(string reshId);

    [OperationContract]
    Institution GetInstitutionbyResh(string reshId);

    /// <summary>
    /// Both the node id and the result are nullable Guids, so callers must handle a null
    /// institution id.
    /// </summary>
    [OperationContract]
    Guid? GetInstitutionIdByNodeId(Guid? nodeId);

    /// <summary>
    /// Compares two nodes given by RESH id strings rather than Guids, answering with one bool.
    /// </summary>
    [OperationContract]
    bool NodesInSameBranch(string topNodeReshId, string childNodeReshId);
  }
}
