/*
 * WCF contract to save and delete LibCommentItem records and read the latest one for a
 * prescription. Save hands back a LibCommentItem.
 */
using System;
using System.ServiceModel;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfLibCommentService
  {
    [OperationContract]
    LibCommentItem Save(LibCommentItem comment);

    [OperationContract]
    void Delete(Guid commentId);

    [OperationContract]
    LibCommentItem GetLatestForPrescription(Guid prescriptionId);
  }
}
