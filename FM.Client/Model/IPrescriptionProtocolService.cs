/*
 * Declares searching, saving and deleting prescription protocols, reading them or counting them by
 * template id, and listing available Lib templates. Save's callback receives a nullable Guid. Get
 * and Search return lists directly, while GetAvailableLibTemplates and UpdateTemplateLists report
 * through callbacks.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Client.Model
{
    public interface IPrescriptionProtocolService
    {
        IList<PrescriptionProtocol> Get(BaseTemplateSearchCriteria criteria);
        void Save(PrescriptionProtocol prescriptionProtocol, Action<IResult<Guid?>> callback);
        void Delete(Guid protocolId, Action<IResult> callback);
        void GetAvailableLibTemplates(BaseTemplateSearchCriteria criteria, Action<IResult<IList<VibItemInfoBase>>> callback);
        IList<PrescriptionProtocol> GetProtocolsByTemplateId(Guid templateId);
        void UpdateTemplateLists(IList<PrescriptionProtocol> protocols, Action<IResult> callback);
        /// <summary>
        /// Beside the search string, Search takes an extended-search flag, an optional organization
        /// id, the patient id and the patient's current medications as LibItemInfo.
        /// </summary>
        IList<PrescriptionProtocol> Search(string searchString, bool isExtendedSearch, Guid? orgId, Guid patientId, IList<LibItemInfo> currentMedications);
        int GetProtocolsCountByTemplateId(Guid templateId);
        int GetProtocolRefCountByTemplateByOrganizationId(Guid organizationId);
    }
}
