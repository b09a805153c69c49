using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Repositories.Impl;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Contract for prescription templates: listing, copying, moving, renaming and deleting them
    /// per user, organization or global scope.
    /// </summary>
    public interface IPrescriptionTemplateRepository
    {
        // Prescription template

        /// <summary>
        /// Gets a List of PrescriptionTemplate for a user
        /// </summary>
        IList<VibItemInfoBase> GetPrescriptionTemplates(BaseTemplateSearchCriteria criteria, bool hasAccessToViewGlobalTemplates);

        /// <summary>
        /// Deletes the Template given as a parameter
        /// </summary>
        /// <param name="templateId">Template to be deleted.</param>
        void DeleteTemplate(string templateId);

        /// <summary>
        /// Deletes all the Templates for the organization given as a parameter
        /// </summary>
        /// <param name="organizationId">organization which templates to be deleted.</param>
        void DeleteTemplates(Guid organizationId, bool preserveProtocols = true);

        /// <summary>
        /// Returns a List of PrescriptionTemplate object built from LibTemplate, LibPrescription, Person and OrgNode entities
        /// </summary>
        /// <returns>The list.</returns>
        IList<PrescriptionTemplateEntity> GetLibTemplates();
        /// <summary>
        /// Every template points to a prescription, and this returns that prescription's id.
        /// </summary>
        Guid GetPrescriptionIdFromTemplateId(Guid templateId);
        /// <summary>
        /// Move takes templates away from the source node, while Copy duplicates them and leaves
        /// the source intact.
        /// </summary>
        void MoveTemplates(Guid fromOrgNodeId, Guid toOrgNodeId);
        /// <summary>
        /// Copies all templates from one organization node to another.
        /// </summary>
        void CopyTemplates(Guid fromOrgNodeId, Guid toOrgNodeId);
        /// <summary>
        /// The template id is passed as a string here and in DeleteTemplate, but as a Guid
        /// elsewhere.
        /// </summary>
        void UpdateTemplateName(string templateId, string templateName);
        /// <summary>
        /// A null userId is allowed; hasAccessToGlobal controls whether global templates are
        /// included.
        /// </summary>
        IList<PrescriptionTemplateEntity> GetLibTemplatesByUser(Guid? userId,
            bool hasAccessToGlobal = false);
        /// <summary>
        /// A null organizationId is allowed; hasAccessToGlobal controls whether global templates
        /// are included.
        /// </summary>
        IList<PrescriptionTemplateEntity> GetLibTemplatesByOrganization(Guid? organizationId,
            bool hasAccessToGlobal = false);
        /// <summary>
        /// Returns a List of GlobalLibTemplates
        /// </summary>
        IList<PrescriptionTemplateEntity> GetGlobalLibTemplates();

        /// <summary>
        /// Copies the template.
        /// </summary>
        /// <param name="templateId">The template id.</param>
        /// <param name="newName">The new name.</param>
        /// <param name="criteria">The search criteria</param>
        Guid? CopyTemplate(Guid? templateId, string newName, BaseTemplateSearchCriteria criteria);

        /// <summary>
        /// Gets the VibItem connected to the template
        /// </summary>
        /// <param name="id">The ID of the LibTemplate/Template</param>
        VibItemInfoBase GetVibItemByTemplateId(Guid? id);
    }
}
