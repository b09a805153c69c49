using System;
using System.Collections.Generic;

namespace FM.Core.Framework.Tib.Persistence
{
   /// <summary>
   /// Records each stage of an asynchronous interaction: init, pending, sent, acked, done, error
   /// and retry limit reached.
   /// </summary>
   public interface IMessagePersister
    {
        /// <summary>
        /// Writes an init log entry. This must be in a separate transaction to make it possible
        /// to write a fail entry later
        /// </summary>
        /// <param name="context">The context for the transaction</param>
        void LogInitializeInteraction(Context context, string message);
        /// <summary>
        /// Checks for an interaction that was already received, so that it is not processed twice.
        /// </summary>
        bool IsDuplicate(Context context);
        /// <summary>
        /// Resolves a message id to the context id of its first interaction, so that a duplicate
        /// can be answered with the original acknowledgement.
        /// </summary>
        Guid GetOriginalContextId(string messageId);
        Context GetOriginalAckFromContextId(Guid originalContextId);
        Context GetDoneMessageByMessageId(Guid contextId);
        /// <summary>
        /// Marks the context as a duplicate instead of making it pending, so it is never processed
        /// again.
        /// </summary>
        void SetDuplicate(Context context);
        void SetPending(Context context);
        /// <summary>
        /// Same as SetPending, but the write joins the ambient TransactionScope and commits or
        /// rolls back with it.
        /// </summary>
        void SetPendingInTransactionScope(Context context);

        /// <summary>
        /// The count limits how many pending contexts are returned in one batch.
        /// </summary>
        List<Context> GetPending(string interactionType, int count);

        /// <summary>
        /// Set the interaction state to sent and builds the sent message id
        /// </summary>
        /// <param name="context">The context whose message box has been set to sent</param>
        void SetSent(Context context);

        /// <summary>
        /// Returns up to count sent messages that have waited longer than timeoutMinutes without an
        /// acknowledgement.
        /// </summary>
        List<Context> GetMessageToResend(string interactionType, int timeoutMinutes, int count);

        /// <summary>
        /// Adds one to the original send count, and sets the currently known time
        /// to the current time on the server.
        /// </summary>
        /// <param name="context">The context to update</param>
        void UpdateSendCount(Context context);

        /// <summary>
        /// Still finds the interaction type using the id, even if
        /// it is in the tib chain (since we use the original message id)
        /// </summary>
        /// <param name="context">The interaction to set to retry limit reached</param>
        void SetRetryLimitReached(Context context);

        /// <summary>
        /// Marks the interaction as finished.
        /// </summary>
        void SetDone(Context context);

        /// <summary>
        /// Maps the id of an incoming acknowledgement back to the context that sent it.
        /// </summary>
        Guid GetContextIdFromSentMessageId(string messageId);

        /// <summary>
        /// A nack still counts as an answer; logAsWarning decides how the outcome is logged.
        /// </summary>
        void SetAcked(Guid ackedContextId, bool isNack, bool logAsWarning);

        /// <summary>
        /// Writes a new entry marking the message as failed
        /// </summary>
        /// <param name="context">The context that the failed message was queued in</param>
        /// <param name="errorText">The error to log. If null, no message is logged</param>
        void SetErrorFromNew(Context context, string errorText);

        /// <summary>
        /// Writes a new entry marking the message as failed
        /// </summary>
        /// <param name="context">The context that the failed message was queued in</param>
        /// <param name="errorText">The error to log. If null, no message is logged</param>
        void SetErrorFromPending(Context context, string errorText);

        /// <summary>
        /// Gives the current number of messages per state, for monitoring.
        /// </summary>
        IList<MessageCount> GetCurrentMessageCounts();

        /// <summary>
        /// Gets the interaction type for an outgoing message
        /// </summary>
        /// <param name="contextId">The id of TIB BIT IN since the message was sent using TIB BIT OUT</param>
        /// <returns>A type, or null if no type is simply not found</returns>
        string GetInteractionTypeForDoneMessage(Guid contextId);
    }
}
