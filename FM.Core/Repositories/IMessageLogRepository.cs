/*
 * Declares read and cleanup access to the message log: listing messages in a time range for the
 * admin client or for one patient, fetching a message with its reply, counting traffic over the
 * last 24 hours, and looking up specific replies and timestamps.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Businesslogic.ReseptFormidler;

namespace FM.Core.Repositories
{
	public interface IMessageLogRepository
	{
		IList<MessageLogItem> GetAllMessagesInTimeIntervalFilteredForAdminClient(DateTime fromDate, DateTime toDate);
		IList<MessageLogItem> GetAllMessagesInTimeIntervalFilteredForPatient(DateTime fromDate, DateTime toDate, Guid patientId);
		Tuple<string, string, string> GetMessageAndReply(Guid id);

		int IncomingMessagesLast24Hrs();
		int OutgoingMessagesLast24Hrs();
		int FailedIncomingMessagesLast24Hrs();
		int FailedOutgoingMessagesLast24Hrs();

	    string GetM912(string m911MessageId);
	    M95ResponseOnHoldItem GetM96(Guid patientId, Guid? m95MessageId);
	    /// <summary>
	    /// Deletes the logged M96 replies with their documents (the DeleteM96Messages task).
	    /// </summary>
	    void DeleteM96MessageHistory();
        /// <summary>
        /// Returns the message id and a nullable timestamp together, looked up by message type and
        /// patient fnr.
        /// </summary>
        Tuple<string, DateTime?> GetLatestMessageIdAndTimestamp(CodedString msgType, string patientFnr);
	    DateTime? GetMessageTimestampFromRefToParent(string refToParent);
	}
}
