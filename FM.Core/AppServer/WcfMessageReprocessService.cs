/*
 * Reprocesses a prescription item's delivery report. It loads the item, picks its latest
 * non-cancelled paper-prescription M8 delivery, and passes that report back through the M8 message
 * handler, with the header and the stored document id, attached to a second item. It then reloads
 * both items and wraps them for the caller. The message handler and the vib service are resolved
 * from the service locator on each call, while the repositories come in through the constructor.
 */
using System;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using FM.Core.Framework;
using FM.Core.Repositories;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel;
using IWcfMessageReprocessService = VALMEBEX.Common.ClientServerApi.IWcfMessageReprocessService;
using UtleveringsrapportFastlege = FM.Common.DataModel.M8.V2013_10_08.UtleveringsrapportFastlege;


namespace FM.Core.AppServer
{
    public class WcfMessageReprocessService : IWcfMessageReprocessService
    {
        private readonly IServiceLocator serviceLocator;
        private readonly IPrescriptionMessageRepository prescriptionMessageRepository;
        private readonly IWrapVibItemsIntoVibItemInfo vibItemInfoWrapper;
        private readonly IInstitutionInformation institutionInformation;
        private readonly IM95PeriodsRepository m95PeriodsRepository;
        private readonly IPatientRepository patientRepository;
        public WcfMessageReprocessService(IServiceLocator serviceLocator,
            IPrescriptionMessageRepository prescriptionMessageRepository,
            IWrapVibItemsIntoVibItemInfo vibItemInfoWrapper,
            IInstitutionInformation institutionInformation,
            IM95PeriodsRepository m95PeriodsRepository,
            IPatientRepository patientRepository
       )
        {
            this.serviceLocator = serviceLocator;
            this.prescriptionMessageRepository = prescriptionMessageRepository;
            this.vibItemInfoWrapper = vibItemInfoWrapper;
            this.institutionInformation = institutionInformation;
            this.m95PeriodsRepository = m95PeriodsRepository;
            this.patientRepository = patientRepository;
        }
        /// <summary>
        /// Returns the reprocessed item as Item1 and the item it was attached to as Item2. Both are
        /// built only after ProcessMessage has run, so they show the state after reprocessing.
        /// </summary>
        public Tuple<VibItemInfoBase, VibItemInfoBase> ReprocessM8Message(Guid messageVibItemId, Guid attachToVibItemId)
        {
            IMessageHandler<UtleveringsrapportFastlege> messageHandler = serviceLocator.Get<IMessageHandler<UtleveringsrapportFastlege>>();

            var wcfvibService = serviceLocator.Get<IWcfVibService>();
            // This first load only selects the delivery and supplies the patient id; the returned
            // items are loaded again later.
            var vibItem = wcfvibService.GetVibItem(messageVibItemId, false);

            // Descending order by delivery date makes First take the newest match. If no delivery
            // passes the filter, First throws InvalidOperationException and nothing is processed.
            var latestDelivery = 
                vibItem.DeliveryInfo.M8Items.Where(delivery => delivery.Papirresept == true && !delivery.Utlevering.Annullering && delivery.IsM8)
                    .OrderByDescending(delivery => delivery.Utlevering.Utleveringsdato)
                    .First();

            var m8Report = latestDelivery.UtleveringsrapportFastlege;
            // The cast throws InvalidCastException if the chosen delivery's message is not a
            // MsgHead.
            var msgHead = (MsgHead)latestDelivery.Message;

            // The document id is looked up by the prescription item id, not taken from the
            // delivery selected above.
            var documentId = prescriptionMessageRepository.GetDocumentIdForLatestM8ForPrescription(messageVibItemId);
            
            messageHandler.ProcessMessage(m8Report, documentId, CreateContextForMsgHead(msgHead), attachToVibItemId);

            var patientLimitedInfo = this.patientRepository.GetPatientLimitedInfoById(vibItem.PatientId);
            // lastM95 is null when no patient info is found for the id.
            var lastM95 = patientLimitedInfo?.LastM95Time;
            var institution = this.institutionInformation.GetCurrentInstitution();
            // Guid.Empty is passed when there is no current institution.
            var ppci = m95PeriodsRepository.GetLatestPatientConsentInfo(vibItem.PatientId, institution?.InstitutionId ?? Guid.Empty, true);
            // Both items belong to the same patient's data, so one patient summary and one consent
            // lookup are shared between them.
            // The wrapper of this version takes no consent info.
            var reprocessedVibItem = vibItemInfoWrapper.WrapSingleVibItem(wcfvibService.GetVibItem(messageVibItemId, false), patientLimitedInfo, lastM95);
            var vibItemAttachedTo = vibItemInfoWrapper.WrapSingleVibItem(wcfvibService.GetVibItem(attachToVibItemId, false), patientLimitedInfo, lastM95);

            return new Tuple<VibItemInfoBase, VibItemInfoBase>(reprocessedVibItem, vibItemAttachedTo);
        }

        /// <summary>
        /// Builds a new context per call that holds only the header, stored under the key
        /// "MsgHead".
        /// </summary>
        private MessageContext CreateContextForMsgHead(MsgHead msgHead)
        {
            var context = new MessageContext();
            context.Set(msgHead, "MsgHead");
            return context;
        }
    }
}
