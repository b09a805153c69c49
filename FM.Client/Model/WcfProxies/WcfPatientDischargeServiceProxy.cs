/*
 * Forwards the discharge lifecycle to the patient discharge service through the inherited Execute
 * helper. Each method passes its arguments unchanged and returns the PatientDischarge the service
 * sends back.
 */
using System;
using System.Xml.Linq;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfPatientDischargeServiceProxy : WcfServiceProxy<IWcfPatientDischargeService>, IWcfPatientDischargeService
    {
        public WcfPatientDischargeServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public PatientDischarge GetActiveDischarge(Guid patientId)
        {
            return Execute(x => x.GetActiveDischarge(patientId));
        }

        public PatientDischarge StartNewDischarge(Guid patientId, string organizationUnit, string avdeling, XElement document)
        {
            return Execute(x => x.StartNewDischarge(patientId, organizationUnit, avdeling, document));
        }

        /// <summary>
        /// Unlike the two calls above, which are keyed by patient id, this call and Open and Close
        /// take the discharge's own id.
        /// </summary>
        public PatientDischarge SetDischargeStatus(Guid patientDischargeId, PatientDischargeStatus status)
        {
            return Execute(x => x.SetDischargeStatus(patientDischargeId, status));
        }

        public PatientDischarge Open(Guid patientDischargeId)
        {
            return Execute(x => x.Open(patientDischargeId));
        }

        public PatientDischarge Close(Guid patientDischargeId)
        {
            return Execute(x => x.Close(patientDischargeId));
        }
    }
}
