/*
 * Gives typed client access to the logging service by passing each call's arguments unchanged to
 * the inherited Execute helper. No date checks happen here, so a fromDate later than toDate
 * reaches the service as is.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using FM.Common.ClientServerApi;
using FM.Client.Framework.Wcf;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfLoggingServiceProxy : WcfServiceProxy<IWcfLoggingService>, IWcfLoggingService
    {
        public WcfLoggingServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        public IList<MessageLogItem> FetchMessagesForAdminClient(DateTime fromDate, DateTime toDate)
        {
            return Execute(x => x.FetchMessagesForAdminClient(fromDate, toDate));
        }

        public Tuple<string, string, string> GetMessageAndReply(Guid id)
        {
            return Execute(x => x.GetMessageAndReply(id));
        }
    }
}
