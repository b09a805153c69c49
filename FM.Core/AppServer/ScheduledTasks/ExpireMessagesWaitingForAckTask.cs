/*
 * Scheduled task that flags outgoing messages of the ToOtherParty interaction type as having
 * reached their retry limit. Run resolves the message persister from the service locator.
 * ExpireMessages asks the persister for messages to resend within the TimeoutMinutes window and
 * passes each returned message to SetRetryLimitReached.
 */
using FM.Common.Framework;
using FM.Core.Framework.ScheduleManager;
using FM.Core.Framework.Logging;
using FM.Core.Framework.Tib.Persistence;

namespace FM.Core.AppServer.ScheduledTasks
{
    public class ExpireMessagesWaitingForAckTask : ITask
    {
        #region Constructors

        public ExpireMessagesWaitingForAckTask(IServiceLocator locator)
        {
            this.locator = locator;
        }

        #endregion

        #region Properties

        #region ITask Members

        // ITask interface requires this member to have setter - do not remove it!
        public string Name
        {
            get => TaskName;
            // Assignments are discarded, so Name always reports TaskName.
            set { }
        }

        /// <summary>
        /// Reports that Run should execute within a transaction scope.
        /// </summary>
        public bool UseTransactionScope => true;

        #endregion

        #endregion

        #region Public Methods

        #region ITask Members

        public void Initialize()
        {
        }

        public void Run()
        {
            // The persister is resolved on each run rather than stored; only the ToOtherParty
            // interaction type is handled.
            ExpireMessages(locator.Get<IMessagePersister>(), "ToOtherParty");
        }

        #endregion

        #endregion

        #region Private Methods
        
        private static void ExpireMessages(IMessagePersister messagePersister, string interactionType)
        {
            // The window passed here is TimeoutMinutes; each message returned is flagged one at a
            // time.
            var messages = messagePersister.GetMessageToResend(interactionType, TimeoutMinutes, 100);

            foreach (var message in messages)
            {
                messagePersister.SetRetryLimitReached(message);
            }
        }
        #endregion


        #region Fields

        // Expire messages
        private const int TimeoutMinutes = 4320; //72 hours
        private readonly IServiceLocator locator;


        // Task identification
        private const string TaskName = "Expire sent messages that have been waiting for AppRec for more than 72 hours";

        #endregion
    }
}
