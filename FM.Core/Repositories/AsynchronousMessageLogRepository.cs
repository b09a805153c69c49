/*
 * Records messages in a log table and moves their entries through states, using the connection,
 * insert and state-update helpers inherited from MessageLogRepositoryBase. Each Log method
 * extracts metadata from the raw message text, inserts a row, and then sets the state and flag on
 * the id the insert returns. Both steps share one transaction, so an inserted row is never
 * committed without its state. The SetStateTo methods only change the state and flag of an
 * existing entry. Every public method except LogPendingMessageInTransactionScope opens its own
 * connection and transaction and commits before returning.
 */
using FM.Common;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Compression;
using System;
using System.Data.SqlClient;

namespace FM.Core.Repositories
{
	public class AsynchronousMessageLogRepository : MessageLogRepositoryBase, IAsynchronousMessageLogRepository
	{
		/// <summary>
		/// Turns the raw message text and its direction into the metadata that InsertMessage
		/// stores.
		/// </summary>
		private readonly IMessageLogMetadataExtractor metadataExtractor;

		public AsynchronousMessageLogRepository(
			IDatabaseConfiguration databaseConfiguration,
			IMessageLogMetadataExtractor metadataExtractor,
			IProvideSqlConnection sqlConnection,
			ICompressManager compressManager)
			: base(databaseConfiguration, sqlConnection, compressManager)
		{
			this.metadataExtractor = metadataExtractor;
		}

		/// <summary>
		/// A duplicate has no parent, so Guid.Empty is passed as the parent log id. If any step
		/// throws, disposing the uncommitted transaction rolls the insert back.
		/// </summary>
		public void LogDuplicateMessage(Guid logId, Guid documentId, string message, bool isIncoming)
		{
			using (SqlConnection conn = GetConnection())
				using (SqlTransaction tx = conn.BeginTransaction())
				{ 
					MessageLogMetadata metadata = this.metadataExtractor.ExtractMetadataFromMessage(message, isIncoming);
					Guid mid = InsertMessage(conn, tx, logId, Guid.Empty, documentId, metadata);
					UpdateStateAndFlag(conn, tx, mid, MessageLogState.Duplicate, MessageLogFlag.None);
					tx.Commit();
				}
		}

		/// <summary>
		/// Runs inside the caller's connection and transaction and does not commit. The caller
		/// decides when the pending entry is committed, so it can be grouped with other writes.
		/// </summary>
		public void LogPendingMessageInTransactionScope(SqlConnection conn, SqlTransaction tx, Guid logId, Guid parentLogId, Guid documentId, string message, bool isIncoming)
		{
			MessageLogMetadata metadata = this.metadataExtractor.ExtractMetadataFromMessage(message, isIncoming);
			Guid mid = InsertMessage(conn, tx, logId, parentLogId, documentId, metadata);
			UpdateStateAndFlag(conn, tx, mid, MessageLogState.Pending, MessageLogFlag.None);
		}

		/// <summary>
		/// Wraps the method above in a new transaction of its own and commits it.
		/// </summary>
		public void LogPendingMessage(Guid logId, Guid parentLogId, Guid documentId, string message, bool isIncoming)
		{
			using (SqlConnection conn = GetConnection())
				using (SqlTransaction tx = conn.BeginTransaction())
				{
					LogPendingMessageInTransactionScope(conn, tx, logId, parentLogId, documentId, message, isIncoming);
					tx.Commit();
				}
		}

		/// <summary>
		/// Unlike SetStateToFailed, this also creates the entry, with no parent, and marks it
		/// Failed with OtherError.
		/// </summary>
		public void LogFailedMessage(Guid logId, Guid documentId, string message, bool isIncoming)
		{
			using (SqlConnection conn = GetConnection())
				using (SqlTransaction tx = conn.BeginTransaction())
				{
					MessageLogMetadata metadata = this.metadataExtractor.ExtractMetadataFromMessage(message, isIncoming);
					Guid mid = InsertMessage(conn, tx, logId, Guid.Empty, documentId, metadata);
					UpdateStateAndFlag(conn, tx, mid, MessageLogState.Failed, MessageLogFlag.OtherError);
					tx.Commit();
				}
		}

		public void SetStateToSent(Guid logId)
		{
			using (SqlConnection conn = GetConnection())
				using (SqlTransaction tx = conn.BeginTransaction())
				{
					UpdateStateAndFlag(conn, tx, logId, MessageLogState.Sent, MessageLogFlag.None);
					tx.Commit();
				}
		}

		/// <summary>
		/// Uses state Failed, like SetStateToFailed, and differs from it only by the
		/// RetryLimitReached flag.
		/// </summary>
		public void SetStateToRetryLimitReached(Guid logId)
		{
			using (SqlConnection conn = GetConnection())
				using (SqlTransaction tx = conn.BeginTransaction())
				{
					UpdateStateAndFlag(conn, tx, logId, MessageLogState.Failed, MessageLogFlag.RetryLimitReached);
					tx.Commit();
				}
		}

		public void SetStateToDone(Guid logId)
		{
			using (SqlConnection conn = GetConnection())
				using (SqlTransaction tx = conn.BeginTransaction())
				{
					UpdateStateAndFlag(conn, tx, logId, MessageLogState.Done, MessageLogFlag.None);
					tx.Commit();
				}
		}

		/// <summary>
		/// An acknowledged message ends in state Done, like SetStateToDone, but with flag
		/// PositiveAppRec instead of None.
		/// </summary>
		public void SetStateToAcked(Guid logId)
		{
			using (SqlConnection conn = GetConnection())
				using (SqlTransaction tx = conn.BeginTransaction())
				{
					UpdateStateAndFlag(conn, tx, logId, MessageLogState.Done, MessageLogFlag.PositiveAppRec);
					tx.Commit();
				}
		}

		public void SetStateToFailed(Guid logId)
		{
			using (SqlConnection conn = GetConnection())
				using (SqlTransaction tx = conn.BeginTransaction())
				{
					UpdateStateAndFlag(conn, tx, logId, MessageLogState.Failed, MessageLogFlag.OtherError);
					tx.Commit();
				}
		}

		/// <summary>
		/// Stores state Warning together with flag PositiveAppRecWithWarning.
		/// </summary>
		public void SetSateToWarning(Guid logId)
		{
			using (SqlConnection conn = GetConnection())
				using (SqlTransaction tx = conn.BeginTransaction())
				{
					UpdateStateAndFlag(conn, tx, logId, MessageLogState.Warning, MessageLogFlag.PositiveAppRecWithWarning);
					tx.Commit();
				}
		}
	}
}
