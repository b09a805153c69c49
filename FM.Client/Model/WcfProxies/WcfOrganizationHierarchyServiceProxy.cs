/*
 * Forwards organization hierarchy reads, and one save, to IWcfOrganizationHierarchyService through
 * the inherited Execute. Like the medication proxy, its base class is built from an
 * IServiceLocator. Every method passes its arguments on unchanged and returns the service result,
 * and no state or caching lives here, so repeated calls are not combined.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
	public class WcfOrganizationHierarchyServiceProxy : WcfServiceProxy<IWcfOrganizationHierarchyService>, IWcfOrganizationHierarchyService
	{
		public WcfOrganizationHierarchyServiceProxy(IServiceLocator serviceLocator)
			: base(serviceLocator)
		{
		}

		/// <summary>
		/// A null filterByRoot is forwarded as null, and this proxy does not substitute a default
		/// root.
		/// </summary>
		public IList<OrganizationHierarchy> GetByType(NodeType nodeType, Guid? filterByRoot, string currentWardName)
		{
			return Execute(x => x.GetByType(nodeType, filterByRoot, currentWardName));
		}

		public OrganizationHierarchy Get(Guid rootId)
		{
			return Execute(x => x.Get(rootId));
		}

		public OrganizationHierarchy GetBySubNode(Guid nodeId)
		{
			return Execute(x => x.GetBySubNode(nodeId));
		}

		public Tuple<OrganizationHierarchy, bool> GetByIdWithCountInfo(Guid id)
		{
			return Execute(x => x.GetByIdWithCountInfo(id));
		}

		public void SaveOrganizationHierachyAndDefaultPrescriptionTypes(OrganizationHierarchy organizationHierarchy)
		{
			// The save has no result, so the lambda returns nothing; whether a failure reaches the
			// caller depends on the base Execute.
			Execute(x => x.SaveOrganizationHierachyAndDefaultPrescriptionTypes(organizationHierarchy));
		}

		public CodedString GetDefaultPrescriptionType(string reshId)
		{
			return Execute(x => x.GetDefaultPrescriptionType(reshId));
		}

		public IList<OrganizationHierarchy> GetAll()
		{
			return Execute(x => x.GetAll());
		}

		public IList<Hyperlink> GetHyperLinksbyReshId(string reshId)
		{
			return Execute(x => x.GetHyperLinksbyReshId(reshId));
		}

		public OrganizationHierarchy GetHierarchyOrganizationbyResh(string reshId)
		{
			return Execute(x => x.GetHierarchyOrganizationbyResh(reshId));
		}

		public Institution GetInstitutionbyResh(string reshId)
		{
			return Execute(x => x.GetInstitutionbyResh(reshId));
		}

		/// <summary>
		/// A null nodeId is passed on as is, and the nullable result is returned unchanged.
		/// </summary>
		public Guid? GetInstitutionIdByNodeId(Guid? nodeId)
		{
			return Execute(x => x.GetInstitutionIdByNodeId(nodeId));
		}

		public bool NodesInSameBranch(string topNodeReshId, string childNodeReshId)
		{
			return Execute(x => x.NodesInSameBranch(topNodeReshId, childNodeReshId));
		}
	}
}
