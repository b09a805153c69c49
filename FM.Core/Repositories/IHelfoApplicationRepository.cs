using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Repositories
{
    /// <summary>
    /// HELFO reimbursement applications and their replies.
    /// </summary>
    public interface IHelfoApplicationRepository
    {
        /// <param name="canSendHelfoApplications">if true, entities are created. If not, only an application is created</param>
        Guid RegisterApplication(Guid patientId, MsgHead m2Message, IList<Tuple<Guid, Guid>> freeTextIds, IList<Tuple<Guid, Guid>> preparationIds, bool canSendHelfoApplications, Guid? draftHelfoAppId = null);

        /// <summary>
        /// When createReplyEntities is false, only the reply itself is registered.
        /// </summary>
        Guid RegisterApplicationReply(Guid m12MessageDocumentId, bool createReplyEntities);

        /// <summary>
        /// Used when editing drafts, to replace the application id as a hyperlink
        /// </summary>
        void RegisterManualApplication(Guid patientId, HelfoApplication application);
        IList<HelfoApplication> LoadApplicationsForPatient(Guid patientId);
        HelfoApplication LoadHelfoApplication(Guid applicationId);
        List<HelfoApplication> ConvertHelfoApplications(IEnumerable<Impl.HelfoApplicationEntity> apps);

        /// <summary>
        /// Returns the application message together with every reply to one of its items.
        /// </summary>
        Tuple<MsgHead, IList<MsgHead>> GetApplicationDocumentAndReplies(Guid helfoApplicationId, Guid helfoApplicationItemId);
        MsgHead GetApplicationMessage(Guid helfoApplicationId);
        MsgHead GetReplyDocument(Guid helfoReplyId);

        /// <summary>
        /// Records which user rejected the draft.
        /// </summary>
        void RejectDraftHelfoApplication(Guid helfoApplicationId, Guid userId);
    }
}
