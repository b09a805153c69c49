/*
 * Gives read access to the message log for one patient. It can list log items in a date range
 * filtered by patient id, or fetch the message and reply for one log id. Each call goes straight
 * to the injected repository.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Core.Repositories;

namespace FM.Core.AppServer {
    public class WcfPatientLoggingService : IWcfPatientLoggingService {

        private readonly IMessageLogRepository logRepository;

        public WcfPatientLoggingService(IMessageLogRepository logRepository) {
            this.logRepository = logRepository;
        }

        public IList<MessageLogItem> FetchMessagesForPatient(DateTime fromDate, DateTime toDate, Guid patientId) {
            return this.logRepository.GetAllMessagesInTimeIntervalFilteredForPatient(fromDate, toDate, patientId);
        }

        /// <summary>
        /// No patient id is passed, so this lookup depends only on the log id.
        /// </summary>
        public Tuple<string, string, string> GetMessageAndReply(Guid id) {
            return this.logRepository.GetMessageAndReply(id);
        }
    }
}
