/*
 * Declares read, search, save, bulk-update and delete calls for PrescriptionProtocol, plus a
 * lookup and a count by template id and a count by organisation.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Businesslogic.Templates
{
    public interface IManagePrescriptionProtocols
    {
        IList<PrescriptionProtocol> Get(BaseTemplateSearchCriteria criteria);
        /// <summary>
        /// Search also takes the patient id and the current LibItemInfo list, together with a
        /// nullable organisation id.
        /// </summary>
        IList<PrescriptionProtocol> Search(string searchString, bool isExtendedSearch, Guid? orgId, Guid patientId, IList<LibItemInfo> currentMedications);
        /// <summary>
        /// Save returns a nullable Guid, so callers must handle null.
        /// </summary>
        Guid? Save(PrescriptionProtocol prescriptionProtocol);
        void UpdateTemplateLists(IList<PrescriptionProtocol> prescriptionProtocols);
        void Delete(Guid protocolId);
        IList<VibItemInfoBase> GetAvailableLibTemplates(BaseTemplateSearchCriteria criteria);
        IList<PrescriptionProtocol> GetProtocolsByTemplateId(Guid templateId);
        int GetProtocolCountByTemplateId(Guid templateId);
        int GetProtocolRefCountByTemplateByOrganizationId(Guid organizationId);
    }
}
