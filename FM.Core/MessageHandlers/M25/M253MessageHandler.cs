/*
 * Handles an incoming LegemidlerIBruk message. It looks up the patient from the identifiers in the
 * message header and updates the patient's parent conversation reference when the header has one.
 * It then registers the message as an M253 for that patient and passes the header and patient to
 * asynchronous reconciliation. Messages without entries, without a patient in the header, or for a
 * patient not found are ignored.
 */
using System;
using System.Linq;

using FM.Common.DataModel;
using FM.Common.DataModel.M253.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.Framework;
using FM.Core.Repositories;

namespace FM.Core.MessageHandlers.M25
{
    public class M253MessageHandler : IMessageHandler<LegemidlerIBruk>
    {
        private readonly IPatientRepository patientRepository;
        private readonly IProcessSamstemming processSamstemming;
        private readonly IM25MessagesRepository m25MessagesRepository;

        public M253MessageHandler(IPatientRepository patientRepository, IProcessSamstemming processSamstemming, IM25MessagesRepository m25MessagesRepository)
        {
            this.patientRepository = patientRepository;
            this.processSamstemming = processSamstemming;
            this.m25MessagesRepository = m25MessagesRepository;
        }

        public void ProcessMessage(LegemidlerIBruk message, Guid messageDocumentId, MessageContext context, Guid? vibItemId = null)
        {
            // A null message or a null entry list ends processing with no changes.
            if (message?.EnkeltoppforingLIB == null)
            {
                return;
            }

            // The header is read from the context under the key "MsgHead". The header and its
            // MsgInfo are used without null checks.
            var msgHead = context.Get<MsgHead>("MsgHead");
            var patient = msgHead.MsgInfo.Patient;

            if (patient != null)
            {
                // All header identifiers are copied into a list and used together to find one
                // stored patient.
                var idents = patient.Ident.Select(ident => ident).ToList();

                var patientItem = patientRepository.FindPatientFromIds(idents);

                if (patientItem != null)
                {
                    if (msgHead.MsgInfo.ConversationRef != null)
                    {
                        patientRepository.UpdatePatientRefToParent(patientItem.Id, msgHead.MsgInfo.ConversationRef.RefToParent);
                    }

                    // The message is registered before reconciliation is started, and both calls
                    // use the same header and patient.
                    m25MessagesRepository.RegisterM25Message(patientItem.Id, M25MessageType.M253, msgHead, true, false);
                    processSamstemming.ProcessAsyncM25(msgHead, patientItem, M25MessageType.M253);
                }
            }
        }
    }
}
