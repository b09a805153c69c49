using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.Organization
{
    /// <summary>
    /// The organisation hierarchies as the server's services and the user creation use them, over
    /// the hierarchy repository: only the nodes that are not deleted are read.
    /// </summary>
    public class OrganizationHierarchyService : IOrganizationHierarchyService
    {
        private readonly IOrganizationHierarchyRepository repository;

        public OrganizationHierarchyService(IOrganizationHierarchyRepository repository)
        {
            this.repository = repository;
        }

        public OrganizationHierarchy Get(Guid id)
        {
            return repository.Get(id, false);
        }

        public OrganizationHierarchy GetBySubNode(Guid nodeId)
        {
            return repository.GetBySubNode(nodeId, false);
        }

        /// <summary>
        /// The hierarchy with the repository's count information for it (whether an institution is
        /// configured on it); false when the repository has none for this hierarchy.
        /// </summary>
        public Tuple<OrganizationHierarchy, bool> GetOrganizationHierarchyByIdWithCountInfo(Guid id)
        {
            var countInfo = repository.GetCountInfoForOrganization().FirstOrDefault(info => info.Item1 == id);
            return new Tuple<OrganizationHierarchy, bool>(repository.Get(id, false), countInfo != null && countInfo.Item2);
        }

        public void SaveOrganizationHierachyAndDefaultPrescriptionTypes(OrganizationHierarchy organizationHierarchy)
        {
            repository.UpdateHiearchyAndDefaultPrescriptions(organizationHierarchy);
        }

        public CodedString GetDefaultPrescriptionType(string reshId)
        {
            return repository.GetDefaultPrescriptionType(reshId);
        }

        public IList<OrganizationHierarchy> GetAll()
        {
            return repository.GetAll();
        }

        public IList<Hyperlink> GetHyperLinksbyReshId(string reshId)
        {
            return repository.GetHyperLinksbyReshId(reshId);
        }

        public OrganizationHierarchy GetHierarchyOrganizationbyResh(string reshId)
        {
            return repository.GetHierarchyOrganizationbyResh(reshId);
        }

        public Institution GetInstitutionbyResh(string reshId)
        {
            return repository.GetInstitutionbyResh(reshId);
        }

        public Guid? GetInstitutionIdByNodeId(Guid? nodeId)
        {
            return repository.GetInstitutionIdByNodeId(nodeId);
        }

        public string GetReshId(Guid? nodeId)
        {
            return repository.GetReshId(nodeId);
        }

        public bool NodesInSameBranch(string topNodeReshId, string childNodeReshId)
        {
            return repository.NodesInSameBranch(topNodeReshId, childNodeReshId);
        }
    }
}
