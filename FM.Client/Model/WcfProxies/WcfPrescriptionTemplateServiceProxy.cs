/*
 * Proxy for prescription template operations: deleting, moving and copying templates, and fetching
 * the item that belongs to a template id. Each call goes with its arguments unchanged through the
 * inherited Execute to the template service contract.
 */
using System;
using FM.Client.Framework.Wcf;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Client.Model.WcfProxies
{
    public class WcfPrescriptionTemplateServiceProxy : WcfServiceProxy<IWcfPrescriptionTemplateService>, IWcfPrescriptionTemplateService
    {
        //IMPORTANT: WCF operations may throw exceptions that must be handled in VM 
        public WcfPrescriptionTemplateServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        { }

        /// <summary>
        /// The default of true applies only to callers that hold this class type. C# takes optional
        /// values from the static type at the call site, so a call through an interface reference
        /// follows whatever that interface declares.
        /// </summary>
        public void DeleteTemplates(Guid id, bool preserveProtocols = true)
        {
            Execute(x => x.DeleteTemplates(id, preserveProtocols));
        }

        public void MoveTemplates(Guid from, Guid to)
        {
            Execute(x => x.MoveTemplates(from, to));
        }

        public void CopyTemplates(Guid from, Guid to)
        {
            Execute(x => x.CopyTemplates(from, to));
        }

        public Guid? CopyTemplate(Guid templateId, string newName, BaseTemplateSearchCriteria criteria)
        {
            return Execute(x => x.CopyTemplate(templateId, newName, criteria));
        }

        public VibItemInfoBase GetVibItemByTemplateId(Guid? id)
        {
            return Execute(x => x.GetVibItemByTemplateId(id));
        }
    }
}
