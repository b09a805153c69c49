/*
 * GetPrescriptionsForPatient returns an RfResponse for a session, with M251 and M252 flags and
 * reference numbers. SendM95 sends an already signed message and returns a Guid.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model
{
    public interface IM95SenderService
    {
        RfResponse GetPrescriptionsForPatient(Guid patientId, Guid sessionId, bool includedM251, bool includedM252, IList<string> referenceNumbers);
        Guid SendM95(MsgHead signedM95Message, Guid patientId);
    }
}
