/*
 * Gives an admin client read access to the message log. It can list log items in a date range, or
 * fetch the message and reply for one log id. Both calls go straight to the injected repository.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Core.Repositories;

namespace FM.Core.AppServer {
    public class WcfLoggingService : IWcfLoggingService {

        private readonly IMessageLogRepository logRepository;

        public WcfLoggingService(IMessageLogRepository logRepository) {
            this.logRepository = logRepository;
        }

        public IList<MessageLogItem> FetchMessagesForAdminClient(DateTime fromDate, DateTime toDate) {
            return this.logRepository.GetAllMessagesInTimeIntervalFilteredForAdminClient(fromDate, toDate);
        }

        /// <summary>
        /// The three strings are returned as the repository gives them.
        /// </summary>
        public Tuple<string, string, string> GetMessageAndReply(Guid id) {
            return this.logRepository.GetMessageAndReply(id);
        }
    }
}
