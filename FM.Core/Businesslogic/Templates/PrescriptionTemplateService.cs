/*
 * Implements the template operations by handing each call, with its arguments unchanged, to the
 * repository given to the constructor; the service keeps no state of its own beyond that
 * repository.
 */
using System;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.Templates {
    public class PrescriptionTemplateService: IPrescriptionTemplateService {
        private readonly IPrescriptionTemplateRepository repo;

        public PrescriptionTemplateService(IPrescriptionTemplateRepository repo) {
            this.repo = repo;
        }   

        public void MoveTemplates(Guid fromOrganizationId, Guid toOrganizationId) {
            repo.MoveTemplates(fromOrganizationId, toOrganizationId);
        }

        public void DeleteTemplates(Guid organizationId) {
            repo.DeleteTemplates(organizationId);
        }

        /// <summary>
        /// The target Guid is passed on as received, so how the copies are made is decided by the
        /// repository.
        /// </summary>
        public void CopyTemplates(Guid fromOrganizationId, Guid toOrganizationNode) {
            repo.CopyTemplates(fromOrganizationId, toOrganizationNode);
        }
    }
}
