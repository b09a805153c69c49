/*
 * Address-register lookups for people, retailers, delivery agents, organisations and services,
 * plus detail fetches, validation of local items and a local item store keyed by ArItemUseCase.
 * Most members report through an Action<IResult<...>> callback, while GetDetail(int),
 * GetAddressRegisterItemsLocal, PushToLocalStorage and IsPharmacy work synchronously.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface IAddressRegisterSearchService
    {
        void SearchForPerson(string searchString, int pageSize, int page, CodedString profession, CodedString speciality, bool includeInactive, List<string> localRoles, Action<IResult<ArServiceSearchResult>> callback);
        void SearchForRetailer(string searchString, int pageSize, int page, bool excludeBandagist, bool includeInactive, Action<IResult<ArServiceSearchResult>> callback);
        void SearchForDeliveryAgent(string searchString, bool excludeBandagist, Action<IResult<IList<IArItemAr>>> callback);
        void SearchForOrganization(string searchString, int pageSize, int page, IList<CodedString> organizationTypes, bool includeInactive, Action<IResult<ArServiceSearchResult>> callback);
        void SearchForService(string searchString, int pageSize, int page, CodedValue serviceType, CodedString municipality, bool includeInactive, Action<IResult<ArServiceSearchResult>> callback);
        /// <summary>
        /// The same lookup comes in two forms: this one passes an IResult to the callback, and the
        /// next returns the item directly.
        /// </summary>
        void GetDetail(int herId, Action<IResult<IArItemAr>> callback);
        IArItemAr GetDetail(int herId);
        /// <summary>
        /// Here herId is a string, whereas GetDetail takes it as an int.
        /// </summary>
        void GetDeliveryAgentDetail(string herId, Action<IResult<IDeliveryAgentAr>> callback);
        void GetDeliveryAgentsForPatient(Guid patientId, bool excludeBandagists, Action<IResult<IList<IDeliveryAgent>>> callback);
        void ValidateArItems(List<IArItemLocal> localItems, Action<IResult<IList<IArItemLocal>>> callback);
        IList<IArItemLocal> GetAddressRegisterItemsLocal(ArItemUseCase useCase, int numberOfItems);
        void PushToLocalStorage(IArItem arItem, ArItemUseCase useCase);
        bool IsPharmacy(string herId);
    }
}
