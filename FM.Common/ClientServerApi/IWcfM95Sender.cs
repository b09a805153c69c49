/*
 * WCF contract that sends a signed M95 message for a patient, returning a Guid, and fetches a
 * patient's prescriptions as an RfResponse.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfM95Sender
  {
    [OperationContract]
    Guid SendM95(XElement signedM95MsgHead, Guid patientId);

    [OperationContract]
    RfResponse GetPrescriptionsForPatient(Guid patientId, Guid sessionId, bool includedM251, bool includedM252, IList<string> referenceNumbers);
  }
}
