using System;
using FM.Common.ClientServerApi;
using FM.Core.Repositories;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Businesslogic.Templates
{
    /// <summary>
    /// The prescription template operations of the template service (move, delete, copy an organisation unit's
    /// templates, copy one template, the prescription a template holds), carried out by the template repository.
    /// </summary>
    public class ManagePrescriptionTemplates : IManagePrescriptionTemplates
    {
        private readonly IPrescriptionTemplateRepository repository;

        public ManagePrescriptionTemplates(IPrescriptionTemplateRepository repository)
        {
            this.repository = repository;
        }

        public void MoveTemplates(Guid fromOrganizationId, Guid toOrganizationId)
        {
            this.repository.MoveTemplates(fromOrganizationId, toOrganizationId);
        }

        public void DeleteTemplates(Guid organizationId, bool preserveProtocols = true)
        {
            this.repository.DeleteTemplates(organizationId, preserveProtocols);
        }

        public void CopyTemplates(Guid fromOrganizationId, Guid toOrganizationNode)
        {
            this.repository.CopyTemplates(fromOrganizationId, toOrganizationNode);
        }

        public Guid? CopyTemplate(Guid templateId, string newName, BaseTemplateSearchCriteria criteria)
        {
            return this.repository.CopyTemplate(templateId, newName, criteria);
        }

        public VibItemInfoBase GetVibItemByTemplateId(Guid? id)
        {
            return this.repository.GetVibItemByTemplateId(id);
        }
    }
}
