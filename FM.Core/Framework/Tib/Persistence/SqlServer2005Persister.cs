/*
 * Stores messaging contexts in SQL Server, keeping each message body once in a Documents row whose
 * Id equals the context's Id and tracking its state through rows in tables keyed on ContextId. New
 * messages enter through SetPending, SetPendingInTransactionScope, SetDuplicate or
 * SetErrorFromNew, which write the document first and then the first state row. Later transitions
 * copy the existing row with insert-select and then delete the source. The read methods join a
 * state table with Documents, decompress the body and parse it into an XElement for the returned
 * Context. The inserts store context.SequenceNo, which LogInitializeInteraction fills from a
 * database sequence, and most commands go through a helper that retries on timeouts.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Compression;
using FM.Core.Framework.Logging;
using FM.Core.Framework.Tib.pro;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;

namespace FM.Core.Framework.Tib.Persistence
{
    /// <summary>
    /// Moves each message between state tables (Pending, Sent, Done, RetryLimitReached, Error,
    /// Duplicate) inside one transaction per transition, then reports the new state to the
    /// asynchronous log after the commit.
    /// </summary>
    public class SqlServer2005Persister : IMessagePersister
    {
        /// <summary>
        /// Total number of attempts that ExecuteWithTimeoutRetry makes for one command, counting
        /// the first attempt, not only the retries.
        /// </summary>
        private const int MaxRetries = 5;
        /// <summary>
        /// In milliseconds, as Thread.Sleep expects; the wait only happens between attempts, never
        /// after the last one.
        /// </summary>
        private const int WaitTime = 5000; // 5 seconds

        /// <summary>
        /// Receives trace events for duplicate detection, id lookups and resend batches; state
        /// changes go to the asynchronous log repository instead.
        /// </summary>
        private readonly ILog log;
        /// <summary>
        /// Supplies the connection string, which is read again on each GetConnection call;
        /// GetCurrentMessageCounts also checks it to decide whether to query at all.
        /// </summary>
        private readonly IDatabaseConfiguration dbConfiguration;
        /// <summary>
        /// Keeps the separate message log. Calls to it sit after the using blocks, outside the
        /// database transactions, so a failure there does not undo a change that has already been
        /// committed.
        /// </summary>
        private readonly IAsynchronousMessageLogRepository asynchronousMessageLogRepository;
        /// <summary>
        /// Only used by SetPendingInTransactionScope, to get the data context whose connection it
        /// writes on.
        /// </summary>
        private readonly IServiceLocator serviceLocator;
        /// <summary>
        /// Reads an incoming message's text to find the id of the message it acknowledges; the
        /// private SetPending uses the result to fill ReferencedId.
        /// </summary>
        private readonly IMessageLogMetadataExtractor metadataExtractor;

        /// <summary>
        /// Opens the connections; every GetConnection call gets a new one, which the calling
        /// method's using block disposes.
        /// </summary>
        private readonly IProvideSqlConnection sqlConnection;
        /// <summary>
        /// Compresses bodies on write and decompresses them on read; its CompressionAlgorithm is
        /// stored with each Documents row so the read side can pass the same code back.
        /// </summary>
        private readonly ICompressManager compressManager;

        /// <summary>
        /// Stores its dependencies only; no connection is opened until a method runs.
        /// </summary>
        public SqlServer2005Persister(ILog log, IDatabaseConfiguration dbConfiguration, IAsynchronousMessageLogRepository asynchronousMessageLogRepository,
            IServiceLocator serviceLocator, IMessageLogMetadataExtractor metadataExtractor, IProvideSqlConnection sqlConnection, ICompressManager compressManager
)
        {
            this.log = log;
            this.serviceLocator = serviceLocator;
            this.metadataExtractor = metadataExtractor;
            this.sqlConnection = sqlConnection;
            this.compressManager = compressManager;
            this.asynchronousMessageLogRepository = asynchronousMessageLogRepository;
            this.dbConfiguration = dbConfiguration;
        }

        /// <summary>
        /// Assigns context.SequenceNo from the database. PendingMessages, DuplicateMessages and
        /// ErrorMessages inserts store that number, and the pending and resend queries order by it,
        /// so a context that skips this call is stored with whatever SequenceNo it already holds.
        /// </summary>
        public void LogInitializeInteraction(Context context, string message)
        {
            using (var conn = GetConnection())
            using (SqlCommand cmd = new SqlCommand("NextSequenceNo", conn))
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // The value comes back through an output parameter, not a result set, so
                // ExecuteNonQuery is enough to fetch it.
                var outputParam = cmd.Parameters.Add("@nextVal", System.Data.SqlDbType.Int);
                outputParam.Direction = System.Data.ParameterDirection.Output;
                // The stored procedure hands back the next sequence number, which GetPending and
                // GetMessageToResend later order by.
                ExecuteNonQuery(cmd);
                // Unboxing to int relies on the procedure setting the output; a DBNull there would
                // throw InvalidCastException.
                context.SequenceNo = (int)outputParam.Value;
            }                
        }

        /// <summary>
        /// Counts rows with the same InteractionType and MessageId across Pending, Sent, Done,
        /// RetryLimitReached and Error tables; DuplicateMessages is not among them.
        /// </summary>
        public bool IsDuplicate(Context context)
        {
            using (var conn = GetConnection())
            using (SqlCommand cmd = new SqlCommand(
                 "select count(*) from (select MessageId from PendingMessages where InteractionType=@InteractionType and MessageId=@MessageId union all " +
                        "select MessageId from SentMessages where InteractionType=@InteractionType and MessageId=@MessageId union all " +
                        "select MessageId from DoneMessages where InteractionType=@InteractionType and MessageId=@MessageId union all " +
                        "select MessageId from RetryLimitReachedMessages where InteractionType=@InteractionType and MessageId=@MessageId union all " +
                        "select MessageId from ErrorMessages where InteractionType=@InteractionType and MessageId=@MessageId) as c",
                 conn))
            {
                var interactionTypeParam = cmd.Parameters.Add("@InteractionType", System.Data.SqlDbType.NVarChar, 128);
                var messageIdParam = cmd.Parameters.Add("@MessageId", System.Data.SqlDbType.NVarChar, 128);

                interactionTypeParam.Value = context.InteractionType;
                // A null MessageId becomes SQL NULL, and under default null comparison
                // MessageId=NULL matches no row, so a context without a MessageId is never
                // reported as a duplicate.
                messageIdParam.Value = NullableStringValue(context.MessageId);

                // count(*) comes back as a boxed int, so the direct cast holds; a single match in
                // any of the five tables, for example one Done row, makes the result true.
                bool isDuplicate = (int)ExecuteScalar(cmd) != 0;

                if (isDuplicate)
                {
                    log.Trace(new DuplicateMessageFound(context.Id));
                }

                return isDuplicate;
            }
        }

        /// <summary>
        /// Looks a message up by MessageId alone, across all interaction types, in the same five
        /// tables that IsDuplicate searches.
        /// </summary>
        public Guid GetOriginalContextId(string messageId)
        {
            using (var conn = GetConnection())
            using (SqlCommand cmd = new SqlCommand(
                 "select ContextId from PendingMessages where MessageId = @MessageId union all " +
                        "select ContextId from SentMessages where MessageId = @MessageId union all " +
                        "select ContextId from DoneMessages where MessageId = @MessageId union all " +
                        "select ContextId from RetryLimitReachedMessages where MessageId = @MessageId union all " +
                        "select ContextId from ErrorMessages where MessageId = @MessageId", conn))
            {
                var messageIdParam = cmd.Parameters.Add("@MessageId", System.Data.SqlDbType.NVarChar, 128);

                messageIdParam.Value = messageId;

                // ExecuteScalar returns only the first column of the first row, so when several
                // tables hold the id only one ContextId is used, and null comes back when none do.
                object contextId = ExecuteScalar(cmd);
                log.Trace(new OriginalContextId(messageId, contextId != null ? (Guid)contextId : Guid.Empty));
                return contextId != null ? (Guid)contextId : Guid.Empty;
            }
        }

        /// <summary>
        /// Filters DoneMessages on the given context id, joined with its document, and returns null
        /// when no Done row exists for it.
        /// </summary>
        public Context GetDoneMessageByMessageId(Guid contextId)
        {
            using (var conn = GetConnection())
            using (SqlCommand cmd = new SqlCommand("select m.ContextId, m.InteractionType, m.MessageId, m.ReferencedId, d.DataCompressed, d.DataUncompressed, d.Compression from DoneMessages m, Documents d where m.ContextId = d.Id and ContextId = @ContextId", conn))
            {
                var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);

                contextIdParam.Value = contextId;

                // The reader is not disposed on its own; it closes along with the connection when
                // the using block ends.
                SqlDataReader dr = ExecuteReader(cmd);

                // Only the first row is read; any further matching rows are ignored.
                if (dr.Read())
                {
                    Guid id = dr.GetGuid(dr.GetOrdinal("ContextId"));
                    string interactionType = dr.GetString(dr.GetOrdinal("InteractionType"));
                    // Decompression runs before the Context is built, and both MessageAsText and
                    // the parsed Message come from this one string.
                    string messageAsText = GetDeCompressedData(dr);
                    var context = new Context(null, interactionType, id)
                    {
                        MessageId = GetNullableFieldAsString(dr, "MessageId"),
                        ReferencedId = !dr.IsDBNull(dr.GetOrdinal("ReferencedId")) ? dr.GetGuid(dr.GetOrdinal("ReferencedId")) : (Guid?)null,
                        MessageAsText = messageAsText,
                        Message = DeserializeFromString(messageAsText)
                    };
                    return context;
                }

                return null;
            }
        }

        /// <summary>
        /// Expects the reader to be on a row that has Compression, DataUncompressed and
        /// DataCompressed columns; each reader query in this class selects all three.
        /// </summary>
        private string GetDeCompressedData(SqlDataReader dr)
        {
            // A null Compression column is read as "0", meaning plain text in DataUncompressed.
            // Any other code is passed to the compress manager together with the bytes.
            var dbCompression = !dr.IsDBNull(dr.GetOrdinal("Compression")) ? dr.GetString(dr.GetOrdinal("Compression")) : "0";
            // If the code is "0" but DataUncompressed is null, the compressed column is still
            // tried before null is returned.
            if (dbCompression == "0" && !dr.IsDBNull(dr.GetOrdinal("DataUncompressed")))
                return dr.GetString(dr.GetOrdinal("DataUncompressed"));
            else if (!dr.IsDBNull(dr.GetOrdinal("DataCompressed")))
                return compressManager.DeCompress((byte[])dr.GetSqlBinary(dr.GetOrdinal("DataCompressed")), dbCompression);
            else
                return null;
        }

        /// <summary>
        /// Finds the Done row whose ReferencedId points at the given context. Only SetDone writes
        /// ReferencedId into DoneMessages, so only acknowledgements that finished through SetDone
        /// are found. The first match is returned, or null when there is none.
        /// </summary>
        public Context GetOriginalAckFromContextId(Guid originalContextId)
        {
            using (var conn = GetConnection())
            using (SqlCommand cmd = new SqlCommand("select m.InteractionType, m.ContextId, d.DataUncompressed, d.DataCompressed, d.Compression from DoneMessages m, Documents d where m.ContextId = d.Id and ReferencedId = @OriginalContextId", conn))
            {
                var originalContextIdParam = cmd.Parameters.Add("@OriginalContextId", System.Data.SqlDbType.UniqueIdentifier);

                originalContextIdParam.Value = originalContextId;

                SqlDataReader dr = ExecuteReader(cmd);

                if (dr.Read())
                {
                    Guid id = dr.GetGuid(dr.GetOrdinal("ContextId"));
                    string interactionType = dr.GetString(dr.GetOrdinal("InteractionType"));
                    string messageAsText = GetDeCompressedData(dr);

                    // Unlike GetDoneMessageByMessageId, the query selects no MessageId or
                    // ReferencedId, so those stay unset on the returned Context.
                    return new Context(null, interactionType, id)
                    {
                        MessageAsText = messageAsText,
                        Message = DeserializeFromString(messageAsText)
                    };
                }

                return null;
            }
        }

        /// <summary>
        /// Records a message as a duplicate: its document plus a DuplicateMessages row. None of the
        /// lookups in this class read that table.
        /// </summary>
        public void SetDuplicate(Context context)
        {
            using (var conn = GetConnection())
            using (SqlTransaction tx = conn.BeginTransaction())
            {
                // The document body is stored in the same transaction as the duplicate row, so a
                // failed insert leaves neither behind.
                PersistMessage(conn, tx, context);

                // ArriveTime comes from the server clock through getdate(), not from the client.
                using (SqlCommand cmd = new SqlCommand("insert into DuplicateMessages(ContextId, InteractionType, SequenceNo, ArriveTime, MessageId) " +
                                                       " values(@ContextId, @InteractionType, @SequenceNo, getdate(), @MessageId)", conn, tx))
                {
                    var contextidParam = cmd.Parameters.Add("@Contextid", System.Data.SqlDbType.UniqueIdentifier);
                    var interactionTypeParam = cmd.Parameters.Add("@InteractionType", System.Data.SqlDbType.NVarChar, 128);
                    var sequenceNoParam = cmd.Parameters.Add("@SequenceNo", System.Data.SqlDbType.Int);
                    var messageIdParam = cmd.Parameters.Add("@MessageId", System.Data.SqlDbType.NVarChar, 128);

                    contextidParam.Value = context.Id;
                    interactionTypeParam.Value = context.InteractionType;
                    sequenceNoParam.Value = context.SequenceNo;
                    messageIdParam.Value = NullableStringValue(context.MessageId);

                    ExecuteNonQuery(cmd);
                }

                tx.Commit();
            }

            // The asynchronous log is only written after the commit, so a rollback never reports a
            // duplicate.
            asynchronousMessageLogRepository.LogDuplicateMessage(context.Id, context.DocumentId, context.MessageAsText, context.IsIncoming);
        }

        /// <summary>
        /// Writes the message body to Documents on the given connection, inside tx when it is not
        /// null. Callers then insert the state row that joins to this document.
        /// </summary>
        private void PersistMessage(SqlConnection connection, SqlTransaction tx, Context context)
        {
            // A context that already has a DocumentId keeps its stored document, so calling this
            // more than once per context inserts at most one Documents row.
            if (context.DocumentId == Guid.Empty)
            {
                // With no transaction the command must be created without one; passing a null
                // transaction is avoided for the transaction-scope path.
                Func<SqlConnection, SqlTransaction, SqlCommand> cmdFactory = (c, t) => t != null ? new SqlCommand("insert into Documents(Id, Type, DataCompressed, Compression) values (@Id, @Type, @Data, @Compression)", connection, t) :
                                                                               new SqlCommand("insert into Documents(Id, Type, DataCompressed, Compression) values (@Id, @Type, @Data, @Compression)", connection);
                using (var cmd = cmdFactory(connection, tx))
                {
                    var idParam = cmd.Parameters.Add("@Id", System.Data.SqlDbType.UniqueIdentifier);
                    var typeParam = cmd.Parameters.Add("@Type", System.Data.SqlDbType.NVarChar, 50);
                    // Size -1 makes the parameter varbinary(max), so a large compressed body is
                    // not cut short.
                    var dataParam = cmd.Parameters.Add("@Data", System.Data.SqlDbType.VarBinary, -1);
                    var compressTypeParam = cmd.Parameters.Add("@Compression", System.Data.SqlDbType.Char);

                    idParam.Value = context.Id;
                    typeParam.Value = "Message";
                    // Compress and CompressionAlgorithm come from the same manager, so the stored
                    // code matches the bytes; GetDeCompressedData later passes this code back to
                    // DeCompress. DataUncompressed is not written here.
                    dataParam.Value = compressManager.Compress(context.MessageAsText);
                    compressTypeParam.Value = compressManager.CompressionAlgorithm;

                    ExecuteNonQuery(cmd);
                    // The document shares the context's Id, which the readers rely on when they
                    // join on m.ContextId = d.Id.
                    context.DocumentId = context.Id;
                }
            }
        }

        /// <summary>
        /// Handles a new message on its own connection and transaction. The log call after the
        /// commit reads ReferencedId and DocumentId, which the private overload fills in.
        /// </summary>
        public void SetPending(Context context)
        {
            using (var conn = GetConnection())
            using (SqlTransaction tx = conn.BeginTransaction())
            {
                SetPending(conn, tx, context);
                tx.Commit();
            }

            // A missing ReferencedId is logged as Guid.Empty.
            asynchronousMessageLogRepository.LogPendingMessage(context.Id, (context.ReferencedId.HasValue ? context.ReferencedId.Value : Guid.Empty), context.DocumentId, context.MessageAsText, context.IsIncoming);
        }

        /// <summary>
        /// Writes the same rows as SetPending without a transaction or commit of its own. The log
        /// call gets the same connection and a null transaction, so whatever surrounds that
        /// connection decides whether the Documents, PendingMessages and log writes are kept
        /// together.
        /// </summary>
        public void SetPendingInTransactionScope(Context context)
        {
            // The connection comes from the data context, and no using block disposes it here, so
            // its lifetime belongs to that context.
            var conn = (SqlConnection)serviceLocator.Get<IDataContextProvider>().GetNewDataContext().Connection;
            SetPending(conn, null, context);
            asynchronousMessageLogRepository.LogPendingMessageInTransactionScope(conn, null, context.Id, (context.ReferencedId.HasValue ? context.ReferencedId.Value : Guid.Empty), context.DocumentId, context.MessageAsText, context.IsIncoming);
        }

        /// <summary>
        /// Shared by both public pending paths: the document first, then the optional
        /// acknowledgement lookup, then the PendingMessages row, all on the given connection and
        /// transaction.
        /// </summary>
        private void SetPending(SqlConnection connection, SqlTransaction tx, Context context)
        {
            PersistMessage(connection, tx, context);

            if (context.IsIncoming)
            {
                var metadata = metadataExtractor.ExtractMetadataFromMessage(context.MessageAsText, true);
                // A null metadata result or an empty AckedMessageId leaves ReferencedId as the
                // caller set it.
                if (metadata != null && !string.IsNullOrEmpty(metadata.AckedMessageId))
                {
                    // For an incoming acknowledgement, this links it to the context of the message
                    // it acknowledges. It runs on its own pooled connection, outside the current
                    // transaction. An unknown id gives Guid.Empty, which is stored rather than
                    // NULL.
                    context.ReferencedId = GetOriginalContextId(metadata.AckedMessageId);
                }
            }

            string cmd = "insert into PendingMessages(ContextId, ReferencedId, InteractionType, SequenceNo, ArriveTime, MessageId, ExpectAck) ";
            cmd += " values (@ContextId, @ReferenceId, @InteractionType, @SequenceNo, getdate(), @MessageId, @ExpectAck)";

            Func<SqlConnection, SqlTransaction, SqlCommand> cmdFactory = (c, t) => t != null ? new SqlCommand(cmd, connection, t) : new SqlCommand(cmd, connection);
            using (var command = cmdFactory(connection, tx))
            {
                var contextidParam = command.Parameters.Add("@Contextid", System.Data.SqlDbType.UniqueIdentifier);
                var interactionTypeParam = command.Parameters.Add("@InteractionType", System.Data.SqlDbType.NVarChar, 128);
                var referenceIdParam = command.Parameters.Add("@ReferenceId", System.Data.SqlDbType.UniqueIdentifier);
                var sequenceNoParam = command.Parameters.Add("@SequenceNo", System.Data.SqlDbType.Int);
                var messageIdParam = command.Parameters.Add("@MessageId", System.Data.SqlDbType.NVarChar, 128);
                var expectAckParam = command.Parameters.Add("@ExpectAck", System.Data.SqlDbType.Bit);

                contextidParam.Value = context.Id;
                interactionTypeParam.Value = context.InteractionType;
                // Casting to object lets both branches of the conditional share one type, so a
                // missing value can be sent as DBNull.
                referenceIdParam.Value = (context.ReferencedId.HasValue ? (object)context.ReferencedId : DBNull.Value);
                sequenceNoParam.Value = context.SequenceNo;
                messageIdParam.Value = NullableStringValue(context.MessageId);
                // ExpectAck is kept on the pending row; GetPending reads it back and
                // SetErrorFromPending copies it to ErrorMessages.
                expectAckParam.Value = context.ExpectAck;

                ExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// Returns up to count pending messages of one interaction type, lowest SequenceNo first,
        /// with their bodies decompressed and parsed. The rows stay in PendingMessages until
        /// SetSent, SetDone or SetErrorFromPending moves them.
        /// </summary>
        public List<Context> GetPending(string interactionType, int count)
        {
            using (var conn = GetConnection()) 
            using (SqlCommand cmd =
                new SqlCommand(
                    "select top(@count) m.ContextId, m.MessageId, m.ReferencedId, m.ExpectAck, d.DataCompressed, d.DataUncompressed, d.Compression from PendingMessages m, Documents d where m.ContextId = d.Id and InteractionType = @InteractionType order by SequenceNo",
                    conn))
            {
                var countParam = cmd.Parameters.Add("@count", System.Data.SqlDbType.Int);
                var interactionTypeParam = cmd.Parameters.Add("@InteractionType", System.Data.SqlDbType.NVarChar, 128);

                // top(0) yields an empty list, while a negative count makes SQL Server raise an
                // error.
                countParam.Value = count;
                interactionTypeParam.Value = interactionType;

                SqlDataReader dr = ExecuteReader(cmd);

                var pendingMessages = new List<Context>();
                while (dr.Read())
                {
                    Guid contextId = dr.GetGuid(dr.GetOrdinal("ContextId"));
                    string content = GetDeCompressedData(dr);

                    // The interactionType argument is reused rather than read from the row, since
                    // the WHERE clause already fixes it.
                    var context = new Context(null, interactionType, contextId)
                    {
                        MessageId = GetNullableFieldAsString(dr, "MessageId"),
                        ReferencedId = !dr.IsDBNull(dr.GetOrdinal("ReferencedId")) ? dr.GetGuid(dr.GetOrdinal("ReferencedId")) : (Guid?)null,
                        MessageAsText = content,
                        Message = DeserializeFromString(content),
                        ExpectAck = dr.GetBoolean(dr.GetOrdinal("ExpectAck"))
                    };

                    pendingMessages.Add(context);
                }

                return pendingMessages;
            }
        }

        /// <summary>
        /// Moves a row from PendingMessages to SentMessages, setting LastSendTime to now and
        /// SendCount to 1; GetMessageToResend measures its wait from that LastSendTime.
        /// </summary>
        public void SetSent(Context context)
        {
            using (var conn = GetConnection())
            using (var tx = conn.BeginTransaction())
            {
                // If no pending row has this ContextId, the copy inserts nothing and the delete
                // removes nothing, yet the commit and the log update still run.
                using (SqlCommand cmd =
                    new SqlCommand(
                        "insert into SentMessages(ContextId, ReferencedId, InteractionType, SequenceNo, ArriveTime, MessageId, LastSendTime, SendCount) " +
                        "select ContextId, ReferencedId, InteractionType, SequenceNo, ArriveTime, MessageId, getdate(), 1 " +
                        "from PendingMessages where ContextId=@ContextId",
                        conn, tx))
                {
                    var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                    var messageAsTextParam = cmd.Parameters.Add("@OutgoingText", System.Data.SqlDbType.NVarChar, -1);

                    contextIdParam.Value = context.Id;
                    messageAsTextParam.Value = context.MessageAsText;

                    ExecuteNonQuery(cmd);
                }

                // The delete follows the copy in the same transaction, so after a commit the row
                // is in exactly one of the two tables, never both and never neither.
                using (SqlCommand cmd = new SqlCommand("delete from PendingMessages where ContextId=@ContextId", conn, tx))
                {
                    var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                    contextIdParam.Value = context.Id;
                    ExecuteNonQuery(cmd);
                }

                tx.Commit();
            }

            asynchronousMessageLogRepository.SetStateToSent(context.Id);
        }

        /// <summary>
        /// Picks sent messages of one type whose LastSendTime is older than minutesBeforeResend,
        /// lowest SequenceNo first, up to count. With 10 minutes and a current time of 12:30, a row
        /// last sent at 12:15 qualifies and one sent at 12:25 does not.
        /// </summary>
        public List<Context> GetMessageToResend(string interactionType, int minutesBeforeResend, int count)
        {
            using (var conn = GetConnection())
            using (SqlCommand cmd =
                new SqlCommand(
                    "select top(@count) m.ContextId, m.SendCount, d.DataCompressed, d.DataUncompressed, d.Compression from SentMessages m, Documents d where m.ContextId = d.Id and InteractionType = @InteractionType and LastSendTime < dateadd(minute, -@timoutMinutes, getdate()) order by SequenceNo",
                    conn))
            {
                var countParam = cmd.Parameters.Add("@count", System.Data.SqlDbType.Int);
                var interactionTypeParam = cmd.Parameters.Add("@InteractionType", System.Data.SqlDbType.NVarChar, 128);
                var minutesParam = cmd.Parameters.Add("@timoutMinutes", System.Data.SqlDbType.Int);

                countParam.Value = count;
                interactionTypeParam.Value = interactionType;
                minutesParam.Value = minutesBeforeResend;

                SqlDataReader dr = ExecuteReader(cmd);

                var sentMessages = new List<Context>();
                while (dr.Read())
                {
                    Guid contextId = dr.GetGuid(dr.GetOrdinal("ContextId"));
                    string messageAsString = GetDeCompressedData(dr);

                    // SendCount is read so the caller can raise it and write it back through
                    // UpdateSendCount, which stores the value exactly as given.
                    var context = new Context(null, interactionType, contextId)
                    {
                        Message = DeserializeFromString(messageAsString),
                        MessageAsText = messageAsString,
                        SendCount = dr.GetInt32(dr.GetOrdinal("SendCount"))
                    };

                    sentMessages.Add(context);
                }

                if (sentMessages.Count > 0)
                {
                    log.Trace(new GotMessagesToResend(interactionType, sentMessages.Count));
                }

                return sentMessages;
            }
        }

        /// <summary>
        /// Runs with no transaction and no log call; if no SentMessages row matches, nothing
        /// changes and no error is raised.
        /// </summary>
        public void UpdateSendCount(Context context)
        {
            using (var conn = GetConnection())
            using (SqlCommand cmd = new SqlCommand("update SentMessages set SendCount=@SendCount, LastSendTime=getdate() where ContextId=@ContextId", conn))
            {
                var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                var sendCountParam = cmd.Parameters.Add("@SendCount", System.Data.SqlDbType.Int);

                contextIdParam.Value = context.Id;
                // The caller sets SendCount. LastSendTime is reset so the message waits a full
                // period again before the next resend pick-up.
                sendCountParam.Value = context.SendCount;

                ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// Moves a row from SentMessages to RetryLimitReachedMessages, keeping its last
        /// LastSendTime and SendCount; ReferencedId is not in the copied column list.
        /// </summary>
        public void SetRetryLimitReached(Context context)
        {
            using (var conn = GetConnection())
            using (SqlTransaction tx = conn.BeginTransaction())
            {
                // Rows here are not final: GetContextIdFromSentMessageId still finds them, and
                // SetAcked can move them on to DoneMessages.
                using (SqlCommand cmd = new SqlCommand(
                  "insert into RetryLimitReachedMessages(ContextId, InteractionType, SequenceNo, ArriveTime, MessageId, LastSendTime, SendCount) " +
                       "select ContextId, InteractionType, SequenceNo, ArriveTime, MessageId, LastSendTime, SendCount from SentMessages where ContextId=@ContextId", conn, tx))
                {
                    var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                    contextIdParam.Value = context.Id;
                    ExecuteNonQuery(cmd);
                }

                using (SqlCommand cmd = new SqlCommand("delete from SentMessages where ContextId=@ContextId", conn, tx))
                {
                    var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                    contextIdParam.Value = context.Id;
                    ExecuteNonQuery(cmd);
                }

                tx.Commit();
            }

            asynchronousMessageLogRepository.SetStateToRetryLimitReached(context.Id);
        }

        /// <summary>
        /// Moves a row straight from PendingMessages to DoneMessages without passing through
        /// SentMessages. ReferencedId comes from the context, not from the pending row, so a value
        /// set after SetPending is the one stored.
        /// </summary>
        public void SetDone(Context context)
        {
            using (var conn = GetConnection())
            using (SqlTransaction tx = conn.BeginTransaction())
            {
                using (SqlCommand cmd = new SqlCommand(
                   "insert into DoneMessages(ContextId, ReferencedId, InteractionType, SequenceNo, ArriveTime, MessageId) " +
                       "select ContextId, @ReferencedId, InteractionType, SequenceNo, ArriveTime, MessageId from PendingMessages where ContextId=@ContextId", conn, tx))
                {
                    var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                    var referencedIdParam = cmd.Parameters.Add("@ReferencedId", System.Data.SqlDbType.UniqueIdentifier);
                    
                    contextIdParam.Value = context.Id;
                    referencedIdParam.Value = (context.ReferencedId.HasValue ? (object) context.ReferencedId : DBNull.Value);
                    ExecuteNonQuery(cmd);
                }

                using (SqlCommand cmd = new SqlCommand("delete from PendingMessages where ContextId=@ContextId", conn, tx))
                {
                    var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                    contextIdParam.Value = context.Id;
                    ExecuteNonQuery(cmd);
                }

                tx.Commit();
            }

            asynchronousMessageLogRepository.SetStateToDone(context.Id);
        }

        /// <summary>
        /// Only SentMessages and RetryLimitReachedMessages are searched, so an id that is already
        /// Done or still Pending gives Guid.Empty.
        /// </summary>
        public Guid GetContextIdFromSentMessageId(string messageId)
        {
            using (var conn = GetConnection())
            using (SqlCommand cmd = new SqlCommand(
                 "select ContextId from SentMessages where MessageId = @MessageId union all " +
                        "select ContextId from RetryLimitReachedMessages where MessageId = @MessageId", conn))
            {
                var messageIdParam = cmd.Parameters.Add("@MessageId", System.Data.SqlDbType.NVarChar, 128);

                messageIdParam.Value = messageId;

                object contextId = ExecuteScalar(cmd);
                log.Trace(new GotContextIdFromSentMessageId(messageId, contextId != null ? (Guid)contextId : Guid.Empty));
                return contextId != null ? (Guid)contextId : Guid.Empty;
            }
        }

        /// <summary>
        /// Moves an acknowledged message to DoneMessages from whichever of SentMessages or
        /// RetryLimitReachedMessages holds it. Guid.Empty, as the lookups return when nothing
        /// matched, finds no row in either table.
        /// </summary>
        public void SetAcked(Guid ackedContextId, bool isNack, bool logAsWarning)
        {
            using (var conn = GetConnection())
            using (var tx = conn.BeginTransaction())
            {
                bool expectingAck;

                using (var cmd = new SqlCommand("select count(*) from SentMessages where ContextId=@ContextId", conn, tx))
                {
                    var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                    contextIdParam.Value = ackedContextId;
                    // The context is either still in SentMessages (count 1) or assumed to be in
                    // RetryLimitReachedMessages. If it is in neither, both copy statements match
                    // no rows, yet the log state is still updated.
                    expectingAck = ((int)ExecuteScalar(cmd)) == 1;
                }

                // Only one source table is copied from and cleared per call. Neither branch
                // includes ReferencedId in its insert.
                if (expectingAck)
                {
                    using (var cmd = new SqlCommand(
                        "insert into DoneMessages(ContextId, InteractionType, SequenceNo, ArriveTime, MessageId) " +
                            "select ContextId, InteractionType, SequenceNo, ArriveTime, MessageId from SentMessages where ContextId=@ContextId", conn, tx))
                    {
                        var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                        contextIdParam.Value = ackedContextId;
                        ExecuteNonQuery(cmd);
                    }

                    using (var cmd = new SqlCommand("delete from SentMessages where ContextId=@ContextId", conn, tx))
                    {
                        var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                        contextIdParam.Value = ackedContextId;
                        ExecuteNonQuery(cmd);
                    }
                }
                else
                {
                    using (var cmd = new SqlCommand(
                        "insert into DoneMessages(ContextId, InteractionType, SequenceNo, ArriveTime, MessageId) " +
                            "select ContextId, InteractionType, SequenceNo, ArriveTime, MessageId from RetryLimitReachedMessages where ContextId=@ContextId", conn, tx))
                    {
                        var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                        contextIdParam.Value = ackedContextId;
                        ExecuteNonQuery(cmd);
                    }

                    using (var cmd = new SqlCommand("delete from RetryLimitReachedMessages where ContextId=@ContextId", conn, tx))
                    {
                        var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                        contextIdParam.Value = ackedContextId;
                        ExecuteNonQuery(cmd);
                    }
                }

                tx.Commit();
            }

            // A negative acknowledgement still moves the row to Done; only the logged state tells
            // a nack apart, as a warning or a failure.
            if (isNack)
            {
                if (logAsWarning)
                {
                    asynchronousMessageLogRepository.SetSateToWarning(ackedContextId);
                }
                else
                {
                    asynchronousMessageLogRepository.SetStateToFailed(ackedContextId);
                }
            }
            else
            {
                asynchronousMessageLogRepository.SetStateToAcked(ackedContextId);
            }
        }

        /// <summary>
        /// Writes the document and an ErrorMessages row holding errorText. Unlike
        /// SetErrorFromPending, the row is built from the Context's own fields, so SequenceNo,
        /// MessageId and ExpectAck come from memory.
        /// </summary>
        public void SetErrorFromNew(Context context, string errorText)
        {
            using (var conn = GetConnection())
            using (SqlTransaction tx = conn.BeginTransaction())
            {
                PersistMessage(conn, tx, context);

                // This is used for messages that never reached a state table, so the document and
                // the error row are written together here.
                using (SqlCommand cmd = new SqlCommand("insert into ErrorMessages(ContextId, InteractionType, SequenceNo, ArriveTime, MessageId, Error, ExpectAck) " +
                                                         " values (@ContextId, @InteractionType, @SequenceNo, getdate(), @MessageId, @Error, @ExpectAck)", conn, tx))
                {
                    var contextidParam = cmd.Parameters.Add("@Contextid", System.Data.SqlDbType.UniqueIdentifier);
                    var interactionTypeParam = cmd.Parameters.Add("@InteractionType", System.Data.SqlDbType.NVarChar, 128);
                    var sequenceNoParam = cmd.Parameters.Add("@SequenceNo", System.Data.SqlDbType.Int);
                    var messageIdParam = cmd.Parameters.Add("@MessageId", System.Data.SqlDbType.NVarChar, 128);
                    // Size -1 makes @Error nvarchar(max), so long error texts are kept whole.
                    var errorMessageParam = cmd.Parameters.Add("@Error", System.Data.SqlDbType.NVarChar, -1);
                    var expectAckParam = cmd.Parameters.Add("@ExpectAck", System.Data.SqlDbType.Bit);

                    contextidParam.Value = context.Id;
                    interactionTypeParam.Value = context.InteractionType;
                    sequenceNoParam.Value = context.SequenceNo;
                    messageIdParam.Value = NullableStringValue(context.MessageId);
                    errorMessageParam.Value = errorText;
                    expectAckParam.Value = context.ExpectAck;

                    ExecuteNonQuery(cmd);
                }

                tx.Commit();
            }

            asynchronousMessageLogRepository.LogFailedMessage(context.Id, context.DocumentId, context.MessageAsText, context.IsIncoming);
        }

        /// <summary>
        /// Moves a pending row to ErrorMessages with errorText added. Only context.Id is read from
        /// the context; the other columns, ExpectAck included, come from the pending row.
        /// </summary>
        public void SetErrorFromPending(Context context, string errorText)
        {
            using (var conn = GetConnection())
            using (SqlTransaction tx = conn.BeginTransaction())
            {
                using (SqlCommand cmd = new SqlCommand("insert into ErrorMessages(ContextId, InteractionType, SequenceNo, ArriveTime, MessageId, Error, ExpectAck) " +
                                                             "select ContextId, InteractionType, SequenceNo, ArriveTime, MessageId, @Error, ExpectAck from PendingMessages where ContextId=@ContextId", conn, tx))
                {
                    var contextidParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                    var errorMessageParam = cmd.Parameters.Add("@Error", System.Data.SqlDbType.NVarChar, -1);

                    contextidParam.Value = context.Id;
                    errorMessageParam.Value = errorText;

                    ExecuteNonQuery(cmd);
                }

                using (SqlCommand cmd = new SqlCommand("delete from PendingMessages where ContextId=@ContextId", conn, tx))
                {
                    var contextIdParam = cmd.Parameters.Add("@ContextId", System.Data.SqlDbType.UniqueIdentifier);
                    contextIdParam.Value = context.Id;
                    ExecuteNonQuery(cmd);
                }

                tx.Commit();
            }

            asynchronousMessageLogRepository.SetStateToFailed(context.Id);
        }

        /// <summary>
        /// Counts messages per interaction type in PendingMessages, labelled with the New state,
        /// and in SentMessages, labelled Sent; no other table is counted. These commands call
        /// ExecuteReader directly, so no timeout retry applies.
        /// </summary>
        public IList<MessageCount> GetCurrentMessageCounts()
        {
            List<MessageCount> messageCounts = new List<MessageCount>();
            // With no connection string configured, an empty list is returned and the database is
            // never touched.
            if (!string.IsNullOrEmpty(dbConfiguration.DatabaseConnectionString))
            {
                using (var conn = GetConnection())
                {
                    using (var cmd = new SqlCommand("SELECT InteractionType, COUNT(*) AS NumberOfMessages FROM PendingMessages GROUP BY InteractionType", conn))
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var numberOfMessages = reader.GetInt32(reader.GetOrdinal("NumberOfMessages"));
                            var interactionType = reader.GetString(reader.GetOrdinal("InteractionType"));

                            try
                            {
                                // A MessageCount that the constructor rejects for its interaction
                                // type is skipped, and the other rows are still counted.
                                messageCounts.Add(new MessageCount((MessageLogState)MessageState.New, interactionType, numberOfMessages));
                            }
                            catch
                            {
                                //If the InteractionType is removed from the Interaction-file, but there are persisted messages with this InteractionType, we can't add this messageCount to MessCounts if strict is true. 
                            }
                        }
                    }

                    // The first reader is disposed before this command runs, since a SqlConnection
                    // allows one open reader at a time unless multiple active result sets are
                    // enabled.
                    using (var cmd = new SqlCommand("SELECT InteractionType, COUNT(*) AS NumberOfMessages FROM SentMessages GROUP BY InteractionType", conn))
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var numberOfMessages = reader.GetInt32(reader.GetOrdinal("NumberOfMessages"));
                            var interactionType = reader.GetString(reader.GetOrdinal("InteractionType"));

                            try
                            {
                                messageCounts.Add(new MessageCount((MessageLogState)MessageState.Sent, interactionType, numberOfMessages));
                            }
                            catch
                            {
                                //If the InteractionType is removed from the Interaction-file, but there are persisted messages with this InteractionType, we can't add this messageCount to MessCounts if strict is true. 
                            }
                        }
                    }
                }
            }
            return messageCounts;
        }

        /// <summary>
        /// Uses ExecuteReader directly and AddWithValue, so the parameter type is inferred from the
        /// Guid as uniqueidentifier and no timeout retry applies.
        /// </summary>
        public string GetInteractionTypeForDoneMessage(Guid contextId)
        {
            using (var conn = GetConnection())
            {
                using (var cmd = new SqlCommand("SELECT InteractionType FROM DoneMessages WHERE ContextId=@ContextId", conn))
                {
                    cmd.Parameters.AddWithValue("@ContextId", contextId);
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // Returning from inside the using blocks still disposes the reader,
                            // the command and the connection.
                            return reader.GetString(reader.GetOrdinal("InteractionType"));
                        }
                    }
                }
            }
            // An empty string, rather than null, means no Done row exists for the context.
            return "";
        }

        private static object NullableStringValue(string s)
        {
            // Turns a null string into DBNull so the parameter is sent as SQL NULL.
            return s ?? (object)DBNull.Value;
        }

        /// <summary>
        /// Maps a NULL column to a C# null, where calling GetString on it directly would throw.
        /// </summary>
        private static string GetNullableFieldAsString(SqlDataReader dr, string fieldName)
        {
            if (dr.IsDBNull(dr.GetOrdinal(fieldName)))
                return null;

            return dr.GetString(dr.GetOrdinal(fieldName));
        }

        private static XElement DeserializeFromString(string messageAsString)
        {
            // Throws if the stored text is null or not well-formed XML, so an unreadable body
            // stops the whole read.
            return XElement.Parse(messageAsString);
        }

        /// <summary>
        /// Each call opens a separate connection with the configured string. Several methods call
        /// BeginTransaction on the result right away, which ADO.NET allows only on an open
        /// connection.
        /// </summary>
        private SqlConnection GetConnection()
        {
            return sqlConnection.OpenConnection(dbConfiguration.DatabaseConnectionString);
        }

        /// <summary>
        /// A retry calls ExecuteReader on the same command again, so each attempt starts the query
        /// afresh.
        /// </summary>
        private static SqlDataReader ExecuteReader(SqlCommand cmd)
        {
            return ExecuteWithTimeoutRetry(cmd.ExecuteReader);
        }

        /// <summary>
        /// Takes IDbCommand so one wrapper serves any command; callers cast the boxed result
        /// themselves.
        /// </summary>
        private static object ExecuteScalar(System.Data.IDbCommand cmd)
        {
            return ExecuteWithTimeoutRetry(cmd.ExecuteScalar);
        }

        /// <summary>
        /// The affected-row count is discarded, so a copy, delete or update that matched nothing is
        /// not detected here.
        /// </summary>
        private static void ExecuteNonQuery(System.Data.IDbCommand cmd)
        {
            ExecuteWithTimeoutRetry(cmd.ExecuteNonQuery);
        }

        /// <summary>
        /// Example: timeouts on the first and second attempts followed by success on the third
        /// return that result after about 10 seconds of sleeping.
        /// </summary>
        private static T ExecuteWithTimeoutRetry<T>(Func<T> func)
        {
            // Up to 5 attempts in total. Only a timeout, SqlException number -2, is retried, after
            // a 5-second sleep, so the worst case adds 20 seconds. Any other error, or a timeout
            // on the last attempt, is thrown again.
            for (int i = 0; i < MaxRetries; i++)
            {
                try
                {
                    return func();
                }
                catch (SqlException exc)
                {
                    if (exc.Number == -2 && i < MaxRetries - 1) //Timeout.
                    {
                        // The sleep blocks the calling thread, and any transaction on the command
                        // stays open while it waits.
                        Thread.Sleep(WaitTime);
                    }
                    else
                    {
                        // A bare throw keeps the original exception and its stack trace.
                        throw;
                    }
                }
            }

            // This line cannot be reached, because the last attempt either returns or throws; it
            // is there only to satisfy the compiler.
            return default(T);
        }
    }
}
