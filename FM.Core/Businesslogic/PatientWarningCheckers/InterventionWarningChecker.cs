/*
 * Raises warnings when a prescription's M6 or M8 deliveries carry interventions, and applies them
 * on request. Unread inbox items with one of the two intervention subjects become patient
 * warnings. Each warning holds the intervention details and an old-versus-renewed prescription
 * diff. A prescription's latest delivery with interventions becomes a medication warning. The
 * mailbox item id stored in a patient warning is what HandleResponse and GetRelatedMedication
 * later use to reload the item and its delivery through GetDelivery. Every intervention detail
 * records whether the current user holds the intervention-handling privilege.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Core.AppServer;
using FM.Core.Businesslogic.MedicationWarningCheckers;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.PatientWarningCheckers
{
    using IConstructMedicationWarnings = VALMEBEX.Common.DataModel.Warnings.IConstructMedicationWarnings;

    public class InterventionWarningChecker : MailboxTriggeredPatientWarningCheckerBase,
        IMailboxTriggeredPatientWarningChecker, IWarningResponseHandler,
        IPharmacyInterventionChecker, IPatientWarningMedicationRelator
    {
        private readonly IConstructMedicationWarnings warningProvider;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly IRenewPrescriptionBasedOnDelivery renewPrescriptionBasedOnDelivery;
        private readonly IUserInformation user;
        private readonly ICheckUserPrivilege checkUserPrivilege;
		/// <summary>
		/// The subjects handed to GetDelivery. IsCorrectMailSubject compares against the same two
		/// codes on its own, so a change here must be repeated there.
		/// </summary>
		private readonly IList<CodedString> subjects = new List<CodedString> { CodingSystems.MailBoxItemSubject.M6WithInterventionReceived, CodingSystems.MailBoxItemSubject.M8WithInterventionReceived };
        public InterventionWarningChecker(IConstructMedicationWarnings warningProvider, IInboxRepository inboxRepository,
                                          IVibItemRepository vibItemRepository, IStateMachineProvider stateMachineProvider, IDocumentRepository docRepo, IRenewPrescriptionBasedOnDelivery renewPrescriptionBasedOnDelivery, IUserInformation user, ICheckUserPrivilege checkUserPrivilege) :
														base(docRepo, inboxRepository)
        {
            this.renewPrescriptionBasedOnDelivery = renewPrescriptionBasedOnDelivery;
            this.user = user;
            this.stateMachineProvider = stateMachineProvider;
            this.vibItemRepository = vibItemRepository;
            this.warningProvider = warningProvider;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        public IEnumerable<PatientWarning> Check(MailBoxItem mailBoxItem, VibItem vibItem)
        {
            var warnings = new List<PatientWarning>();
            // Read items produce an empty list, so an item that HandleResponse has already
            // processed or marked read raises no new warning.
            if (vibItem != null && mailBoxItem != null && IsCorrectMailSubject(mailBoxItem) && mailBoxItem.Unread)
            {

                // A null delivery still yields no details, because GetInterventionWarningDetails
                // checks its argument for null before reading it.
                var matchingDelivery = GetDelivery(mailBoxItem, vibItem, this.subjects);
                // ToList runs the lazy iterator once. Calling Any and then passing the sequence on
                // would otherwise rebuild the details and repeat the privilege check.
                var interventionWarningDetails = GetInterventionWarningDetails(matchingDelivery).ToList();

                if (interventionWarningDetails.Any())
                {
                    // The renewed item is only a preview here and nothing is saved. If Renew
                    // returns null, no warning is raised even though interventions exist.
                    var renewedItemPreview = this.renewPrescriptionBasedOnDelivery.Renew(vibItem, matchingDelivery, CodingSystems.PrescriptionType.RegistrationOnly);

                    if (renewedItemPreview != null)
                    {

                        var diff = new PrescriptionDiff { Old = CreatePrescriptionDiffVersion(vibItem), New = CreatePrescriptionDiffVersion(renewedItemPreview) };
                        // The mailbox item id travels with the warning so that a later response
                        // can find the same inbox item and delivery again.
                        var warning = this.warningProvider.MakeInterventionWarning(vibItem.PrescriptionName, interventionWarningDetails, diff, mailBoxItem.Id, vibItem.VirkestoffList);
                        warnings.Add(warning);
                    }
                }
            }
            return warnings;
        }

        /// <summary>
        /// Returns the saved renewed prescription, or null when the warning is of another type,
        /// carries no mailbox id, the response is not Yes, or the item is already read.
        /// </summary>
        public VibItem HandleResponse(Warning warning, FM.Common.ClientServerApi.Response response)
        {
            VibItem vibItem = null;

            if (warning is InterventionPatientWarning)
            {
                var interventionWarning = warning as InterventionPatientWarning;
                if (interventionWarning.MailBoxItemId.HasValue && response == FM.Common.ClientServerApi.Response.Yes)
                {
                    var mailBoxItem = this.inboxRepository.GetMailboxItem(interventionWarning.MailBoxItemId.Value);
                    // An item that is already read is skipped, so answering Yes twice to the same
                    // warning does not renew the prescription twice.
                    if (mailBoxItem.Unread)
                    {
                        if (mailBoxItem.PrescriptionId.HasValue)
                        {
                            var currentVibitem = this.vibItemRepository.LoadVibItemById(mailBoxItem.PrescriptionId.Value, false);
                            var matchingDelivery = GetDelivery(mailBoxItem, currentVibitem, this.subjects);
                            var renewedItem = this.renewPrescriptionBasedOnDelivery.Renew(currentVibitem, matchingDelivery, CodingSystems.PrescriptionType.RegistrationOnly);

                            // The renewal is persisted only through the state machine's Save. The
                            // item the caller receives is the state machine's item, not the
                            // renewal result itself.
                            var stateMachine = this.stateMachineProvider.GetStateMachineForItem(renewedItem);
                            stateMachine.Save(false, null, CodingSystems.ItemSource.Ukjent);
                            vibItem = stateMachine.Item;
                            // Notifications are marked read using the id of the prescription as
                            // loaded, before renewal, which clears the unread flag that Check
                            // relies on.
                            base.MarkRelatedInboxNotificationsAsRead(currentVibitem.PatientId, currentVibitem.Id);
                        }
                        else
                        {
                            // Without a linked prescription there is nothing to renew, so the item
                            // is only marked read to stop further warnings.
                            this.inboxRepository.MarkItemAsRead(mailBoxItem.Id);
                        }
                    }
                }
            }

            return vibItem;
        }

        /// <summary>
        /// Ignores the inbox entirely and looks only at the newest delivery that has interventions.
        /// It returns at most one warning, which bundles all of that delivery's details.
        /// </summary>
        public IEnumerable<InterventionMedicationWarning> Check(VibItem vibItem)
        {
            var interventionMedicationWarnings = new List<InterventionMedicationWarning>();
            var utlevering = GetUtlevering(vibItem);

            var interventionWarningDetails = GetInterventionWarningDetails(utlevering).ToList();

            if (interventionWarningDetails.Any())
            {
                interventionMedicationWarnings.Add(new InterventionMedicationWarning(interventionWarningDetails));
            }

            return interventionMedicationWarnings;
        }

        /// <summary>
        /// True only when the user lacks the privilege and the inbox still holds unhandled
        /// intervention warnings for this prescription. A privileged user always gets false.
        /// </summary>
        public bool HasUnhandledInterventionWarningsAndCannotHandleInterventions(VibItem vibItem)
        {
            return !this.checkUserPrivilege.CanHandleInterventions(this.user.User, this.user.IsUserAuthenticated) &&
                   this.inboxRepository.HasUnhandledInterventionWarnings(vibItem.Id);
        }

        public Tuple<Guid, VibItem, ILegemiddel> GetRelatedMedication(PatientWarning patientWarning)
        {
            Tuple<Guid, VibItem, ILegemiddel> relatedMedication = null;
			var interventionWarning = patientWarning as InterventionPatientWarning;

            if (interventionWarning != null && interventionWarning.MailBoxItemId.HasValue)
            {
                var mailBoxItem = this.inboxRepository.GetMailboxItem(interventionWarning.MailBoxItemId.Value);

                if (mailBoxItem.PrescriptionId.HasValue)
                {
					if (mailBoxItem.PatientId.HasValue) // The PatientId can be deleted or de-identified. Response and Jumpto will fail in that case
					{
						var currentVibitem = this.vibItemRepository.LoadVibItemById(mailBoxItem.PrescriptionId.Value, false);
						var matchingDelivery = GetDelivery(mailBoxItem, currentVibitem, this.subjects);
						// The tuple holds the patient id, the prescription as currently stored,
						// and the drug package taken from the matching delivery's prescription.
						relatedMedication = new Tuple<Guid, VibItem, ILegemiddel>(mailBoxItem.PatientId.Value, currentVibitem, matchingDelivery.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning);
					}
                }
            }

            return relatedMedication;
        }
        private static Utlevering GetUtlevering(VibItem vibItem)
        {
            // A prescription with no last delivery date gives null, which
            // GetInterventionWarningDetails turns into no details.
            if (!vibItem.LastDeliveryDate.HasValue)
            {
                return null;
            }
            var utleveringer = new List<Utlevering>();
            // Only M6 and M8 entries whose report and intervention list are present and non-empty
            // are collected. Deliveries without interventions can therefore never be chosen as the
            // latest one.
            utleveringer.AddRange(vibItem.DeliveryInfo.M6Items.Where(x => x.UtleveringsrapportRekvirent != null && x.UtleveringsrapportRekvirent.Utlevering.Intervensjon != null && x.UtleveringsrapportRekvirent.Utlevering.Intervensjon.Any()).Select(x => x.UtleveringsrapportRekvirent.Utlevering));
            utleveringer.AddRange(vibItem.DeliveryInfo.M8Items.Where(x => x.UtleveringsrapportFastlege != null && x.UtleveringsrapportFastlege.Utlevering.Intervensjon != null && x.UtleveringsrapportFastlege.Utlevering.Intervensjon.Any()).Select(x => x.UtleveringsrapportFastlege.Utlevering));

            // Picks the newest delivery date across both lists. For example, an M6 entry from the
            // 3rd and an M8 entry from the 5th give the M8 delivery.
            return utleveringer.OrderByDescending(x => x.Utleveringsdato).FirstOrDefault();
        }
        private static bool IsCorrectMailSubject(MailBoxItem mailBoxItem)
        {
            return mailBoxItem != null && (mailBoxItem.SubjectId == CodingSystems.MailBoxItemSubject.M6WithInterventionReceived || mailBoxItem.SubjectId == CodingSystems.MailBoxItemSubject.M8WithInterventionReceived);
        }
        private IEnumerable<InterventionWarningDetail> GetInterventionWarningDetails(Utlevering utlevering)
        {
            // The delivery needs at least one intervention plus a prescription document with a
            // prescription. Otherwise the iterator yields nothing rather than failing.
            if (utlevering != null && utlevering.Intervensjon != null && utlevering.Intervensjon.Any() && (utlevering.ReseptDokLegemiddel != null && (utlevering.ReseptDokLegemiddel.Forskrivning != null)))
            {
                foreach (var iv in utlevering.Intervensjon)
                {
                    // The reason falls back in three steps: the code's display name, then the
                    // display name from the known reason list matched on V, then the raw V itself.
                    // A code with an empty display name and an unknown V "A" yields reason "A".
                    var reason = (iv.Kode?.DN ?? string.Empty);

                    if (string.IsNullOrWhiteSpace(reason) && iv.Kode != null && !string.IsNullOrWhiteSpace(iv.Kode.V))
                    {
                        reason = CodingSystems.MedicationInterventionReason.All.Where(cs => cs.V == iv.Kode.V).Select(cs => cs.DN).FirstOrDefault() ?? iv.Kode.V;
                    }

                    // The change type follows the same fallback. Because this test uses
                    // IsNullOrEmpty, a whitespace-only display name is kept as the type, whereas
                    // for the reason it would trigger the lookup.
                    var type = (iv.EndringsType != null ? iv.EndringsType.DN : string.Empty);

                    if (string.IsNullOrEmpty(type) && iv.EndringsType != null && !string.IsNullOrWhiteSpace(iv.EndringsType.V))
                    {
                        type = CodingSystems.MedicationInterventionType.All.Where(cs => cs.V == iv.EndringsType.V).Select(cs => cs.DN).FirstOrDefault() ?? iv.EndringsType.V;
                    }

                    // The privilege is read again for each detail at the moment the iterator is
                    // enumerated, not when the method is called.
                    yield return new InterventionWarningDetail(type, reason, this.checkUserPrivilege.CanHandleInterventions(this.user.User, this.user.IsUserAuthenticated));
                }
            }
        }
    }
}
