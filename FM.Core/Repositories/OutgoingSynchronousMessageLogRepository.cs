/*
 * Logs outgoing synchronous service calls. A request is logged first and its log id is returned,
 * and the matching response or exception is logged later against that id. Each operation opens its
 * own connection and transaction, so the stored message body, the update to the parent request's
 * state and flag, and any new log row are committed together or not at all. Persisting bodies,
 * inserting rows and updating state are handled by MessageLogRepositoryBase.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Linq;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Compression;

namespace FM.Core.Repositories
{
    public class OutgoingSynchronousMessageLogRepository : MessageLogRepositoryBase, IOutgoingSynchronousMessageLogRepository
    {
        readonly IMessageLogMetadataExtractor metadataExtractor;

        public OutgoingSynchronousMessageLogRepository(IDatabaseConfiguration databaseConfiguration, IMessageLogMetadataExtractor metadataExtractor,
            IProvideSqlConnection sqlConnection, ICompressManager compressManager)
            : base(databaseConfiguration, sqlConnection, compressManager)
        {
            this.metadataExtractor = metadataExtractor;
        }

        /// <summary>
        /// documentId defaults to Guid.Empty. PersistMessageIfNeeded may return a different id, and
        /// that returned id is what gets linked to the inserted row. Metadata is extracted with the
        /// flag false, where responses use true, together with the optional patient and user ids.
        /// The new row's id is returned so a later response can be logged against it.
        /// </summary>
        public Guid LogPendingRequestMessage(string serviceName, XElement message, Guid? patientId = null, Guid? documentId = null, Guid? userId = null)
        {
            var documentIdValue = documentId ?? Guid.Empty;

            using (var openConnection = GetConnection())
            {
                using (var transaction = openConnection.BeginTransaction())
                {
                    documentIdValue = PersistMessageIfNeeded(openConnection, transaction, documentIdValue, message);

                    var newIncomingMessageId = InsertMessage(openConnection, transaction, Guid.Empty, Guid.Empty, documentIdValue,
                        metadataExtractor.ExtractMetadataFromMessage(message.ToString(), false, patientId, userId));

                    transaction.Commit();

                    return newIncomingMessageId;
                }
            }
        }

        /// <summary>
        /// The three public response methods differ only in the state and flag they set on the
        /// parent request: accept, warning or error.
        /// </summary>
        public void LogSuccessfulResponseMessage(string serviceName, XElement message, Guid parentLogId)
        {
            LogResponseMessage(Guid.Empty, message, parentLogId, MessageLogState.ApplicationAcceptOnResponse, MessageLogFlag.PositiveAppRec);
        }

        public void LogUnsuccessfulResponseMessageAsWarning(string serviceName, XElement message, Guid parentLogId)
        {
            LogResponseMessage(Guid.Empty, message, parentLogId, MessageLogState.ApplicationWarningOnResponse, MessageLogFlag.PositiveAppRecWithWarning);
        }

        public void LogUnsuccessfulResponseMessage(string serviceName, XElement document, Guid parentLogId)
        {
            LogResponseMessage(Guid.Empty, document, parentLogId, MessageLogState.ApplicationErrorOnResponse, MessageLogFlag.NegativeAppRec);
        }

        /// <summary>
        /// The steps run in order: persist the response body, update the parent request's state and
        /// flag, then insert the response row linked to parentDocumentId. An exception before
        /// Commit discards all three.
        /// </summary>
        void LogResponseMessage(Guid documentId, XElement document, Guid parentDocumentId, MessageLogState state, MessageLogFlag parentDocumentFlag)
        {
            using (var openConnection = GetConnection())
            {
                using (var transaction = openConnection.BeginTransaction())
                {
                    documentId = PersistMessageIfNeeded(openConnection, transaction, documentId, document);

                    UpdateStateAndFlag(openConnection, transaction, parentDocumentId, state, parentDocumentFlag);

                    InsertMessage(openConnection, transaction, Guid.Empty, parentDocumentId, documentId, 
                        metadataExtractor.ExtractMetadataFromMessage(document.ToString(), true));

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Inserts no new row. It only marks the parent request with the error state, the
        /// caller-chosen flag and the exception's full text, including its stack trace.
        /// </summary>
        public void LogExceptionResponse(string serviceName, Exception exception, Guid parentLogId, MessageLogFlag parentDocumentFlag)
        {
            using (var openConnection = GetConnection())
            {
                using (var transaction = openConnection.BeginTransaction())
                {
                    UpdateStateAndFlag(openConnection, transaction, parentLogId, MessageLogState.ApplicationErrorOnResponse, parentDocumentFlag, exception.ToString());

                    transaction.Commit();
                }
            }
        }
    }
}
