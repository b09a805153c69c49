/*
 * Declares the discharge steps for a patient: read the active discharge, start a new one from an
 * XML document, set its status, open it and close it. Each call returns a PatientDischarge.
 */
using System;
using System.Xml.Linq;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface IPatientDischargeService
    {
        PatientDischarge GetActiveDischarge(Guid patientId);
        PatientDischarge StartNewDischarge(Guid patientId, string organizationUnit, string avdeling, XElement document);
        PatientDischarge SetDischargeStatus(Guid patientDischargeId, PatientDischargeStatus status);
        PatientDischarge Open(Guid patientDischargeId);
        PatientDischarge Close(Guid patientDischargeId);
    }
}
