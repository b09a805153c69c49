/*
 * Wraps an IMessagePersister and keeps the per-interaction-type message counters in step with each
 * state change it records. Every state-changing call first delegates to the inner persister and
 * then, only if that returns, moves one message between counters: new messages enter Pending,
 * Duplicate or Error, and a pending message leaves Pending for Sent, Done or Error. Acks and nacks
 * later move a sent message from Sent to Done or Nack. Queries, send counts and retry-limit
 * updates pass straight through without touching counters.
 */
using System;
using System.Collections.Generic;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Tib;
using FM.Core.Framework.Tib.Persistence;

namespace FM.Core.Framework.Monitoring
{
    public class PerformanceCountersMessagePersisterDecorator : IMessagePersister
    {
        private readonly IMessagePersister messagePersister;
        private readonly IPerformanceCounterManager performanceCounterManager;

        public PerformanceCountersMessagePersisterDecorator(IMessagePersister messagePersister, IPerformanceCounterManager performanceCounterManager)
        {
            this.messagePersister = messagePersister;
            this.performanceCounterManager = performanceCounterManager;
        }

        /// <summary>
        /// A duplicate is counted without entering Pending, so nothing is decremented.
        /// </summary>
        public void SetDuplicate(Context context)
        {
            messagePersister.SetDuplicate(context);
            performanceCounterManager.Increment(context.InteractionType, MessageLogState.Duplicate);
        }

        public void SetPending(Context context)
        {
            messagePersister.SetPending(context);
            performanceCounterManager.Increment(context.InteractionType, MessageLogState.Pending);
        }

        public void SetPendingInTransactionScope(Context context)
        {
            messagePersister.SetPendingInTransactionScope(context);
            performanceCounterManager.Increment(context.InteractionType, MessageLogState.Pending);
        }

        public List<Context> GetPending(string interactionType, int count)
        {
            return messagePersister.GetPending(interactionType, count);
        }

        /// <summary>
        /// Example for type ToOtherParty: SetPending raises "Sent async Pending" to 1, SetSent
        /// brings it back to 0 and raises "Sent async Sent" to 1, and a later ack through SetAcked
        /// moves that 1 to "Sent async Done".
        /// </summary>
        public void SetSent(Context context)
        {
            messagePersister.SetSent(context);
            performanceCounterManager.Decrement(context.InteractionType, MessageLogState.Pending);
            performanceCounterManager.Increment(context.InteractionType, MessageLogState.Sent);
        }

        public void SetDone(Context context)
        {
            messagePersister.SetDone(context);
            performanceCounterManager.Decrement(context.InteractionType, MessageLogState.Pending);
            performanceCounterManager.Increment(context.InteractionType, MessageLogState.Done);
        }

        public Guid GetContextIdFromSentMessageId(string messageId)
        {
            return messagePersister.GetContextIdFromSentMessageId(messageId);
        }

        /// <summary>
        /// The counter choice uses only isNack; logAsWarning is passed to the persister but does
        /// not change which counter moves.
        /// </summary>
        public void SetAcked(Guid ackedContextId, bool isNack, bool logAsWarning)
        {
            messagePersister.SetAcked(ackedContextId, isNack, logAsWarning);
            // Since acks and nacks are not really sent messages, we have to get interaction type from Done log message
            var interactionType = messagePersister.GetInteractionTypeForDoneMessage(ackedContextId);
            // A null or empty interaction type leaves the counters unchanged rather than stepping
            // an unknown type.
            if (!string.IsNullOrEmpty(interactionType))
            {
                performanceCounterManager.Decrement(interactionType, MessageLogState.Sent);
                performanceCounterManager.Increment(interactionType, isNack ? MessageLogState.Nack : MessageLogState.Done);
            }
        }

        public void SetErrorFromNew(Context context, string errorText)
        {
            messagePersister.SetErrorFromNew(context, errorText);
            // Error straight from a new message: it was never counted as Pending, so only Error
            // rises.
            performanceCounterManager.Increment(context.InteractionType, MessageLogState.Error);
        }

        /// <summary>
        /// Counterpart to SetErrorFromNew for a message already counted as Pending, so it takes one
        /// from Pending as it adds one to Error.
        /// </summary>
        public void SetErrorFromPending(Context context, string errorText)
        {
            messagePersister.SetErrorFromPending(context, errorText);
            performanceCounterManager.Decrement(context.InteractionType, MessageLogState.Pending);
            performanceCounterManager.Increment(context.InteractionType, MessageLogState.Error);
        }

        public List<Context> GetMessageToResend(string interactionType, int timeoutMinutes, int count)
        {
            return messagePersister.GetMessageToResend(interactionType, timeoutMinutes, count);
        }

        /// <summary>
        /// No counter changes here; only the inner persister records the send count.
        /// </summary>
        public void UpdateSendCount(Context context)
        {
            messagePersister.UpdateSendCount(context);
        }

        public void SetRetryLimitReached(Context context)
        {
            messagePersister.SetRetryLimitReached(context);
        }

        public void LogInitializeInteraction(Context context, string message)
        {
            messagePersister.LogInitializeInteraction(context, message);
        }

        public bool IsDuplicate(Context context)
        {
            return messagePersister.IsDuplicate(context);
        }

        public Guid GetOriginalContextId(string messageId)
        {
            return messagePersister.GetOriginalContextId(messageId);
        }

        public Context GetOriginalAckFromContextId(Guid originalContextId)
        {
            return messagePersister.GetOriginalAckFromContextId(originalContextId);
        }

        public Context GetDoneMessageByMessageId(Guid contextId)
        {
            return messagePersister.GetDoneMessageByMessageId(contextId);
        }

        public IList<MessageCount> GetCurrentMessageCounts()
        {
            return messagePersister.GetCurrentMessageCounts();
        }

        public string GetInteractionTypeForDoneMessage(Guid contextId)
        {
            return messagePersister.GetInteractionTypeForDoneMessage(contextId);
        }
    }
}
