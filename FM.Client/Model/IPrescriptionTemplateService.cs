/*
 * Declares moving, copying and deleting prescription templates, all through callbacks.
 * CopyTemplate comes with and without search criteria. Both forms hand a nullable Guid to the
 * callback, which matches the nullable id that GetVibItemByTemplateId accepts.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Client.Model
{
    public interface IPrescriptionTemplateService
    {
        void DeleteTemplates(Guid id, Action<IResult> callback);
        void MoveTemplates(Guid from, Guid to, Action<IResult> callback);
        void CopyTemplates(Guid from, Guid to, Action<IResult> callback);
        void CopyTemplate(Guid templateId, string newName, BaseTemplateSearchCriteria criteria, Action<IResult<Guid?>> callback);
        void CopyTemplate(Guid templateId, string newName, Action<IResult<Guid?>> callback);

        void GetVibItemByTemplateId(Guid? newTemplateId, Action<IResult<VibItemInfoBase>> callback);
    }
}
