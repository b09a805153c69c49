/*
 * Reads and saves OrganizationHierarchy data keyed by Guid node ids or resh id strings. It
 * resolves institutions, default prescription types and hyperlinks from these keys, and tests
 * whether two resh ids sit in the same branch.
 */
using FM.Common.DataModel;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.Organization
{
    public interface IOrganizationHierarchyService
    {

        OrganizationHierarchy Get(Guid id);
        OrganizationHierarchy GetBySubNode(Guid nodeId);

        /// <summary>
        /// Returns the hierarchy together with a bool, per the name carrying count information.
        /// </summary>
        Tuple<OrganizationHierarchy, bool> GetOrganizationHierarchyByIdWithCountInfo(Guid id);

        void SaveOrganizationHierachyAndDefaultPrescriptionTypes(OrganizationHierarchy organizationHierarchy);

        CodedString GetDefaultPrescriptionType(string reshId);

        IList<OrganizationHierarchy> GetAll();

        IList<Hyperlink> GetHyperLinksbyReshId(string reshId);

        OrganizationHierarchy GetHierarchyOrganizationbyResh(string reshId);
        Institution GetInstitutionbyResh(string reshId);
        /// <summary>
        /// Both this and GetReshId take a nullable node id; this one may also return null.
        /// </summary>
        Guid? GetInstitutionIdByNodeId(Guid? nodeId);
        string GetReshId(Guid? nodeId);

        bool NodesInSameBranch(string topNodeReshId, string childNodeReshId);


    }
}
