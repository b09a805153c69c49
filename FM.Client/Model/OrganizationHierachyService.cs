/*
 * Forwards organization hierarchy queries and saves to the WCF hierarchy service through
 * ModelServiceBase helpers. Methods that take an Action<IResult<…>> pass the server call to
 * ExecuteAsync and report through that callback. The others block in ExecuteAsyncAndWaitForReturn
 * and return the server value unchanged. The injected proxy is the only state, and no method
 * converts or filters results on the client.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public class OrganizationHierachyService : ModelServiceBase, IOrganizationHierachyService
    {
        private readonly IWcfOrganizationHierarchyService service;

        public OrganizationHierachyService(IWcfOrganizationHierarchyService service)
        {
            this.service = service;
        }

        /// <summary>
        /// filterByRoot and currentWardName are forwarded as given, null included, so any filtering
        /// by them happens on the server.
        /// </summary>
        public void GetByType(NodeType nodeType, Guid? filterByRoot, string currentWardName, Action<IResult<IList<OrganizationHierarchy>>> callback)
        {
            ExecuteAsync(() => service.GetByType(nodeType, filterByRoot, currentWardName), callback);
        }

        /// <summary>
        /// Get exists as this callback overload and as a blocking overload further down. Both make
        /// the same server call for the root id.
        /// </summary>
        public void Get(Guid rootId, Action<IResult<OrganizationHierarchy>> callback)
        {
            ExecuteAsync(() => service.Get(rootId), callback);
        }

        public void GetBySubNode(Guid nodeId, Action<IResult<OrganizationHierarchy>> callback)
        {
            ExecuteAsync(() => service.GetBySubNode(nodeId), callback);
        }

        public OrganizationHierarchy Get(Guid rootId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.Get(rootId));
        }

        public void GetByIdWithCountInfo(Guid id, Action<IResult<Tuple<OrganizationHierarchy, bool>>> callback)
        {
            ExecuteAsync(() => service.GetByIdWithCountInfo(id), callback);
        }

        /// <summary>
        /// Calls the blocking helper without using any return value, so this method returns only
        /// once the helper does.
        /// </summary>
        public void SaveOrganizationHierarchyAndDefaultPrescriptionTypes(OrganizationHierarchy organizationHierarchy)
        {
            ExecuteAsyncAndWaitForReturn(() => service.SaveOrganizationHierachyAndDefaultPrescriptionTypes(organizationHierarchy));
        }

        public CodedString GetDefaultPrescriptonType(string reshId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetDefaultPrescriptionType(reshId));
        }

        public IList<OrganizationHierarchy> GetAll()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetAll());
        }

        public Institution GetInstitutionbyResh(string reshId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetInstitutionbyResh(reshId));
        }

        /// <summary>
        /// A null nodeId is forwarded to the server rather than rejected here.
        /// </summary>
        public Guid? GetInstitutionIdByNodeId(Guid? nodeId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetInstitutionIdByNodeId(nodeId));
        }

        /// <summary>
        /// Compares nodes by resh id strings, not Guids, and the answer comes entirely from the
        /// server.
        /// </summary>
        public bool NodesInSameBranch(string topNodeReshId, string childNodeReshId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.NodesInSameBranch(topNodeReshId, childNodeReshId));
        }
    }
}
