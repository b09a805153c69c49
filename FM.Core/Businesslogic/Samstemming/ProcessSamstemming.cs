/*
 * Runs one samstemming lookup from start to finish and returns a LookupResponse for the client.
 * Each public entry builds the response, hands any discharge changes to IPrepareSamstemmingList,
 * and has it merge its own source into a list. Most paths then end in Complete. Complete runs the
 * M25 processing on that list, decides which screens open, and reloads the stored patient and
 * their medication list. The failed core record lookup and the async message that is neither M25.1
 * nor M25.2 return before Complete. The class keeps no state between calls; its fields are only
 * the injected collaborators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.M912.V2018_07_01;
using FM.Core.Businesslogic.MultidoseHandlers;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Repositories;
using static FM.Common.DataModel.CodingSystems;
using MsgHead = FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead;
using M251LegemidlerIBruk = FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk;
using M252LegemidlerIBruk = FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// Samstemming after a lookup. Each source is turned into the samstemming list by IPrepareSamstemmingList: the
    /// exchange's reply to an M9.11 (the M9.12 with the M25s of the pharmacies and the doctor) with the M96 held for
    /// the M95 session, the core record's prescriptions and M25s, prescriptions fetched before, or an async M25.
    /// Changes of a discharge are handled first (sync lookups); then the LIB lines of the M25 that need no doctor are
    /// taken into the local list (IProcessM25Message), and IKnowWhenToShowSamstemming decides which screens open.
    /// The response carries the patient as stored after it and the patient's list (S01).
    /// </summary>
    public class ProcessSamstemming : IProcessSamstemming
    {
        private readonly IPatientRepository patientRepository;
        private readonly IPrepareSamstemmingList prepareSamstemmingList;
        private readonly IProcessM25Message processM25Message;
        private readonly IKnowWhenToShowSamstemming knowWhenToShowSamstemming;
        private readonly IHandleDischargePrescriptions handleDischargePrescriptions;
        private readonly ICompareAndUpdatePatientAddresses compareAndUpdatePatientAddresses;
        /// <summary>
        /// Gives the latest stored M25 for a patient; only its sender's HER id is used when the
        /// lookup is reconciled against stored messages.
        /// </summary>
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IWrapVibItemsIntoVibItemInfo vibItemWrapper;

        public ProcessSamstemming(IPatientRepository patientRepository, IPrepareSamstemmingList prepareSamstemmingList, IProcessM25Message processM25Message,
            IKnowWhenToShowSamstemming knowWhenToShowSamstemming, IHandleDischargePrescriptions handleDischargePrescriptions,
            ICompareAndUpdatePatientAddresses compareAndUpdatePatientAddresses, IM25MessagesRepository m25MessagesRepository,
            IVibItemRepository vibItemRepository, IWrapVibItemsIntoVibItemInfo vibItemWrapper)
        {
            this.patientRepository = patientRepository;
            this.prepareSamstemmingList = prepareSamstemmingList;
            this.processM25Message = processM25Message;
            this.knowWhenToShowSamstemming = knowWhenToShowSamstemming;
            this.handleDischargePrescriptions = handleDischargePrescriptions;
            this.compareAndUpdatePatientAddresses = compareAndUpdatePatientAddresses;
            this.m25MessagesRepository = m25MessagesRepository;
            this.vibItemRepository = vibItemRepository;
            this.vibItemWrapper = vibItemWrapper;
        }

        /// <summary>
        /// The M9.12 is null when no reply to the M9.11 is logged; an AppRec in reply to the M95 brings its errors.
        /// </summary>
        public LookupResponse ProcessWithM912(MsgHead m911Response, M95ResponseOnHoldItem m95Response, Guid patientId, bool isRegisteringAsLibResponsible, User currentUser,
            string m911MsgId, bool isAutomaticLookup, IList<string> referenceNumbers)
        {
            // Loaded once and passed through every step; Complete reloads it at the end because
            // the M25 processing may have stored changes to it.
            var patient = patientRepository.GetPatientById(patientId);
            var result = new LookupResponse
            {
                Patient = patient,
                M911MsgId = m911MsgId,
                IsRegisteringAsMultidoseAnsvarlig = isRegisteringAsLibResponsible,
                QueryTime = m95Response?.TimeOfMessage,
                PatientReservations = m95Response?.PatientReservations,
                RfHasLockedPrescriptions = m95Response?.HasLockedPrescriptions
            };

            // Each error in the AppRec replying to the M95 is added to the response in order; with
            // no AppRec nothing is added.
            m95Response?.Response?.AppRec?.Error.ToList().ForEach(result.AddError);

            // Null when the reply holds no single M9.12, and PrepareList and CompareAndUpdate then
            // get null.
            var m912 = m911Response?.FindSingleDocumentOrNone<M912>();
            // Must run before PrepareList, because the discharge changes it returns are that
            // call's last argument.
            var changedPrescriptions = handleDischargePrescriptions.HandlePatientDischargeRevised(result, patient);
            result.Samstemming = prepareSamstemmingList.PrepareList(patient, m912, m95Response?.Response?.MsgHead, isRegisteringAsLibResponsible, referenceNumbers, false, changedPrescriptions);
            compareAndUpdatePatientAddresses.CompareAndUpdate(m912, null, patient);

            // The latest M25 is read only when a list was prepared; otherwise SenderHerId gets
            // null and returns null.
            var latestM25 = result.Samstemming == null ? null : m25MessagesRepository.GetLatestM25MessageForPatient(patientId, false, false);
            // Neither async nor an automatic core record lookup, so both of Complete's last two
            // flags are false.
            return Complete(result, patient, SenderHerId(latestM25), isRegisteringAsLibResponsible, isAutomaticLookup, false, false);
        }

        /// <summary>
        /// A lookup that failed, or asks for sign-in or for the core record's terms first, brings no list; a
        /// restricted or blocked one still reconciles what came. kjLookupOnly reconciles the core record's
        /// prescriptions with its own M25s; otherwise with the patient's latest stored M25.
        /// </summary>
        public LookupResponse ProcessWithKjernejournalResponse(FinnLegemidlerResponse kjResponse, Guid patientId, bool isAutomaticLookup, bool kjLookupOnly)
        {
            var patient = patientRepository.GetPatientById(patientId);
            // A missing response, an error text, or a need for HelseId sign-in or for the core
            // record terms returns at once. That response has no list, show flags or VibItems,
            // because Complete is never reached.
            if (kjResponse == null || !string.IsNullOrWhiteSpace(kjResponse.Error) || kjResponse.NeedsHelseIdAuthentication || kjResponse.NeedsKjKnowledge)
            {
                return new LookupResponse
                {
                    Patient = patient,
                    IsKjLookup = true,
                    NeedsHelseIdAuthentication = kjResponse?.NeedsHelseIdAuthentication == true,
                    NeedsKjKnowledge = kjResponse?.NeedsKjKnowledge == true,
                    KjErrorMessages = string.IsNullOrWhiteSpace(kjResponse?.Error) ? new List<string>() : new List<string> { kjResponse.Error }
                };
            }

            // A response without items from the core record is reconciled as an empty list, not as
            // null.
            var kjItems = kjResponse.VibItemsFromKj ?? new List<VibItem>();
            LookupResponse result;
            if (kjLookupOnly)
            {
                // The core record's own M25s are the external side, and the sender of the last one
                // is taken as the pharmacy. Here the automatic core record flag simply follows
                // isAutomaticLookup.
                result = new LookupResponse { Patient = patient, Samstemming = prepareSamstemmingList.PrepareList(patient, kjResponse.M25s ?? new List<MsgHead>(), kjItems) };
                result = Complete(result, patient, SenderHerId(kjResponse.M25s?.LastOrDefault()), false, isAutomaticLookup, false, isAutomaticLookup);
            }
            else
            {
                // The latest stored M25 is passed with fromKj true, so the automatic core record
                // flag again equals isAutomaticLookup.
                result = ProcessWithExternalPrescriptions(m25MessagesRepository.GetLatestM25MessageForPatient(patientId, false, false), kjItems, patient, true, isAutomaticLookup, false);
            }

            // These fields are set after either branch has finished, so both branches report the
            // same core record details.
            result.IsKjLookup = true;
            result.QueryTime = kjResponse.HentetTidspunkt;
            result.HasRestrictedAccess = kjResponse.HasRestrictedAccess;
            result.HasBlockedAccess = kjResponse.HasBlockedAccess;
            result.HasLockedPrescriptions = kjResponse.HarLaste;
            // This replaces the KjErrorMessages of the early return path: here it holds only the
            // restricted access message, or an empty list.
            result.KjErrorMessages = string.IsNullOrWhiteSpace(kjResponse.RestrictedAccessMessages) ? new List<string>() : new List<string> { kjResponse.RestrictedAccessMessages };
            return result;
        }

        public LookupResponse ProcessWithExternalPrescriptions(M25Item m25, IList<VibItem> externalItems, PatientItem patient, bool fromKj, bool isAutomaticLookup, bool isRegisteringAsLibResponsible)
        {
            var result = new LookupResponse { Patient = patient, IsRegisteringAsMultidoseAnsvarlig = isRegisteringAsLibResponsible, IsKjLookup = fromKj };
            // Same order as in ProcessWithM912: discharge changes first, then the list that takes
            // them in.
            var changedPrescriptions = handleDischargePrescriptions.HandlePatientDischargeRevised(result, patient);
            result.Samstemming = prepareSamstemmingList.PrepareList(patient, m25, externalItems ?? new List<VibItem>(), fromKj, changedPrescriptions);

            // The automatic core record flag is true only when both hold. For example, fromKj true
            // with a manual lookup gives false.
            return Complete(result, patient, SenderHerId(m25), isRegisteringAsLibResponsible, isAutomaticLookup, false, fromKj && isAutomaticLookup);
        }

        /// <summary>
        /// An async M25.1 or M25.2 (registered by its handler before) is reconciled as the patient's list; a message
        /// holding neither (an M25.3) brings no LIB lines to reconcile. Returns the patient's list and whether the CAVE
        /// of the message needs samstemming.
        /// </summary>
        public Tuple<List<VibItemInfoBase>, bool> ProcessAsyncM25(MsgHead message, PatientItem patient, M25MessageType messageType)
        {
            // M25.2 is checked first, so a message holding both documents is treated as an M25.2.
            var documentType = message.ExistsSingleDocumentOfType<M252LegemidlerIBruk>() ? M25MessageType.M252
                : message.ExistsSingleDocumentOfType<M251LegemidlerIBruk>() ? M25MessageType.M251
                : M25MessageType.NotM25;
            if (documentType == M25MessageType.NotM25)
            {
                // Nothing to reconcile, so the caller gets the stored list unchanged and no CAVE
                // screen.
                return new Tuple<List<VibItemInfoBase>, bool>(PatientList(patient.Id), false);
            }

            // A message without GenDate gets default(DateTime) as its timestamp.
            var m25 = new M25Item { M25Message = message.Untyped, MessageType = documentType, MessageId = message.MsgInfo?.MsgId, Timestamp = message.MsgInfo?.GenDate ?? default(DateTime) };
            // No external items, no core record and no discharge changes: the list comes from the
            // message alone.
            var result = new LookupResponse { Patient = patient, Samstemming = prepareSamstemmingList.PrepareList(patient, m25, null, false, null) };
            // Treated as automatic and async. The CAVE decision gets isAsync true, and the caller
            // takes that decision as the tuple's second item.
            result = Complete(result, patient, SenderHerId(m25), false, true, true, false);

            // VibItems was reloaded by Complete, so the list reflects what the M25 processing
            // stored.
            return new Tuple<List<VibItemInfoBase>, bool>(result.VibItems.ToList(), result.ShowCaveSamstemming);
        }

        private LookupResponse Complete(LookupResponse result, PatientItem patient, string pharmacyHerId, bool isRegisteringAsLibResponsible, bool isAutomaticLookup, bool isAsync, bool isAutomaticKjLookup)
        {
            var samstemming = result.Samstemming;
            if (samstemming != null)
            {
                // Only the M25 date of an M25.1 goes to the processing: an M25.2 list gives null
                // here.
                result.M25MsgId = samstemming.M25MessageId;
                var m251Date = samstemming.M25MessageType == M25MessageType.M251 ? samstemming.M25Date : null;
                // Must run before the show decisions below, so that they see the response as it
                // stands after processing.
                processM25Message.Process(result, patient, pharmacyHerId, isRegisteringAsLibResponsible, m251Date);
            }

            result.ShowLibSamstemming = knowWhenToShowSamstemming.LibSamstemmingShouldBeShown(patient, isRegisteringAsLibResponsible, result, isAutomaticLookup);
            result.ShowCaveSamstemming = knowWhenToShowSamstemming.CaveSamstemmingShouldBeShown(patient, samstemming, isAsync, isRegisteringAsLibResponsible, isAutomaticKjLookup);
            // True only when some LIB pair's external side came from an M25; a null list or null
            // LibItems gives false.
            result.PatientHasLIBPrescriptions = samstemming?.LibItems?.Any(pair => pair.External?.FromM25 == true) == true;
            result.PatientHasNonLIBPrescriptions = samstemming?.M96HasNonLibPrescriptions == true;
            result.HasMultidosePharmacyInformation = samstemming?.HasMDPharmacy == true;
            // Read from the patient passed in, before the reload on the next line.
            result.NoMultidoseResponsibleDoctor = patient.CurrentMultidoseDoctor == null;
            // The stored patient replaces the one passed in; if the repository returns null, the
            // passed patient is kept.
            result.Patient = patientRepository.GetPatientById(patient.Id) ?? patient;
            result.VibItems = PatientList(patient.Id);
            return result;
        }

        private List<VibItemInfoBase> PatientList(Guid patientId)
        {
            // The returned list holds active items, items whose stop lies ahead and items waiting
            // for a recall, each wrapped with the CAVE and SLV checks.
            return vibItemWrapper.WrapVibWithCaveAndSlvCheck(vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patientId), patientId).ToList();
        }

        private static string SenderHerId(M25Item m25)
        {
            // A null M25 or an M25 without a message has no sender; otherwise the untyped message
            // is read as a MsgHead.
            return m25?.M25Message == null ? null : SenderHerId((MsgHead)m25.M25Message);
        }

        private static string SenderHerId(MsgHead message)
        {
            // The first ident of the sender organisation whose type is HER; null when any link on
            // the way is missing.
            return message?.MsgInfo?.Sender?.Organisation?.Ident?.FirstOrDefault(i => i.TypeId?.V == Identity.Her.V)?.Id;
        }
    }
}
