/*
 * WCF contract that loads a patient's history, by patient Guid, as three separate lists of
 * LibItemInfo, NibItemInfo and FibItemInfo.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfPatientHistoryService
  {
    [OperationContract]
    IList<LibItemInfo> LoadHistoryLibItemInfoForPatient(Guid patientId);

    [OperationContract]
    IList<NibItemInfo> LoadHistoryNibItemInfoForPatient(Guid patientId);

    [OperationContract]
    IList<FibItemInfo> LoadHistoryFibItemInfoForPatient(Guid patientId);
  }
}
