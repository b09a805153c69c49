/*
 * Exposes prescription protocols by forwarding each call, arguments unchanged, to
 * IManagePrescriptionProtocols and returning its result. There is no validation, translation or
 * state here. BaseTemplateSearchCriteria is aliased to the VALMEBEX data-model type, so callers
 * must pass that type rather than any same-named type in FM namespaces.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Businesslogic.Templates;
using BaseTemplateSearchCriteria = VALMEBEX.Common.DataModel.BaseTemplateSearchCriteria;

namespace FM.Core.AppServer
{
    /// <summary>
    /// Internal, so it can only be constructed from within this assembly.
    /// </summary>
    internal class WcfPrescriptionProtocolService : IWcfPrescriptionProtocolService
    {
        private readonly IManagePrescriptionProtocols managePrescriptionProtocols;

        public WcfPrescriptionProtocolService(IManagePrescriptionProtocols managePrescriptionProtocols)
        {
            this.managePrescriptionProtocols = managePrescriptionProtocols;
        }

        public IList<PrescriptionProtocol> Get(BaseTemplateSearchCriteria criteria)
        {
            return managePrescriptionProtocols.Get(criteria);
        }

        /// <summary>
        /// Passes on the manager's nullable id without checking it, so a null result reaches the
        /// caller as-is.
        /// </summary>
        public Guid? Save(PrescriptionProtocol prescriptionProtocol)
        {
            return managePrescriptionProtocols.Save(prescriptionProtocol);
        }

        public void Delete(Guid protocolId)
        {
            managePrescriptionProtocols.Delete(protocolId);
        }

        public IList<VibItemInfoBase> GetAvailableLibTemplates(BaseTemplateSearchCriteria criteria)
        {
            return managePrescriptionProtocols.GetAvailableLibTemplates(criteria);
        }

        public IList<PrescriptionProtocol> GetProtocolsByTemplateId(Guid templateId)
        {
            return managePrescriptionProtocols.GetProtocolsByTemplateId(templateId);
        }

        /// <summary>
        /// The whole list is handed over in one call, so how it is applied (per item or as a batch)
        /// is decided by the manager.
        /// </summary>
        public void UpdateTemplateLists(IList<PrescriptionProtocol> prescriptionProtocols)
        {
            managePrescriptionProtocols.UpdateTemplateLists(prescriptionProtocols);
        }

        /// <summary>
        /// Forwards all five arguments, including the patient's current medications, which the
        /// manager may use when matching.
        /// </summary>
        public IList<PrescriptionProtocol> Search(string searchString, bool isExtendedSearch, Guid? orgId, Guid patientId, IList<LibItemInfo> currentMedications )
        {
            return managePrescriptionProtocols.Search(searchString, isExtendedSearch, orgId, patientId, currentMedications);
        }

        /// <summary>
        /// Counts protocols for a single template.
        /// </summary>
        public int GetProtocolCountByTemplateId(Guid templateId)
        {
            return managePrescriptionProtocols.GetProtocolCountByTemplateId(templateId);
        }

        /// <summary>
        /// Count keyed by organization rather than by template, despite the similar name above.
        /// </summary>
        public int GetProtocolRefCountByTemplateByOrganizationId(Guid organizationId)
        {
            return managePrescriptionProtocols.GetProtocolRefCountByTemplateByOrganizationId(organizationId);
        }
    }
}
