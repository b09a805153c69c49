/*
 * Declares a WCF contract that lets an admin client list logged messages between two dates and
 * fetch one message's text and reply by id.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace FM.Common.ClientServerApi.Admin
{
    [ServiceContract]
    public interface IWcfLoggingService
    {
        [OperationContract]
        IList<MessageLogItem> FetchMessagesForAdminClient(DateTime fromDate, DateTime toDate);

        [OperationContract]
        Tuple<string, string> GetMessageAndReply(Guid id);
    }
}
