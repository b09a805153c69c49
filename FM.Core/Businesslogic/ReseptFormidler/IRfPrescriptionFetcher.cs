/*
 * Declares three calls: SendM95 returns a Guid for a MsgHead and patient,
 * GetPrescriptionsForPatient builds an RfResponse from a session id, M251 and M252 flags and
 * reference numbers, and QueryWithoutFnr takes a PatientLimitedInfo instead of a patient id.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System;
using System.Collections.Generic;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IRfPrescriptionFetcher
    {
        Guid SendM95(MsgHead signedM95Message, Guid patientId);
        RfResponse GetPrescriptionsForPatient(Guid patientId, Guid sessionRequestId, bool includedM251, bool includedM252, IList<string> referenceNumbers);
        RfResponse QueryWithoutFnr(MsgHead signedM95Message, PatientLimitedInfo patient, Guid sessionId);
    }
}
