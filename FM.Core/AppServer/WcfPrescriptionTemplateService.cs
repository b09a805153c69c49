/*
 * Exposes prescription template operations by forwarding each call unchanged to
 * IManagePrescriptionTemplates. Nothing is checked or changed here, so the manager's own rules
 * apply to ids, names and criteria.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Businesslogic.Templates;
using BaseTemplateSearchCriteria = VALMEBEX.Common.DataModel.BaseTemplateSearchCriteria;

namespace FM.Core.AppServer
{
    public class WcfPrescriptionTemplateService : IWcfPrescriptionTemplateService
    {
        private readonly IManagePrescriptionTemplates managePrescriptionTemplates;

        public WcfPrescriptionTemplateService(IManagePrescriptionTemplates managePrescriptionTemplates)
        {
            this.managePrescriptionTemplates = managePrescriptionTemplates;
        }

        /// <summary>
        /// The default of true applies only to calls made through this class type. Calls made
        /// through the interface use whatever default the interface declares.
        /// </summary>
        public void DeleteTemplates(Guid id, bool preserveProtocols = true)
        {
            managePrescriptionTemplates.DeleteTemplates(id, preserveProtocols);
        }

        /// <summary>
        /// Move and copy take the same from/to pair and differ only in which manager method runs.
        /// </summary>
        public void MoveTemplates(Guid from, Guid to)
        {
            managePrescriptionTemplates.MoveTemplates(from, to);
        }

        public void CopyTemplates(Guid from, Guid to)
        {
            managePrescriptionTemplates.CopyTemplates(from, to);
        }

        /// <summary>
        /// Returns the new template's id, or null, as the manager reports it.
        /// </summary>
        public Guid? CopyTemplate(Guid templateId, string newName, BaseTemplateSearchCriteria criteria)
        {
            return managePrescriptionTemplates.CopyTemplate(templateId, newName, criteria);
        }

        /// <summary>
        /// Accepts a null id and forwards it to the manager.
        /// </summary>
        public VibItemInfoBase GetVibItemByTemplateId(Guid? id)
        {
            return managePrescriptionTemplates.GetVibItemByTemplateId(id);
        }
    }
}
