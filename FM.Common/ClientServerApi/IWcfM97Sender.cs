/*
 * WCF contract that sends a signed M97 message for a patient and returns an M97Response.
 */
using System;
using System.ServiceModel;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfM97Sender
  {
    [OperationContract]
    M97Response SendM97(XElement signedM97MsgHead, Guid patientId);
  }
}
