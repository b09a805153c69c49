/*
 * Writes a synchronous request and its response to the message log inside one transaction, using
 * the base class's helpers to store the message bodies, insert the rows and set their state.
 */
using System;
using System.Data.SqlClient;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Compression;

namespace FM.Core.Repositories
{
    public class IncomingSynchronousMessageLogRepository : MessageLogRepositoryBase, IIncomingSynchronousMessageLogRepository
    {
        /// <summary>
        /// Derives the metadata stored with each message; the bool argument is true for the request
        /// and false for the response.
        /// </summary>
        private readonly IMessageLogMetadataExtractor metadataExtractor;

        public IncomingSynchronousMessageLogRepository(IDatabaseConfiguration databaseConfiguration, IMessageLogMetadataExtractor metadataExtractor, IProvideSqlConnection sqlConnection, ICompressManager compressManager)
            : base(databaseConfiguration, sqlConnection, compressManager)
        {
            this.metadataExtractor = metadataExtractor;
        }

        public void LogSynchronousMessagePair(string requestMessage, string responseMessage, bool isResponseSuccessfull)
        {
            using (var connection = GetConnection())
            {
                using (var transaction = connection.BeginTransaction())
                {
                    Guid plainRequestMessageGuid;
                    Guid plainResponseMessageGuid;
                    Guid requestMessageGuid;
                    Guid responseMessageGuid;

                    // Both bodies are stored first because the ids returned here are passed into
                    // the message rows inserted next.
                    plainRequestMessageGuid = PersistMessageIfNeeded(connection, transaction, System.Guid.Empty, requestMessage);
                    plainResponseMessageGuid = PersistMessageIfNeeded(connection, transaction, System.Guid.Empty, responseMessage);
                    requestMessageGuid = InsertMessage(connection, transaction, System.Guid.Empty, System.Guid.Empty, plainRequestMessageGuid, metadataExtractor.ExtractMetadataFromMessage(requestMessage, true));
                    // The response row is inserted after the request because it takes the
                    // request's id as an argument, which links the pair.
                    responseMessageGuid = InsertMessage(connection, transaction, System.Guid.Empty, requestMessageGuid, plainResponseMessageGuid, metadataExtractor.ExtractMetadataFromMessage(responseMessage, false));

                    // Both rows get the same state, Successful or Failed, taken from the single
                    // success flag.
                    UpdateStateAndFlag(connection, transaction, requestMessageGuid, isResponseSuccessfull ? MessageLogState.Successful : MessageLogState.Failed, MessageLogFlag.None, null);
                    UpdateStateAndFlag(connection, transaction, responseMessageGuid, isResponseSuccessfull ? MessageLogState.Successful : MessageLogState.Failed, MessageLogFlag.None, null);

                    // Nothing is committed until every step has run; if any step throws, the
                    // transaction is disposed without a commit and its writes are rolled back.
                    transaction.Commit();
                }
            }
        }
    }
}
