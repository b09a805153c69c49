/*
 * WCF contract with one operation: it takes KjLookupOptions and returns a LookupResponse.
 */
using System.ServiceModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfKjernejournalSender
  {
    [OperationContract]
    LookupResponse LookupKjPatientMedications(KjLookupOptions options);
  }
}
