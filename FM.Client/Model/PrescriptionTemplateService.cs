/*
 * Forwards prescription template operations to the injected server service, handing each call as a
 * lambda to ModelServiceBase helpers that deliver the outcome to a callback instead of returning
 * it. Calls with no server result go through ExecuteAsyncAction and report a plain IResult; calls
 * with a result go through ExecuteAsync and report an IResult<T>.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Client.Model
{
    public class PrescriptionTemplateService : ModelServiceBase, IPrescriptionTemplateService
    {
        private readonly IWcfPrescriptionTemplateService service;

        public PrescriptionTemplateService(IWcfPrescriptionTemplateService service)
        {
            this.service = service;
        }

        public void DeleteTemplates(Guid id, Action<IResult> callback)
        {
            // The extra true argument is always passed to the server; callers of this method
            // cannot change it.
            ExecuteAsyncAction(() => service.DeleteTemplates(id, true), callback);
        }

        public void MoveTemplates(Guid from, Guid to, Action<IResult> callback)
        {
            ExecuteAsyncAction(() => service.MoveTemplates(from, to), callback);
        }

        public void CopyTemplates(Guid from, Guid to, Action<IResult> callback)
        {
            ExecuteAsyncAction(() => service.CopyTemplates(from, to), callback);
        }

        /// <summary>
        /// The new template's id reaches the callback as a nullable Guid; this class passes it on
        /// without checking it for null.
        /// </summary>
        public void CopyTemplate(Guid templateId, string newName, BaseTemplateSearchCriteria criteria, Action<IResult<Guid?>> callback)
        {
            ExecuteAsync(() => service.CopyTemplate(templateId, newName, criteria), callback);
        }

        public void CopyTemplate(Guid templateId, string newName, Action<IResult<Guid?>> callback)
        {
            // Same as the overload above with null search criteria.
            ExecuteAsync(() => service.CopyTemplate(templateId, newName, null), callback);
        }

        /// <summary>
        /// The nullable id is handed to the server unchanged, null included.
        /// </summary>
        public void GetVibItemByTemplateId(Guid? newTemplateId, Action<IResult<VibItemInfoBase>> callback)
        {
            ExecuteAsync(() => service.GetVibItemByTemplateId(newTemplateId), callback);
        }
    }
}
