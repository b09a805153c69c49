/*
 * Writes asynchronous message log entries keyed by log Guid. Duplicate, pending or failed entries
 * carry a document Guid, message text and an incoming flag, and later calls move an entry's state
 * by its log id.
 */
using System;

namespace FM.Core.Repositories
{
    public interface IAsynchronousMessageLogRepository
    {
        void LogDuplicateMessage(Guid logId, Guid documentId, string message, bool isIncoming);
        void LogPendingMessage(Guid logId, Guid parentLogId, Guid documentId, string message, bool isIncoming);
        /// <summary>
        /// Takes the same arguments as LogPendingMessage plus a caller-supplied SqlConnection and
        /// SqlTransaction.
        /// </summary>
        void LogPendingMessageInTransactionScope(System.Data.SqlClient.SqlConnection conn, System.Data.SqlClient.SqlTransaction tx, Guid logId, Guid parentLogId, Guid documentId, string message, bool isIncoming);
        void LogFailedMessage(Guid logId, Guid documentId, string message, bool isIncoming);
        void SetStateToSent(Guid logId);
        void SetStateToRetryLimitReached(Guid logId);
        void SetStateToDone(Guid logId);
        void SetStateToAcked(Guid logId);
        void SetStateToFailed(Guid logId);
        void SetSateToWarning(Guid logId);
    }
}
