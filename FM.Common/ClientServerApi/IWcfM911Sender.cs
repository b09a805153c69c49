/*
 * WCF contract that sends an already signed M911 XML message for a patient, with behaviour flags,
 * and returns a LookupResponse.
 */
using System;
using System.ServiceModel;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfM911Sender
  {
    [OperationContract]
    LookupResponse SendM911(XElement signedM911Message, Guid patientId, bool isRegisteringAsLibResponsible, bool handleResponse, bool isAutomaticLookup);
  }
}
