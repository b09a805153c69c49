/*
 * Forwards prescription protocol queries, saves, deletes and template list updates to an
 * IWcfPrescriptionProtocolService. Queries and counts return their values directly, and Save and
 * GetAvailableLibTemplates hand a typed result to their callback. Delete and UpdateTemplateLists
 * report only through a non-generic IResult via ExecuteAsyncAction. No state is held besides the
 * injected service.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Client.Model
{
    public class PrescriptionProtocolService : ModelServiceBase, IPrescriptionProtocolService
    {
        private readonly IWcfPrescriptionProtocolService service;

        public PrescriptionProtocolService(IWcfPrescriptionProtocolService service)
        {
            this.service = service;
        }

        public IList<PrescriptionProtocol> Get(BaseTemplateSearchCriteria criteria)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.Get(criteria));
        }

        public void Save(PrescriptionProtocol prescriptionProtocol, Action<IResult<Guid?>> callback)
        {
            // The Guid? result reaches the caller only through the callback.
            ExecuteAsync(() => service.Save(prescriptionProtocol), callback);
        }

        public void Delete(Guid protocolId, Action<IResult> callback)
        {
            ExecuteAsyncAction(() => service.Delete(protocolId), callback);
        }

        public void GetAvailableLibTemplates(BaseTemplateSearchCriteria criteria, Action<IResult<IList<VibItemInfoBase>>> callback)
        {
            ExecuteAsync(() => service.GetAvailableLibTemplates(criteria), callback);
        }

        public IList<PrescriptionProtocol> GetProtocolsByTemplateId(Guid templateId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetProtocolsByTemplateId(templateId));
        }

        public void UpdateTemplateLists(IList<PrescriptionProtocol> protocols, Action<IResult> callback)
        {
            ExecuteAsyncAction(() => service.UpdateTemplateLists(protocols), callback);
        }

        /// <summary>
        /// All arguments, including the optional organisation id and the current medication list,
        /// are forwarded unchanged.
        /// </summary>
        public IList<PrescriptionProtocol> Search(string searchString, bool isExtendedSearch, Guid? orgId, Guid patientId, IList<LibItemInfo> currentMedications)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.Search(searchString, isExtendedSearch, orgId, patientId, currentMedications));
        }

        /// <summary>
        /// This calls the service's GetProtocolCountByTemplateId; the two names differ by one
        /// letter, so search for both when tracing this call.
        /// </summary>
        public int GetProtocolsCountByTemplateId(Guid templateId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetProtocolCountByTemplateId(templateId));
        }

        public int GetProtocolRefCountByTemplateByOrganizationId(Guid organizationId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetProtocolRefCountByTemplateByOrganizationId(organizationId));
        }
    }
}
