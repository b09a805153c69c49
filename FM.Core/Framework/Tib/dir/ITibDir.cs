using FM.Core.Framework.Tib.bit;
using FM.Core.Framework.Tib.pro;

namespace FM.Core.Framework.Tib.dir
{
    /// <summary>
    /// The dispatcher that queues contexts and runs the worker threads for incoming bits and for
    /// resending.
    /// </summary>
    public interface ITibDir
    {
        /// <summary>
        /// When we have gotten a very long wait time on an acknowledge,
        /// we want to resend with some delay
        /// </summary>
        /// <param name="interactionType">Start resending messages for this interaction type</param>
        /// <param name="tibPro">The receiver</param>
        /// <param name="sendAttempts">Resend until this number of send attempts are made</param>
        void StartResendingWorker(string interactionType, ITibPro tibPro, int sendAttempts, int minutesBeforeResend);

        /// <summary>
        /// Called by an outgoing bit to stop the worker that resends outgoing messages
        /// </summary>
        /// <param name="interactionType">Stop the worker that resends this kind of interaction</param>
        void StopResendingWorker(string interactionType);

        /// <summary>
        /// This method must be called when a incoming bit is about to be started.
        /// It starts the worker thread that will run saved messages.
        /// </summary>
        /// <param name="tibBit">The bit that will be started</param>
        /// <param name="maxNoOfThreads">The maximum number of thread that should be 
        /// processing the messages, and therefore the number of worker threads that should
        /// be started.</param>
        void IncomingTibBitAboutToStart(ITibBitIn tibBit, int maxNoOfThreads);

        /// <summary>
        /// Pairs with IncomingTibBitAboutToStart so that the workers started for that bit can be
        /// stopped.
        /// </summary>
        void IncomingTibBitStopped(ITibBitIn tibBit);

        /// <summary>
        /// Starts the dispatcher; callers are not told whether the workers register before or after
        /// this call.
        /// </summary>
        void Start();

        /// <summary>
        /// Enqueue a message for later processing
        /// </summary>
        /// <param name="context">The state of the current interaction process</param>
        /// <param name="useTransactionScopeForMessagePersisting">If true, a transaction scope is used for saving the messages.
        /// In most cases, this is not correct. In particular, if the messages are saved on a queue, NEVER enable the transaction scope.</param>
        void Enqueue(Context context, bool useTransactionScopeForMessagePersisting);

        /// <summary>
        /// Finds the receiver for an interaction type; callers must handle the case where none is
        /// registered.
        /// </summary>
        ITibPro GetTibProForInteraction(string interactionType);
    }
}
