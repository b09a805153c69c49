/*
 * Declares organisation-level move, delete and copy of templates, a single-template copy that
 * returns a nullable Guid, and a VibItemInfoBase lookup by a nullable template id.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Businesslogic.Templates
{
    public interface IManagePrescriptionTemplates
    {
        void MoveTemplates(Guid fromOrganizationId, Guid toOrganizationId);
        /// <summary>
        /// preserveProtocols defaults to true when omitted.
        /// </summary>
        void DeleteTemplates(Guid organizationId, bool preserveProtocols = true);
        void CopyTemplates(Guid fromOrganizationId, Guid toOrganizationNode);
        Guid? CopyTemplate(Guid templateId, string newName, BaseTemplateSearchCriteria criteria);
        VibItemInfoBase GetVibItemByTemplateId(Guid? id);
    }
}
