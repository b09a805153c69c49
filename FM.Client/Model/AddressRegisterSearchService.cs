/*
 * Wraps an address register WCF service for the client, offering each search, lookup and
 * local-storage call in one of two forms. Callback methods pass a lambda holding the service call,
 * together with the caller's callback, to ExecuteAsync from ModelServiceBase. The callback's
 * result type matches what the service returns. Returning methods instead hand the lambda to
 * ExecuteAsyncAndWaitForReturn and give back its value. The only state is the injected service,
 * set once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public class AddressRegisterSearchService : ModelServiceBase, IAddressRegisterSearchService
    {
        private readonly IWcfAddressRegisterService service;

        /// <summary>
        /// The service expects localRoles before profession and speciality, so the arguments are
        /// reordered here; keep that order if either signature changes.
        /// </summary>
        public void SearchForPerson(string searchString, int pageSize, int page, CodedString profession, CodedString speciality, bool includeInactive, List<string> localRoles, Action<IResult<ArServiceSearchResult>> callback)
        {
            ExecuteAsync(
                () => service.SearchForPerson(searchString, pageSize, page, localRoles, profession, speciality, includeInactive), 
                callback);
        }

        public void SearchForRetailer(string searchString, int pageSize, int page, bool excludeBandagist, bool includeInactive, Action<IResult<ArServiceSearchResult>> callback)
        {
            ExecuteAsync(
                () => service.SearchForRetailer(searchString, pageSize, page, excludeBandagist, includeInactive), 
                callback);
        }

        public void SearchForDeliveryAgent(string searchString, bool excludeBandagist, Action<IResult<IList<IArItemAr>>> callback)
        {
            ExecuteAsync(
                () => service.SearchForDeliveryAgent(searchString, excludeBandagist),
                callback);
        }

        /// <summary>
        /// ToList runs inside the lambda, so organizationTypes is copied into the List the service
        /// takes only when the deferred call executes. A null list therefore fails there rather
        /// than at this call.
        /// </summary>
        public void SearchForOrganization(string searchString, int pageSize, int page, IList<CodedString> organizationTypes, bool includeInactive, Action<IResult<ArServiceSearchResult>> callback)
        {
            ExecuteAsync(
                () => service.SearchForOrganization(searchString, pageSize, page, organizationTypes.ToList(), includeInactive),
                callback);
        }

        public void SearchForService(string searchString, int pageSize, int page, CodedValue serviceType, CodedString municipality, bool includeInactive, Action<IResult<ArServiceSearchResult>> callback)
        {
            ExecuteAsync(
                () => service.SearchForService(searchString, pageSize, page, serviceType, municipality, includeInactive),
                callback);
        }

        /// <summary>
        /// Callback form of the detail lookup; the overload below makes the same service call but
        /// returns the item directly.
        /// </summary>
        public void GetDetail(int herId, Action<IResult<IArItemAr>> callback)
        {
            ExecuteAsync(() => service.GetDetail(herId), callback);
        }

        public IArItemAr GetDetail(int herId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetDetail(herId));
        }

        public void GetDeliveryAgentDetail(string herId, Action<IResult<IDeliveryAgentAr>> callback)
        {
            ExecuteAsync(() => service.GetDeliveryAgentDetail(herId), callback);
        }

        public void GetDeliveryAgentsForPatient(Guid patientId, bool excludeBandagists, Action<IResult<IList<IDeliveryAgent>>> callback)
        {
            ExecuteAsync(() => service.GetDeliveryAgentsForPatient(patientId, excludeBandagists), callback);
        }

        public void ValidateArItems(List<IArItemLocal> localItems, Action<IResult<IList<IArItemLocal>>> callback)
        {
            ExecuteAsync(() => service.ValidateLocalItems(localItems), callback);
        }

        public IList<IArItemLocal> GetAddressRegisterItemsLocal(ArItemUseCase useCase, int numberOfItems)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetLocalItems(useCase, numberOfItems));
        }

        /// <summary>
        /// The service result is discarded. The call still goes through
        /// ExecuteAsyncAndWaitForReturn, so this method returns only after that helper returns.
        /// </summary>
        public void PushToLocalStorage(IArItem arItem, ArItemUseCase useCase)
        {
            ExecuteAsyncAndWaitForReturn(() => service.PushToLocalStorage(arItem, useCase));
        }

        public bool IsPharmacy(string herId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.IsPharmacy(herId));
        }

        /// <summary>
        /// Receives the service that every method above delegates to; no null check is made here.
        /// </summary>
        public AddressRegisterSearchService(IWcfAddressRegisterService service)
        {
            this.service = service;
        }
    }
}
