using System;
using System.Xml.Linq;

namespace FM.Core.Repositories
{
	/// <summary>
	/// Log for outgoing synchronous calls. LogPendingRequestMessage returns the id that the
	/// response methods then take as parentLogId.
	/// </summary>
	public interface IOutgoingSynchronousMessageLogRepository
	{
		/// <summary>
		/// Logs a message before it is sent
		/// </summary>
		/// <param name="serviceName"></param>
		/// <param name="message"></param>
		/// <param name="patientId"></param>
		/// <param name="documentId"></param>
		/// <param name="userId"></param>
		/// <returns></returns>
		Guid LogPendingRequestMessage(string serviceName, XElement message, Guid? patientId = null, Guid? documentId = null, Guid? userId = null);

		/// <summary>
		/// If we receive a response and it does not give rise to a failure the log item with the given id will be updated to MessageSuccessfullySent
		/// </summary>
		/// <param name="serviceName"></param>
		/// <param name="message"></param>
		/// <param name="parentLogId"></param>
		void LogSuccessfulResponseMessage(string serviceName, XElement message, Guid parentLogId);

        /// <summary>
        /// Records an unsuccessful response against parentLogId, but as a warning instead of a
        /// failure.
        /// </summary>
        void LogUnsuccessfulResponseMessageAsWarning(string serviceName, XElement message, Guid parentLogId);
        /// <summary>
        /// If we do not receive a response, or if we do receive a response and it gives rise to a failure. This item will be set as MessageFailed
        /// </summary>
        /// <param name="serviceName"></param>
        /// <param name="message"></param>
        /// <param name="parentLogId"></param>
        void LogUnsuccessfulResponseMessage(string serviceName, XElement message, Guid parentLogId);

		/// <summary>
		/// If we do not receive any response as an exception is thrown. This item will be set as MessageFailed
		/// </summary>
		/// <param name="serviceName"></param>
		/// <param name="exception"></param>
		/// <param name="parentLogId"></param>
		/// <param name="parentDocumentFlag"></param>
		void LogExceptionResponse(string serviceName, Exception exception, Guid parentLogId, MessageLogFlag parentDocumentFlag);
	}
}
