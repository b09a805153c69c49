using System;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade for the patient discharge workflow: each operation is the PatientDischargeRepository member
    /// that does the same work (the active discharge of a patient, a new discharge with its document, and the
    /// status, open and close changes, which return the updated discharge).
    /// </summary>
    public class WcfPatientDischargeService : IWcfPatientDischargeService
    {
        private readonly IPatientDischargeRepository patientDischargeRepository;

        public WcfPatientDischargeService(IPatientDischargeRepository patientDischargeRepository)
        {
            this.patientDischargeRepository = patientDischargeRepository;
        }

        public PatientDischarge GetActiveDischarge(Guid patientId)
        {
            return patientDischargeRepository.Get(patientId);
        }

        public PatientDischarge StartNewDischarge(Guid patientId, string organizationUnit, string avdeling, XElement document)
        {
            return patientDischargeRepository.Create(patientId, organizationUnit, avdeling, document);
        }

        public PatientDischarge SetDischargeStatus(Guid patientDischargeId, PatientDischargeStatus status)
        {
            return patientDischargeRepository.SetDischargeStatus(patientDischargeId, status);
        }

        public PatientDischarge Open(Guid patientDischargeId)
        {
            return patientDischargeRepository.Open(patientDischargeId);
        }

        public PatientDischarge Close(Guid patientDischargeId)
        {
            return patientDischargeRepository.Close(patientDischargeId);
        }
    }
}
