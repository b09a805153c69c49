/*
 * Each operation goes straight to the protocol repository. Get and GetAvailableLibTemplates also
 * pass a flag that says whether the current user may see global templates. CanViewGlobalTemplates
 * computes that flag on every call by fetching the user record by IUserInformation.UserId and
 * giving it, with IsUserAuthenticated, to the privilege checker. It is never cached, so a change
 * to a user's privileges applies from the next call, at the cost of one user lookup per call.
 * Search, Save, UpdateTemplateLists, Delete and the lookups by template or organisation id get no
 * such flag, so any restriction on them rests with the repository alone.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Repositories;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Businesslogic.Templates
{
    /// <summary>
    /// The prescription protocol operations of the protocol service, carried out by the protocol repository. The
    /// global protocols and templates are included only for a user who may see global templates (as the preparation
    /// and prescription-template lookups decide it).
    /// </summary>
    public class ManagePrescriptionProtocols : IManagePrescriptionProtocols
    {
        private readonly IPrescriptionProtocolRepository repository;
        private readonly IUserRepository userRepository;
        private readonly IUserInformation userInformation;
        private readonly ICheckUserPrivilege checkUserPrivilege;

        public ManagePrescriptionProtocols(IPrescriptionProtocolRepository repository, IUserRepository userRepository,
            IUserInformation userInformation, ICheckUserPrivilege checkUserPrivilege)
        {
            this.repository = repository;
            this.userRepository = userRepository;
            this.userInformation = userInformation;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        public IList<PrescriptionProtocol> Get(BaseTemplateSearchCriteria criteria)
        {
            // The flag is worked out here, not passed in, so a caller cannot widen what the
            // current user sees.
            return this.repository.GetPrescriptionProtocols(criteria, this.CanViewGlobalTemplates());
        }

        public IList<PrescriptionProtocol> Search(string searchString, bool isExtendedSearch, Guid? orgId, Guid patientId, IList<LibItemInfo> currentMedications)
        {
            // No global-templates flag is passed; any filtering for the organisation, the patient
            // and the current medications happens in the repository.
            return this.repository.Search(searchString, isExtendedSearch, orgId, patientId, currentMedications);
        }

        public Guid? Save(PrescriptionProtocol prescriptionProtocol)
        {
            // Returns whatever id the repository gives for the stored protocol, which may be null.
            return this.repository.SavePrescriptionProtocol(prescriptionProtocol);
        }

        public void UpdateTemplateLists(IList<PrescriptionProtocol> prescriptionProtocols)
        {
            this.repository.UpdateTemplateLists(prescriptionProtocols);
        }

        public void Delete(Guid protocolId)
        {
            this.repository.DeletePrescriptionProtocol(protocolId);
        }

        public IList<VibItemInfoBase> GetAvailableLibTemplates(BaseTemplateSearchCriteria criteria)
        {
            return this.repository.GetAvailableLibTemplates(criteria, this.CanViewGlobalTemplates());
        }

        public IList<PrescriptionProtocol> GetProtocolsByTemplateId(Guid templateId)
        {
            return this.repository.GetProtocolsByTemplateId(templateId);
        }

        public int GetProtocolCountByTemplateId(Guid templateId)
        {
            return this.repository.GetProtocolCountByTemplateId(templateId);
        }

        public int GetProtocolRefCountByTemplateByOrganizationId(Guid organizationId)
        {
            return this.repository.GetProtocolRefCountByTemplateByOrganizationId(organizationId);
        }

        /// <summary>
        /// Both inputs to the privilege check come from the current session: the user record
        /// fetched by the session's UserId, and whether that session is authenticated.
        /// </summary>
        private bool CanViewGlobalTemplates()
        {
            var user = this.userRepository.GetUserByUserId(this.userInformation.UserId);
            return this.checkUserPrivilege.CanViewGlobalTemplates(user, this.userInformation.IsUserAuthenticated);
        }
    }
}
