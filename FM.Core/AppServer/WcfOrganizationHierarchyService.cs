/*
 * Exposes organization hierarchy operations; most methods pass their arguments to
 * IOrganizationHierarchyService and return its result unchanged. GetByType has its own logic: it
 * walks each hierarchy tree depth first, collects nodes that have the requested node type or the
 * current ward's name, and puts a childless copy of each root at the front of the result.
 */
namespace FM.Core.AppServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Core.Businesslogic.Organization;

    /// <summary>
    /// Organization hierarchy service.
    /// </summary>
    public class WcfOrganizationHierarchyService : IWcfOrganizationHierarchyService
    {
        /// <summary>
        /// The service.
        /// </summary>
        private readonly IOrganizationHierarchyService service;

        #region Public Methods and Operators

        public WcfOrganizationHierarchyService(IOrganizationHierarchyService service)
        {
            this.service = service;
        }

        /// <summary>
        /// Gets the organization hierarchy with its children.
        /// </summary>
        /// <param name="rootId">The root id.</param>
        public OrganizationHierarchy Get(Guid rootId)
        {
            return service.Get(rootId);
        }

        /// <summary>
        /// Gets the by sub node.
        /// </summary>
        /// <param name="nodeId">The node id.</param>
        /// <returns>OrganizationHierarchy corresponding to the subnode specified by nodeId</returns>
        public OrganizationHierarchy GetBySubNode(Guid nodeId)
        {
            return service.GetBySubNode(nodeId);
        }

        /// <summary>
        /// Gets the organization hierarchy by id with count information.
        /// </summary>
        /// <param name="id">The id.</param>
        public Tuple<OrganizationHierarchy, bool> GetByIdWithCountInfo(Guid id)
        {
            return service.GetOrganizationHierarchyByIdWithCountInfo(id);
        }

        public void SaveOrganizationHierachyAndDefaultPrescriptionTypes(
            OrganizationHierarchy organizationHierarchy)
        {
            service.SaveOrganizationHierachyAndDefaultPrescriptionTypes(organizationHierarchy);
        }

        public IList<OrganizationHierarchy> GetByType(NodeType nodeType, Guid? filterByRoot, string currentWardName)
        {
            var list = new List<OrganizationHierarchy>();

            // With a root id only that hierarchy is searched, otherwise all; a null from
            // service.Get is skipped by the Where below.
            IList<OrganizationHierarchy> source = filterByRoot.HasValue 
                ? new List<OrganizationHierarchy> { service.Get(filterByRoot.Value) } 
                : service.GetAll();

            // A null source yields an empty list.
            if (source != null)
            {
                foreach (var hierarchy in source.Where(x => x != null))
                {
                    GetChildren(nodeType, hierarchy, list, currentWardName);

                    // insert parent
                    var parentHierarchy = new OrganizationHierarchy(
                        hierarchy.Name, 
                        hierarchy.ReshId, 
                        hierarchy.Id, 
                        hierarchy.Type, 
                        hierarchy.NodeType);
                    // Inserting at index 0 orders the roots in reverse: roots A (match a1) and B
                    // (match b1) give B copy, A copy, a1, b1. A matching root also appears again
                    // as its original object.
                    list.Insert(0, parentHierarchy);
                }
            }

            return list;
        }

        public CodedString GetDefaultPrescriptionType(string reshId)
        {
            return this.service.GetDefaultPrescriptionType(reshId);
        }

        public IList<OrganizationHierarchy> GetAll()
        {
            return this.service.GetAll();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the children.
        /// </summary>
        /// <param name="nodeType">Type of the node.</param>
        /// <param name="node">The node.</param>
        /// <param name="nodeList">The node list.</param>
        private void GetChildren(NodeType nodeType, OrganizationHierarchy node, List<OrganizationHierarchy> nodeList, string currentWardName)
        {
            if (node != null)
            {
                // string.Compare with ignoreCase true compares case-insensitively; a null ward
                // name matches only nodes whose name is null.
                if (node.NodeType == nodeType || string.Compare(node.Name, currentWardName, true) == 0)
                {
                    // The node itself is added, children included, so callers may see nested nodes
                    // twice.
                    nodeList.Add(node);    
                }

                // Recursion depth equals tree depth.
                if (node.Children != null && node.Children.Count > 0)
                {
                    foreach (var child in node.Children)
                    {
                        GetChildren(nodeType, child, nodeList, currentWardName);
                    }
                }
            }
        }

        public IList<Hyperlink> GetHyperLinksbyReshId(string reshId)
        {
            return this.service.GetHyperLinksbyReshId(reshId);
        }

        public OrganizationHierarchy GetHierarchyOrganizationbyResh(string reshId)
        {
            return this.service.GetHierarchyOrganizationbyResh(reshId);
        }

        public Institution GetInstitutionbyResh(string reshId)
        {
            return this.service.GetInstitutionbyResh(reshId);
        }
        
        public Guid? GetInstitutionIdByNodeId(Guid? nodeId)
        {
            return this.service.GetInstitutionIdByNodeId(nodeId);
        }

        public bool NodesInSameBranch(string topNodeReshId, string childNodeReshId)
        {
            return this.service.NodesInSameBranch(topNodeReshId, childNodeReshId);
        }

        #endregion
    }
}
