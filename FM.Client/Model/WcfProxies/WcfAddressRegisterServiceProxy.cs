using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
	public class WcfAddressRegisterServiceProxy : WcfServiceProxy<IWcfAddressRegisterService>, IWcfAddressRegisterService
	{
		/// <summary>
		/// The service locator is only passed on to the base class; this class stores nothing from
		/// it.
		/// </summary>
		public WcfAddressRegisterServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
		{
		}

				/// <summary>
				/// The null and false defaults here apply only when a caller holds this class type.
				/// A call through the interface takes the interface's own defaults, so keep the two
				/// in step.
				/// </summary>
				public ArServiceSearchResult SearchForPerson(string searchString, int pageSize, int page, List<string> localRoles, CodedString profession = null, CodedString speciality = null, bool includeInactive = false)
		{
			return Execute(x => x.SearchForPerson(searchString, pageSize, page, localRoles, profession, speciality, includeInactive));
		}
		
				public ArServiceSearchResult SearchForRetailer(string searchString, int pageSize, int page, bool excludeBandagist, bool includeInactive)
		{
			return Execute(x => x.SearchForRetailer(searchString, pageSize, page, excludeBandagist, includeInactive));
		}
		
				public IList<IArItemAr> SearchForDeliveryAgent(string searchString, bool excludeBandagist)
		{
			return Execute(x => x.SearchForDeliveryAgent(searchString, excludeBandagist));
		}
		
				/// <summary>
				/// organizationTypes defaults to null and is forwarded unchanged, so the service
				/// receives null rather than an empty list when a caller omits it.
				/// </summary>
				public ArServiceSearchResult SearchForOrganization(string searchString, int pageSize, int page, IList<CodedString> organizationTypes = null, bool includeInactive = false)
		{
			return Execute(x => x.SearchForOrganization(searchString, pageSize, page, organizationTypes, includeInactive));
		}
		
				public ArServiceSearchResult SearchForService(string searchString, int pageSize, int page, CodedValue serviceType, CodedString municipalCode, bool includeInactive)
		{
			return Execute(x => x.SearchForService(searchString, pageSize, page, serviceType, municipalCode, includeInactive));
		}
		
				public IArItemAr GetDetail(int herId)
		{
			return Execute(x => x.GetDetail(herId));
		}
		
				/// <summary>
				/// Takes herId as a string, unlike GetDetail, which takes an int. The value is
				/// forwarded without conversion or checks.
				/// </summary>
				public IDeliveryAgentAr GetDeliveryAgentDetail(string herId)
		{
			return Execute(x => x.GetDeliveryAgentDetail(herId));
		}
		
				public IList<IDeliveryAgent> GetDeliveryAgentsForPatient(Guid patientId, bool excludeBandagists)
		{
			return Execute(x => x.GetDeliveryAgentsForPatient(patientId, excludeBandagists));
		}
		
				public IList<IArItemLocal> ValidateLocalItems(List<IArItemLocal> deliveryAgents)
		{
			return Execute(x => x.ValidateLocalItems(deliveryAgents));
		}
		
				/// <summary>
				/// Returns the Guid from the service call as it is; the proxy adds no check on
				/// arItem or useCase.
				/// </summary>
				public Guid PushToLocalStorage(IArItem arItem, ArItemUseCase useCase)
		{
			return Execute(x => x.PushToLocalStorage(arItem, useCase));
		}
		
				public IList<IArItemLocal> GetLocalItems(ArItemUseCase useCase, int numberOfItem)
		{
			return Execute(x => x.GetLocalItems(useCase, numberOfItem));
		}
		
				public bool IsPharmacy(string herId)
		{
			return Execute(x => x.IsPharmacy(herId));
		}
	}
}
