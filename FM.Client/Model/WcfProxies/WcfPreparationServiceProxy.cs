using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using FM.Common.DataModel;

namespace FM.Client.Model.WcfProxies
{
	public class WcfPreparationServiceProxy : WcfServiceProxy<IWcfPreparationService>, IWcfPreparationService
	{
		/// <summary>
		/// The locator is only handed to the base class; nothing else in this class uses it.
		/// </summary>
		public WcfPreparationServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator) { }

		public Guid SavePreparation(Preparation data)
		{
			return Execute(x => x.SavePreparation(data));
		}

		public Preparation LoadPreparation(Guid id)
		{
			return Execute(x => x.LoadPreparation(id));
		}

		public void SetPreparationActive(Guid preparationId, Boolean active)
		{
			// Execute is called here only for its effect, so the caller gets no result back.
			Execute(x => x.SetPreparationActive(preparationId, active));
		}

		public Preparation CopyPreparation(Guid id)
		{
			return Execute(x => x.CopyPreparation(id));
		}

		public void DeletePreparation(Guid preparationId)
		{
			Execute(x => x.DeletePreparation(preparationId));
		}

		public IList<Preparation> GetPreparations(PreparationSearchCriteria criteria)
		{
			return Execute(x => x.GetPreparations(criteria));
		}

		public void CopyPreparations(Guid fromOrgNodeId, Guid toOrgNodeId)
		{
			// The source and target node ids are both Guids, so swapping them in the lambda would
			// still compile but would reverse the copy.
			Execute(x => x.CopyPreparations(fromOrgNodeId, toOrgNodeId));
		}

		public void MovePreparations(Guid fromOrgNodeId, Guid toOrgNodeId)
		{
			Execute(x => x.MovePreparations(fromOrgNodeId, toOrgNodeId));
		}

		public void DeleteAllPreparations(Guid organizationId)
		{
			Execute(x => x.DeleteAllPreparations(organizationId));
		}

		public void UnDeletePreparation(Guid preparationId)
		{
			Execute(x => x.UnDeletePreparation(preparationId));
		}
	}
}
