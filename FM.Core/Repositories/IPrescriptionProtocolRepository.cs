/*
 * Stores, searches and deletes prescription protocols and lists the VIB templates they can draw
 * on. The criteria-based lookups take a BaseTemplateSearchCriteria and a hasAccessToGlobal flag
 * that defaults to false. GetProtocolsByTemplateId and GetProtocolCountByTemplateId give the list
 * and its count for one template.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IPrescriptionProtocolRepository
    {
        IList<PrescriptionProtocol> GetPrescriptionProtocols(BaseTemplateSearchCriteria criteria, bool hasAccessToGlobal = false);
        PrescriptionProtocol GetPrescriptionProtocol(Guid id);

        IList<VibItemInfoBase> GetAvailableLibTemplates(BaseTemplateSearchCriteria criteria,
            bool hasAccessToGlobal = false);

        /// <summary>
        /// Returns a nullable Guid, so a save can finish without yielding an id.
        /// </summary>
        Guid? SavePrescriptionProtocol(PrescriptionProtocol prescriptionProtocol);
        void UpdateTemplateLists(IList<PrescriptionProtocol> prescriptionProtocols);
        void DeletePrescriptionProtocol(Guid id);
        IList<PrescriptionProtocol> GetProtocolsByTemplateId(Guid templateId);
        IList<PrescriptionProtocol> Search(string searchString, bool isExtendedSearch, Guid? orgId, Guid patientId, IList<LibItemInfo> currentMedications);
        int GetProtocolCountByTemplateId(Guid templateId);
        int GetProtocolRefCountByTemplateByOrganizationId(Guid organizationId);
    }
}
