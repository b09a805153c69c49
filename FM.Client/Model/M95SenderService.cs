/*
 * Forwards prescription retrieval and M95 sending to an IWcfM95Sender and returns each result
 * directly to the caller, with all arguments passed through unchanged.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Client.Framework;

namespace FM.Client.Model
{
    public class M95SenderService : ModelServiceBase, IM95SenderService
    {
        private readonly IWcfM95Sender service;

        public M95SenderService(IWcfM95Sender service)
        {
            this.service = service;
        }

        public RfResponse GetPrescriptionsForPatient(Guid patientId, Guid sessionId, bool includedM251, bool includedM252, IList<string> referenceNumbers)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetPrescriptionsForPatient(patientId, sessionId, includedM251, includedM252, referenceNumbers));
        }



        public Guid SendM95(MsgHead signedM95Message, Guid patientId)
        {
            // Only the Untyped form of the signed message goes to the server; the Guid it returns
            // is handed back unchanged.
            return ExecuteAsyncAndWaitForReturn(() => service.SendM95(signedM95Message.Untyped, patientId));
        }


    }
}
