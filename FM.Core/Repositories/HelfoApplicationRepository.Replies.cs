namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel.MsgHead.V2006_05_24;

    public partial class HelfoApplicationRepository
    {
        /// <summary>
        /// The application message (null for a manual application) and the reply messages to the one item, oldest
        /// version first; replies entered by hand have no message and are left out.
        /// </summary>
        public Tuple<MsgHead, IList<MsgHead>> GetApplicationDocumentAndReplies(Guid helfoApplicationId, Guid helfoApplicationItemId)
        {
            var dataContext = this.dataContextProvider.GetNewDataContext();
            var replyIds = dataContext.HelfoApplicationReplyEntities
                .Where(reply => reply.ApplicationId == helfoApplicationId && reply.ApplicationItemId == helfoApplicationItemId)
                .OrderBy(reply => reply.Version)
                .Select(reply => reply.Id)
                .ToList();

            IList<MsgHead> replies = replyIds.Select(this.GetReplyDocument).Where(reply => reply != null).ToList();
            return new Tuple<MsgHead, IList<MsgHead>>(this.GetApplicationMessage(helfoApplicationId), replies);
        }
    }
}
