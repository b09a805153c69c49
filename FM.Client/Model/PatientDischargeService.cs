/*
 * Client-side model service for patient discharges, backed by an injected WCF service. Each method
 * passes its arguments unchanged to the matching service call inside ExecuteAsyncAndWaitForReturn
 * and returns the PatientDischarge that call produces. There is no local caching or validation, so
 * ids and status values reach the server exactly as the caller gives them.
 */
namespace FM.Client.Model
{
    using System;
    using System.Xml.Linq;
    using Common.ClientServerApi;
    using Framework;
    using Common.DataModel;

    public class PatientDischargeService : ModelServiceBase, IPatientDischargeService
    {
        private readonly IWcfPatientDischargeService service;

        public PatientDischargeService(IWcfPatientDischargeService service)
        {
            this.service = service;
        }

        public PatientDischarge GetActiveDischarge(Guid patientId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetActiveDischarge(patientId), true);
        }

        /// <summary>
        /// organizationUnit, avdeling and the XML document are forwarded as given; nothing here
        /// checks them for null or emptiness.
        /// </summary>
        public PatientDischarge StartNewDischarge(Guid patientId, string organizationUnit, string avdeling, XElement document)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.StartNewDischarge(patientId, organizationUnit, avdeling, document), true);
        }

        /// <summary>
        /// The status change is sent by discharge id, not patient id, so callers need the id from
        /// an earlier GetActiveDischarge or StartNewDischarge.
        /// </summary>
        public PatientDischarge SetDischargeStatus(Guid patientDischargeId, PatientDischargeStatus status)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.SetDischargeStatus(patientDischargeId, status), true);
        }

        public PatientDischarge Open(Guid patientDischargeId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.Open(patientDischargeId), true);
        }

        public PatientDischarge Close(Guid patientDischargeId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.Close(patientDischargeId), true);
        }
    }
}
