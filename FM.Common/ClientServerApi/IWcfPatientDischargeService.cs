/*
 * WCF contract managing a PatientDischarge per patient. It fetches the active one, starts a new
 * one with organization unit, avdeling and XML document, sets its status, and opens and closes it,
 * each time returning the PatientDischarge.
 */
using System;
using System.ServiceModel;
using System.Xml.Linq;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfPatientDischargeService
  {
    [OperationContract]
    PatientDischarge GetActiveDischarge(Guid patientId);

    [OperationContract]
    PatientDischarge StartNewDischarge(Guid patientId, string organizationUnit, string avdeling, XElement document);

    [OperationContract]
    PatientDischarge SetDischargeStatus(Guid patientDischargeId, PatientDischargeStatus status);

    [OperationContract]
    PatientDischarge Open(Guid patientDischargeId);

    [OperationContract]
    PatientDischarge Close(Guid patientDischargeId);
  }
}
