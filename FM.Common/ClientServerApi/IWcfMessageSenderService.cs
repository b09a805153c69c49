/*
 * WCF contract that sends M1 and M5 messages for a VibItem and patient, or resends them by the
 * VibItem's Guid. Each operation returns a VibItemInfoBase.
 */
using System;
using System.ServiceModel;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfMessageSenderService
  {
    [OperationContract]
    VibItemInfoBase SendM1(VibItem vibItem, Guid patientId);

    [OperationContract]
    VibItemInfoBase ReSendM1(Guid vibItemId, Guid patientId);

    [OperationContract]
    VibItemInfoBase SendM5(VibItem vibItem, Guid patientId);

    [OperationContract]
    VibItemInfoBase ReSendM5(Guid vibItemId, Guid patientId);
  }
}
