/*
 * Matches incoming Utlevering deliveries to stored prescription items. Both public methods look up
 * the receiving user from the receiver's healthcare-professional identities and find the patient,
 * either by local id or by header identifiers. They store the user's HPR id on the patient when it
 * differs and check whether a paper prescription's prescriber is a local user. GetVibItemForM8X
 * only finds or builds the item. ProcessM8XMessage also runs the item's state machine, may renew
 * the prescription, marks inbox items as read and sends a mail. GetVibItemFromM8XDelivery builds
 * an item when none is stored, either from the delivery itself or from an attached M1 document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xml.Schema.Linq;

using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Common.Framework;
using FM.Core.Businesslogic;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.MailBox;
using FM.Core.Repositories;

namespace FM.Core.MessageHandlers.M8
{
    public class ProcessM8XMessages : IProcessM8XMessages
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IUserRepository userRepository;
        private readonly IVibItemBuilder vibItemBuilder;
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly IMailSender mailSender;
        private readonly IPatientRepository patientRepository;
        private readonly IReseptGenerator reseptGenerator;
        private readonly IPatientItemBuilder patientItemBuilder;
        private readonly IRootDocumentConverter docConverter;
        private readonly IXDocumentValidator documentValidator;
        private readonly IRenewPrescriptionBasedOnDelivery renewPrescriptionBasedOnDelivery;
        private readonly IInboxRepository inboxRepository;
        private readonly IServerConfiguration serverConfiguration;

        public ProcessM8XMessages(
            IVibItemRepository vibItemRepository, 
            IUserRepository userRepository, 
            IVibItemBuilder vibItemBuilder, 
            IStateMachineProvider stateMachineProvider, 
            IMailSender mailSender, 
            IPatientRepository patientRepository, 
            IReseptGenerator reseptGenerator,
            IPatientItemBuilder patientItemBuilder,
            IRootDocumentConverter docConverter,
            IXDocumentValidator documentValidator,
            IRenewPrescriptionBasedOnDelivery renewPrescriptionBasedOnDelivery,
            IInboxRepository inboxRepository,
            IServerConfiguration serverConfiguration)
        {
            this.vibItemRepository = vibItemRepository;
            this.userRepository = userRepository;
            this.vibItemBuilder = vibItemBuilder;
            this.stateMachineProvider = stateMachineProvider;
            this.mailSender = mailSender;
            this.patientRepository = patientRepository;
            this.reseptGenerator = reseptGenerator;
            this.patientItemBuilder = patientItemBuilder;
            this.docConverter = docConverter;
            this.documentValidator = documentValidator;
            this.renewPrescriptionBasedOnDelivery = renewPrescriptionBasedOnDelivery;
            this.inboxRepository = inboxRepository;
            this.serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// Returns the item stored for the delivery's ReseptId, or builds one through
        /// GetVibItemFromM8XDelivery when none exists. A cancellation with no stored item returns
        /// null. As a side effect, the patient's FastlegeHprId may be updated.
        /// </summary>
        public VibItem GetVibItemForM8X(MsgHead head, Utlevering utlevering, RekvirentPapir rekvirentPapir, bool? papirresept, bool isM81, Guid? useAsOriginalPrescription = null, Guid? localPatientId = null)
        {
            var fastlegeHPR = string.Empty;
            var receiver = head.MsgInfo.Receiver.Organisation.HealthcareProfessional;

            if (receiver != null)
            {
                // Only the first user matching the receiver identities is used. If none matches,
                // fastlegeHPR stays empty and the patient is not updated.
                var recipient = userRepository.GetUsersByIdentities(receiver.Idents).ToList().FirstOrDefault();

                if (recipient != null)
                {
                    fastlegeHPR = recipient.HprId;
                }
            }

            PatientItem patientItem = null;

            if (localPatientId != null)
            {
                // A given local patient id takes precedence over the patient identifiers in the
                // header.
                patientItem = patientRepository.GetPatientById((Guid)localPatientId, false);
            }
            else
            {
                var patient = head.MsgInfo.Patient;

                if (patient != null)
                {
                    var idents = patient.Ident.Select(ident => ident).ToList();

                    patientItem = patientRepository.FindPatientFromIds(idents);
                }
            }

            // The patient is saved only when a receiving user's HPR id is known and differs from
            // the stored one.
            if (!string.IsNullOrWhiteSpace(fastlegeHPR) && patientItem != null && patientItem.FastlegeHprId != fastlegeHPR)
            {
                patientItem.FastlegeHprId = fastlegeHPR;

                patientRepository.Update(patientItem, false);
            }

            var reseptId = utlevering.ReseptId;
            
            var vibItem = vibItemRepository.LoadVibItemByMessageId(reseptId, false, false, false);
            var isPrescriberForPaperPrescriptionLocalUser = false;

            // Only an HPR-typed prescriber identity is checked. Any other identity leaves the
            // prescriber counted as not local.
            if (rekvirentPapir?.Ident != null && rekvirentPapir.Ident.TypeId == CodingSystems.Identity.Hpr)
            {
                if (userRepository.GetUserByHprId(rekvirentPapir.Ident.Id.Trim()) != null)
                {
                    isPrescriberForPaperPrescriptionLocalUser = true;
                }
                else
                {
                    // Must remove leading zeroes
                    isPrescriberForPaperPrescriptionLocalUser = userRepository.GetUserByHprIdTrimLeadingZeros(rekvirentPapir.Ident.Id.Trim().TrimStart('0')) != null;
                }
            }

            // A missing papirresept flag counts as an electronic prescription.
            var paperPrescription = papirresept.GetValueOrDefault(false);

            if (vibItem == null && !utlevering.Annullering)
            {
                vibItem = GetVibItemFromM8XDelivery(head, utlevering, patientItem, fastlegeHPR, rekvirentPapir, paperPrescription, isPrescriberForPaperPrescriptionLocalUser, isM81);
            }

            return vibItem;
        }

        /// <summary>
        /// Applies a delivery to its prescription item. It finds or builds the item, decides
        /// whether the item counts as new, and runs the state machine's M8 processing. It renews
        /// the prescription for new items when needed. When a patient and a receiving user are
        /// known, it marks related inbox items as read and sends a mail.
        /// </summary>
        public void ProcessM8XMessage(MsgHead head, Utlevering utlevering, Guid messageDocumentId, string referanseM10, RekvirentPapir rekvirentPapir, bool? papirresept, bool isM81, Guid? useAsOriginalPrescription = null, Guid? localPatientId = null)
        {
            // The receiving user is kept, not just the HPR id, because the notification at the end
            // is addressed to this user.
            User fastlegeEllerInstitusjonBruker = null;
            var fastlegeHPR = string.Empty;
            var fastlegeEllerInstitusjonOrg = head.MsgInfo.Receiver.Organisation.HealthcareProfessional;

            if (fastlegeEllerInstitusjonOrg != null)
            {
                fastlegeEllerInstitusjonBruker = userRepository.GetUsersByIdentities(fastlegeEllerInstitusjonOrg.Idents).ToList().FirstOrDefault();

                if (fastlegeEllerInstitusjonBruker != null)
                {
                    fastlegeHPR = fastlegeEllerInstitusjonBruker.HprId;
                }
            }

            PatientItem patientItem = null;

            if (localPatientId != null)
            {
                patientItem = patientRepository.GetPatientById((Guid) localPatientId, false);
            }
            else
            {
                var patient = head.MsgInfo.Patient;

                if (patient != null)
                {
                    var idents = patient.Ident.Select(ident => ident).ToList();

                    patientItem = patientRepository.FindPatientFromIds(idents);
                }
            }

            if (!string.IsNullOrWhiteSpace(fastlegeHPR) && patientItem != null && patientItem.FastlegeHprId != fastlegeHPR)
            {
                patientItem.FastlegeHprId = fastlegeHPR;

                patientRepository.Update(patientItem, false);
            }

            var reseptId = utlevering.ReseptId;
            var isAnnullering = utlevering.Annullering;
            // An explicit original-prescription id loads that item directly, including the
            // argument set to true. Otherwise the item is looked up by the delivery's ReseptId.
            var vibItem = useAsOriginalPrescription != null ? vibItemRepository.LoadVibItemById((Guid)useAsOriginalPrescription, false, false, true) : vibItemRepository.LoadVibItemByMessageId(reseptId, false, false, false);
            var isNew = vibItem == null;
            var isPrescriberForPaperPrescriptionLocalUser = false;

            if (rekvirentPapir?.Ident != null && rekvirentPapir.Ident.TypeId == CodingSystems.Identity.Hpr)
            {
                if (userRepository.GetUserByHprId(rekvirentPapir.Ident.Id.Trim()) != null)
                {
                    isPrescriberForPaperPrescriptionLocalUser = true;
                }
                else
                {
                    // This fallback lookup strips leading zeros, so an id such as "0012345" is
                    // searched as "12345".
                    isPrescriberForPaperPrescriptionLocalUser = userRepository.GetUserByHprIdTrimLeadingZeros(rekvirentPapir.Ident.Id.Trim().TrimStart('0')) != null;
                }
            }

            var paperPrescription = papirresept.GetValueOrDefault(false);

            //Hvis vi har paperprescription og ikke vibitem så maa vi importere det naa:
            if (isNew)
            {
                // if isNew and m3 annulering, skip!
                if (isAnnullering)
                {
                    // A cancellation for an unknown item stops here, and only the FastlegeHprId
                    // update above has taken effect.
                    return;
                }

                isNew = true;
                // If no patient was found earlier, this either throws or builds the item for a
                // patient it resolves itself. It does not set the local patientItem, so the
                // patient is reloaded below from the item's PatientId.
                vibItem = GetVibItemFromM8XDelivery(head, utlevering, patientItem, fastlegeHPR, rekvirentPapir, paperPrescription, isPrescriberForPaperPrescriptionLocalUser, isM81);

                if (patientItem == null)
                {
                    patientItem = patientRepository.GetPatientById(vibItem.PatientId, false);
                }
            }
            else
            {
                // An existing item counts as new when it is not InVib and heads its history chain.
                // When it is not InVib and not the head, it counts as new only if the chain head
                // is missing or also not InVib. An item that is InVib is never new.
                isNew = !vibItem.InVib && vibItem.IsHeadOfHistoryChain;

                if (!isNew && !vibItem.InVib)
                {
                    var headOfChainItem = vibItemRepository.LoadHeadOfHistoryChain(vibItem.HistoryGroupId);

                    isNew = headOfChainItem == null || !headOfChainItem.InVib;
                }
            }

            // The state machine runs for both built and stored items, and the flags computed above
            // are passed to its M8 processing.
            var stateMachine = stateMachineProvider.GetStateMachineForItem(vibItem, false, false, false, false, false);

            stateMachine.ProcessM8(messageDocumentId, utlevering, referanseM10, isM81, paperPrescription);

            //If fastlege is not recipient of delivery and medication is UNKNOWN, renew/start prescription so that fastlege will get a copy in doctors AS
            var shouldRenewM8UnknownMed = renewPrescriptionBasedOnDelivery.IsUnknownMedInFest(vibItem, utlevering);
            // The start-prescription check applies only to items that already existed, head their
            // history chain and have a medication IsUnknownMedInFest reports as unknown.
            var startPrescriptionCheck = shouldRenewM8UnknownMed && vibItem.IsHeadOfHistoryChain && !isNew;
            // Renewal is considered only for items counted as new. Otherwise renewedPrescription
            // stays null and the block below is skipped.
            var renewedPrescription = isNew ? renewPrescriptionBasedOnDelivery.RenewIfNeeded(vibItem, utlevering) : null;

            if (renewedPrescription != null)
            {
                var source = CodingSystems.ItemSource.GetM8Source(paperPrescription, isM81);
                var renewedItemStateMachine = stateMachineProvider.GetStateMachineForItem(renewedPrescription, false, false, false, false, false);

                // The renewed item is saved with the M8 source for this delivery type. The item
                // returned by the state machine is then used to register who it is reserved for
                // delivery by.
                renewedItemStateMachine.Save(false, null, source);
                renewedPrescription = renewedItemStateMachine.Item;

                vibItemRepository.RegisterReservedForDeliveryBy(renewedPrescription.Id, renewedPrescription.DeliveryInfo.ReservedForDeliveryBy);
            }

            Guid? newInboxItemId = null;

            // Without a patient no inbox item is marked and no mail is sent.
            if (patientItem != null)
            {
                // Notification needs a receiving user and one of three cases: the
                // start-prescription check applies, the item is new and not from a local paper
                // prescriber, or the delivery is a cancellation.
                if ((startPrescriptionCheck || (isNew && !isPrescriberForPaperPrescriptionLocalUser) || isAnnullering) && fastlegeEllerInstitusjonBruker != null)
                {
                    var utleverer = utlevering.Utleverer.Navn;
                    var subject = CodingSystems.MailBoxItemSubject.M8Received;

                    // The subject defaults to M8Received and is replaced only for the
                    // start-prescription case.
                    if (startPrescriptionCheck)
                    {
                        subject = CodingSystems.MailBoxItemSubject.M8ForMedicationNotInFest;
                    }

                    if (startPrescriptionCheck || isAnnullering)
                    {
                        // Earlier inbox items of the three M8 subjects for this patient and item
                        // are marked as read. The returned id is passed to the mail below and is
                        // null otherwise.
                        newInboxItemId = inboxRepository.MarkItemsAsRead(vibItem.PatientId, vibItem.Id, new List<CodedString> { CodingSystems.MailBoxItemSubject.M8WithInterventionReceived, CodingSystems.MailBoxItemSubject.M8ForMedicationNotInFest, CodingSystems.MailBoxItemSubject.M8Received }, isAnnullering);
                    }

                    if (!isAnnullering && !(isNew && isPrescriberForPaperPrescriptionLocalUser))
                    {
                        // A cancellation only marks items as read and sends no mail.
                        mailSender.M8Received(fastlegeEllerInstitusjonBruker, utleverer, head.MsgInfo.GenDate, vibItem.PatientId, vibItem.Id, messageDocumentId, newInboxItemId, subject);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new item for a delivery that has no stored item. A paper delivery reuses an
        /// existing item for a local prescriber when possible, or else generates a prescription
        /// document from the delivery. An electronic delivery is built from the M1 document
        /// attached to the message. Both branches throw ArgumentException when no patient can be
        /// found.
        /// </summary>
        private VibItem GetVibItemFromM8XDelivery(MsgHead head, Utlevering utlevering, PatientItem patientItem, string recipientHprId, RekvirentPapir rekvirentPapir, bool paperPrescription, bool prescriberForPaperPrescriptionIsLocalUser, bool isM81)
        {
            VibItem result = null;
            // The article number is null when any step of the dispensed-medicine chain is missing,
            // and it is passed to the lookups as is.
            string varenr = utlevering.ReseptDokLegemiddel?.Forskrivning?.Legemiddelpakning?.Varenr;
            string reseptID = utlevering.ReseptId;

            // if papir, search for eResept and m8 with the same varenr (i fest)
            if (paperPrescription)
            {
                if (patientItem != null && prescriberForPaperPrescriptionIsLocalUser)
                {
                    var patientId = patientItem.Id;
                    // Reuse is tried only for a local paper prescriber. An item that already has
                    // M8 messages with the same article number is preferred, and then any item
                    // with that number.
                    result = vibItemRepository.GetVibItemThatHasM8MessagesWithVarenummer(varenr, patientId) ??
                             vibItemRepository.GetVibItemThatHasVarenummer(varenr, patientId);
                }

                // if not found, create from m1 in delivery.
                if (patientItem != null && result == null)
                {
                    var patientId = patientItem.Id;
                    // When no item is reused, a prescription document is generated from the
                    // delivery and the message generation date, and a new imported item is built
                    // from it.
                    var messageHead = reseptGenerator.CreateReseptFromDelivery(patientItem.Patient, utlevering, head.MsgInfo.GenDate, true);
                    result = vibItemBuilder.CreateNewVibItem(patientId, CodingSystems.PrescriptionType.ImportedPrescription, null, null, messageHead, null);
                    var m1ConvertedClone = result.M1ConvertedClone;
                    m1ConvertedClone.MsgInfo.Sender = (Sender)head.MsgInfo.Sender.Clone();
                    m1ConvertedClone.MsgInfo.Receiver = (Receiver)head.MsgInfo.Receiver.Clone();
                    // The sender and receiver of the incoming header are cloned into the item's M1
                    // copy, which is then written back with UpdateM1.
                    result.UpdateM1(m1ConvertedClone);
                    if (rekvirentPapir?.Ident != null && rekvirentPapir.Ident.TypeId == CodingSystems.Identity.Hpr)
                    {
                        // Prescriber name and HPR id are taken from the paper prescription only
                        // when its identity is HPR-typed. The institution is set only when it is
                        // not blank.
                        result.PrescriptionProperties.M8PrescriberName = $"{rekvirentPapir.Fornavn} {rekvirentPapir.Etternavn}";
                        result.PrescriptionProperties.M8PrescriberHprId = rekvirentPapir.Ident.Id;
                        if (!string.IsNullOrWhiteSpace(rekvirentPapir.Inst))
                        {
                            result.PrescriptionProperties.InstitutedBy = new InstitutedBy(rekvirentPapir.Inst);
                        }
                    }

                    result.PrescriptionProperties.Dssn = utlevering.ReseptDokLegemiddel?.Forskrivning?.DosVeiledEnkel;
                    result.PrescriptionType = CodingSystems.PrescriptionType.ImportedPrescription;
                    result.ItemSource = CodingSystems.ItemSource.GetM8Source(true, isM81);
                }

                // This check comes after building, so a paper delivery without a patient reaches
                // it with no item created and then throws.
                if (patientItem == null)
                {
                    throw new ArgumentException("M8 message contains delivery for an unknown patient. Processing of the message has been aborted.");
                }
            }
            else
            {
                // The attached document is found by the delivery's ReseptId. Without it the
                // delivery cannot be matched to an original prescription, so processing stops with
                // an exception.
                var foundMessage = head.GetXmlAttachedDocument(reseptID, documentValidator);

                if (foundMessage == null)
                {
                    throw new ArgumentException("M8 message for unknown prescription does not contain M1 message with an original prescription. Processing of the message has been aborted.");
                }

                var fmMessage = (MsgHead)docConverter.ConvertDocument(foundMessage.Untyped);
                // The converted message must hold exactly one Resept document. Otherwise resept is
                // null and an ArgumentNullException is thrown.
                var resept = fmMessage.ExistsSingleDocumentOfType<Resept>() ? fmMessage.FindSingleDocument<Resept>() : null;

                if (resept == null)
                {
                    throw new ArgumentNullException("message", "Attached M1 message contains no ReseptDokument.");
                }

                // When no patient is known yet, the patient is taken from the attached M1 header.
                // If the patient is not stored, a new one is created with the receiving user's HPR
                // id, when known, as FastlegeHprId, and saved.
                if (patientItem == null && fmMessage.MsgInfo.Patient != null)
                {
                    var idents = fmMessage.MsgInfo.Patient.Ident.Select(ident => ident).ToList();

                    var tempPatient = patientRepository.FindPatientFromIds(idents);

                    if (tempPatient == null)
                    {
                        tempPatient = patientItemBuilder.CreateNewPatientItem(fmMessage.MsgInfo.Patient, resept.Utlending, resept.Frikort, serverConfiguration.ShowLastNameFirstInFullName);

                        if (!string.IsNullOrWhiteSpace(recipientHprId))
                        {
                            tempPatient.FastlegeHprId = recipientHprId;
                        }

                        patientRepository.Update(tempPatient, false);
                    }

                    patientItem = tempPatient;
                }

                if (patientItem != null)
                {
                    // The note comes from the medicine part when present, and otherwise from the
                    // merchandise part, which may also be null.
                    var additionalInfo = utlevering.ReseptDokLegemiddel != null ? utlevering.ReseptDokLegemiddel.Merknad : utlevering.ReseptDokHandelsvare?.Merknad;
                    // The item is built from the attached original document rather than from the
                    // delivery.
                    result = vibItemBuilder.CreateNewVibItem(patientItem.Id, CodingSystems.PrescriptionType.ImportedPrescription, null, null, foundMessage, null, -1, false, null, null, additionalInfo, false);
                    result.PrescriptionType = CodingSystems.PrescriptionType.ImportedPrescription;
                    result.PrescriptionProperties.Dssn = resept.ReseptDokLegemiddel?.Forskrivning?.DosVeiledEnkel;
                    // The short dosing code is cast to CodedValue. It is null when the medicine,
                    // prescription or short dose is missing.
                    result.PrescriptionProperties.ShortDosing = (CodedValue)resept.ReseptDokLegemiddel?.Forskrivning?.Kortdose;
                    result.ItemSource = CodingSystems.ItemSource.GetM8Source(false, isM81);
                }
                else
                {
                    throw new ArgumentException("M8 message contains delivery for an unknown patient. Processing of the message has been aborted.");
                }
            }

            return result;
        }
    }
}
