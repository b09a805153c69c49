/*
 * WCF contract for reading message log items between two dates and one logged message by id as
 * three strings.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace FM.Common.ClientServerApi
{
  /// <summary>
  /// Puts the ViewMessageLog privilege requirement on the whole contract, not on single operations.
  /// </summary>
  [AuthorizationExtensions.RequiredPrivilege(AuthorizationExtensions.Privileges.ViewMessageLog)]
  [ServiceContract]
  public interface IWcfLoggingService
  {
    [OperationContract]
    IList<MessageLogItem> FetchMessagesForAdminClient(DateTime fromDate, DateTime toDate);

    [OperationContract]
    Tuple<string, string, string> GetMessageAndReply(Guid id);
  }
}
