/*
 * Declares operations that move, delete or copy prescription templates for organizations
 * identified by Guids.
 */
using System;

namespace FM.Core.Businesslogic.Templates {
    public interface IPrescriptionTemplateService {

        void MoveTemplates(Guid fromOrganizationId, Guid toOrganizationId);

        void DeleteTemplates(Guid organizationId);

        void CopyTemplates(Guid fromOrganizationId, Guid toOrganizationNode);
    }
}
