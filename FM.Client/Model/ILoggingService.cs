using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;

namespace FM.Client.Model
{
    public interface ILoggingService
    {
        void FetchMessages(DateTime fromDate, DateTime toDate, Action<IResult<IList<MessageLogItem>>> callback);
        /// <summary>
        /// Same as the overload above, but narrowed to a single patient.
        /// </summary>
        void FetchMessages(DateTime fromDate, DateTime toDate, Guid patientId, Action<IResult<IList<MessageLogItem>>> callback);

        /// <summary>
        /// Fetches message and reply
        /// </summary>
        void GetMessageAndReply(Guid id, Action<IResult<Tuple<string, string, string>>> callback);

        /// <summary>
        /// Fetches messages as sent in patient context
        /// </summary>
        void GetMessageAndReplyPatientContext(Guid id, Action<IResult<Tuple<string, string, string>>> callback);
    }
}
