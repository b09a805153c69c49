using System;
using FM.Core.Framework.Tib.pro;

namespace FM.Core.Framework.Tib.bit
{
   /// <summary>
   /// The incoming side of an interaction type, which accepts messages and hands them to its
   /// ITibPro.
   /// </summary>
   public interface ITibBitIn
    {
        /// <summary>
        /// Identifies which interaction this bit receives, and is used when looking up its handler.
        /// </summary>
        string InteractionType { get; set; }

        ITibPro TibPro { get; }

        void Start();

        void Stop();

        /// <summary>
        /// Takes the message without waiting for it to be processed; the overload with documentId
        /// links it to a stored document.
        /// </summary>
        void ProcessAsynchronousIncomingMessage(object message);

        void ProcessAsynchronousIncomingMessage(object message, Guid documentId);

        /// <summary>
        /// This method will persist the message using the current TransactionScope.
        /// It is not placed on the directory interface because it should not be generally
        /// known. The reason is that the process is split into three. Everything is 
        /// done as one interaction, but the queue can be enlisted in the transaction
        /// or not, since queues use transactions on its own.
        /// </summary>
        /// <remarks>This is typically done by the FolderMonitor, when a directory is 
        /// named CallInTransactionScope. Then the file must be deleted if the transaction
        /// commits</remarks>
        void PersistOutgoingMessageUsingCurrentTxScope(object message, Guid documentId);
    }
}
