/*
 * Fetches message logs for the client from two WCF services. The general logging service serves
 * the admin view, and the patient logging service serves a single patient's context. Each method
 * hands its service call and callback to ExecuteAsync.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using System.Collections.Generic;

namespace FM.Client.Model
{
    internal class LoggingService : ModelServiceBase, ILoggingService
    {
        private readonly IWcfLoggingService loggingService;
        private readonly IWcfPatientLoggingService patientLoggingService;
        
        public LoggingService(IWcfLoggingService loggingService, IWcfPatientLoggingService patientLoggingService)
        {
            this.loggingService = loggingService;
            this.patientLoggingService = patientLoggingService;
        }

        public void FetchMessages(DateTime fromDate, DateTime toDate, Action<IResult<IList<MessageLogItem>>> callback)
        {
            ExecuteAsync(
                () => loggingService.FetchMessagesForAdminClient(fromDate, toDate),
                callback
            );
        }

        /// <summary>
        /// Supplying patientId selects this overload, and with it the patient logging service
        /// instead of the admin one.
        /// </summary>
        public void FetchMessages(DateTime fromDate, DateTime toDate, Guid patientId, Action<IResult<IList<MessageLogItem>>> callback)
        {
            ExecuteAsync(
                () => patientLoggingService.FetchMessagesForPatient(fromDate, toDate, patientId),
                callback
            );
        }

        public void GetMessageAndReply(Guid id, Action<IResult<Tuple<string, string, string>>> callback)
        {
            ExecuteAsync(
                () => loggingService.GetMessageAndReply(id),
                callback
            );
        }

        /// <summary>
        /// Same lookup as GetMessageAndReply, sent to the patient logging service so the result
        /// comes from the patient context.
        /// </summary>
        public void GetMessageAndReplyPatientContext(Guid id, Action<IResult<Tuple<string, string, string>>> callback)
        {
            ExecuteAsync(
                () => patientLoggingService.GetMessageAndReply(id),
                callback
            );
        }
    }
}
