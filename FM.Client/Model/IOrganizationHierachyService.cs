/*
 * Declares reads and saves on the organization hierarchy, addressed by node type, root id, node id
 * or resh id. Get by root id exists in both a callback form and a synchronous form. The reads by
 * type, by subnode and with count info come only through callbacks. GetAll, the institution
 * lookups, the default prescription type and the branch check return directly.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface IOrganizationHierachyService
    {
        void GetByType(NodeType nodeType, Guid? filterByRoot, string currentWardName,
                       Action<IResult<IList<OrganizationHierarchy>>> callback);
        void Get(Guid rootId, Action<IResult<OrganizationHierarchy>> callback);
        void GetBySubNode(Guid nodeId, Action<IResult<OrganizationHierarchy>> callback);
        OrganizationHierarchy Get(Guid rootId);
        /// <summary>
        /// The callback receives the hierarchy paired with a bool in a tuple.
        /// </summary>
        void GetByIdWithCountInfo(Guid id, Action<IResult<Tuple<OrganizationHierarchy, bool>>> callback);

        void SaveOrganizationHierarchyAndDefaultPrescriptionTypes(OrganizationHierarchy organizationHierarchy);
        CodedString GetDefaultPrescriptonType(string reshId);

        /// <summary>
        /// Loads the full tree and all connected nodes.
        /// </summary>
        IList<OrganizationHierarchy> GetAll();
        Institution GetInstitutionbyResh(string reshID);
        /// <summary>
        /// Both the node id passed in and the institution id returned are nullable.
        /// </summary>
        Guid? GetInstitutionIdByNodeId(Guid? nodeId);
        bool NodesInSameBranch(string topNodeReshId, string childNodeReshId);
    }
}
