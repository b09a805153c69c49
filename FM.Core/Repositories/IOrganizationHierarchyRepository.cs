using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Repository for handling operations for organizational structures (both hierarchy and the data for each node in the hierarchy)
    /// </summary>
    public interface IOrganizationHierarchyRepository
    {
        /// <summary>
        /// Retrieves an organization hierarchy from the server
        /// </summary>
        /// <param name="id">The id of the root node id of the hierarchy</param>
        /// <param name="includeDeletedNodes">True if deleted nodes should be included in the result, false otherwise</param>
        /// <returns>An organizational hierarchy with all its associated nodes</returns>
        OrganizationHierarchy Get(Guid id, bool includeDeletedNodes);

        /// <summary>
        /// Retrieves the hierarchy that a specific subnode belongs to
        /// </summary>
        /// <param name="id">The id of the subnode</param>
        /// <param name="includeDeletedNodes">True if deleted nodes should be included in the result, false otherwise</param>
        /// <returns>The organizational hierarchy</returns>
        OrganizationHierarchy GetBySubNode(Guid id, bool includeDeletedNodes);

        /// <summary>
        /// Gets all (active) organizational hierarchies
        /// </summary>
        /// <returns>All organizational hierarchies</returns>
        IList<OrganizationHierarchy> GetAll();

        /// <summary>
        /// Gets count information for all stored organizations. If no organization exist a zero-tuple will be returned
        /// </summary>
        /// <returns>Count information for the existing organization</returns>
        IList<Tuple<Guid, bool>> GetCountInfoForOrganization();

        /// <summary>
        /// Retrieves all the entities issued by EpjAdmin.
        /// This method is used to check if entities have been deleted.
        /// </summary>
        /// <returns>All entities</returns>
        IEnumerable<OrganizationHierarchyEntity> GetOrganizationHierarchyEntities(string reshIdOfRootNode);

		/// <summary>
		/// Updates the organizational hierarchy (nodes) with the given nodes. Does not set new associated institutions 
		/// or default prescription types, use the method <see cref="UpdateHiearchyAndDefaultPrescriptions"/> to update the tree 
		/// and then update institutions and default prescription types accordingly if that is wanted as well.
		/// </summary>
		/// <param name="nodes">The nodes that should be updated, along with their parents</param>
		void UpdateNodes(IEnumerable<Tuple<FM.Common.DataModel.OrganizationHierarchy, FM.Common.DataModel.OrganizationHierarchy>> nodes);

        /// <summary>
        /// Updates the organizational hierarchy (nodes, institution and default prescription type) with the given hierarchy. 
        /// Sets all organization-nodes to deleted and saves the nodes in the update tree
        /// </summary>
        /// <param name="organizationHierarchy">A new organiaztionalHierarchy</param>
		void UpdateHiearchyAndDefaultPrescriptions(OrganizationHierarchy organizationHierarchy);

        /// <summary>
        /// Gets the default prescription by the nodes resh-id
        /// </summary>
        /// <param name="reshId">The resh-id of the node</param>
        /// <returns>And empty codedString if it is not found</returns>
        CodedString GetDefaultPrescriptionType(string reshId);
        /// <summary>
        /// Returns the node's own id together with the ids of its ancestors.
        /// </summary>
        IEnumerable<Guid> FetchNodeIdWithAncestorsByNodeId(Guid nodeId);
        IEnumerable<Guid> FetchNodeIdWithAncestorsByReshId(string reshId);
        IList<Hyperlink> GetHyperLinksbyReshId(string reshId);
        OrganizationHierarchy GetHierarchyOrganizationbyResh(string reshId);
        Institution GetInstitutionbyResh(string reshId);
        /// <summary>
        /// The node id is nullable and so is the result.
        /// </summary>
        Guid? GetInstitutionIdByNodeId(Guid? nodeId);
        string GetReshId(Guid? nodeId);
        /// <summary>
        /// Keyed by string; each value holds a Guid and a nullable Guid.
        /// </summary>
        Dictionary<string, Tuple<Guid, Guid?>> GetHierarchyMappings();
        /// <summary>
        /// Compares two nodes by their resh ids.
        /// </summary>
        bool NodesInSameBranch(string topNodeReshId, string childNodeReshId);
	    Institution GetInstitutionByNodeRshId(string rshId);
    }
}
