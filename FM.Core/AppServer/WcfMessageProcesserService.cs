/*
 * Re-runs the M8 delivery-report handler for a stored prescription item and attaches the result to
 * another item. ReprocessM8Message loads the item through vibService. It picks the latest
 * non-cancelled paper-prescription delivery and looks up the document id of the latest M8. It then
 * passes the report, that id and a context holding the message header to the handler. Afterwards
 * both items are loaded again and wrapped, together with the patient's last known M96 query date,
 * for the caller.
 */
using System;
using System.Linq;
using System.ServiceModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.AppServer.ScheduledTasks;
using FM.Core.Framework;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Repositories;
using UtleveringsrapportFastlege = FM.Common.DataModel.M8.V2013_10_08.UtleveringsrapportFastlege;

namespace FM.Core.AppServer
{
    public class WcfMessageProcesserService : IWcfMessageProcesserService
    {
        private readonly IServiceLocator serviceLocator;
        private readonly IWcfVibService vibService;
        private readonly IPrescriptionMessageRepository prescriptionMessageRespository;
        private readonly IWrapVibItemsIntoVibItemInfo vibItemInfoWrapper;
        private readonly IM96CacheRepository m96CacheRepository;
        private readonly IInstitutionInformation institutionInformation;
        private readonly IM95PeriodsRepository m95PeriodsRepository;

        public WcfMessageProcesserService(IServiceLocator serviceLocator, IWcfVibService vibService,
                                          IPrescriptionMessageRepository prescriptionMessageRespository,
                                          IWrapVibItemsIntoVibItemInfo vibItemInfoWrapper,
                                          IM96CacheRepository m96CacheRepository,
                                          IInstitutionInformation institutionInformation,
                                          IM95PeriodsRepository m95PeriodsRepository
                                          )
        {
            this.serviceLocator = serviceLocator;
            this.vibService = vibService;
            this.prescriptionMessageRespository = prescriptionMessageRespository;
            this.vibItemInfoWrapper = vibItemInfoWrapper;
            this.m96CacheRepository = m96CacheRepository;
            this.institutionInformation = institutionInformation;
            this.m95PeriodsRepository = m95PeriodsRepository;
        }

        /// <summary>
        /// Returns the reprocessed item as Item1 and the item it was attached to as Item2.
        /// </summary>
        public Tuple<VibItemInfoBase, VibItemInfoBase> ReprocessM8Message(Guid messageVibItemId, Guid attachToVibItemId)
        {
            var processor = serviceLocator.Get<IMessageHandler<UtleveringsrapportFastlege>>();
            var vibItem = vibService.GetVibItem(messageVibItemId, false);
            // Papirresept is compared with true, so null values are excluded. Ordering by delivery
            // date descending makes First take the most recent match, and First throws if no
            // delivery qualifies.
            var deliveryInformation = vibItem.DeliveryInfo.M8Items.Where(delivery => delivery.UtleveringsrapportFastlege.Papirresept == true && !delivery.UtleveringsrapportFastlege.Utlevering.Annullering)
                .OrderByDescending(delivery => delivery.UtleveringsrapportFastlege.Utlevering.Utleveringsdato).First();
            var m8Data = deliveryInformation.UtleveringsrapportFastlege;
            // The cast throws InvalidCastException if the delivery's message is not a MsgHead.
            var msgHead = (MsgHead) deliveryInformation.Message;
            var documentId = prescriptionMessageRespository.GetDocumentIdForLatestM8ForPrescription(messageVibItemId);
            
            // Processing runs before either item is re-read below, so the wrapped results are
            // loaded after the handler has finished.
            processor.ProcessMessage(m8Data, documentId, CreateContextForMsgHead(msgHead), attachToVibItemId);

            var latestRegisteredM96Date = vibItem == null ? null : m96CacheRepository.LastKnownM96Query(vibItem.PatientId);

            var currentInstitution = institutionInformation.GetCurrentInstitution();
            var patientConsentInfo = vibItem == null
                                         ? null
                                         : m95PeriodsRepository.GetLatestPatientConsentInfo(vibItem.PatientId,
                                                                                            currentInstitution?.InstitutionId ?? Guid.Empty, true);

            // The wrapper of this version takes the patient's summary (none here) and no consent info.
            var newlyProcessedVibItemInfo = vibItemInfoWrapper.WrapSingleVibItem(vibService.GetVibItem(messageVibItemId, false), null, latestRegisteredM96Date);

            var existingVibItemInfo = vibItemInfoWrapper.WrapSingleVibItem(vibService.GetVibItem(attachToVibItemId, false), null, latestRegisteredM96Date);

            return new Tuple<VibItemInfoBase, VibItemInfoBase>(newlyProcessedVibItemInfo, existingVibItemInfo);
        }

        /// <summary>
        /// Stores the header under the key "MsgHead". Code reading this context must use the same
        /// key.
        /// </summary>
        private MessageContext CreateContextForMsgHead(MsgHead msgHead)
        {
            var context = new MessageContext();
            context.Set(msgHead, "MsgHead");
            return context;
        }
    }
}
