/*
 * WCF contract with one operation marking a patient's received M25 general comments as seen for a
 * user.
 */
using System;
using System.ServiceModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfMarkM25GeneralCommentAsRead
  {
    [OperationContract]
    bool UpdateAllReceivedM25GeneralCommentsToSeen(Guid patientId, Guid userId, DateTime created);
  }
}
