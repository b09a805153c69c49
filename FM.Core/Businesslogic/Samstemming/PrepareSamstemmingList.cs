/*
 * Builds the reconciliation result that pairs a patient's locally stored medications and allergy
 * (cave) entries with the external ones from prescription-registry messages. The public
 * PrepareList overloads take an M912 lookup, a stored M25Item or a list of M25 headers.
 * InitializeResult first picks which M25.1 or M25.2 message drives the session, and the
 * prescriptions are persisted or fetched. The shared private PrepareList then merges allergies and
 * saves them, matches local and external medication pairs, and runs allergy, interaction and
 * warning checks. The result's LibItems and CaveItems are filled in place, so later steps depend
 * on earlier ones having run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M251.V2013_10_08;
using FM.Common.DataModel.M912.V2018_07_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Common.Framework.Samstemming;
using FM.Common.Utilities;
using FM.Core.Businesslogic.MedicationWarningCheckers;
using FM.Core.Repositories;
using StructureMap;
using M252LegemidlerIBruk = FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.Samstemming
{
    using Samstemming = FM.Common.DataModel.Samstemming;

    public class PrepareSamstemmingList : IPrepareSamstemmingList
    {
        /// <summary>
        /// Injected collaborators, stored by the constructor and never reassigned; every
        /// reconciliation path goes through them, and the class keeps no other per-call state.
        /// </summary>
        private readonly IProvideExternalSamstemmingList provideExternalSamstemmingList;
        private readonly IProvideExternalCaveSamstemmingList provideExternalCaveSamstemmingList;
        private readonly IProvideLocalSamstemmingList provideLocalSamstemmingList;
        private readonly IProvideLocalCaveSamstemmingList provideLocalCaveSamstemmingList;
        private readonly IMatchLocalAndExternalSamstemmingItems matchLocalAndExternalSamstemmingItems;
        private readonly IMatchLocalAndExternalCaveSamstemmingItems matchLocalAndExternalCaveSamstemmingItems;
        private readonly IDetermineCaveActions determineCaveActions;
        private readonly IServerConfiguration serverConfiguration;
        private readonly ITryToParseAndValidateXmlFromBase64 base64Decoder;
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly ICaveChecker caveChecker;
        private readonly IInteractionChecker interactionChecker;
        private readonly ISlvChecker slvChecker;
        private readonly IPersistExternalPrescriptions persistExternalPrescriptions;
        private readonly IPatientRepository patientRepository;
        private readonly IHandleDischargePrescriptions handleDischargePrescriptions;
        private readonly IPatientDischargeRepository patientDischargeRepository;
        private readonly IClock clock;
        private readonly IWcfCaveService wcfCaveService;
        private readonly IVibItemRepository vibItemRepository;

        public PrepareSamstemmingList(IProvideExternalSamstemmingList provideExternalSamstemmingList,
            IProvideExternalCaveSamstemmingList provideExternalCaveSamstemmingList,
            IProvideLocalSamstemmingList provideLocalSamstemmingList,
            IProvideLocalCaveSamstemmingList provideLocalCaveSamstemmingList,
            IMatchLocalAndExternalSamstemmingItems matchLocalAndExternalSamstemmingItems,
            IMatchLocalAndExternalCaveSamstemmingItems matchLocalAndExternalCaveSamstemmingItems,
            IDetermineCaveActions determineCaveActions, IServerConfiguration serverConfiguration,
            ITryToParseAndValidateXmlFromBase64 base64Decoder,
            IM25MessagesRepository m25MessagesRepository, ICaveChecker caveChecker,
            IInteractionChecker interactionChecker, ISlvChecker slvChecker,
            IPersistExternalPrescriptions persistExternalPrescriptions,
            IPatientRepository patientRepository,
            IHandleDischargePrescriptions handleDischargePrescriptions,
            IPatientDischargeRepository patientDischargeRepository,
            IClock clock,
            IVibItemRepository vibItemRepository,
            IWcfCaveService wcfCaveService)
        {
            this.provideExternalSamstemmingList = provideExternalSamstemmingList;
            this.provideExternalCaveSamstemmingList = provideExternalCaveSamstemmingList;
            this.provideLocalSamstemmingList = provideLocalSamstemmingList;
            this.provideLocalCaveSamstemmingList = provideLocalCaveSamstemmingList;
            this.matchLocalAndExternalSamstemmingItems = matchLocalAndExternalSamstemmingItems;
            this.matchLocalAndExternalCaveSamstemmingItems = matchLocalAndExternalCaveSamstemmingItems;
            this.determineCaveActions = determineCaveActions;
            this.serverConfiguration = serverConfiguration;
            this.base64Decoder = base64Decoder;
            this.m25MessagesRepository = m25MessagesRepository;
            this.caveChecker = caveChecker;
            this.interactionChecker = interactionChecker;
            this.slvChecker = slvChecker;
            this.persistExternalPrescriptions = persistExternalPrescriptions;
            this.patientRepository = patientRepository;
            this.handleDischargePrescriptions = handleDischargePrescriptions;
            this.patientDischargeRepository = patientDischargeRepository;
            this.clock = clock;
            this.wcfCaveService = wcfCaveService;
            this.vibItemRepository = vibItemRepository;
        }

        public Samstemming PrepareList(PatientItem patient,
            M912 m912Message,
            MsgHead m96Message,
            bool isRegisteringAsLibansvarlig,
            IList<string> refNumbers,
            bool isAsync,
            List<DischargeHandlingResult> changedPrescriptions)
        {
            // Without a patient section there is nothing to reconcile, so the caller gets null
            // instead of an empty result.
            if (m912Message?.Pasient == null)
            {
                return null;
            }

            List<MsgHead> m25sFromPharmacies = new List<MsgHead>();
            // Each base64 payload is decoded into a message header. InitializeResult skips entries
            // that come back null, so an undecodable payload drops out without stopping the
            // others.
            foreach (byte[] m25Bytes in m912Message.Pasient.VarerIBrukB64)
            {
                m25sFromPharmacies.Add(this.base64Decoder.TryParseAndValidateXml<MsgHead>(m25Bytes, false));
            }

            object m25;
            MsgHead m25MsgHead;
            M25MessageType m25Type;
            bool m25WasNeverProcessed;
            IList<EnkeltoppforingLIB> stoppedList;
            bool persistStopInfo;
            // InitializeResult registers every M25 message and chooses one to persist. The out
            // values carry that choice, and the stop data taken from a superseded M25.1, into
            // PersistM25Message below.
            Samstemming result = InitializeResult(
                patient.Id,
                m25sFromPharmacies,
                patient.GetCurrentMdHerIdIfLocal(this.clock),
                patient.GetCurrentMdHprId(this.clock),
                out m25,
                out m25MsgHead,
                out m25Type,
                out m25WasNeverProcessed,
                out stoppedList,
                out persistStopInfo);

            // The flags are set on the in-memory patient and also written through the repository,
            // so later reads in this request and in other requests see the same lookup state.
            patient.LastRfLookupWithM251 = result.HasM251Message;
            patient.LastRfLookupWithM252 = result.HasM252Message;

            this.patientRepository.UpdateLastRfLookupM25Information(
                patient.Id, result.HasM251Message, result.HasM252Message);

            // The M96 message is persisted first because its items feed both the M25 persistence
            // and the external list built below.
            List<VibItem> m96Items = this.persistExternalPrescriptions.PersistM96Message(m96Message, patient);

            PersistM25Result m25Result = this.persistExternalPrescriptions.PersistM25Message(
                patient,
                m25,
                m96Items,
                isAsync,
                false,
                isRegisteringAsLibansvarlig,
                m25MsgHead,
                m25WasNeverProcessed,
                stoppedList,
                persistStopInfo,
                result.M25Date);

            // Discharge handling runs before the external list is built, so changed or stopped
            // prescriptions that are not known locally are handled against the items just
            // persisted.
            this.handleDischargePrescriptions.HandleChangedAndStoppedPrescriptionsNotLocallyKnown(
                patient, m96Items, m25Result?.M25Items, changedPrescriptions);

            ExternalSamstemmingResult externalList = this.provideExternalSamstemmingList.GetList(
                m25Result.M25Items, m96Items, patient, refNumbers, true);

            List<SamstemmingCaveItem> externalCave = this.provideExternalCaveSamstemmingList.GetListFromM912(
                m25MsgHead, m25Type);

            // These two values are provisional; the private PrepareList overwrites both from the
            // external list result.
            result.ContainedDuplicatedLibIds = m25Result.ContainsDuplicateIds;
            result.M25MessageType = m25Result.MessageType;

            bool isLibResponsible = patient?.CurrentMultidoseDoctor?.LocalUser != null;

            // While the user is registering as the responsible doctor, the responsibility flag is
            // passed as false even if a local multidose doctor exists.
            PrepareList(patient.Id, result, externalList, externalCave, isLibResponsible && !isRegisteringAsLibansvarlig);

            // Remotely stopped local items are only processed for a newly seen M25.1 on a
            // PLL-registered patient who has no current multidose doctor, and not during
            // registration as the responsible doctor.
            if (m25Type == M25MessageType.M251 && m25WasNeverProcessed && !isRegisteringAsLibansvarlig
                && patient.PllRegistered
                && patient.GetMultidoseDoctor(this.clock) == null)
            {
                this.ProcessLocalItemsStoppedRemotely(patient.Id, result);
            }

            return result;
        }

        /// <summary>
        /// Pairs local and external allergy entries, then copies a remote disproval onto matched
        /// local entries that are not disproved locally, and saves them in one batch.
        /// </summary>
        private List<SamstemmingCavePair> UpdateLocalCaveWithExternal(Guid patientId, List<SamstemmingCaveItem> externalCave)
        {
            List<SamstemmingCavePair> samstemmingCaveItems = this.GetCaveSamstemmingItems(patientId, externalCave);

            List<CaveInfo> changedLocalCave = new List<CaveInfo>();

            // Update and save ref caves not disproved by user locally that are disproved remotely
            foreach (SamstemmingCavePair samstemmingCaveItem in samstemmingCaveItems)
            {
                if (samstemmingCaveItem != null && samstemmingCaveItem.AreMatched &&
                    !samstemmingCaveItem.Local.Disproved &&
                    samstemmingCaveItem.External.Disproved)
                {
                    // The local entry is flagged as disproved even when it has no CaveInfo, but
                    // only entries with CaveInfo are updated and saved.
                    samstemmingCaveItem.Local.Disproved = true;
                    if (samstemmingCaveItem.Local.CaveInfo != null)
                    {
                        // When the external side has no CaveInfo of its own, one is built from it
                        // with ToCaveInfo so that the local record can still be updated.
                        samstemmingCaveItem.Local.CaveInfo.UpdateWithMatched(
                            samstemmingCaveItem.External.CaveInfo ?? samstemmingCaveItem.External.ToCaveInfo());

                        changedLocalCave.Add(samstemmingCaveItem.Local.CaveInfo);

                        // After an automatic update the external entry can no longer be added,
                        // discarded or re-matched, so the user is not offered actions on a change
                        // that is already applied.
                        samstemmingCaveItem.IsChanged = samstemmingCaveItem.AutomaticallyUpdated = true;
                        samstemmingCaveItem.External.CanBeAdded = samstemmingCaveItem.External.CanBeDiscarded =
                            samstemmingCaveItem.External.CanUpdateMatch = false;
                    }
                }
            }

            // The save service is only called when at least one entry changed.
            if (changedLocalCave.Count > 0)
            {
                this.wcfCaveService.SaveCaveInfos(changedLocalCave, patientId, false);
            }

            return samstemmingCaveItems;
        }

        /// <summary>
        /// Reconciles against an already stored M25Item. Prescriptions are fetched, not persisted,
        /// no RF lookup flags are written and no reference numbers are passed, and the external
        /// allergy list is read from the M25 itself.
        /// </summary>
        public Samstemming PrepareList(
            PatientItem patient,
            M25Item m25,
            IList<VibItem> m96Items,
            bool fromKj,
            List<DischargeHandlingResult> changedPrescriptions)
        {
            // This InitializeResult overload registers nothing and throws ArgumentException for a
            // stored message that is neither M25.1 nor M25.2.
            Samstemming result = InitializeResult(m25, patient.GetCurrentMdHerIdIfLocal(this.clock), patient.GetCurrentMdHprId(this.clock));

            PersistM25Result m25Result = this.persistExternalPrescriptions.FetchPrescriptionsFromM25(m25, patient, m96Items, fromKj);

            this.handleDischargePrescriptions.HandleChangedAndStoppedPrescriptionsNotLocallyKnown(
                patient, m96Items?.ToList(), m25Result?.M25Items, changedPrescriptions);

            ExternalSamstemmingResult externalList = this.provideExternalSamstemmingList.GetList(m25Result.M25Items, m96Items, patient, null, false);

            List<SamstemmingCaveItem> externalCave = this.provideExternalCaveSamstemmingList.GetListFromM25(m25);

            result.ContainedDuplicatedLibIds = m25Result.ContainsDuplicateIds;
            result.M25MessageType = m25Result.MessageType;
            // Package info is copied here; the M912 overload does not set it.
            result.PakkeInfo = m25Result.PakkeInfo;

            bool isLibResponsible = patient?.CurrentMultidoseDoctor?.LocalUser != null;

            PrepareList(patient.Id, result, externalList, externalCave, isLibResponsible);

            return result;
        }

        /// <summary>
        /// Same flow as the M912 overload, but without M96 persistence: the incoming VIB items take
        /// the place of the M96 items, and the message id of the chosen M25 is recorded on the
        /// result.
        /// </summary>
        public Samstemming PrepareList(PatientItem patient, List<MsgHead> m25s, IList<VibItem> incomingVibItems)
        {
            object m25;
            MsgHead m25MsgHead;
            M25MessageType m25Type;
            bool m25WasNeverProcessed;
            IList<EnkeltoppforingLIB> stoppedList;
            bool persistStopInfo;

            Samstemming result = InitializeResult(
                patient.Id,
                m25s,
                patient.GetCurrentMdHerIdIfLocal(this.clock),
                patient.GetCurrentMdHprId(this.clock),
                out m25,
                out m25MsgHead,
                out m25Type,
                out m25WasNeverProcessed,
                out stoppedList,
                out persistStopInfo);

            patient.LastRfLookupWithM251 = result.HasM251Message;
            patient.LastRfLookupWithM252 = result.HasM252Message;

            this.patientRepository.UpdateLastRfLookupM25Information(
                patient.Id, result.HasM251Message, result.HasM252Message);

            // The literal arguments differ from the M912 path: not async, the flag that is false
            // there is true here, and the user is never treated as registering as the responsible
            // doctor.
            PersistM25Result m25Result = this.persistExternalPrescriptions.PersistM25Message(
                patient,
                m25,
                incomingVibItems,
                false,
                true,
                false,
                m25MsgHead,
                m25WasNeverProcessed,
                stoppedList,
                persistStopInfo,
                result.M25Date);

            ExternalSamstemmingResult externalList = this.provideExternalSamstemmingList.GetList(
                m25Result.M25Items, incomingVibItems, patient, null, true);

            List<SamstemmingCaveItem> externalCave = this.provideExternalCaveSamstemmingList.GetListFromM912(
                m25MsgHead, m25Type);

            result.ContainedDuplicatedLibIds = m25Result.ContainsDuplicateIds;
            result.M25MessageType = m25Result.MessageType;
            result.PakkeInfo = m25Result.PakkeInfo;

            if (m25MsgHead?.MsgInfo != null)
            {
                Guid m25MessageId;
                // If MsgId does not parse, TryParse leaves its default value, and that value is
                // what gets stored on the result.
                Guid.TryParse(m25MsgHead.MsgInfo.MsgId, out m25MessageId);
                result.M25MessageId = m25MessageId;
            }

            bool isLibResponsible = patient?.CurrentMultidoseDoctor?.LocalUser != null;

            PrepareList(patient.Id, result, externalList, externalCave, isLibResponsible);

            return result;
        }

        /// <summary>
        /// Builds a result that contains only the merged allergy list. Because
        /// UpdateLocalCaveWithExternal runs, remotely disproved entries are saved locally as a side
        /// effect; with a null m25 nothing is merged or saved.
        /// </summary>
        public Samstemming PrepareOnlyCaveList(Guid patientId, M25Item m25, string mdHerId, string mdHprId)
        {
            Samstemming result = InitializeResult(m25, mdHerId, mdHprId);

            if (m25 != null)
            {
                List<SamstemmingCaveItem> externalCave = this.provideExternalCaveSamstemmingList.GetListFromM912(
                    (MsgHead) m25.M25Message, m25.MessageType);

                result.CaveItems = this.UpdateLocalCaveWithExternal(patientId, externalCave);
            }

            return result;
        }

        public bool PllHasUnhandledCave(Guid patientId, M25Item m25, string mdHerId)
        {
            bool hasUnhandled = false;

            // No HPR number is passed, so the result's IsLibFromMDDoctor stays false; only the
            // allergy pairs are used here.
            List<SamstemmingCavePair> cavePairs = PrepareOnlyCaveList(patientId, m25, mdHerId, null)?.CaveItems;

            if (cavePairs != null && cavePairs.Count > 0)
            {
                // The answer is true as soon as one pair has external data that
                // IsExternalUnhandled reports as unhandled; an empty or missing list gives false.
                hasUnhandled = cavePairs.Any(c => this.determineCaveActions.IsExternalUnhandled(c));
            }

            return hasUnhandled;
        }

        /// <summary>
        /// Shared final stage for the public overloads. Allergy merging runs first because it saves
        /// local changes before medications are matched, and the three checks at the end run in
        /// order on the matched pairs.
        /// </summary>
        private void PrepareList(
            Guid patientId,
            Samstemming result,
            ExternalSamstemmingResult externalResult,
            List<SamstemmingCaveItem> externalCave,
            bool isLibResponsible)
        {
            List<SamstemmingCavePair> samstemmingCaveItems = this.UpdateLocalCaveWithExternal(patientId, externalCave);

            List<SamstemmingItem> localList = this.provideLocalSamstemmingList.GetList(patientId);

            PatientDischarge patientDischarge = this.patientDischargeRepository.Get(patientId);
            // A missing discharge record counts as no active discharge, and missing patient info
            // counts as not PLL-registered.
            bool isPatientDischargeActive = patientDischarge != null && patientDischarge.IsActive;

            PatientLimitedInfo patientLimitedInfo = this.patientRepository.GetPatientLimitedInfoById(patientId);
            bool isPllRegistered = patientLimitedInfo?.PllRegistered ?? false;

            List<SamstemmingLibPair> librefItems = this.matchLocalAndExternalSamstemmingItems.Match(
                patientId, localList, externalResult.SamstemmingItems, isLibResponsible, isPatientDischargeActive, isPllRegistered);

            result.LibItems = librefItems;
            // These values from the external list replace the ones the public overloads copied
            // from the persist result.
            result.ContainedDuplicatedLibIds = externalResult.ContainsDuplicates;
            result.CaveItems = samstemmingCaveItems;
            result.M25MessageType = externalResult.DuplicateSource;
            result.VibItemsFromM96 = externalResult.M96VibItems;
            result.M96HasNonLibPrescriptions = externalResult.M96ContainsNonLibPrescriptions;

            // CheckInteractionsAndCave must run before the other two checks, because it fills
            // CaveItems and may share the local info object with the external item.
            this.CheckInteractionsAndCave(result.LibItems, patientId);
            CheckIfLocalAndRfReseptsMatch(result.LibItems);
            CheckAutomaticallyStoppedItems(result.LibItems);
        }

        /// <summary>
        /// For each pair whose external item had its stop updated in this session, the local item
        /// gets the same flag and is also marked as automatically stopped.
        /// </summary>
        private static void CheckAutomaticallyStoppedItems(IEnumerable<SamstemmingLibPair> libItems)
        {
            IEnumerable<SamstemmingLibPair> libItemsWithStoppedRefDose = libItems?.Where(x => x.External != null &&
                x.Local != null && x.External.MatchedItemStopUpdatedInSession);
            foreach (SamstemmingLibPair libPair in libItemsWithStoppedRefDose)
            {
                libPair.Local.MatchedItemStopUpdatedInSession = libPair.Local.AutoStopped = true;
            }
        }

        /// <summary>
        /// For each pair, flags the RF item when its prescription data differs from the local
        /// prescription that refers to it. For other pairs where both sides have prescription data,
        /// it takes FromKj from the local item.
        /// </summary>
        private static void CheckIfLocalAndRfReseptsMatch(IEnumerable<SamstemmingLibPair> libItems)
        {
            foreach (SamstemmingLibPair itemPair in libItems)
            {
                SamstemmingItem rfItem = itemPair.External;
                SamstemmingItem localItem = itemPair.Local;

                ReseptDokLegemiddel remoteLibMedication = rfItem?.ReseptDokLegemiddel;
                ReseptDokLegemiddel localLibMedication = localItem?.ReseptDokLegemiddel;

                bool bothHaveResceptInfo = remoteLibMedication != null && localLibMedication != null;

                // Check if the local resceipt was generated from the rf item (using Sample Stemming logic of M25.2 + M25.3 giving a new local resceipt)
                // or if the local item references the rf item.
                if ((bothHaveResceptInfo
                     && (string.IsNullOrWhiteSpace(localItem.NewReseptId) || localItem.NewReseptId != rfItem.ReseptId))
                    && (localItem.ReseptId == rfItem.ReseptId ||
                         (rfItem.ReseptId == null &&
                          localItem.LibId == rfItem.LibId))
                    && ReseptsAreDifferent(remoteLibMedication, localLibMedication))
                {
                    // Local and Remote resceipt data differs
                    rfItem.IsRfLibItemDifferentFromResept = true;
                    // The continue skips the FromKj copy below, so a differing RF item keeps its
                    // own FromKj value.
                    continue;
                }

                // If a current item is basis for another - we should keep the M25 flag, otherwise the lib prescriptions 
                // will not end up in the preparation list as they should.
                if (bothHaveResceptInfo && rfItem.FromKj)
                {
                    // Only a true FromKj on the RF item is ever replaced; the local value can turn
                    // it off, and an RF value that is already false stays false.
                    rfItem.FromKj = localItem.FromKj;
                }
            }
        }

        /// <summary>
        /// Compares local and RF resept items
        /// </summary>
        public static bool ReseptsAreDifferent(ReseptDokLegemiddel remote, ReseptDokLegemiddel local)
        {
            // Null on either side gives false. Each field check treats a value that is missing on
            // one side as equal, so only two present values that differ make the prescriptions
            // count as different; for example, remote Antall 30 and local Antall 60 give true.
            return remote != null && local != null
                   && (!CompareMedications(remote.Forskrivning, local.Forskrivning)
                       || !BothAreNullOrEqual(remote.Antall, local.Antall)
                       || !BothAreNullOrEqual(remote.Mengde, local.Mengde)
                       || !BothAreNullOrEqual(remote.Forskrivning.Bruksomrade, local.Forskrivning.Bruksomrade)
                       || !BothAreNullOrEqual(remote.RefHjemmel, local.RefHjemmel)
                       || !BothAreNullOrEqual(remote.RefKode, local.RefKode)
                       || !BothAreNullOrEqual(remote.Reiterasjon, local.Reiterasjon)
                       || !BothAreNullOrEqual(remote.Forskrivning.DosVeiledEnkel, local.Forskrivning.DosVeiledEnkel));
        }

        /// <summary>
        /// Returns true when the medications are treated as the same. Brand product id is checked
        /// first, then substance id, then package item number; the first level where both sides
        /// have a value decides. If exactly one side has a value at a level, or no level is present
        /// on either side, the result is also true.
        /// </summary>
        private static bool CompareMedications(Forskrivning remote, Forskrivning local)
        {
            if (remote.LegemiddelMerkevare != null && local.LegemiddelMerkevare != null)
            {
                // Example: remote brand id A and local brand id B give false, so
                // ReseptsAreDifferent reports a difference without looking at substance or
                // package.
                return BothAreNullOrEqual(
                    remote.LegemiddelMerkevare.Id,
                    local.LegemiddelMerkevare.Id);
            }

            if (remote.LegemiddelMerkevare != null && local.LegemiddelMerkevare == null
                || remote.LegemiddelMerkevare == null && local.LegemiddelMerkevare != null)
            {
                return true;
            }

            if (remote.LegemiddelVirkestoff != null && local.LegemiddelVirkestoff != null)
            {
                return BothAreNullOrEqual(
                    remote.LegemiddelVirkestoff.Id,
                    local.LegemiddelVirkestoff.Id);
            }

            if (remote.LegemiddelVirkestoff != null && local.LegemiddelVirkestoff == null
                || remote.LegemiddelVirkestoff == null && local.LegemiddelVirkestoff != null)
            {
                return true;
            }

            if (remote.Legemiddelpakning != null && local.Legemiddelpakning != null)
            {
                return BothAreNullOrEqual(
                    remote.Legemiddelpakning.Varenr,
                    local.Legemiddelpakning.Varenr);
            }

            if (remote.Legemiddelpakning != null && local.Legemiddelpakning == null
                || remote.Legemiddelpakning == null && local.Legemiddelpakning != null)
            {
                return true;
            }

            return true;
        }

        /// <summary>
        /// Returns true when both values are present and Equals says they match, or when either one
        /// is null; two present values that differ are the only false case.
        /// </summary>
        private static bool BothAreNullOrEqual(FM.Common.DataModel.Stds.CV rCv, FM.Common.DataModel.Stds.CV sCv)
        {
            return ((rCv != null && sCv != null && rCv.Equals(sCv))
                    || (rCv == null || sCv == null));
        }

        private static bool BothAreNullOrEqual(PQ r, PQ s)
        {
            return ((r != null && s != null && r.Equals(s))
                    || (r == null || s == null));
        }

        /// <summary>
        /// Uses Equals, not CompareTo, so boxed values of different runtime types count as unequal
        /// even if they would compare as equal.
        /// </summary>
        private static bool BothAreNullOrEqual(IComparable r, IComparable s)
        {
            return ((r != null && s != null && r.Equals(s))
                    || (r == null || s == null));
        }

        private static bool BothAreNullOrEqual(string r, string s)
        {
            return ((r != null && s != null && r.Equals(s))
                    || (r == null || s == null));
        }

        /// <summary>
        /// Runs the allergy check on every lib info object in the pairs and copies the resulting
        /// CaveItems onto the reconciliation items. It then checks interactions and SLV warnings
        /// once over a list without duplicates, and finally lets equal external items share the
        /// local result.
        /// </summary>
        private void CheckInteractionsAndCave(List<SamstemmingLibPair> items, Guid patientId)
        {
            // The filters for external and history items test that ExternalVibItem is a
            // LibItemInfo, but the objects added to the check list are their LocalLibItemInfo.
            List<LibItemInfo> libItemsForCaveCheck = items.Where(x => x.Local != null).Select(x => x.Local.LocalLibItemInfo)
                .Concat(items.Where(x => x.External?.ExternalVibItem is LibItemInfo).Select(x => x.External.LocalLibItemInfo))
                .Concat(items.Where(x => x.External?.HistoryItems != null).SelectMany(x => x.External.HistoryItems.Where(z => z.ExternalVibItem is LibItemInfo).Select(z => z.LocalLibItemInfo))).ToList();

            // The caveChecker sets CaveItems on the info objects in the list; the loop below reads
            // those results back from the same objects.
            this.caveChecker.Check(patientId, libItemsForCaveCheck, false);

            foreach (SamstemmingLibPair itemPair in items)
            {
                if (itemPair.Local?.LocalLibItemInfo is LibItemInfo localLibItemInfo)
                {
                    // Local CaveItems are copied whenever the local info is a LibItemInfo.
                    itemPair.Local.CaveItems = localLibItemInfo.CaveItems;
                }

                if (itemPair.External?.LocalLibItemInfo is LibItemInfo externalLibItemInfo)
                {
                    itemPair.External.CaveItems = externalLibItemInfo.CaveItems;
                    // History CaveItems are only copied when the parent external item's own info
                    // is a LibItemInfo.
                    if (itemPair.External.HistoryItems != null)
                    {
                        foreach (SamstemmingItem externalHistoryItem in itemPair.External.HistoryItems)
                        {
                            if (externalHistoryItem.LocalLibItemInfo is LibItemInfo externalHistoryLibItemInfo)
                            {
                                externalHistoryItem.CaveItems = externalHistoryLibItemInfo.CaveItems;
                            }
                        }
                    }
                }
            }

            IEnumerable<VibItemInfoBase> onlyLocal = items.Where(
                    x => x.Local?.LocalLibItemInfo != null)
                .Select(x => x.Local.LocalLibItemInfo);

            // An external item is left out when a local item exists with the same drug, so the
            // same medication is not checked twice against itself.
            IEnumerable<VibItemInfoBase> onlyExternal = items.Where(
                    x => x.External?.LocalLibItemInfo != null && (x.Local == null || !x.DrugsAreEqual()))
                .Select(x => x.External.LocalLibItemInfo);

            IEnumerable<VibItemInfoBase> externalHistory = items.Where(x => x.External?.HistoryItems != null)
                .SelectMany(x => x.External.HistoryItems.Where(z => z.LocalLibItemInfo != null))
                .Select(x => x.LocalLibItemInfo);

            List<VibItemInfoBase> vibItemsForCaveAndInteractionCheck = onlyLocal.Concat(onlyExternal).Concat(externalHistory)
                .ToList();

            // Discarded items are dropped unless their RF status is Ekspederbar or
            // UnderEkspedering and they are present in RF. For example, a discarded item that is
            // still Ekspederbar stays, but a discarded item with state NotInRf is removed whatever
            // its status.
            vibItemsForCaveAndInteractionCheck.RemoveAll(x => x.IsDiscarded &&
                                                              ((x.RfReseptStatus != ReseptStatus.Ekspederbar &&
                                                                x.RfReseptStatus != ReseptStatus.UnderEkspedering) ||
                                                               x.VibItemState == VibItemStates.NotInRf));

            // Interaction and SLV warning checks run on the same filtered list, so both see the
            // same set of items.
            this.interactionChecker.CheckInteractions(vibItemsForCaveAndInteractionCheck);

            this.slvChecker.CheckVarselSlvForVibItems(vibItemsForCaveAndInteractionCheck);

            // External items with the same drug were not checked in their own right, so they are
            // pointed at the checked local info object and show its results.
            foreach (SamstemmingLibPair lib in items.Where(x => x.Local != null && x.External != null && x.DrugsAreEqual()))
            {
                lib.External.LocalLibItemInfo = lib.Local.LocalLibItemInfo;
            }
        }

        /// <summary>
        /// Runs the checks again on a list the caller already has. The list is changed in place and
        /// the same instance is returned.
        /// </summary>
        public IList<SamstemmingLibPair> RefreshCaveForLibPairs(List<SamstemmingLibPair> items, Guid patientId)
        {
            this.CheckInteractionsAndCave(items, patientId);
            return items;
        }

        private List<SamstemmingCavePair> GetCaveSamstemmingItems(Guid patientId, List<SamstemmingCaveItem> externalCave)
        {
            List<SamstemmingCaveItem> localCave = this.provideLocalCaveSamstemmingList.GetList(patientId);
            List<SamstemmingCavePair> caveItems = this.matchLocalAndExternalCaveSamstemmingItems.Match(localCave, externalCave).ToList();

            // Every pair gets its allowed operations from the current configuration's cave-editing
            // switch before the caller reads or changes it.
            caveItems.ForEach(x => this.determineCaveActions.SetOperationsAvailability(x, this.serverConfiguration.IsCaveEditingEnabled));
            return caveItems;
        }

        /// <summary>
        /// Registers each M25.1 and M25.2 header with the repository and chooses which one drives
        /// the session. If several headers of one type arrive, the last one wins; other message
        /// types and null entries are ignored.
        /// </summary>
        private Samstemming InitializeResult(
            Guid patientId,
            List<MsgHead> m25s,
            string mdHerId,
            string mdHprId,
            out object m25,
            out MsgHead m25MsgHead,
            out M25MessageType m25Type,
            out bool m25WasNeverProcessed,
            out IList<EnkeltoppforingLIB> stoppedList,
            out bool persistStopInfo)
        {
            bool isL25FromPharmacy = false;
            bool isL25FromMDDoctor = false;
            bool hasM251Message = false;
            bool hasM252Message = false;
            bool notifyDifferentUserForM251 = false;
            DateTime? informationDate = null;
            string entryDoctor = null;
            string entryOrganization = null;
            string stoppedAtDoctor = null;

            m25 = null;
            m25MsgHead = null;
            m25Type = default(M25MessageType);

            stoppedList = null;
            persistStopInfo = false;

            LegemidlerIBruk m251Documents = null;
            M252LegemidlerIBruk m252Documents = null;
            MsgHead m251 = null;
            MsgHead m252 = null;
            DateTime? m251Date = null;
            DateTime? m252Date = null;
            bool m251WasNeverProcessed = false;
            bool m252WasNeverProcessed = false;

            m25WasNeverProcessed = false;

            foreach (MsgHead m25Head in m25s)
            {
                if (m25Head != null)
                {
                    // Registration happens for every matching header, chosen or not. The
                    // repository's return value is kept as the "never processed" flag for that
                    // type.
                    if (m25Head.MsgInfo.Type == MessageType.MessageTypeM251())
                    {
                        m251 = m25Head;
                        m251WasNeverProcessed = this.m25MessagesRepository.RegisterM25Message(
                            patientId, M25MessageType.M251, m25Head, false, false);
                        m251Documents = m25Head.FindSingleDocument<LegemidlerIBruk>();
                        m251Date = m25Head.MsgInfo.GenDate;
                        hasM251Message = true;
                        notifyDifferentUserForM251 = NotifyDifferentUser(mdHerId, m25Head?.MsgInfo?.Sender);
                    }
                    else if (m25Head.MsgInfo.Type == MessageType.MessageTypeM252())
                    {
                        m252 = m25Head;
                        m252WasNeverProcessed = this.m25MessagesRepository.RegisterM25Message(
                            patientId, M25MessageType.M252, m25Head, false, false);
                        m252Documents = m25Head.FindSingleDocument<M252LegemidlerIBruk>();
                        m252Date = m25Head.MsgInfo.GenDate;
                        hasM252Message = true;
                    }
                }
            }

            // M25.1 is chosen only if it has entries and is strictly newer. Nullable.Compare puts
            // null below any date, so an M25.1 with a date beats an M25.2 without one; equal
            // dates, or both missing, fall to the M25.2 branch.
            if (m251Documents?.EnkeltoppforingLIB != null && Nullable.Compare(m251Date, m252Date) > 0)
            {
                informationDate = m251Date;
                entryDoctor = m251.MsgInfo.Sender.Organisation.HealthcareProfessional?.FullName(false);
                entryOrganization = m251.MsgInfo.Sender.Organisation.OrganisationName;
                m25 = m251Documents;
                m25MsgHead = m251;
                m25Type = M25MessageType.M251;
                m25WasNeverProcessed = m251WasNeverProcessed;
                // The M25.1 counts as coming from the multidose doctor only when a non-blank HPR
                // number is given and it equals the sender's HPR number.
                isL25FromMDDoctor = !string.IsNullOrWhiteSpace(mdHprId) && mdHprId == m251.MsgInfo.Sender
                                        .Organisation.HealthcareProfessional?.Hpr;
            }
            else if (m252Documents != null)
            {
                informationDate = m252Date;
                entryDoctor = m252.MsgInfo.Sender.Organisation.HealthcareProfessional?.FullName(false);
                entryOrganization = m252.MsgInfo.Sender.Organisation.OrganisationName;
                isL25FromPharmacy = true;
                m25 = m252Documents;
                m25MsgHead = m252;
                m25Type = M25MessageType.M252;
                m25WasNeverProcessed = m252WasNeverProcessed;

                // When M25.2 wins but an M25.1 with entries exists, its entries that have a
                // Seponering are kept as the stopped list. They are persisted only when that M25.1
                // was never processed before.
                if (m251Documents?.EnkeltoppforingLIB != null)
                {
                    stoppedList = new List<EnkeltoppforingLIB>(m251Documents?.EnkeltoppforingLIB.Where(x => x.Seponering != null));
                    stoppedAtDoctor = m251.MsgInfo.Sender.Organisation.OrganisationName;
                    persistStopInfo = m251WasNeverProcessed;
                }
            }

            // Sender and organisation are filled only when a date was chosen, so a call without
            // usable messages returns them as null. M251Date is set from any M25.1 seen, even one
            // that was not chosen.
            return new Samstemming
            {
                IsLibFromPharmacy = isL25FromPharmacy,
                HasM251Message = hasM251Message,
                HasM252Message = hasM252Message,
                M25Date = informationDate,
                M251Date = m251Date,
                M25Sender = informationDate.HasValue ? entryDoctor : null,
                M25Organization = informationDate.HasValue ? entryOrganization : null,
                M251Organization = stoppedAtDoctor,
                NotifyDifferentUserForm251 = notifyDifferentUserForM251,
                IsLibFromMDDoctor = isL25FromMDDoctor
            };
        }

        /// <summary>
        /// Builds the result from one stored M25Item without registering anything. The Timestamp is
        /// the default date; for M25.1 the message generation date replaces it. For M25.2 only the
        /// pharmacy flag is set, and any other message type throws ArgumentException.
        /// </summary>
        private static Samstemming InitializeResult(M25Item m25Item, string mdHerId, string mdHprId)
        {
            bool isL25FromPharmacy = false;
            bool hasMessages = false;
            DateTime? informationDate = m25Item?.Timestamp;
            string entryDoctor = string.Empty;
            string entryOrganization = string.Empty;
            bool notifyDifferentUserForM251 = false;
            bool isL25FromMDDoctor = false;

            if (m25Item?.M25Message != null)
            {
                // M25Message is cast directly, so it must hold a MsgHead.
                MsgHead m25Head = (MsgHead) m25Item.M25Message;
                entryDoctor = m25Head.MsgInfo.Sender.Organisation.HealthcareProfessional != null
                    ? m25Head.MsgInfo.Sender.Organisation.HealthcareProfessional.FullName(false)
                    : string.Empty;
                entryOrganization = m25Head.MsgInfo.Sender.Organisation.OrganisationName;

                switch (m25Item.MessageType)
                {
                    case M25MessageType.M251:

                        // HasM251Message is set only for M25.1; HasM252Message is never set by
                        // this overload.
                        hasMessages = true;
                        notifyDifferentUserForM251 = NotifyDifferentUser(mdHerId, m25Head?.MsgInfo?.Sender);
                        informationDate = m25Head.MsgInfo.GenDate;
                        isL25FromMDDoctor = !string.IsNullOrWhiteSpace(mdHprId) && mdHprId == m25Head.MsgInfo.Sender
                                                .Organisation.HealthcareProfessional?.Hpr;
                        break;
                    case M25MessageType.M252:

                        isL25FromPharmacy = true;
                        break;
                    default:
                        throw new ArgumentException("Not a M25.1 or M25.2 message");
                }
            }

            return new Samstemming
            {
                IsLibFromPharmacy = isL25FromPharmacy,
                HasM251Message = hasMessages,
                M25Date = informationDate,
                M25Sender = informationDate.HasValue ? entryDoctor : null,
                M25Organization = informationDate.HasValue ? entryOrganization : null,
                NotifyDifferentUserForm251 = notifyDifferentUserForM251,
                IsLibFromMDDoctor = isL25FromMDDoctor
            };
        }

        /// <summary>
        /// Returns false when no local multidose HER id is given. Otherwise it returns true when
        /// the sender has no HPR ident, or when the sender's HER ident differs from the local one;
        /// for example, a sender with an HPR ident and the same HER id gives false.
        /// </summary>
        private static bool NotifyDifferentUser(string mdHerId, Sender msgInfoSender)
        {
            // check if user is a MD user
            var isLocalMdUser = !string.IsNullOrWhiteSpace(mdHerId);

            // Get HPR-number (if any) of the user that registered second M25
            string secondDoctorHpr = msgInfoSender?.Organisation?.HealthcareProfessional?.Idents
                ?.FirstOrDefault(i => i.TypeId.V == Identity.Hpr.V)?.Id;

            // check if a doctor has registered the second M25-message ie set 
            bool secondDocIsDoctor = secondDoctorHpr == null;

            // A sender without a HER ident yields null, which never equals a non-blank mdHerId, so
            // it counts as a different user.
            string secondDocHerId = msgInfoSender?.Organisation?.Ident
                ?.FirstOrDefault(i => i.TypeId.V == Identity.Her.V)?.Id;

            // check if the same user has registered both M25 messages
            var isDifferentUser = secondDocHerId != mdHerId;

            return isLocalMdUser && (secondDocIsDoctor || isDifferentUser);
        }

        /// <summary>
        /// Marks local medications as stopped remotely when they were in the last M25.1 sent more
        /// than 90 days ago but no longer come back from M25. Each one is saved with the flag, and
        /// its history group gets a new treatment external id.
        /// </summary>
        private void ProcessLocalItemsStoppedRemotely(Guid patientId, Samstemming samstemmingResult)
        {
            if (samstemmingResult?.LibItems == null)
            {
                return;
            }

            Tuple<DateTime?, List<Guid>> lastSentM251 = this.m25MessagesRepository.GetLastM251SentInfo(patientId);

            // Example: a last send 100 days before clock.Now passes the check, while one 30 days
            // before, or a missing date or id list, leaves everything unchanged.
            if (lastSentM251.Item1.HasValue && lastSentM251.Item2 != null &&
                (this.clock.Now - lastSentM251.Item1.Value).TotalDays > 90)
            {
                // Get medications stoppet not locally known to case history, but remotely known to a multi-dose doctor.
                List<SamstemmingLibPair> m251StopCandidates = samstemmingResult.LibItems
                    .Where(x => x.Local != null
                                && (x.External == null || !ItemSource.FromM25(x.External.ExternalVibItem?.ItemSource))
                                && x.Local.TreatmentStop == null
                                && x.Local.LocalLibItemInfo?.ExternalId != null
                                && !x.Local.LocalLibItemInfo.TreatmentStoppedRemotely
                                && lastSentM251.Item2.Contains(x.Local.LocalLibItemInfo.ExternalId.Value)).ToList();

                if (m251StopCandidates != null)
                {
                    foreach (SamstemmingLibPair m251Candidate in m251StopCandidates)
                    {
                        // The stored item is loaded by its internal id, flagged and saved before a
                        // new sequential guid is given to its history group as the treatment
                        // external id.
                        VibItem localVibItem = this.vibItemRepository.LoadVibItemById(m251Candidate.Local.InternalId.Value, false, false, false);
                        localVibItem.TreatmentStoppedRemotely = true;
                        this.vibItemRepository.Update(localVibItem, VibItemUpdateFlags.None, true, false, false, false, false, true, false, false);
                        this.vibItemRepository.UpdateTreatmentExternalId(
                            localVibItem.HistoryGroupId, SequentialGuid.NewGuid(), false);

                        // The in-memory info is flagged too, so the returned result shows the
                        // change and the candidate filter skips this item next time.
                        m251Candidate.Local.LocalLibItemInfo.TreatmentStoppedRemotely = true;
                    }
                }
            }
        }
    }
}
