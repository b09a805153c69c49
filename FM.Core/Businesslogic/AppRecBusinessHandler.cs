using System;
using System.Linq;
using FM.Core.Framework.Tib.Persistence;
using FM.Core.Repositories.Impl;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// The receipt (AppRec) of a message this server sent through the message pipeline. The pipeline sends HELFO
    /// reimbursement applications (M2, WcfApplicationService.SendHelfoApplication); an application whose message was
    /// rejected is marked failed (IsFailed, shown as the failed decision), an acknowledged one not failed.
    /// </summary>
    public class AppRecBusinessHandler : IAppRecBusinessHandler
    {
        private readonly IMessagePersister messagePersister;
        private readonly IDataContextProvider dataContextProvider;

        public AppRecBusinessHandler(IMessagePersister messagePersister, IDataContextProvider dataContextProvider)
        {
            this.messagePersister = messagePersister;
            this.dataContextProvider = dataContextProvider;
        }

        /// <summary>
        /// msgId is the pipeline's id (context id) of the sent message; the application is found by the sent
        /// message's MsgId (HelfoApplicationEntity.M2MessageId). A sent message that is no application changes nothing.
        /// </summary>
        public void ProcessMessage(Guid msgId, bool isNack)
        {
            var sent = this.messagePersister.GetDoneMessageByMessageId(msgId);
            if (sent == null || !Guid.TryParse(sent.MessageId, out var m2MessageId))
            {
                return;
            }

            var db = this.dataContextProvider.GetNewDataContext();
            var application = db.HelfoApplicationEntities.FirstOrDefault(entity => entity.M2MessageId == m2MessageId);
            if (application != null)
            {
                application.IsFailed = isNack;
                db.SubmitChanges();
            }
        }
    }
}
