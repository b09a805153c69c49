/*
 * Reconciles an incoming LegemidlerIBruk message (the m25) with a patient's local VibItems, cave
 * entries, Pakkeinfo and addresses. M25Process applies a message directly. It updates matched
 * items, answers open Sporsmal automatically and creates items for unmatched lines.
 * M25ProcessWithoutAltering instead builds a MultidoseComparerItem of proposed operations;
 * ProcessM25Harmonization later applies the ones marked ExecuteOperation, and
 * RevertMultidoseVibItemOperation undoes them. Both paths share MatchVibItemsWithM25Lines, which
 * keys every line by its parsed Id, plus a set of helpers that pass modified lines to
 * CreateM25DuplicatePrescription. The only instance state besides injected services is the Patient
 * cached by the address update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.M274.V2012_06_11;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Framework.Logging;
using FM.Common.Sorters;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Businesslogic.VibItems;
using FM.Core.Framework.Logging;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    /// <summary>
    /// Each public entry point takes the patient id explicitly; the only value kept between calls
    /// is the cached Patient used by CompareAndUpdatePatientAddresses.
    /// </summary>
    public class M25Processor : IM25Processor
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IPatientRepository patientRepository;
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly IReseptGenerator reseptGenerator;
        private readonly IVibItemBuilder vibItemBuilder;
        private readonly IClock clock;
        /// <summary>
        /// Receives each SisteUtlevering dispense document before the linked item's state machine
        /// processes it.
        /// </summary>
        private readonly IDocumentRepository documents;
        /// <summary>
        /// Turns the UTF-8 XML decoded from the *B64 fields into typed documents; its result is
        /// cast to the expected type at each call site.
        /// </summary>
        private readonly IRootDocumentConverter converter;
        private readonly ICaveRepository caveRepository;
        private readonly IMultidoseHandler multidoseHandler;
        private readonly IReseptStopper reseptStopper;
        /// <summary>
        /// Messages built here go through this repository: modified lines via
        /// CreateM25DuplicatePrescription, and M25Process first clears the patient's earlier ones
        /// with DeleteM25DuplicatePrescriptionsForPatient.
        /// </summary>
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly IRfFmVibComparer rfFmVibComparer;
        private readonly IVirkestoffRepository virkestoffRepository;
        /// <summary>
        /// Joins a newly created VibItem to an existing chain when a line arrives with a new
        /// ReseptId for a known treatment.
        /// </summary>
        private readonly ILinkVibItems linkVibItems;
        private readonly ILog log;
        private readonly IInstitutionInformation institutionInformation;
        /// <summary>
        /// Used only after an imported prescription is renewed during harmonization.
        /// </summary>
        private readonly IPreviousVersionsRecaller previousVersionsRecaller;
        private readonly IServerConfiguration serverConfiguration;
        /// <summary>
        /// Filled on the first CompareAndUpdatePatientAddresses call and kept for the lifetime of
        /// the instance, so later calls reuse this same PatientItem.
        /// </summary>
        private PatientItem Patient { get; set; }

        /// <summary>
        /// Source of the localised texts written into automatic answers and stop comments.
        /// </summary>
        private readonly I18NProperties I18N = I18NProperties.Instance;
        /// <summary>
        /// Only stores the injected services; no work is done until a processing method is called.
        /// </summary>
        public M25Processor(IVibItemRepository vibItemRepository, IPatientRepository patientRepository, IStateMachineProvider stateMachineProvider, IVibItemBuilder vibItemBuilder, IReseptGenerator reseptGenerator, IClock clock, IDocumentRepository documents, IRootDocumentConverter converter, ICaveRepository caveRepository, IMultidoseHandler multidoseHandler, IReseptStopper reseptStopper, IM25MessagesRepository m25MessagesRepository, IRfFmVibComparer rfFmVibComparer, IVirkestoffRepository virkestoffRepository, ILinkVibItems linkVibItems, ILog log, IInstitutionInformation institutionInformation, IPreviousVersionsRecaller previousVersionsRecaller, IServerConfiguration serverConfiguration)
        {
            this.vibItemRepository = vibItemRepository;
            this.patientRepository = patientRepository;
            this.stateMachineProvider = stateMachineProvider;
            this.vibItemBuilder = vibItemBuilder;
            this.reseptGenerator = reseptGenerator;
            this.clock = clock;
            this.documents = documents;
            this.converter = converter;
            this.caveRepository = caveRepository;
            this.multidoseHandler = multidoseHandler;
            this.reseptStopper = reseptStopper;
            this.m25MessagesRepository = m25MessagesRepository;
            this.rfFmVibComparer = rfFmVibComparer;
            this.virkestoffRepository = virkestoffRepository;
            this.linkVibItems = linkVibItems;
            this.log = log;
            this.institutionInformation = institutionInformation;
            this.previousVersionsRecaller = previousVersionsRecaller;
            this.serverConfiguration = serverConfiguration;
        }

        /// <param name="m253LibIds">This parameter only passed from BehandlerServer when doing transfer patient</param>
        public Tuple<List<VibItem>, bool> M25Process(IList<Address> addresses, LegemidlerIBruk m25, Guid patientId, bool singleM253, List<Guid> m253LibIds, bool setPendingLibRefresh)
        {
            //update addresses if needed
            CompareAndUpdatePatientAddresses(addresses, patientId);

            //validate m25
            if (m25 == null || 
                (m25.EnkeltoppforingLIB == null && (m25.Allergi == null || !m25.Allergi.Any())) || 
                (m25.EnkeltoppforingLIB != null && !m25.EnkeltoppforingLIB.Any() && (m25.Allergi == null || !m25.Allergi.Any())))
            {
                // A null message, or one with neither lines nor Allergi entries, returns an empty
                // list and no allergy change. The address update has already run; the duplicate
                // cleanup, cave and Pakkeinfo steps are skipped.
                return new Tuple<List<VibItem>, bool>(new List<VibItem>(), false);
            }
            //cleanup old messages
            m25MessagesRepository.DeleteM25DuplicatePrescriptionsForPatient(patientId);
            // Collects lines with no local VibItem that should become new items; they are created
            // in one batch after the loop.
            var enkeltoppforingVibIds = new List<EnkeltoppforingLIB>();
            // The items returned to the caller: matched items whose dispenses, content or
            // questions changed, plus the items created from new lines.
            var itemsToStore = new List<VibItem>();
            // Matching is called with inSamstemming set to false, and only the samstemming branch
            // touches this list, so it stays empty here.
            var itemsOnlyOnLib = new List<VibItem>();
            // The dictionary is keyed by LibId, and each M25Samstemming entry carries the line,
            // the matched local VibItem (or null) and the Ignore and Reject flags set while
            // matching.
            var itemsTreated = MatchVibItemsWithM25Lines(m25, patientId, false, true, ref itemsOnlyOnLib);
            // Set whenever something must be sent back; it decides below whether a LibRefresh
            // pending action is raised.
            var newVibItemsQueued = false;
            foreach (var pair in itemsTreated)
            {
                var vibItem = pair.Value.VibItem;
                var enkeltoppforingLib = pair.Value.EnkeltoppforingLib;
                // A line with no local item is queued for creation only if it has no Seponering,
                // or one strictly after today. For example, a Seponering with Tidspunkt equal to
                // today is not created.
                if (vibItem == null)
                {
                    if (enkeltoppforingLib.Seponering == null || enkeltoppforingLib.Seponering.Tidspunkt > clock.Today)
                    {
                        if (!pair.Value.Ignore && !pair.Value.Reject) //if new, store it
                        {
                            enkeltoppforingVibIds.Add(enkeltoppforingLib);
                        }
                    }
                }

                // A rejected line gets a negative reply stored for it. When no local item is
                // matched, Guid.Empty is passed as the version id.
                if (pair.Value.Reject) //sepon prescription on remote id
                {
                    RejectLine(enkeltoppforingLib, patientId);
                    newVibItemsQueued = true;
                    patientRepository.SetPatientLibUpdated(patientId, vibItem?.PrescriptionProperties?.PrescriptionVersionId ?? Guid.Empty);
                }

                // Ignored lines fall through to the trace at the end of the loop, even when a
                // local item was matched.
                if (vibItem != null && !pair.Value.Ignore)
                {
                    //localVibItem was stopped or deleted
                    if ((vibItem.TreatmentStop != null && vibItem.TreatmentStop.StopDate <= clock.Today) || (vibItem.IsDeleted && vibItem.DeletionInfo.DeletedTime < clock.Now))
                    {
                        // The local item was stopped on or before today, or deleted before now.
                        // The pharmacy's open questions on the line are answered automatically,
                        // and the line is sent back with a Seponering taken from the local stop.
                        var m25Item = pair.Value.EnkeltoppforingLib;
                        var pharmacyQuestions = new List<Sporsmal>();

                        #region -- Status New --

                        // The Sporsmal objects selected here are the same instances held by
                        // m25Item, so setting Svar on them also changes the line later passed to
                        // CreateM25DuplicatePrescription.
                        var tempPharmacyQuestionsNew = new List<Sporsmal>();
                        if (pair.Value.EnkeltoppforingLib != null && pair.Value.EnkeltoppforingLib.Sporsmal != null)
                        {
                            if (pair.Value.EnkeltoppforingLib.Sporsmal.Any(y => y.Svar == null && y.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped.V))
                            {
                                tempPharmacyQuestionsNew = m25Item.Sporsmal.Where(y => y.Svar == null && y.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped.V).Select(y => y).ToList();
                                tempPharmacyQuestionsNew.ForEach(q => q.Svar = new Sporsmal.SvarLocalType {Kode = CodingSystems.PrescriptionAnswerTypes.ItemStopped});
                                pharmacyQuestions.AddRange(tempPharmacyQuestionsNew);
                            }
                        }

                        #endregion

                        #region -- Status Renew --

                        // Open ShouldBeRenewed questions get ItemNotRenewed, since a stopped or
                        // deleted item is not renewed.
                        var tempPharmacyQuestionsRenew = new List<Sporsmal>();
                        if (pair.Value.EnkeltoppforingLib != null && pair.Value.EnkeltoppforingLib.Sporsmal != null)
                        {
                            if (pair.Value.EnkeltoppforingLib.Sporsmal.Any(y => y.Svar == null && y.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed.V))
                            {
                                tempPharmacyQuestionsRenew = m25Item.Sporsmal.Where(y => y.Svar == null && y.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed.V).Select(y => y).ToList();
                                tempPharmacyQuestionsRenew.ForEach(q => q.Svar = new Sporsmal.SvarLocalType { Kode = CodingSystems.PrescriptionAnswerTypes.ItemNotRenewed });
                                pharmacyQuestions.AddRange(tempPharmacyQuestionsRenew);
                            }
                        }

                        #endregion

                        #region -- Status Change --

                        // Both ShouldBeIncludedInLib and ProposedToAddWithoutQuestion are answered
                        // with ItemNotAddedToVib.
                        var tempPharmacyQuestionsChange = new List<Sporsmal>();
                        if (pair.Value.EnkeltoppforingLib != null && pair.Value.EnkeltoppforingLib.Sporsmal != null)
                        {
                            if (pair.Value.EnkeltoppforingLib.Sporsmal.Any(y => y.Svar == null && (y.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V || y.Kode.V == CodingSystems.PrescriptionQuestionTypes.ProposedToAddWithoutQuestion.V)))
                            {
                                tempPharmacyQuestionsChange = m25Item.Sporsmal.Where(y => y.Svar == null && (y.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V || y.Kode.V == CodingSystems.PrescriptionQuestionTypes.ProposedToAddWithoutQuestion.V)).Select(y => y).ToList();
                                tempPharmacyQuestionsChange.ForEach(q => q.Svar = new Sporsmal.SvarLocalType { Kode = CodingSystems.PrescriptionAnswerTypes.ItemNotAddedToVib});
                                pharmacyQuestions.AddRange(tempPharmacyQuestionsChange);
                            }
                        }

                        #endregion

                        #region -- Status question --

                        // The OtherAnswer text carries a date: the StopDate if the item is stopped
                        // on or before today, otherwise the DeletedTime.
                        var tempPharmacyQuestionsQuestion = new List<Sporsmal>();
                        if (pair.Value.EnkeltoppforingLib != null && pair.Value.EnkeltoppforingLib.Sporsmal != null)
                        {
                            if (pair.Value.EnkeltoppforingLib.Sporsmal.Any(y => y.Svar == null && y.Kode.V == CodingSystems.PrescriptionQuestionTypes.OtherQuestion.V))
                            {
                                tempPharmacyQuestionsQuestion = m25Item.Sporsmal.Where(y => y.Svar == null && y.Kode.V == CodingSystems.PrescriptionQuestionTypes.OtherQuestion.V).Select(y => y).ToList();
                                tempPharmacyQuestionsQuestion.ForEach(q => q.Svar = new Sporsmal.SvarLocalType
                                    {
                                        Kode = CodingSystems.PrescriptionAnswerTypes.OtherAnswer,
                                        Merknad = I18N.M25AutoAnswerOther(vibItem.TreatmentStop != null && vibItem.TreatmentStop.StopDate <= clock.Today ? vibItem.TreatmentStop.StopDate.ToShortDateString() : vibItem.DeletionInfo.DeletedTime.ToShortDateString())
                                    });
                                pharmacyQuestions.AddRange(tempPharmacyQuestionsQuestion);
                            }
                        }

                        #endregion

                        #region -- Seponering --

                        // An existing Seponering on the line is kept as it is; only a missing one
                        // is filled from the local stop or deletion.
                        if (m25Item.Seponering == null)
                        {
                            // A deleted item uses its DeletedTime. A stop registered on its own
                            // StopDate keeps the exact ActionTime. Otherwise the day after
                            // StopDate is used: a StopDate on the 10th recorded on the 8th gives
                            // Tidspunkt on the 11th.
                            var stopDate = vibItem.IsDeleted ? vibItem.DeletionInfo.DeletedTime :  vibItem.TreatmentStop.StopDate.Date == vibItem.TreatmentStop.ActionTime.Date ? vibItem.TreatmentStop.ActionTime : vibItem.TreatmentStop.StopDate.AddDays(1);
                            // Falls back to the Other reason when the local stop has none, which
                            // includes every deleted item without a TreatmentStop.
                            var reason = vibItem.TreatmentStop != null && vibItem.TreatmentStop.Reason != null ? vibItem.TreatmentStop.Reason : CodingSystems.SeponeringReasonM25.Other;
                            string deletedReason;

                            // DeletedForReason takes precedence over the stop Comment; blank
                            // strings count as missing and leave Merknad null.
                            if (vibItem.IsDeleted && !string.IsNullOrWhiteSpace(vibItem.DeletionInfo.DeletedForReason))
                            {
                                deletedReason = vibItem.DeletionInfo.DeletedForReason;
                            }
                            else if (vibItem.TreatmentStop != null && !string.IsNullOrWhiteSpace(vibItem.TreatmentStop.Comment))
                            {
                                deletedReason = vibItem.TreatmentStop.Comment;
                            }
                            else
                            {
                                deletedReason = null;
                            }

                            m25Item.Seponering = new Seponering()
                            {
                                Tidspunkt = stopDate,
                                Arsak = reason,
                                Merknad = deletedReason
                            };
                        }

                        #endregion

                        #region -- Update vibItem --

                        // Runs after the DeleteM25DuplicatePrescriptionsForPatient call at the
                        // start of M25Process, with the answers and Seponering already written
                        // into m25Item.
                        m25MessagesRepository.CreateM25DuplicatePrescription(patientId, m25Item);

                        if (vibItem.Questions == null)
                        {
                            vibItem.Questions = new List<PrescriptionQuestion>();
                        }
                        // Each automatic answer is also recorded on the local item. A Tidspunkt of
                        // DateTime.MinValue is replaced by the current time, and only an
                        // ItemStopped answer counts as Accepted.
                        if (pharmacyQuestions.Any())
                        {
                            pharmacyQuestions.ForEach(q => vibItem.Questions.Add(new PrescriptionQuestion
                                {
                                    Id = SequentialGuid.NewGuid(),
                                    Type = q.Kode,
                                    Comment = !string.IsNullOrWhiteSpace(q.Merknad) ? q.Merknad : null, 
                                    Timestamp = q.Tidspunkt == DateTime.MinValue ? (DateTime?) clock.Now : q.Tidspunkt,
                                    Institution = q.Mottaker,
                                    Pharmacy = q.Stiller, 
                                    Answer = new PrescriptionAnswer{Type = q.Svar.Kode, Comment = q.Svar.Merknad, Accepted = (q.Svar.Kode == CodingSystems.PrescriptionAnswerTypes.ItemStopped)},
                                }));
                        }
                        // The update and the version id handed to SetPatientLibUpdated mark the
                        // patient so the stopped line is sent back.
                        vibItemRepository.Update(vibItem, VibItemUpdateFlags.None);
                        newVibItemsQueued = true;
                        patientRepository.SetPatientLibUpdated(patientId, vibItem?.PrescriptionProperties?.PrescriptionVersionId ?? Guid.Empty );
                        #endregion
                    }
                    else //VibItem was not set to stopped alter it
                    {
                        // True when the item changed in a way that should be returned to the
                        // caller and trigger a refresh.
                        bool asOtherChange;
                        if (singleM253)
                        {
                            // For a single M253 only dispenses are processed; content and question
                            // differences are not examined.
                            asOtherChange = ProcessSisteUtlevering(enkeltoppforingLib.SisteUtlevering, ref vibItem);
                        }
                        else
                        {
                            // Because || short-circuits, once ProcessSisteUtlevering returns true
                            // neither ReportChangesToVibIfAny nor ProcessQuestions runs in this
                            // pass. When ReportChangesToVibIfAny returns true, ProcessQuestions is
                            // skipped in the same way.
                            asOtherChange = ProcessSisteUtlevering(enkeltoppforingLib.SisteUtlevering, ref vibItem) || ReportChangesToVibIfAny(enkeltoppforingLib, vibItem) || ProcessQuestions(vibItem, enkeltoppforingLib.Sporsmal);
                        }

                        // DeliveryMode is synchronised with InngarMultidose only for a single M253
                        // or for lines listed in m253LibIds.
                        if (singleM253 || m253LibIds.Contains(pair.Value.LibId))
                        {
                            // Either boolean coding of true switches the item to Multidose, and
                            // the M253 flag is set only if the mode really changed. Any other
                            // value forces OnDemand and always sets the flag.
                            if (enkeltoppforingLib.InngarMultidose != null)
                            {
                                if (enkeltoppforingLib.InngarMultidose.V.Equals(CodingSystems.Boolean.TrueCv.V) || enkeltoppforingLib.InngarMultidose.V.Equals(CodingSystems.Boolean.True.V))
                                {
                                    if (vibItem.PrescriptionProperties.DeliveryMode != DeliveryModes.Multidose)
                                    {
                                        vibItem.PrescriptionProperties.DeliveryMode = DeliveryModes.Multidose;
                                        vibItem.PrescriptionProperties.M253ChangedDeliveryMode = true;
                                    }
                                }
                                else
                                {
                                    vibItem.PrescriptionProperties.DeliveryMode = DeliveryModes.OnDemand;
                                    vibItem.PrescriptionProperties.M253ChangedDeliveryMode = true;
                                }
                            }
                            else if (vibItem.PrescriptionProperties.DeliveryMode == DeliveryModes.Multidose)
                            {
                                vibItem.PrescriptionProperties.DeliveryMode = DeliveryModes.OnDemand;
                                vibItem.PrescriptionProperties.M253ChangedDeliveryMode = true;
                            }
                        }
                        

                        // Recomputed after the question and delivery-mode changes above, so the
                        // stored status reflects them.
                        MultidoseProposedLibStatus.SetMultidoseStatus(vibItem);
                        // A single M253 update is stored with AllowUndo; the other arguments also
                        // differ with singleM253.
                        vibItemRepository.Update(vibItem, singleM253 ? VibItemUpdateFlags.AllowUndo : VibItemUpdateFlags.None, true, !singleM253);
                        // Every matched, unstopped item is persisted above, but only one with
                        // asOtherChange set is returned and marks the refresh as needed.
                        if (asOtherChange)
                        {
                            itemsToStore.Add(vibItem);
                            newVibItemsQueued = true;
                        }
                    }
                }
                else if (pair.Value.Ignore)
                {
                    // Ignored lines are only traced, with the line serialised into the log entry.
                    log.Trace(new PrescriptionLineRejected(pair.Value.LibId,pair.Value.ReseptId,m25Item:enkeltoppforingLib.ToString()),false);
                }
            }
            // The cave comparison runs after the lines; its result becomes the second tuple value
            // and also sets or clears the CaveSamstemming pending action.
            var allergyChange = ProcessCave(m25.Allergi, patientId, m25.Rolle);
            ProcessPakkeinfo(m25.Pakkeinfo, patientId);

            
            // New items are created with isLibAnsvarlig true, so their questions are copied from
            // the lines.
            var result = CreateVibItemFromEnkeltoppforingVib(enkeltoppforingVibIds, patientId, true);

            itemsToStore.AddRange(result.ToList());
            // Both conditions are needed: the caller must allow the LibRefresh action and
            // something must have been queued above.
            if (setPendingLibRefresh)
            {
                if (newVibItemsQueued)
                {
                    patientRepository.SetPatientPendingAction(patientId, CodingSystems.PatientPendingActions.LibRefresh, true);
                }
            }

            return new Tuple<List<VibItem>, bool>(itemsToStore, allergyChange);
        }



        /// <summary>
        /// Decides whether the remote Allergi list differs from the patient's head-of-chain cave
        /// entries. It stores the answer as the CaveSamstemming pending action and returns it. A
        /// different count is a difference, except when nothing arrives and no local entry is
        /// active. Otherwise every remote entry must find a local entry with the same substance key
        /// and identical details.
        /// </summary>
        private bool ProcessCave(IEnumerable<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi> allergies, Guid patientId, IEnumerable<FM.Common.DataModel.M25.V2013_10_08.Rolle> roles)
        {
            var patient = patientRepository.GetPatientById(patientId);
            // Only the heads of cave chains are compared, so older versions in a chain never
            // count.
            var localCave = patient.CaveInfo != null && patient.CaveInfo.Any() ? patient.CaveInfo.Where(x => x.IsHeadOfCaveChain) : new List<CaveInfo>();
            var forDeletion = false;
            if (allergies == null || !allergies.Any())
            {
                allergies = new List<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi>();
            }
            var remoteCount = allergies.Count();
            if (localCave.Count() != remoteCount)
            {
                // Example: two inactive local entries and an empty remote list are not a
                // difference. The loop below then has nothing to check, so the method returns
                // false.
                if (!(remoteCount == 0 && localCave.Count(lc => lc.IsActive) == 0))
                {
                    forDeletion = true;
                }
            }
            if (!forDeletion)
            {
                foreach (var x in allergies)
                {
                    var remoteCave = new CaveUpdateItem(x, null, serverConfiguration.ShowLastNameFirstInFullName, roles, serverConfiguration.RfHerId);
                    // A local entry matches if its ATC, BrandNameId or ActiveSubstanceId equals
                    // the remote one. Kilde, Reaksjon, IsActive, registration time, comment and
                    // InactiveSubstanceReaction must also all be equal.
                    var match = localCave.FirstOrDefault(lC => 
                    ((lC.ATC != null && remoteCave.AtcValue != null && lC.ATC.V == remoteCave.AtcValue.V) || (!String.IsNullOrEmpty(lC.BrandNameId) && lC.BrandNameId == remoteCave.CaveInfo.BrandNameId) || (!String.IsNullOrEmpty(lC.ActiveSubstanceId) && lC.ActiveSubstanceId == remoteCave.CaveInfo.ActiveSubstanceId)) // active substance ID 
                     && (remoteCave.KildeValue == lC.Kilde
                    && remoteCave.ReaksjonValue == lC.Reaksjon
                    && remoteCave.IsActive == lC.IsActive
                    && (DateTime?)remoteCave.RegistrationTime == lC.RegistrationDate
                    && remoteCave.Kommentar == lC.Description
                    && remoteCave.CaveInfo.InactiveSubstanceReaction == lC.InactiveSubstanceReaction));

                    if (match == null)
                    {
                        forDeletion = true;
                    }
                }
            }
            // Written with both values, so a matching message also clears an earlier
            // CaveSamstemming flag.
            patientRepository.SetPatientPendingAction(patientId, CodingSystems.PatientPendingActions.CaveSamstemming, forDeletion);
            return forDeletion;
        }

        /// <summary>
        /// Builds a VibItem from the remote line without setting a multidose status. Converting it
        /// also creates its treatment if needed. It is then compared with the local prescription,
        /// and the first item returned by CompareAndUpdate is used, or null.
        /// </summary>
        private VibItem RenewLocalItem(VibItem localPrescription, EnkeltoppforingLIB remotePrescription, Guid patientId, bool isLibAnsvarlig)
        {
            var remoteMd = CreateMultidoseResept(remotePrescription,false);
            if (remoteMd != null)
            {
                // ToList forces the lazy conversion, so its CreateTreatmentIfNeeded side effect
                // happens here.
                var remote = ConvertMultidosePrescriptionsToVibItems(new Tuple<Guid, MultidoseResept>(patientId, remoteMd).ToEnumerable(), isLibAnsvarlig).ToList();
                return rfFmVibComparer.CompareAndUpdate(remote, new List<VibItem> {localPrescription}, patientId).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// Matches the lines of an M25 message with the local VibItems of the patient.
        /// </summary>
        /// <param name="currentLib">Replaced by a copy of <paramref name="itemsOnlyOnLib"/> when a local item is renewed during samstemming.</param>
        /// <param name="itemsOnlyOnLib">VibItems of the patient that have not yet been matched with a line in the <paramref name="m25"/>.</param>
        internal Dictionary<Guid, M25Samstemming> MatchVibItemsWithM25Lines(LegemidlerIBruk m25, Guid patientId, bool inSamstemming, bool isLibAnsvarlig, ref List<VibItem> currentLib, List<VibItem> itemsOnlyOnLib = null)
        {
            // Lines with a blank Id are skipped. Every other Id must parse as a Guid and be
            // unique, otherwise Guid.Parse or ToDictionary throws before anything is matched.
            var result = (m25.EnkeltoppforingLIB ?? Enumerable.Empty<EnkeltoppforingLIB>()).Where(x => !string.IsNullOrWhiteSpace(x.Id)).Select(x => new M25Samstemming { LibId = Guid.Parse(x.Id), ReseptId = x.ReseptId, EnkeltoppforingLib = x }).ToDictionary(pair => pair.LibId, pair => pair);

            //Renew any lines that have changed
            if (!inSamstemming)
            {

                //add vib items based on extrenal id to the list where there is a head of history chain
                vibItemRepository.LoadHeadsOfHistoryChainByExternalId(result, patientId, null);

                
                //renew lines remote prescription is sent again with newReseptId. Do this before calling LoadVibItemsForSamstemmingViaReseptId because find by rfId could find the item with the renewal but on behandlerserver.
                
                var renewableNewerVibItems = result.Where(x => x.Value != null && x.Value.VibItem != null && x.Value.VibItem.NewReseptId != null && !x.Value.VibItem.NewReseptId.Equals(Guid.Empty) && x.Value.ReseptId != x.Value.VibItem.RfId && string.Compare(x.Value.ReseptId, x.Value.VibItem.NewReseptId.Value.ToString(), true) == 0).Select(x => x).ToList();
                // Each matched local item that recorded this line's ReseptId as its NewReseptId
                // (compared case-insensitively) is renewed from the line. The entry then points to
                // the renewed item, if one was returned.
                renewableNewerVibItems.ForEach(x =>
                {
                    var newVibItem = RenewLocalItem(result[x.Key].VibItem, result[x.Key].EnkeltoppforingLib, patientId, isLibAnsvarlig);
                    if (newVibItem != null)
                    {
                        result[x.Key].VibItem = newVibItem;
                    }
                });
                
            }

            //try to find in samstemming based on libId if not already found
            if (inSamstemming)
            {
                // Looked up via ReseptId only when some line is still unmatched. Each returned
                // libId is renewed from its line; on success the renewed item replaces the old one
                // in itemsOnlyOnLib, and currentLib is reset to a copy of that list.
                if (result.Any(x => x.Value == null || x.Value.VibItem == null))
                {
                    var libIdsAndTreatmentIds = vibItemRepository.LoadVibItemsForSamstemmingViaReseptId(result, true, patientId);

                    foreach (var libId in libIdsAndTreatmentIds)
                    {
                        var newItem = RenewLocalItem(result[libId.Item1].VibItem, result[libId.Item1].EnkeltoppforingLib, patientId, isLibAnsvarlig);
                        if (newItem != null)
                        {
                            itemsOnlyOnLib.RemoveAll(l => l.Id == result[libId.Item1].VibItemId);
                            itemsOnlyOnLib.Add(newItem);
                            currentLib = new List<VibItem>(itemsOnlyOnLib);
                            result[libId.Item1].VibItem = newItem;
                        }
                    }
                }
            }

            //Find rejected prescriptions
            if (result.Any(x => x.Value == null || x.Value.VibItem == null))
            {
                // The second lookup, with false, reports lines that are rejected or conflicting.
                // In samstemming the returned item, reject flag and conflict flag are all copied
                // to the entry.
                var rejectedVibItems = vibItemRepository.LoadVibItemsForSamstemmingViaReseptId(result, false, patientId);

                if (inSamstemming)
                {
                    foreach (var rejectedVibItem in rejectedVibItems)
                    {
                        result[rejectedVibItem.Item1].VibItem = rejectedVibItem.Item2;
                        result[rejectedVibItem.Item1].Reject = rejectedVibItem.Item3;
                        result[rejectedVibItem.Item1].ConflictingReseptInMessage = rejectedVibItem.Item4;
                    }
                }
                else
                {
                    foreach (var rejectedVibItem in rejectedVibItems)
                    {
                        // Outside samstemming only the reject flag is taken. A matched item
                        // without an ExternalId is bound to this LibId. One that already has an
                        // ExternalId causes the remote line to be seponated with an empty comment.
                        var vibItem = result[rejectedVibItem.Item1].VibItem;
                        result[rejectedVibItem.Item1].Reject = rejectedVibItem.Item3;

                        //if local prescription exists and not got an external ID
                        if (vibItem != null)
                        {
                            if (vibItem.ExternalId == null)
                            {
                                vibItem.ExternalId = rejectedVibItem.Item1;
                                vibItemRepository.UpdateExternalId(vibItem.Id, vibItem.ExternalId.Value);
                            }
                            else
                            {
                                SeponateRemotePrescription(result[rejectedVibItem.Item1].EnkeltoppforingLib, patientId, rejectedVibItem.Item1, string.Empty,vibItem.Id);
                            }
                        }
                    }

                    
                }
            }

            if (inSamstemming)
            {
                //extract historyGroupId and find corresponding vibItemId
                var treatmentIds = result.Where(x => x.Value.VibItem != null).Select(x => x.Key);
                // Reloads the heads of history chains for the lines that now have a local item.
                vibItemRepository.LoadHeadsOfHistoryChainByExternalId(result, patientId, treatmentIds);
            }
            else
            {
                // renewal with change
                var renewalsWithChanges = result.Where(x => x.Value != null && x.Value.VibItem == null && !x.Value.Reject && result.Any(y => y.Value != null && y.Value.VibItem != null && y.Value.VibItem.NewReseptId != null && string.Compare(x.Value.ReseptId, y.Value.VibItem.NewReseptId.Value.ToString(), true) == 0)).ToList();

                renewalsWithChanges.ForEach(x =>
                {
                    // The filter above guarantees a matching entry exists, so this never yields
                    // the default pair. The local item is renewed from the new line, which is then
                    // marked Reject so it is not created a second time.
                    var vibItem = result.FirstOrDefault(y => y.Value != null && y.Value.VibItem != null && y.Value.VibItem.NewReseptId != null && string.Compare(x.Value.ReseptId, y.Value.VibItem.NewReseptId.Value.ToString(), true) == 0);
                    RenewLocalItem(result[vibItem.Key].VibItem, result[x.Key].EnkeltoppforingLib, patientId, isLibAnsvarlig);
                    result[x.Key].Reject = true;
                });
            }

            if (inSamstemming)
            {
                // In samstemming every matched item's ExternalId is aligned with the LibId of its
                // line.
                result.Values.ToList().ForEach(x =>
                {
                    if (x.VibItem != null && (x.VibItem.ExternalId == null || x.LibId != x.VibItem.ExternalId.Value))
                    {
                        vibItemRepository.UpdateExternalId(x.VibItemId, x.LibId, true);
                    }
                });
            }

            // Runs last so that its Ignore and Reject flags reflect the final matching.
            ValidateReseptIdUniqueness(result);
            return result;
        }

        /// <summary>
        /// Sends a line back with a Seponering, but only when no local head of chain exists for the
        /// libId. Open questions are first answered negatively by type, and the line is then stored
        /// as a duplicate with Seponering time now, the Other reason and the given comment.
        /// </summary>
        private void SeponateRemotePrescription(EnkeltoppforingLIB enkeltoppforingLib, Guid patientId, Guid libId, string comment, Guid prescriptionVersionId)
        {
            var localItem = vibItemRepository.LoadHeadOfHistoryChainByExternalId(libId);
            // Read once so that the fallback date in the OtherAnswer and the Seponering time are
            // the same.
            var clockNow = clock.Now;
            if(localItem == null)
            {
                if (enkeltoppforingLib.Sporsmal != null && enkeltoppforingLib.Sporsmal.Any())
                {
                    // FindAll returns the same Sporsmal objects as the line, so setting Svar
                    // changes the line that is stored below.
                    if (enkeltoppforingLib.Sporsmal.Any(q => q.Kode != null && (q.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V ||
                                                                                q.Kode.V == CodingSystems.PrescriptionQuestionTypes.ProposedToAddWithoutQuestion.V) && q.Svar == null))
                    {
                        var proposedPrescription = enkeltoppforingLib.Sporsmal.ToList().FindAll(q => (q.Kode != null && (q.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V ||
                                                                                                                          q.Kode.V == CodingSystems.PrescriptionQuestionTypes.ProposedToAddWithoutQuestion.V)) && q.Svar == null);
                        proposedPrescription.ForEach(x => x.Svar = new Sporsmal.SvarLocalType { Kode = CodingSystems.PrescriptionAnswerTypes.ItemNotAddedToVib });
                    }

                    if (enkeltoppforingLib.Sporsmal.Any(q => q.Kode != null && q.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed.V && q.Svar == null))
                    {
                        var proposedPrescription = enkeltoppforingLib.Sporsmal.ToList().FindAll(q => q.Kode != null && q.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed.V && q.Svar == null);
                        proposedPrescription.ForEach(x => x.Svar = new Sporsmal.SvarLocalType { Kode = CodingSystems.PrescriptionAnswerTypes.ItemNotRenewed });
                    }

                    if (enkeltoppforingLib.Sporsmal.Any(q => q.Kode != null && q.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped.V && q.Svar == null))
                    {
                        var proposedPrescription = enkeltoppforingLib.Sporsmal.ToList().FindAll(q => q.Kode != null && q.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped.V && q.Svar == null);
                        proposedPrescription.ForEach(x => x.Svar = new Sporsmal.SvarLocalType { Kode = CodingSystems.PrescriptionAnswerTypes.ItemStopped });
                    }

                    if (enkeltoppforingLib.Sporsmal.Any(q => q.Kode != null && q.Kode.V == CodingSystems.PrescriptionQuestionTypes.OtherQuestion.V && q.Svar == null))
                    {
                        var proposedPrescription = enkeltoppforingLib.Sporsmal.ToList().FindAll(q => q.Kode != null && q.Kode.V == CodingSystems.PrescriptionQuestionTypes.OtherQuestion.V && q.Svar == null);
                        // Loaded only for OtherAnswer, whose Merknad date is the StopDate, else
                        // the DeletedTime, else today when neither is set or the item is not
                        // found.
                        var vibItem = vibItemRepository.LoadVibItemById(prescriptionVersionId, true);
                        proposedPrescription.ForEach(x => x.Svar = new Sporsmal.SvarLocalType
                            {
                                Kode = CodingSystems.PrescriptionAnswerTypes.OtherAnswer,
                                Merknad = I18N.M25AutoAnswerOther( vibItem?.TreatmentStop != null && vibItem.TreatmentStop.StopDate != DateTime.MinValue ? vibItem.TreatmentStop.StopDate.ToShortDateString() : vibItem?.DeletionInfo != null && vibItem.DeletionInfo.DeletedTime != DateTime.MinValue ? vibItem.DeletionInfo.DeletedTime.ToShortDateString() : clockNow.ToShortDateString())
                            });
                    }
                }

                enkeltoppforingLib.Seponering = new Seponering()
                {
                    Tidspunkt = clockNow, Arsak = CodingSystems.SeponeringReasonM25.Other, Merknad = comment
                };
                m25MessagesRepository.CreateM25DuplicatePrescription(patientId, enkeltoppforingLib);
                patientRepository.SetPatientLibUpdated(patientId, prescriptionVersionId);
            }    
        }

        /// <summary>
        /// Stores a copy of the line carrying a negative reply and a Seponering at the current
        /// time. Afterwards it removes the first ShouldBeIncludedInLib question from the original
        /// line.
        /// </summary>
        private void RejectLine(EnkeltoppforingLIB enkeltoppforingLib, Guid patientId)
        {
            // Must run before the Count check: CreateAddQuestionWithNegativeReply replaces a null
            // or empty Sporsmal on the original with an empty list.
            var modified = CreateAddQuestionWithNegativeReply(enkeltoppforingLib, patientId);
            modified.Seponering = new Seponering()
            {
                Tidspunkt = clock.Now, Arsak = CodingSystems.SeponeringReasonM25.Other
            };
            m25MessagesRepository.CreateM25DuplicatePrescription(patientId, modified);

            if (enkeltoppforingLib.Sporsmal.Count > 0)
            {
                if (enkeltoppforingLib.Sporsmal.Any(s => s.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V))
                {
                    enkeltoppforingLib.Sporsmal.Remove(enkeltoppforingLib.Sporsmal.FirstOrDefault(s => s.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V));
                }
            }
        }

        /// <summary>
        /// Flags lines whose ReseptId collides. The repository check compares unmatched (remote)
        /// against matched (local) pairs and returns ids to Ignore and ids to Reject.
        /// </summary>
        private void ValidateReseptIdUniqueness(Dictionary<Guid, M25Samstemming> result)
        {
            //validate within remote resepts
            var remote = result.Values.Where(x => x.VibItem == null).Select(x => new Tuple<Guid, string>(x.LibId, x.ReseptId ?? string.Empty)).ToList();
            // A null ReseptId is passed as an empty string.
            var local = result.Values.Where(x => x.VibItem != null).Select(x => new Tuple<Guid, string>(x.LibId, x.ReseptId ?? string.Empty)).ToList();

            var valiationResult = vibItemRepository.ValidateReseptIdsUniqueness(local, remote);
            valiationResult.Item1.ToList().ForEach(x => result[x].Ignore = true);
            valiationResult.Item2.ToList().ForEach(x => result[x].Reject = true);

            // Within the message itself, the first unmatched line with a repeated ReseptId is kept
            // and later ones are rejected. For example, three unmatched lines with the same
            // ReseptId keep the first and reject the other two. A duplicate held only by a matched
            // line still lets the first unmatched line through.
            var ignoreKeys = new List<Guid>();
            var rIds = new List<string>();
            foreach (var item in result.Values.Where(x => x.VibItem == null && !x.Reject && !string.IsNullOrEmpty(x.ReseptId)))
            {
                if (result.Values.Any(y => string.Compare(y.ReseptId, item.ReseptId, true) == 0 && y.LibId != item.LibId))
                {
                    if (rIds.Contains(item.ReseptId))
                    {
                        ignoreKeys.Add(item.LibId);
                    }
                    else
                    {
                        rIds.Add(item.ReseptId);
                    }
                }
            }
            ignoreKeys.ForEach(x => result[x].Reject = true);
        }

        /// <summary>
        /// Builds a MultidoseComparerItem describing what harmonization would do, without applying
        /// the changes the user chooses. It still writes some data: ExternalIds, negative replies,
        /// dispenses and Pakkeinfo. Null is returned for an empty message.
        /// </summary>
        public MultidoseComparerItem M25ProcessWithoutAltering(IList<Address> addresses, LegemidlerIBruk m25, Guid patientId, Multidoselege multidoselege, bool isLibAnsvarlig = false)
        {

            //update addresses if needed
            CompareAndUpdatePatientAddresses(addresses, patientId);

            //validate m25
            if (m25 == null ||
                (m25.EnkeltoppforingLIB == null && (m25.Allergi == null || !m25.Allergi.Any())) ||
                (m25.EnkeltoppforingLIB != null && !m25.EnkeltoppforingLIB.Any() && (m25.Allergi == null || !m25.Allergi.Any())))
            {
                return null;
            }

            // True only when the message's Multidoselege HerId equals the current institution's
            // HerId.
            var senderIsLibResponsible = multidoselege != null && multidoselege.HerId != null &&
                                         multidoselege.HerId.Id == institutionInformation.GetCurrentInstitution().HerId;

            var resultMultidoseComparer = new MultidoseComparerItem();

            // Local items considered: active, future-stopped or pending recall, marked IsLib,
            // imported to the vib and not vaccines.
            var itemsOnlyOnLib = vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patientId).Where(x => x.IsLib && !x.NotImportedToVib && !x.IsVaccine).ToList();
            // The copy shrinks as lines match; whatever remains later becomes local-only rows in
            // the result.
            var itemsOnlyOnLibCopy = new List<VibItem>(itemsOnlyOnLib);

            if (m25.Rolle != null && m25.Rolle.Any())
            {
                resultMultidoseComparer.Rolle = m25.Rolle.ToList();
                var fastlegeRole = m25.Rolle.FirstOrDefault(x => x.Rolle1 == CodingSystems.RoleToPatientM25.Fastlege);
                if (fastlegeRole != null && fastlegeRole.Helseperson != null && fastlegeRole.Helseperson.HprId != null)
                {
                    // Only a Fastlege role with a Helseperson and an HprId fills the name and
                    // HprId.
                    resultMultidoseComparer.FastLegeFullName = FormatFullName.GetFullName(fastlegeRole.Helseperson.Fornavn, String.Empty, fastlegeRole.Helseperson.Etternavn, serverConfiguration.ShowLastNameFirstInFullName);
                    resultMultidoseComparer.FastLegeHprId = fastlegeRole.Helseperson.HprId.Id;
                }
            }

            // Checked once; a new remote anticoagulant is blocked below when the patient already
            // has one.
            var hasAnticoagulantVib = vibItemRepository.HasAnticoagulantVibItems(patientId, true);

            // Runs in samstemming mode, so itemsOnlyOnLib may be replaced by a list that contains
            // renewed items.
            var itemsTreated = MatchVibItemsWithM25Lines(m25, patientId, true, isLibAnsvarlig, ref itemsOnlyOnLib, itemsOnlyOnLibCopy);

            foreach (var pair in itemsTreated)
            {
                var libId = pair.Key;
                var vibItem = pair.Value.VibItem;
                var enkeltoppforingLib = pair.Value.EnkeltoppforingLib;
                // Each line's ReseptDokLegemiddelB64 is decoded as UTF-8 XML and converted; the
                // resulting doses feed both the remote row and the substance lookup.
                var doses = (FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel)converter.ConvertDocument(XElement.Parse(Encoding.UTF8.GetString(enkeltoppforingLib.ReseptDokLegemiddelB64)));

                //Get all ingredients from the remote prescription
                var ingredientNames = virkestoffRepository.GetVirkestoffNames(doses).ToList();

                if (vibItem == null)
                {
                    // A line counts as expired when its Bruk is Kur and the last Dosering has a
                    // Sluttidspunkt before now.
                    var isExpired = doses != null && doses.Forskrivning != null && doses.Forskrivning.Bruk != null && doses.Forskrivning.Bruk.V == CodingSystems.Legemiddelbruk.Kur.V && doses.Forskrivning.Dosering != null && doses.Forskrivning.Dosering.Any() && doses.Forskrivning.Dosering.Last().Sluttidspunkt != null && doses.Forskrivning.Dosering.Last().Sluttidspunkt.ToDateTime() != null && doses.Forskrivning.Dosering.Last().Sluttidspunkt.ToDateTime().Value < clock.Now;

                    //check if already rejected
                    if (enkeltoppforingLib.Sporsmal != null && enkeltoppforingLib.Sporsmal.Any(y => y.Kode?.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V && y.Svar != null && y.Svar.Kode == CodingSystems.PrescriptionAnswerTypes.ItemNotAddedToVib))
                    {
                        continue;
                    }
                    if (!pair.Value.Reject && !isExpired)
                    {
                        // Seponating means the Seponering time is already past; such a row is
                        // shown as stopped with no operation.
                        var isSeponating = enkeltoppforingLib.Seponering != null && enkeltoppforingLib.Seponering.Tidspunkt < clock.Now;
                        var sporsmals = enkeltoppforingLib.Sporsmal != null && enkeltoppforingLib.Sporsmal.Any() ? enkeltoppforingLib.Sporsmal.Select(s => new QuestionWithSourceInfo { Question = s.Untyped, SourceInfo = s.SourceInfo }).ToList() : null;
                        var remoteLegemiddelItem = new MultidoseVibItem
                            {
                                LocalItem = new LibUpdateItem(),
                                RemoteItem = new LibUpdateItem(enkeltoppforingLib, doses, sporsmals, ingredientNames),
                            };
                        remoteLegemiddelItem.RemoteItem.IsStopped = isSeponating;
                        remoteLegemiddelItem.RemoteItem.Status = isSeponating ? MultidoseProposedLibStatus.Stop : multidoseHandler.GetMultidoseStatus(enkeltoppforingLib);

                        // A Stop status from the handler without a past Seponering means a stop is
                        // only being proposed.
                        if (remoteLegemiddelItem.RemoteItem.Status == MultidoseProposedLibStatus.Stop && !isSeponating)
                        {
                            remoteLegemiddelItem.RemoteItem.ProposedToStop = true;
                        }

                        remoteLegemiddelItem.RemoteItem.Operation = isSeponating ? MultidoseVibItemOperations.None : MultidoseVibItemOperations.Insert;
                        remoteLegemiddelItem.RemoteItem.RequiresRenew = remoteLegemiddelItem.RemoteItem.Status == MultidoseProposedLibStatus.Renew;
                        remoteLegemiddelItem.RemoteItem.CanBeAnticoagulant = vibItemRepository.GetCanBeAntiCoagulant(remoteLegemiddelItem.RemoteItem.Atc, ingredientNames);

                        // If the remote item can be an anticoagulant and the patient already has
                        // one, it is rejected as a multiple anticoagulant, forced to Stop and
                        // given no operation.
                        if (remoteLegemiddelItem.RemoteItem.CanBeAnticoagulant)
                        {
                            if (hasAnticoagulantVib)
                            {
                                remoteLegemiddelItem.RemoteItem.Operation = MultidoseVibItemOperations.None;
                                remoteLegemiddelItem.RemoteItem.IsRejected =  remoteLegemiddelItem.RemoteItem.IsRejectedMultipleAk = true;
                                remoteLegemiddelItem.RemoteItem.Status = MultidoseProposedLibStatus.Stop;
                            }
                        }

                        resultMultidoseComparer.Resepts.Add(remoteLegemiddelItem);
                    }
                    else
                    {
                        var rejectedRemoteLegemiddelItem = new MultidoseVibItem
                        {
                            LocalItem = new LibUpdateItem(),
                            RemoteItem = new LibUpdateItem(enkeltoppforingLib, doses, null, ingredientNames),
                        };
                        rejectedRemoteLegemiddelItem.RemoteItem.Operation = MultidoseVibItemOperations.None;
                        // Expired takes precedence: an expired line is flagged ExpiredPrescription
                        // and not IsRejected.
                        rejectedRemoteLegemiddelItem.RemoteItem.IsRejected = !isExpired;
                        rejectedRemoteLegemiddelItem.RemoteItem.ExpiredPrescription = isExpired;
                        rejectedRemoteLegemiddelItem.RemoteItem.HasConflictingReseptId = pair.Value.ConflictingReseptInMessage;
                        rejectedRemoteLegemiddelItem.RemoteItem.CanBeAnticoagulant = vibItemRepository.GetCanBeAntiCoagulant(rejectedRemoteLegemiddelItem.RemoteItem.Atc, ingredientNames);
                        resultMultidoseComparer.Resepts.Add(rejectedRemoteLegemiddelItem);
                    }
                }
                if (vibItem != null)
                {
                    var sporsmals = enkeltoppforingLib.Sporsmal != null && enkeltoppforingLib.Sporsmal.Any() ? enkeltoppforingLib.Sporsmal.Select(s => new QuestionWithSourceInfo { Question = s.Untyped, SourceInfo = s.SourceInfo }).ToList() : null;
                    var synchronizationMap = new MultidoseVibItem
                        {
                            LocalItem = new LibUpdateItem(vibItem),
                            RemoteItem = new LibUpdateItem(enkeltoppforingLib, doses, sporsmals, ingredientNames)
                        };

                    // Sets the remote row's status, and possibly its operation, from open
                    // questions or a past Seponering.
                    GetRemoteItemStatus(enkeltoppforingLib, synchronizationMap);

                    itemsOnlyOnLibCopy.RemoveAll(y => y.Id == vibItem.Id);

                    synchronizationMap.RemoteItem.CanBeAnticoagulant = vibItemRepository.GetCanBeAntiCoagulant(synchronizationMap.RemoteItem.Atc, ingredientNames);
                    // A loaded local item links to this line when the RfId matches the ReseptId
                    // case-insensitively, or when its HistoryGroupId or ExternalId equals the
                    // LibId.
                    var linkableVibItem = itemsOnlyOnLib.FirstOrDefault(y => (!String.IsNullOrEmpty(y.RfId) && !String.IsNullOrEmpty(enkeltoppforingLib.ReseptId)  && y.RfId.ToUpper() == enkeltoppforingLib.ReseptId.ToUpper()) || y.HistoryGroupId == libId || y.ExternalId == libId);

                    // No link and the sender is responsible: a missing ExternalId is set. A
                    // different ExternalId triggers a negative reply, and the original line loses
                    // its first ShouldBeIncludedInLib question. No comparison row is added in this
                    // case.
                    if (linkableVibItem == null && senderIsLibResponsible)
                    {
                        if (vibItem.ExternalId == null)
                        {
                            vibItemRepository.UpdateExternalId(vibItem.Id, libId);
                        }
                        else if (vibItem.ExternalId.Value != libId)
                        {
                            var enkeltoppforingApoth = CreateAddQuestionWithNegativeReply(enkeltoppforingLib, patientId);
                            m25MessagesRepository.CreateM25DuplicatePrescription(patientId, enkeltoppforingApoth);
                            if (enkeltoppforingLib.Sporsmal != null)
                            {
                                if (enkeltoppforingLib.Sporsmal.Any(s => s.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V))
                                {
                                    enkeltoppforingLib.Sporsmal.Remove(enkeltoppforingLib.Sporsmal.FirstOrDefault(s => s.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V));
                                }
                            }
                        }
                        ProcessSisteUtlevering(enkeltoppforingLib.SisteUtlevering, ref vibItem);
                    }
                    else if (linkableVibItem == null)
                    {
                        vibItemRepository.UpdateExternalId(vibItem.Id, libId);
                        synchronizationMap.LocalItem.Status = MultidoseProposedLibStatus.Stop;
                        resultMultidoseComparer.Resepts.Add(synchronizationMap);
                        ProcessSisteUtlevering(enkeltoppforingLib.SisteUtlevering, ref vibItem);
                    }
                    else
                    {
                        var isSeponating = enkeltoppforingLib.Seponering != null && enkeltoppforingLib.Seponering.Tidspunkt < clock.Now;
                        synchronizationMap.RemoteItem.IsStopped = isSeponating;
                        
                        // A remote Stop proposes deleting the local item; ProposedToStop marks
                        // that the remote side has not yet seponated.
                        if (synchronizationMap.RemoteItem.Status == MultidoseProposedLibStatus.Stop)
                        {
                            synchronizationMap.RemoteItem.Operation = MultidoseVibItemOperations.None;
                            synchronizationMap.LocalItem.Operation = MultidoseVibItemOperations.Delete;
                            if (!isSeponating)
                            {
                                synchronizationMap.RemoteItem.ProposedToStop = true;
                            }
                        }
                        else
                        {
                            // May set the local MultidoseStatus to Change when content differs;
                            // the checks below read that status.
                            ReportChangesToVibIfAny(enkeltoppforingLib, vibItem);
                            var vibItemChain = vibItemRepository.LoadVibItemChainForM25(vibItem.HistoryGroupId);

                            // No version in the chain carries this ReseptId, and a change or
                            // renewal is pending, so an Update requiring renewal is proposed. A
                            // local Change status turns it into a Change without renewal. The
                            // remote row takes the local ids so the update targets the existing
                            // chain.
                            if (!vibItemChain.Any(z => z.RfId == enkeltoppforingLib.ReseptId) && (vibItem.MultidoseStatus == MultidoseProposedLibStatus.Change || vibItem.MultidoseStatus == MultidoseProposedLibStatus.Renew || synchronizationMap.RemoteItem.Status == MultidoseProposedLibStatus.Renew))
                            {
                                synchronizationMap.RemoteItem.Operation = MultidoseVibItemOperations.Update;
                                synchronizationMap.RemoteItem.RequiresRenew = true;
                                if (vibItem.MultidoseStatus == MultidoseProposedLibStatus.Change)
                                {
                                    synchronizationMap.RemoteItem.Operation = MultidoseVibItemOperations.Change;
                                    synchronizationMap.RemoteItem.Status = MultidoseProposedLibStatus.Change;
                                    synchronizationMap.RemoteItem.RequiresRenew = false;
                                }
                                synchronizationMap.RemoteItem.VibItemId = synchronizationMap.LocalItem.VibItemId;
                                synchronizationMap.RemoteItem.HistoryGroupId = synchronizationMap.LocalItem.HistoryGroupId;
                            }
                            else if (enkeltoppforingLib.ReseptId != null && vibItem.RfId != null && enkeltoppforingLib.ReseptId.ToUpper() != vibItem.RfId.ToUpper() && vibItem.ExternalId != null && libId == vibItem.ExternalId) //new chain with renew
                            {
                                if (!vibItemChain.Any(z => z.RfId == enkeltoppforingLib.ReseptId))
                                {
                                    var newVibitem = CreateVibItemFromEnkeltoppforingVib(enkeltoppforingLib.ToEnumerable(), patientId, senderIsLibResponsible, false, false).FirstOrDefault();
                                    if (newVibitem != null)
                                    {
                                        linkVibItems.LinkToVibItem(vibItem.Id, newVibitem.Id, acceptProposedChangesToPrescription: true, patientId: patientId, externalId: libId, reSeponateLinkedIfSeponationIsNeeded: false, linkCheckBackwards: senderIsLibResponsible, singlem25: false, linkedVibWithNewRfId: isLibAnsvarlig);
                                    }
                                }
                                else
                                {
                                    synchronizationMap.LocalItem.ItemHasChanged = true; //already added new chain with remote id?
                                }
                            }
                            else if (vibItem.MultidoseStatus == MultidoseProposedLibStatus.Change) //prescription with change which is auto accepted
                            {
                                var isMultiDoseProposedLibStatusChange = vibItem.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription;
                                synchronizationMap.RemoteItem.Operation = MultidoseVibItemOperations.Change;
                                synchronizationMap.RemoteItem.Status = MultidoseProposedLibStatus.Change;
                                synchronizationMap.RemoteItem.RequiresRenew = !isMultiDoseProposedLibStatusChange;
                                synchronizationMap.RemoteItem.VibItemId = synchronizationMap.LocalItem.VibItemId;
                                synchronizationMap.RemoteItem.HistoryGroupId = synchronizationMap.LocalItem.HistoryGroupId;
                            }
                        }
                        // The item is persisted only when some operation was proposed for either
                        // side.
                        if (synchronizationMap.LocalItem.Operation != MultidoseVibItemOperations.None || synchronizationMap.RemoteItem.Operation != MultidoseVibItemOperations.None)
                        {
                            vibItemRepository.Update(vibItem, VibItemUpdateFlags.None, true, true);
                        }
                        resultMultidoseComparer.Resepts.Add(synchronizationMap);
                        ProcessSisteUtlevering(enkeltoppforingLib.SisteUtlevering, ref vibItem);
                    }
                }
            }

            //Add local vibitems not excisting on LIB for multidose patients
            itemsOnlyOnLibCopy.ForEach(x => resultMultidoseComparer.Resepts.Add(new MultidoseVibItem
            {
                LocalItem = new LibUpdateItem(x) { Operation = (x.PreviousVibItemId == Guid.Empty && (x.CurrentState == VibItemStates.M1Pending || x.CurrentState == VibItemStates.M1Failed)) ? MultidoseVibItemOperations.None : MultidoseVibItemOperations.Delete },
                RemoteItem = new LibUpdateItem(),
            }));

            // The cave comparison copies the prescription rows into a new object and recomputes
            // the Fastlege fields from the roles.
            resultMultidoseComparer = ProcessM25CaveWithoutAltering(m25, patientId, resultMultidoseComparer);
            ProcessPakkeinfo(m25.Pakkeinfo, patientId);

            // Rows are returned in ATC code order.
            resultMultidoseComparer.Resepts = LibItemInfoSorter.OrderByAtcCode(resultMultidoseComparer.Resepts).ToList();

            return resultMultidoseComparer;
        }



        /// <summary>
        /// Proposes cave operations by comparing remote Allergi entries with local head-of-chain
        /// entries. Existing Cave, Resepts and Rolle lists are copied into a new result, but the
        /// Fastlege fields are recomputed from m25.Rolle, which must not be null. Each remote entry
        /// becomes one row. Local active entries with no match become Deactivate rows.
        /// </summary>
        public MultidoseComparerItem ProcessM25CaveWithoutAltering(LegemidlerIBruk m25, Guid patientId, MultidoseComparerItem multidoseComparer)
        {
           

            var resultMultidoseComparer = new MultidoseComparerItem();
            if (multidoseComparer != null)
            {
                resultMultidoseComparer.Cave.AddRange(multidoseComparer.Cave);
                resultMultidoseComparer.Resepts.AddRange(multidoseComparer.Resepts);
                resultMultidoseComparer.Rolle.AddRange(multidoseComparer.Rolle);
            }

            if (m25.Rolle != null && m25.Rolle.Any())
            {
                var fastlegeRole = m25.Rolle.FirstOrDefault(x => x.Rolle1 == CodingSystems.RoleToPatientM25.Fastlege);
                if (fastlegeRole != null && fastlegeRole.Helseperson != null && fastlegeRole.Helseperson.HprId != null)
                {
                    resultMultidoseComparer.FastLegeFullName = FormatFullName.GetFullName(fastlegeRole.Helseperson.Fornavn, String.Empty, fastlegeRole.Helseperson.Etternavn, serverConfiguration.ShowLastNameFirstInFullName);
                    resultMultidoseComparer.FastLegeHprId = fastlegeRole.Helseperson.HprId.Id;
                }
            }

            var patient = patientRepository.GetPatientById(patientId);
            var localCave = patient.CaveInfo != null && patient.CaveInfo.Any() ? patient.CaveInfo.Where(x => x.IsHeadOfCaveChain) : new List<CaveInfo>();
            // Ids are removed as remote entries match; what remains are local entries absent from
            // the message.
            var unmatchedLocalCaveIds = localCave.Select(x => x.CaveId).ToList();

            if (m25.Allergi != null && m25.Allergi.Any())
            {
                m25.Allergi.ToList().ForEach(x =>
                {
                    var remoteCave = new CaveUpdateItem(x, m25.Sender, serverConfiguration.ShowLastNameFirstInFullName, m25.Rolle, serverConfiguration.RfHerId);
                    // The first match requires the same substance key, Kilde, Reaksjon,
                    // InactiveSubstanceReaction and IsActive. The fallback accepts an entry
                    // differing only in IsActive, so an activation change still pairs with its
                    // local entry.
                    var match = localCave.FirstOrDefault(y => ((y.ATC != null && remoteCave.AtcValue != null && y.ATC.V == remoteCave.AtcValue.V) || (!String.IsNullOrEmpty(y.BrandNameId) && y.BrandNameId == remoteCave.CaveInfo.BrandNameId) || (!String.IsNullOrEmpty(y.ActiveSubstanceId) && y.ActiveSubstanceId == remoteCave.CaveInfo.ActiveSubstanceId))
                        && y.Kilde == remoteCave.KildeValue && y.Reaksjon == remoteCave.ReaksjonValue && y.IsActive == remoteCave.IsActive && y.InactiveSubstanceReaction == remoteCave.CaveInfo.InactiveSubstanceReaction);
                    if (match == null)
                    {
                        match = localCave.FirstOrDefault(y => ((y.ATC != null && remoteCave.AtcValue != null && y.ATC.V == remoteCave.AtcValue.V) || (!String.IsNullOrEmpty(y.BrandNameId) && y.BrandNameId == remoteCave.CaveInfo.BrandNameId) || (!String.IsNullOrEmpty(y.ActiveSubstanceId) && y.ActiveSubstanceId == remoteCave.CaveInfo.ActiveSubstanceId))
                            && y.Kilde == remoteCave.KildeValue && y.Reaksjon == remoteCave.ReaksjonValue && y.InactiveSubstanceReaction == remoteCave.CaveInfo.InactiveSubstanceReaction && y.IsActive != remoteCave.IsActive);
                    }

                    if (match != null)
                    {
                        // The registration date and comment decide the operation. If either
                        // differs, the remote entry is inserted, or changed in place when the
                        // active state agrees. If only IsActive differs and these are equal, the
                        // operation stays at its default.
                        if (match.RegistrationDate != (DateTime?) remoteCave.RegistrationTime || match.Description != remoteCave.Kommentar)
                        {
                            remoteCave.Operation = MultidoseVibItemOperations.Insert;
                            if (match.IsActive == remoteCave.IsActive)
                            {
                                remoteCave.Operation = MultidoseVibItemOperations.Change;
                            }
                        } 

                        unmatchedLocalCaveIds.RemoveAll(z => z == match.CaveId);

                        // The remote entry inherits the signature, signer and CaveGroupId of its
                        // match, so an insert joins the existing group.
                        remoteCave.CaveInfo.Signature = match.Signature;
                        remoteCave.CaveInfo.SignerOrganization = match.SignerOrganization;
                        remoteCave.CaveInfo.SignerHprId = match.SignerHprId;
                        remoteCave.CaveInfo.CaveGroupId = match.CaveGroupId;

                    }
                    else
                    {
                        // An unmatched remote entry is inserted as inactive when it arrives
                        // inactive.
                        remoteCave.Operation = remoteCave.IsActive ? MultidoseVibItemOperations.Insert : MultidoseVibItemOperations.InsertInactive;
                    }

                    var cave = new MultidoseCave
                                {
                                    RemoteItem = remoteCave,
                                    LocalItem = new CaveUpdateItem(match)
                                };


                    // The local entry is proposed for deactivation when the remote side is empty,
                    // or when an active local entry meets an inactive remote one.
                    if (cave.RemoteItem.IsEmpty || (!cave.LocalItem.IsEmpty && cave.LocalItem.IsActive && !remoteCave.IsEmpty && !remoteCave.IsActive))
                    {
                        cave.LocalItem.Operation = MultidoseVibItemOperations.Deactivate;
                    }

                    if (!cave.LocalItem.IsEmpty && !cave.RemoteItem.IsEmpty && !cave.LocalItem.IsActive && remoteCave.IsActive)
                    {
                        if (patient != null && patient.CaveInfo != null && patient.CaveInfo.Count(y => y.CaveGroupId == cave.LocalItem.CaveInfo.CaveGroupId && !y.IsActive) < 1)
                        {
                            cave.RemoteItem.Operation = cave.RemoteItem.IsActive ? MultidoseVibItemOperations.Insert : MultidoseVibItemOperations.InsertInactive;
                        }
                    }

                    // For a remote deactivation, or an inactive entry with no local match,
                    // DeactivatedBy takes the sender's name, else the organisation of the
                    // MultidoseDoctor role.
                    if ((cave.LocalItem.IsActive && !cave.RemoteItem.IsActive) || (cave.LocalItem.IsEmpty && !cave.RemoteItem.IsActive))
                    {
                        var senderName = CaveUpdateItem.ExtractSenderName(m25.Sender, serverConfiguration.ShowLastNameFirstInFullName);
                        var senderOrg = CaveUpdateItem.ExtractSenderOrganization(m25.Sender, m25.Rolle?.FirstOrDefault(y => y.Rolle1 == CodingSystems.RoleToPatientM25.MultidoseDoctor), serverConfiguration.RfHerId);
                        cave.RemoteItem.CaveInfo.DeactivatedBy = !string.IsNullOrEmpty(senderName) ? senderName : senderOrg;
                    }
                    resultMultidoseComparer.Cave.Add(cave);
                });
            }


            // Unmatched local entries are listed only if active, and then as Deactivate proposals
            // with an empty remote side.
            unmatchedLocalCaveIds.ForEach(x =>
            {
                var cave = localCave.First(y => y.CaveId == x);
                if (cave.IsActive)
                {
                    var local = new MultidoseCave
                    {
                        LocalItem = new CaveUpdateItem(cave) { Operation = MultidoseVibItemOperations.Deactivate },
                        RemoteItem = new CaveUpdateItem()
                    };

                    resultMultidoseComparer.Cave.Add(local);
                }
            });

            return resultMultidoseComparer;
        }

        /// <summary>
        /// Applies the cave rows the user chose to execute. Local deactivations make the cave
        /// inactive. Remote inserts start a new CaveGroupId, or continue the local group after its
        /// head flag is cleared. Changes are saved in place. Any executed operation ends in
        /// SetPatientLibUpdated with Guid.Empty.
        /// </summary>
        public MultidoseComparerItem ProcessM25CaveHarmonization(MultidoseComparerItem result, Guid patientId)
        {
            var cave = result.Cave != null && result.Cave.Any() ? result.Cave : new List<MultidoseCave>();
            var placeNewM251InQueue = false;

            cave.ForEach(x =>
            {
                if (x.LocalItem != null && x.LocalItem.ExecuteOperation && x.LocalItem.Operation == MultidoseVibItemOperations.Deactivate)
                {
                    placeNewM251InQueue = true; //allow local delete when harmonizing
                    caveRepository.MakeCaveInactive(x.LocalItem.CaveId);
                }

                if (x.RemoteItem != null && x.RemoteItem.ExecuteOperation)
                {
                    // Set before the switch, so an executed remote row with another operation
                    // still counts as a change.
                    placeNewM251InQueue = true;
                    switch (x.RemoteItem.Operation)
                    {
                        case MultidoseVibItemOperations.Insert:
                        case MultidoseVibItemOperations.InsertInactive:
                            if (x.RemoteItem.Operation == MultidoseVibItemOperations.InsertInactive)
                            {
                                x.RemoteItem.CaveInfo.IsActive = false;
                            }
                            var caveGroupId = SequentialGuid.NewGuid();
                            if (x.LocalItem != null && x.LocalItem.CaveInfo != null)
                            {
                                caveRepository.UpdateHeadOfHistoryChain(x.LocalItem.CaveId, false);
                                caveGroupId = x.LocalItem.CaveInfo.CaveGroupId;
                            }
                            caveRepository.InsertNewCave(x.RemoteItem.CaveInfo, patientId, caveGroupId);
                            break;
                        case MultidoseVibItemOperations.Change:
                            patientRepository.SaveCaveInfo(patientId, x.RemoteItem.CaveInfo, true);
                            break;
                        // This return only leaves the lambda for this row; the remaining rows are
                        // still processed.
                        default:
                            return;
                    }
                }
            });

            if (placeNewM251InQueue)
            {
                patientRepository.SetPatientLibUpdated(patientId, Guid.Empty);
            }

            return result;
        }


        /// <summary>
        /// Applies the prescription rows of a comparison after the cave rows. Remote-only rows are
        /// created, seponated or rejected, and rows with a local chain are accepted, rejected,
        /// linked or stopped according to their statuses and whether the operation was chosen. Rows
        /// acted on get LocalItem.Processed set so a revert can find them. The LibSamstemming
        /// pending action is cleared at the end.
        /// </summary>
        public MultidoseComparerItem ProcessM25Harmonization(MultidoseComparerItem result, Guid patientId, bool isLibResponsible)
        {
            ProcessM25CaveHarmonization(result, patientId);

            var resepts = result.Resepts != null && result.Resepts.Any() ? result.Resepts : new List<MultidoseVibItem>();

            foreach (var resept in resepts)
            {
                if (resept.LocalItem.IsEmpty && !resept.RemoteItem.IsEmpty)
                {
                    // A remote-only row without a HistoryGroupId has no local item yet.
                    if (!resept.RemoteItem.HistoryGroupId.HasValue)
                    {
                        // When the institution is responsible, rejected or expired lines are
                        // answered. A conflicting ReseptId, an explicit seponate request or expiry
                        // sends a Seponering; anything else gets a negative reply.
                        if (resept.RemoteItem.IsRejected || resept.RemoteItem.ExpiredPrescription)
                        {
                            if (isLibResponsible)
                            {
                                var enkeltoppforingResend = (EnkeltoppforingLIB) resept.RemoteItem.Enkeltoppforing;
                                if (resept.RemoteItem.HasConflictingReseptId || resept.RemoteItem.SeponatePrescription || resept.RemoteItem.ExpiredPrescription)
                                {
                                    
                                    SeponateRemotePrescription(enkeltoppforingResend, patientId, Guid.Parse(enkeltoppforingResend.Id), CodingSystems.PrescriptionGenericCommentForType5Question, resept.LocalItem?.VibItemId ?? Guid.Empty);
                                    continue;
                                }
                                RejectLine(enkeltoppforingResend, patientId);
                                continue;
                            }
                        }

                        // Not chosen, or chosen but asked to seponate by a responsible
                        // institution, leads to the line being seponated with the generic comment.
                        if (!resept.RemoteItem.ExecuteOperation || (isLibResponsible && resept.RemoteItem.ExecuteOperation && resept.RemoteItem.Enkeltoppforing != null && resept.RemoteItem.SeponatePrescription))
                        {
                            var enkeltoppforing = (EnkeltoppforingLIB) resept.RemoteItem.Enkeltoppforing;
                            SeponateRemotePrescription(enkeltoppforing, patientId, Guid.Parse(enkeltoppforing.Id), CodingSystems.PrescriptionGenericCommentForType5Question, resept.LocalItem?.VibItemId ?? Guid.Empty);
                        } 
                        else if (resept.RemoteItem.ExecuteOperation && !resept.RemoteItem.SeponatePrescription)
                        {
                            
                            // forceNewTreatment gives a fresh HistoryGroupId if the treatment
                            // already exists. Storing the ids on the row lets the history-group
                            // branch below handle the new item in this same pass.
                            var newVibItem = CreateVibItemFromEnkeltoppforingVib(new List<EnkeltoppforingLIB> { (EnkeltoppforingLIB)resept.RemoteItem.Enkeltoppforing }, patientId, isLibResponsible, true, false);
                            if (newVibItem != null && newVibItem.Any())
                            {
                                resept.RemoteItem.HistoryGroupId = newVibItem.First().HistoryGroupId;
                                resept.RemoteItem.VibItemId = newVibItem.First().Id;
                            }
                        }                        
                    }
                }
                if (resept.LocalItem.IsEmpty && !resept.RemoteItem.IsEmpty && Guid.TryParse(resept.RemoteItem.Id, out var libId))
                {
                    // Linking happens here only for a non-responsible institution; the responsible
                    // case links in the history-group branch.
                    if (resept.RemoteItem.VibItemId != null && resept.RemoteItem.ExecuteOperation && resept.RemoteItem.LinkToVibItemId != null && !isLibResponsible)
                    {
                        linkVibItems.LinkToVibItem(resept.RemoteItem.LinkToVibItemId.Value, resept.RemoteItem.VibItemId.Value, acceptProposedChangesToPrescription: true, patientId: patientId, externalId: libId, reSeponateLinkedIfSeponationIsNeeded: !resept.RemoteItem.ItemIsHeadWhenLinking, linkCheckBackwards: isLibResponsible, singlem25: false, linkedVibWithNewRfId: isLibResponsible);
                        continue;
                    }
                }

                if (resept.LocalItem.IsEmpty && !resept.RemoteItem.IsEmpty)
                {
                    if (resept.RemoteItem.HistoryGroupId != null)
                    {

                        if (isLibResponsible)
                        {
                            // The status is read from the head of the chain, which may be the item
                            // just created above.
                            var localItem = vibItemRepository.LoadHeadOfHistoryChain(resept.RemoteItem.HistoryGroupId.Value);
                            var id = localItem.Id;
                            var status = multidoseHandler.GetMultidoseStatus(localItem);
                            // With no status and no link target, a chosen row leaves the item in
                            // place; an unchosen one is stopped.
                            if (status == null && resept.RemoteItem.LinkToVibItemId == null)
                            {
                                if (resept.RemoteItem.ExecuteOperation)
                                {
                                    continue;
                                }
                                
                                reseptStopper.Stop(id, I18N.M25AutoAnswerStopPrescription, CodingSystems.SeponeringReasonM25.Other, clock.Today, isClimaticStopped: true, recallReason: RecallReasonCodes.LibUpdate);
                                resept.LocalItem.Processed = true;
                                continue;
                            }

                            // A new item, or any row with a link target, answers the include
                            // question. Accepting confirms the item, linking joins it to the
                            // target chain, and otherwise the proposal is rejected.
                            if (status == MultidoseProposedLibStatus.New || resept.RemoteItem.LinkToVibItemId != null)
                            {
                                var lastQuestion = localItem.Questions != null && localItem.Questions.Any() ? localItem.Questions.FirstOrDefault(y => (y.Type?.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V || y.Type?.V == CodingSystems.PrescriptionQuestionTypes.ProposedToAddWithoutQuestion.V)) : null;
                                var questionId = lastQuestion?.Id ?? Guid.Empty;
                                if (resept.RemoteItem.ExecuteOperation && resept.RemoteItem.LinkToVibItemId == null)
                                {
                                    multidoseHandler.AcceptProposedChangesToPrescription(id, questionId, I18N.M25AutoAnswerAddPositive);
                                } 
                                else if (resept.RemoteItem.ExecuteOperation && resept.RemoteItem.LinkToVibItemId != null && Guid.TryParse(resept.RemoteItem.Id, out libId))
                                {
                                    linkVibItems.LinkToVibItem(resept.RemoteItem.LinkToVibItemId.Value, resept.RemoteItem.VibItemId.Value, acceptProposedChangesToPrescription: true, recallPreviousVersion: questionId == Guid.Empty ? (Guid?)null : questionId, autoAnswer: resept.RemoteItem.ItemIsHeadWhenLinking ? I18N.M25AutoAnswerAddNegative : I18N.M25AutoAnswerAddPositive, patientId: patientId, externalId: libId, reSeponateLinkedIfSeponationIsNeeded: !resept.RemoteItem.ItemIsHeadWhenLinking, linkCheckBackwards: isLibResponsible, singlem25: false, linkedVibWithNewRfId: isLibResponsible);
                                }
                                else
                                {
                                    multidoseHandler.RejectProposedChangesToPrescription(id, questionId, I18N.M25AutoAnswerAddNegative);
                                }
                                resept.LocalItem.Processed = true;
                                continue;
                            }
                            // For a question status a chosen row keeps the item, while an unchosen
                            // one stops it.
                            if (status == MultidoseProposedLibStatus.Question)
                            {
                                if (resept.RemoteItem.ExecuteOperation)
                                {
                                    continue;
                                }
                                
                                reseptStopper.Stop(id, I18N.M25AutoAnswerStopPrescription, CodingSystems.SeponeringReasonM25.Other, clock.Today, isClimaticStopped: true, recallReason: RecallReasonCodes.LibUpdate);
                                resept.LocalItem.Processed = true;
                                continue;
                            }
                            // Renewal is accepted when chosen; otherwise the item is stopped and
                            // the renewal rejected. The item must carry a ShouldBeRenewed question
                            // for First to succeed.
                            if (status == MultidoseProposedLibStatus.Renew)
                            {
                                var questionId = localItem.Questions.First(y => y.Type?.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed.V).Id;
                                if (resept.RemoteItem.ExecuteOperation)
                                {
                                    multidoseHandler.AcceptProposedChangesToPrescription(id, Guid.Empty, I18N.M25AutoAnswerRenewPositive);
                                }
                                else
                                {
                                    reseptStopper.Stop(id, I18N.M25AutoAnswerStopPrescription, CodingSystems.SeponeringReasonM25.Other, clock.Today, isClimaticStopped: true, recallReason: RecallReasonCodes.LibUpdate);
                                    multidoseHandler.RejectProposedChangesToPrescription(id, questionId, I18N.M25AutoAnswerRenewNegative);
                                }
                                resept.LocalItem.Processed = true;
                                continue;
                            }
                            // Only Stop remains; any other status leaves the row unprocessed.
                            if (status != MultidoseProposedLibStatus.Stop)
                            {
                                continue;
                            }
                            // An unchosen row accepts the proposed stop. A chosen one keeps the
                            // item but is still marked processed.
                            var stopQuestionId = localItem.Questions.First(y => y.Type?.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped.V).Id;
                            if (!resept.RemoteItem.ExecuteOperation)
                            {
                                multidoseHandler.AcceptProposedChangesToPrescription(id, stopQuestionId, I18N.M25AutoAnswerStopPrescription);
                            }
                            resept.LocalItem.Processed = true;
                            continue;
                        }
                    }
                }
                // A local-only row that was chosen stops the item after persisting it.
                if (!resept.LocalItem.IsEmpty && resept.RemoteItem.IsEmpty)
                {
                    if (resept.LocalItem.ExecuteOperation)
                    {
                        if (resept.LocalItem.VibItemId != null)
                        {
                            var vibItem = vibItemRepository.LoadVibItemById(resept.LocalItem.VibItemId.Value, false);
                            vibItemRepository.Update(vibItem, VibItemUpdateFlags.None, true, true);
                            reseptStopper.Stop(resept.LocalItem.VibItemId.Value, I18N.M25AutoAnswerStopPrescription, CodingSystems.SeponeringReasonM25.Other, clock.Today, isClimaticStopped: true, recallReason: RecallReasonCodes.LibUpdate);
                            resept.LocalItem.Processed = true;
                        }
                    }
                }
                else if (resept.LocalItem.VibItemId != null)
                {
                    var localItem = vibItemRepository.LoadVibItemById(resept.LocalItem.VibItemId.Value, false);
                    // The remote questions are cast back to Sporsmal so they can be merged with
                    // ProcessQuestions.
                    var lastQuestions = resept.RemoteItem.Questions.Select(q => (Sporsmal)q).ToList();
                    if (localItem != null)
                    {
                        // For a responsible institution new remote questions are merged first, and
                        // the head of chain is reloaded so the question lookup below sees them.
                        if (isLibResponsible && ProcessQuestions(localItem, lastQuestions))
                        {
                            MultidoseProposedLibStatus.SetMultidoseStatus(localItem);
                            vibItemRepository.Update(localItem, VibItemUpdateFlags.AllowUndo);
                            localItem = vibItemRepository.LoadHeadOfHistoryChain(localItem.HistoryGroupId);
                        }
                    }
                    // Asked to create the question if missing, so a question id is usually
                    // available for the answers below.
                    var lastQuestion = MultidoseProposedLibStatus.GetMultidoseQuestion(localItem, creteIfMissing: true);
                    var questionId = lastQuestion == null ? (Guid?)null : lastQuestion.Id;

                    // A remote stop against an unflagged local item stops it when chosen;
                    // otherwise it is rejected. Answers are sent only when the institution is
                    // responsible.
                    if (resept.LocalItem.Status == null && resept.RemoteItem.Status == MultidoseProposedLibStatus.Stop) 
                    {
                        if (resept.LocalItem.ExecuteOperation)
                        {

                            reseptStopper.Stop(resept.LocalItem.VibItemId.Value, I18N.M25AutoAnswerStopPrescription, CodingSystems.SeponeringReasonM25.Other, clock.Today, isClimaticStopped: true, recallReason: RecallReasonCodes.LibUpdate);
                            if (questionId != null)
                            {
                                if (isLibResponsible)
                                {
                                    multidoseHandler.AcceptProposedChangesToPrescription(resept.LocalItem.VibItemId.Value, questionId.Value, I18N.M25AutoAnswerStopPrescription);
                                }
                            }
                        } 
                        else
                        {
                            if (questionId != null)
                            {
                                if (isLibResponsible)
                                {
                                    multidoseHandler.RejectProposedChangesToPrescription(resept.LocalItem.VibItemId.Value, questionId.Value, I18N.M25AutoAnswerStopNegative); 
                                }
                            }
                        }
                        resept.LocalItem.Processed = true;
                    }
                    else if (resept.LocalItem.Status == null && resept.RemoteItem.Status == MultidoseProposedLibStatus.Change && localItem != null) //handle modified med - one part of resept id is new
                    {
                        var remote = (EnkeltoppforingLIB)resept.RemoteItem.Enkeltoppforing;
                        if (resept.RemoteItem.ExecuteOperation)
                        {
                            var vibitems = vibItemRepository.LoadVibItemChainForM25(localItem.HistoryGroupId);
                            // A new ReseptId for the same ExternalId, unknown to both the item and
                            // its chain, creates a new item. It is linked with a positive renewal
                            // answer.
                            if (localItem.ExternalId.HasValue && remote.Id == localItem.ExternalId.ToString() && remote.ReseptId != localItem.RfId &&
                                !(localItem.NewReseptId != null && String.Compare(remote.ReseptId, localItem.NewReseptId.Value.ToString(), true) == 0) && 
                                !vibitems.Any(z => z.RfId == remote.ReseptId || (z.NewReseptId != null && String.Compare(remote.ReseptId, z.NewReseptId.Value.ToString(), true) == 0))
                                )
                                {
                                    var nv = CreateVibItemFromEnkeltoppforingVib(new List<EnkeltoppforingLIB>() { remote }, patientId, isLibResponsible, false, false);
                                    var newVibitem = nv.First();
                                    
                                    linkVibItems.LinkToVibItem(resept.LocalItem.VibItemId.Value, newVibitem.Id, acceptProposedChangesToPrescription: true, recallPreviousVersion: questionId, autoAnswer: I18N.M25AutoAnswerRenewPositive, patientId: patientId, externalId: localItem.ExternalId, reSeponateLinkedIfSeponationIsNeeded: false, linkCheckBackwards: isLibResponsible, singlem25: false, linkedVibWithNewRfId: isLibResponsible);
                                }
                                else if (remote.ReseptId == localItem.RfId || (localItem.NewReseptId != null && String.Compare(remote.ReseptId, localItem.NewReseptId.Value.ToString(), true) == 0))
                                {
                                    UpdateVibItemWithChanges(remote, localItem);
                                    MultidoseProposedLibStatus.SetMultidoseStatus(localItem);
                                    vibItemRepository.Update(localItem, VibItemUpdateFlags.AllowUndo | VibItemUpdateFlags.PersistM1Document);
                                    // An imported prescription is then renewed through its state
                                    // machine, and earlier versions are recalled as a renewal.
                                    if (localItem.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription)
                                    {
                                        var newVibItem = vibItemBuilder.CreateNewVibItem(localItem.PatientId, localItem.PrescriptionType, localItem.PrescriptionProperties.Clone(), localItem.AntiCoagulantDosingProperties,
                                                                                         reseptGenerator.NewResept(localItem.M1ConvertedClone), localItem, -1, false, null, null, null, false, null, false, false);
                                        var stateMachineActions = stateMachineProvider.GetStateMachineForItem(newVibItem);
                                        stateMachineActions.Save(false, RecallReasonCodes.Renewal, CodingSystems.ItemSource.M25);
                                        previousVersionsRecaller.RecallPreviousVersionsIfNeeded(stateMachineActions.Item, "Fornyelse", RecallReasonCodes.Renewal);
                                    }
                                } 
                        }
                        else if (isLibResponsible && remote.ReseptId != localItem.RfId)
                        {
                            RejectLine(remote, patientId);
                        }
                        resept.LocalItem.Processed = true;
                    }
                    else if (resept.LocalItem.Status == null && resept.RemoteItem.Status == MultidoseProposedLibStatus.Renew && questionId != null && isLibResponsible != false)
                    {
                        if (resept.RemoteItem.ExecuteOperation)
                        {
                            multidoseHandler.AcceptProposedChangesToPrescription(resept.LocalItem.VibItemId.Value, questionId.Value, I18N.M25AutoAnswerRenewPositive, resept.LocalItem.HistoryGroupId);
                        }
                        else
                        {
                            multidoseHandler.RejectProposedChangesToPrescription(resept.LocalItem.VibItemId.Value, questionId.Value, I18N.M25AutoAnswerRenewNegative);
                        }
                        resept.LocalItem.Processed = true;
                    } 
                    else if (resept.RemoteItem.Status == null && resept.LocalItem.Status == MultidoseProposedLibStatus.Stop)
                    {
                        continue;
                    } 
                    else if (resept.RemoteItem.Status == MultidoseProposedLibStatus.Stop && resept.LocalItem.Status == MultidoseProposedLibStatus.Stop && questionId != null) // both stopped
                    {
                        if (isLibResponsible)
                        {
                            if(resept.RemoteItem.ExecuteOperation && resept.LocalItem.HistoryGroupId != null)
                            {
                                var lastLocalVibItemInTreatment = vibItemRepository.LoadHeadOfHistoryChain(resept.LocalItem.HistoryGroupId.Value);
                                multidoseHandler.RejectProposedChangesToPrescription(lastLocalVibItemInTreatment.Id, questionId.Value, I18N.M25AutoAnswerStopNegative);
                            }
                            else
                            {
                                multidoseHandler.AcceptProposedChangesToPrescription(resept.LocalItem.VibItemId.Value, questionId.Value, I18N.M25AutoAnswerStopPrescription);
                            }
                            resept.LocalItem.Processed = true;
                        }
                    }
                }
            }

            // Cleared after every row has been handled, whatever the outcome.
            patientRepository.SetPatientPendingAction(patientId, CodingSystems.PatientPendingActions.LibSamstemming, false);

            return result;
        }

        /// <summary>
        /// Undoes what harmonization applied. Created remote items are undone and their answers
        /// removed. Processed local items are undone, and an Undo that returns a different item id
        /// is reported as (true, old id, new id). Cave rows are reactivated or deleted.
        /// </summary>
        public IEnumerable<Tuple<bool, Guid, Guid>> RevertMultidoseVibItemOperation(MultidoseComparerItem result, Guid patientId, bool revertNewItemsFromM25)
        {
            var revertedVibItemsIds = new List<Tuple<bool, Guid, Guid>>();

            foreach (var resept in result.Resepts)
            {
                if (resept.LocalItem.IsEmpty && !resept.RemoteItem.IsEmpty)
                {
                    // Rows that received a local item are reverted unless they were executed
                    // inserts.
                    if (resept.RemoteItem.VibItemId != null && resept.RemoteItem.HistoryGroupId != null && (resept.RemoteItem.Operation != MultidoseVibItemOperations.Insert || !resept.RemoteItem.ExecuteOperation))
                    {
                        vibItemRepository.Undo(resept.RemoteItem.VibItemId.Value, revertNewItemsFromM25);
                        vibItemRepository.RemoveAnswers(resept.RemoteItem.HistoryGroupId.Value);
                        vibItemRepository.MarkUndelete(resept.RemoteItem.VibItemId.Value);
                        continue;
                    }
                }
                if (resept.LocalItem.Processed)
                {
                    if (resept.LocalItem.VibItemId != null)
                    {
                        var vibItem = vibItemRepository.Undo(resept.LocalItem.VibItemId.Value, true);
                        if (vibItem != null)
                        {
                            if (resept.LocalItem.VibItemId.Value != vibItem.Id)
                            {
                                revertedVibItemsIds.Add(new Tuple<bool, Guid, Guid>(true, resept.LocalItem.VibItemId.Value, vibItem.Id));
                            }
                        }
                    }
                }
            }
            // Any executed local cave row is made active again, and any executed remote row is
            // deleted.
            foreach (var cave in result.Cave)
            {
                if (cave.LocalItem != null && cave.LocalItem.ExecuteOperation && cave.LocalItem.ExecuteOperation)
                {
                    caveRepository.MakeCaveActive(cave.LocalItem.CaveId);
                }
                if (cave.RemoteItem != null && cave.RemoteItem.ExecuteOperation)
                {
                    caveRepository.DeleteCave(cave.RemoteItem.CaveInfo, patientId);
                }
            }

            return revertedVibItemsIds;
        }

        /// <summary>
        /// Sets the remote row's status from the line's open questions, checked in a fixed order:
        /// include (only without a local item), stop, renew, other. If any question is open, the
        /// Seponering is ignored. For example, an open OtherQuestion plus a past Seponering yields
        /// Question, not Stop.
        /// </summary>
        private void GetRemoteItemStatus(EnkeltoppforingLIB eVib, MultidoseVibItem remote)
        {
            if (eVib.Sporsmal != null && eVib.Sporsmal.Any(y => y.Svar == null))
            {
                if (eVib.Sporsmal.Any(y => y.Svar == null && y.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V))
                {
                    if (remote.LocalItem == null || remote.LocalItem.IsEmpty)
                    {
                        remote.RemoteItem.Status = MultidoseProposedLibStatus.New;
                        return;
                    }
                }
                if (eVib.Sporsmal.Any(y => y.Svar == null && y.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped.V))
                {
                    remote.RemoteItem.Status = MultidoseProposedLibStatus.Stop;
                    return;
                }

                if (eVib.Sporsmal.Any(y => y.Svar == null && y.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed.V))
                {
                    remote.RemoteItem.Status = MultidoseProposedLibStatus.Renew;
                    remote.RemoteItem.Operation = MultidoseVibItemOperations.Update;
                    return;
                }
                if (eVib.Sporsmal.Any(y => y.Svar == null && y.Kode.V == CodingSystems.PrescriptionQuestionTypes.OtherQuestion.V))
                {
                    remote.RemoteItem.Status = MultidoseProposedLibStatus.Question;
                }
                return;
            }
            // With no open questions, a past Seponering marks the row as stopped with no
            // operation.
            if (eVib.Seponering != null && eVib.Seponering.Tidspunkt < clock.Now)
            {
                remote.RemoteItem.Status = MultidoseProposedLibStatus.Stop;
                remote.RemoteItem.Operation = MultidoseVibItemOperations.None;
            }
        }

        /// <summary>
        /// Merges incoming Sporsmal into the item's questions and returns whether anything changed.
        /// Questions are added only when not already present, with automatic answers for some
        /// types. With no incoming questions, only unsent MessageFromDoctor entries are kept.
        /// </summary>
        private bool ProcessQuestions(VibItem vibItem, IList<Sporsmal> sporsmal)
        {
            var reportChange = false;
            if (sporsmal != null && sporsmal.Any())
            {
                if (vibItem.Questions == null)
                {
                    vibItem.Questions = new List<PrescriptionQuestion>();
                }
                else if (sporsmal.Any(s => s.SourceInfo != null && s.SourceInfo.V == CodingSystems.MessageType.MessageTypeM252().V))
                {
                    // When a question has the M252 SourceInfo, answered local questions are kept
                    // only if some incoming question matches them, ignoring answers.
                    vibItem.Questions = vibItem.Questions.Where(q => q.Answer == null || sporsmal.Any(s => QuestionsAndOrAnswersAreEqual(q, s, compareAnswers: false))).ToList();
                }
                // Answers are compared only for MessageFromDoctor, so an answered doctor message
                // counts as new and replaces its unanswered copy below.
                var sporsmalsToProcess = sporsmal.Where(q => !vibItem.Questions.Any(z => QuestionsAndOrAnswersAreEqual(z, q, compareAnswers: z.Type.V == CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V )));
                
                foreach (var prescriptionQuestion in sporsmalsToProcess)
                {
                    var pQ = new PrescriptionQuestion
                    {
                        Id = SequentialGuid.NewGuid(),
                        Type = prescriptionQuestion.Kode,
                        Comment = !string.IsNullOrWhiteSpace(prescriptionQuestion.Merknad) ? prescriptionQuestion.Merknad : null,
                        Timestamp = prescriptionQuestion.Tidspunkt == DateTime.MinValue ? (DateTime?) clock.Now : prescriptionQuestion.Tidspunkt,
                        Institution = prescriptionQuestion.Mottaker,
                        Pharmacy = prescriptionQuestion.Stiller,
                        Sent =
                            prescriptionQuestion.Kode.V == CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V &&
                            prescriptionQuestion.Svar != null,
                        Answer = prescriptionQuestion.Svar != null
                            ? new PrescriptionAnswer
                                {
                                    Comment = prescriptionQuestion.Svar.Merknad,
                                    Type =
                                        CodingSystems.PrescriptionAnswerTypes.FromValue(
                                            prescriptionQuestion.Svar.Kode.V)
                                }
                            : null
                    };
                    // A renewal question arriving while the item is M1Pending is answered
                    // ItemRenewed at once.
                    if (prescriptionQuestion.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed.V && vibItem.CurrentState == VibItemStates.M1Pending)
                    {
                        pQ.Answer = GetAnswer(CodingSystems.PrescriptionAnswerTypes.ItemRenewed);
                    }
                    // An include question on an item with no status, or a Handled one, is answered
                    // ItemAddedToVib.
                    if (prescriptionQuestion.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V)
                    {
                        if (vibItem.MultidoseStatus == null || vibItem.MultidoseStatus == MultidoseProposedLibStatus.Handled)
                        {
                            pQ.Answer = GetAnswer(CodingSystems.PrescriptionAnswerTypes.ItemAddedToVib);
                        }
                    }
                    if (pQ.Type.V == CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V && prescriptionQuestion.Svar != null)
                    {
                        PrescriptionQuestion messageForDoctor = vibItem.Questions.FirstOrDefault(q => QuestionsAndOrAnswersAreEqual(q, prescriptionQuestion, compareAnswers: false));
                        if (messageForDoctor != null)
                        {
                            vibItem.Questions.Remove(messageForDoctor);
                        }
                    }
                    vibItem.Questions.Add(pQ);
                    reportChange = true;
                }
            }
            else if (vibItem.Questions != null && vibItem.Questions.Any())
            {
                // Always reports a change when local questions existed, even if the filter keeps
                // all of them.
                vibItem.Questions = vibItem.Questions.Where(x => x.Type?.V == CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V && !x.Sent.GetValueOrDefault(false)).ToList();
                reportChange = true;
            }
            return reportChange;

        }

        /// <summary>
        /// Builds a reply copy of the line that repeats its fields with a single Sporsmal. That
        /// Sporsmal is the include question answered ItemNotAddedToVib, or else a MessageFromDoctor
        /// with the generic comment. As a side effect, a null or empty Sporsmal on the original
        /// becomes an empty list.
        /// </summary>
        private EnkeltoppforingLIB CreateAddQuestionWithNegativeReply(EnkeltoppforingLIB m25Item, Guid patientId)
        {

            var modifiedM25Item = new EnkeltoppforingLIB
                {
                    Id = m25Item.Id,
                    ReseptId = m25Item.ReseptId,
                    Type = m25Item.Type,
                    DatoOppstart = m25Item.DatoOppstart,
                    ReseptDokLegemiddelB64 = m25Item.ReseptDokLegemiddelB64,
                    SistEndret = m25Item.SistEndret,
                    MedEndring = m25Item.MedEndring,
                    Rolle = m25Item.Rolle,
                    Sporsmal = new List<Sporsmal>(),
                    Seponering = m25Item.Seponering,
                    SisteUtlevering = m25Item.SisteUtlevering,
                    UtlopsdatoResept = m25Item.UtlopsdatoResept,
                    InngarMultidose = m25Item.InngarMultidose
                };
            if (m25Item.Sporsmal == null || !m25Item.Sporsmal.Any())
            {
                m25Item.Sporsmal = new List<Sporsmal>();
            }
            var question = m25Item.Sporsmal.FirstOrDefault(x => x.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V);
            if (question != null)
            {
                modifiedM25Item.Sporsmal.Add(new Sporsmal
                    {
                        Kode = question.Kode,
                        Merknad = question.Merknad,
                        Mottaker = question.Mottaker,
                        Stiller = question.Stiller,
                        Tidspunkt = question.Tidspunkt,
                        Svar = new Sporsmal.SvarLocalType
                            {
                                Kode = CodingSystems.PrescriptionAnswerTypes.ItemNotAddedToVib
                            }
                    });
            }
            else
            {
                // Without a current institution, the patient's multidose doctor HerId is used, or
                // an empty string if neither exists.
                string herId = string.Empty;
                var inst = institutionInformation.GetCurrentInstitution();
                if (inst == null)
                {
                    var pat = patientRepository.GetPatientById(patientId);
                    herId = pat != null && pat.CurrentMultidoseDoctor != null ? pat.CurrentMultidoseDoctor.HerId : string.Empty;
                }
                else
                {
                    herId = inst.HerId;
                }

                modifiedM25Item.Sporsmal.Add(new Sporsmal
                    {
                        Kode = CodingSystems.PrescriptionQuestionTypesKodeverk.MessageFromDoctor,
                        Merknad = CodingSystems.PrescriptionGenericCommentForType5Question,
                        Stiller = herId,
                        Tidspunkt = clock.Now
                    });
            }

            return modifiedM25Item;
        }

        /// <summary>
        /// Accepted is true only for ItemAddedToVib, ItemStopped and ItemRenewed.
        /// </summary>
        private PrescriptionAnswer GetAnswer(CodedValue type)
        {
            var answer = new PrescriptionAnswer
            {
                Type = type,
                Comment = null,
                Timestamp = clock.Now,
                Accepted = (type == CodingSystems.PrescriptionAnswerTypes.ItemAddedToVib || type == CodingSystems.PrescriptionAnswerTypes.ItemStopped || type == CodingSystems.PrescriptionAnswerTypes.ItemRenewed)
            };
            return answer;
        }

        /// <summary>
        /// Compares a local question with an incoming one. Known types compare Type, Comment and
        /// Timestamp to the second, while a type outside the kodeverk always counts as equal. When
        /// answers are compared, they must be both absent, or both present with the same Kode and
        /// Merknad.
        /// </summary>
        private bool QuestionsAndOrAnswersAreEqual(PrescriptionQuestion prescriptionQuestion, Sporsmal sporsmal, bool compareAnswers = true)
        {
            var questionsEqual = CodingSystems.PrescriptionQuestionTypesKodeverk.All.Contains(prescriptionQuestion.Type) ? prescriptionQuestion.Type.V == sporsmal.Kode.V && prescriptionQuestion.Comment == sporsmal.Merknad && prescriptionQuestion.Timestamp != null && DateTimeComparer.EqualsToSeconds(prescriptionQuestion.Timestamp.Value, sporsmal.Tidspunkt) : true;
               
            if (compareAnswers)
            {
                // The XOR is true when exactly one answer is missing, so the negation means both
                // missing or both present.
                var bothAreNotNull = !(prescriptionQuestion.Answer == null ^ sporsmal.Svar == null);
                if (bothAreNotNull && prescriptionQuestion.Answer != null && sporsmal.Svar != null )
                {
                    bothAreNotNull &= prescriptionQuestion.Answer.Type.V == sporsmal.Svar.Kode.V;
                    bothAreNotNull &= prescriptionQuestion.Answer.Comment == sporsmal.Svar.Merknad;
                }
                questionsEqual = questionsEqual && bothAreNotNull;
            }
            
            return questionsEqual;
        }

        /// <summary>
        /// Copies Antall, Mengde, Bruksomrade, DosVeiledEnkel, RefKode, RefHjemmel and Reiterasjon
        /// from the remote document into a clone of the item's M1, then stores it with UpdateM1.
        /// Nothing happens without remote content or a single Resept document.
        /// </summary>
        private void UpdateVibItemWithChanges(EnkeltoppforingLIB enkeltoppforingVib, VibItem vibItem)
        {
            if (enkeltoppforingVib.ReseptDokLegemiddelB64 != null)
            {
                var reseptDokLegemiddelFromVib = (FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel)converter.ConvertDocument(XElement.Parse(Encoding.UTF8.GetString(enkeltoppforingVib.ReseptDokLegemiddelB64)));
                var m1 = vibItem.M1ConvertedClone;
                if (m1.ExistsSingleDocumentOfType<FM.Common.DataModel.M1.V2013_10_08.Resept>())
                {
                    var reseptDokLegemiddelLocal = m1.FindSingleDocument<FM.Common.DataModel.M1.V2013_10_08.Resept>();
                    reseptDokLegemiddelLocal.ReseptDokLegemiddel.Antall = reseptDokLegemiddelFromVib.Antall;
                    reseptDokLegemiddelLocal.ReseptDokLegemiddel.Mengde = reseptDokLegemiddelFromVib.Mengde;
                    reseptDokLegemiddelLocal.ReseptDokLegemiddel.Forskrivning.Bruksomrade = reseptDokLegemiddelFromVib.Forskrivning.Bruksomrade;
                    reseptDokLegemiddelLocal.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel = reseptDokLegemiddelFromVib.Forskrivning.DosVeiledEnkel;
                    reseptDokLegemiddelLocal.ReseptDokLegemiddel.RefKode = reseptDokLegemiddelFromVib.RefKode;
                    reseptDokLegemiddelLocal.ReseptDokLegemiddel.RefHjemmel = reseptDokLegemiddelFromVib.RefHjemmel;
                    reseptDokLegemiddelLocal.ReseptDokLegemiddel.Reiterasjon = reseptDokLegemiddelFromVib.Reiterasjon;

                    // RefKode and Dssn on PrescriptionProperties are kept in line with the copied
                    // document.
                    vibItem.PrescriptionProperties.RefKode = reseptDokLegemiddelFromVib.RefKode;
                    vibItem.PrescriptionProperties.Dssn = reseptDokLegemiddelFromVib.Forskrivning.DosVeiledEnkel;

                    
                    
                    vibItem.UpdateM1(m1);
                }
            }
        }

        /// <summary>
        /// Returns true, and sets MultidoseStatus to Change, when the remote content differs from
        /// the local prescription. reportAsChange holds "everything equal", so a missing remote
        /// document counts as equal and returns false.
        /// </summary>
        private bool ReportChangesToVibIfAny(EnkeltoppforingLIB enkeltoppforingVib, VibItem vibItem)
        {
            var reportAsChange = true;
            if (enkeltoppforingVib.ReseptDokLegemiddelB64 != null)
            {
                FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel localDoses = vibItem.Prescription.ReseptDokLegemiddel;
                FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel remoteDoses = (FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel)converter.ConvertDocument(XElement.Parse(Encoding.UTF8.GetString(enkeltoppforingVib.ReseptDokLegemiddelB64)));
                // The compared fields are checked only after the product identity matches.
                reportAsChange = CompareMedications(remoteDoses.Forskrivning, localDoses.Forskrivning);
                if (reportAsChange)
                {
                    reportAsChange = BothAreNullOrEqual(remoteDoses.Antall, localDoses.Antall)
                                    && BothAreNullOrEqual(remoteDoses.Mengde, localDoses.Mengde)
                                    && BothAreNullOrEqual(remoteDoses.Forskrivning.Bruksomrade, localDoses.Forskrivning.Bruksomrade)
                                    && BothAreNullOrEqual(remoteDoses.RefHjemmel, localDoses.RefHjemmel)
                                    && BothAreNullOrEqual(remoteDoses.RefKode, localDoses.RefKode)
                                    && BothAreNullOrEqual(remoteDoses.Reiterasjon, localDoses.Reiterasjon)
                                    && BothAreNullOrEqual(remoteDoses.Forskrivning.DosVeiledEnkel, localDoses.Forskrivning.DosVeiledEnkel);
                }
            }

            if (!reportAsChange)
            {
                vibItem.MultidoseStatus = MultidoseProposedLibStatus.Change;
            }

            return !reportAsChange;
        }

        /// <summary>
        /// The first product kind present on both sides decides the result, checked in order:
        /// Merkevare, then Virkestoff, then pakning. A kind present on one side only means
        /// different; none present means equal. For example, equal Merkevare ids return true even
        /// if the Virkestoff differs.
        /// </summary>
        private static bool CompareMedications(FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning remote, FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning local)
        {
            if (remote.LegemiddelMerkevare != null && local.LegemiddelMerkevare != null)
            {
                return BothAreNullOrEqual(remote.LegemiddelMerkevare.Id, local.LegemiddelMerkevare.Id);
            }
            if ((remote.LegemiddelMerkevare != null && local.LegemiddelMerkevare == null) || (remote.LegemiddelMerkevare == null && local.LegemiddelMerkevare != null))
            {
                return false;
            }
            if (remote.LegemiddelVirkestoff != null && local.LegemiddelVirkestoff != null)
            {
                return BothAreNullOrEqual(remote.LegemiddelVirkestoff.Id, local.LegemiddelVirkestoff.Id);
            }
            if ((remote.LegemiddelVirkestoff != null && local.LegemiddelVirkestoff == null) || (remote.LegemiddelVirkestoff == null && local.LegemiddelVirkestoff != null))
            {
                return false;
            }
            if (remote.Legemiddelpakning != null && local.Legemiddelpakning != null)
            {
                return BothAreNullOrEqual(remote.Legemiddelpakning.Varenr, local.Legemiddelpakning.Varenr);
            }
            if ((remote.Legemiddelpakning != null && local.Legemiddelpakning == null) || (remote.Legemiddelpakning == null && local.Legemiddelpakning != null))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Both present compare with Equals, exactly one present is a difference, and both null
        /// count as equal.
        /// </summary>
        private static bool BothAreNullOrEqual(FM.Common.DataModel.Stds.CV rCv, FM.Common.DataModel.Stds.CV sCv)
        {
            if (rCv != null && sCv != null)
            {
                return rCv.Equals(sCv);
            }
            if ((rCv == null && sCv != null) || (rCv != null && sCv == null))
            {
                return false;
            }
            return true;
        }

        private static bool BothAreNullOrEqual(IComparable r, IComparable s)
        {
            if (r != null && s != null)
            {
                return r.Equals(s);
            }
            return true;
        }

        /// <summary>
        /// Creates and saves VibItems for the given lines, then reloads them by id. Only items
        /// actually saved are returned, and no input gives an empty list.
        /// </summary>
        private IEnumerable<VibItem> CreateVibItemFromEnkeltoppforingVib(IEnumerable<EnkeltoppforingLIB> items, Guid patientId, bool isLibAnsvarlig, bool forceNewTreatment = false, bool setStatus = true)
        {
            var mdResepts = new List<MultidoseResept>();
            items.ToList().ForEach(x => mdResepts.Add(CreateMultidoseResept(x, setStatus)));

            if (mdResepts.Any())
            {
                var savedPrescriptions = SavePrescriptionsForPatientFromEnkeltoppforingVib(patientId, mdResepts, forceNewTreatment, isLibAnsvarlig, setStatus);
                return vibItemRepository.LoadVibItemsByIds(savedPrescriptions);
            }

            return new List<VibItem>();
        }

        /// <summary>
        /// Converts a line into a MultidoseResept. TreatmentId is the parsed line Id. Rolle must be
        /// non-null, and the first Prescriber role with an HprId names the prescriber. Without
        /// incoming questions, setStatus adds a single ProposedToAddWithoutQuestion placeholder;
        /// otherwise the list is empty. Incoming questions are mapped without their answers, and a
        /// MinValue time becomes now.
        /// </summary>
        public MultidoseResept CreateMultidoseResept(EnkeltoppforingLIB eVib, bool setStatus)
        {
            var role =
                eVib.Rolle.Where(r => r.Rolle1 != null && r.Rolle1.V == CodingSystems.RoleToPatientM25.Prescriber.V && r.Helseperson != null && r.Helseperson.HprId != null)
                    .FirstOrDefault();
            var res = new MultidoseResept
                {
                    Id = eVib.ReseptId,
                    Type = CodingSystems.VibItemTypeM25.FromValue(eVib.Type.V),
                    ReseptDokLegemiddel = (FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel) converter.ConvertDocument(XElement.Parse(Encoding.UTF8.GetString(eVib.ReseptDokLegemiddelB64))),
                    TreatmentId = Guid.Parse(eVib.Id),
                    TreatmentStart = eVib.DatoOppstart,
                    PrescriptionDate = eVib.SistEndret,
                    Questions = eVib.Sporsmal == null || !eVib.Sporsmal.Any() 
                        ? setStatus ? new List<PrescriptionQuestion>
                            { 
                                new PrescriptionQuestion
                                    { 
                                        Id = SequentialGuid.NewGuid(), 
                                        Type = CodingSystems.PrescriptionQuestionTypes.ProposedToAddWithoutQuestion.ToQuestionType() 
                                    } 
                            }
                    : new List<PrescriptionQuestion>()
                    : eVib.Sporsmal.Select(y => new PrescriptionQuestion
                        {
                            Id = SequentialGuid.NewGuid(), 
                            Type = CodingSystems.PrescriptionQuestionTypesKodeverk.All.FirstOrDefault(z => z.V == y.Kode.V), 
                            Comment = !string.IsNullOrEmpty(y.Merknad) ? y.Merknad : null, 
                            Timestamp = y.Tidspunkt != DateTime.MinValue ? y.Tidspunkt : (DateTime?)clock.Now,
                            Institution = y.Mottaker,
                            Pharmacy = y.Stiller
                        }).ToList(),
                    Prescriber = role != null ? new Prescriber(FormatFullName.GetFullName(role.Helseperson.Fornavn, String.Empty, role.Helseperson.Etternavn, serverConfiguration.ShowLastNameFirstInFullName), role.Helseperson.HprId.Id) : null
                };

            return res;
        }

        /// <summary>
        /// Saves each converted item through its state machine and returns the saved ids. Saving
        /// stops at the first item that cannot be saved, so later items are neither saved nor
        /// returned. Returns null for an empty list or an empty patient id.
        /// </summary>
        private IEnumerable<Guid> SavePrescriptionsForPatientFromEnkeltoppforingVib(Guid patientId, List<MultidoseResept> prescriptions, bool forceNewTreatment, bool isLibAnsvarlig, bool setStatus = true)
        {
            if (prescriptions == null || !prescriptions.Any() || patientId == Guid.Empty)
            {
                return null;
            }
            var vibItems = ConvertMultidosePrescriptionsToVibItems(prescriptions.Select(x => new Tuple<Guid, MultidoseResept>(patientId, x)), isLibAnsvarlig, forceNewTreatment, setStatus).ToList();

            var savedPrescriptions = new List<Guid>();
            foreach (var vibItem in vibItems)
            {
                var stateMachineActions = stateMachineProvider.GetStateMachineForItem(vibItem);
                if (!stateMachineActions.CanSave)
                {
                    break;
                }
                stateMachineActions.Save(true, RecallReasonCodes.LibUpdate, CodingSystems.ItemSource.M25);
                savedPrescriptions.Add(vibItem.Id);
            }
            return savedPrescriptions;
        }

        /// <summary>
        /// Returns RegistrationOnly when any present product form has the Reseptgruppe K code, and
        /// ImportedPrescription otherwise, including when the document or its Forskrivning is
        /// missing.
        /// </summary>
        public CodedString GetPrescriptionTypeFromMultidoseResept(MultidoseResept resept)
        {
            if (resept != null && resept.ReseptDokLegemiddel != null && resept.ReseptDokLegemiddel.Forskrivning != null)
            {
                if ((resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare != null && resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Reseptgruppe != null && resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Reseptgruppe.V == CodingSystems.PrescriptionGroup.ReseptGruppeK.V)
                   || (resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning != null && resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Reseptgruppe != null && resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Reseptgruppe.V == CodingSystems.PrescriptionGroup.ReseptGruppeK.V)
                   || (resept.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff != null && resept.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.Reseptgruppe != null && resept.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.Reseptgruppe.V == CodingSystems.PrescriptionGroup.ReseptGruppeK.V)
                   || (resept.ReseptDokLegemiddel.Forskrivning.Legemiddeldose != null && resept.ReseptDokLegemiddel.Forskrivning.Legemiddeldose.Reseptgruppe != null && resept.ReseptDokLegemiddel.Forskrivning.Legemiddeldose.Reseptgruppe.V == CodingSystems.PrescriptionGroup.ReseptGruppeK.V)
                   || (resept.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding != null && resept.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding.GetReseptgruppe() == CodingSystems.PrescriptionGroup.ReseptGruppeK)
                   )
                {
                    return CodingSystems.PrescriptionType.RegistrationOnly;
                }
            }
            return CodingSystems.PrescriptionType.ImportedPrescription;
        }

        /// <summary>
        /// Lazy iterator: items are built, and treatments created, only as the caller enumerates.
        /// Both callers in this class call ToList. HistoryGroupId is the line's treatment id.
        /// Questions are copied only for the responsible institution, and Reseptfritt is stored as
        /// UtenResept.
        /// </summary>
        private IEnumerable<VibItem> ConvertMultidosePrescriptionsToVibItems(IEnumerable<Tuple<Guid, MultidoseResept>> patientsAndMultidosePrescriptions, bool isLibAnsvarlig, bool forceNewTreatment = false, bool setStatus = true)
        {
            foreach (var item in patientsAndMultidosePrescriptions)
            {
                var patientId = item.Item1;
                var prescription = item.Item2;
                var patientItem = patientRepository.GetPatientById(patientId);
                var vibItem = vibItemBuilder.CreateNewVibItem(patientId, GetPrescriptionTypeFromMultidoseResept(prescription), null, null,
                                                              reseptGenerator.NewReseptForMultidoseApiPrescriptions(prescription, patientItem), null, -1, true, null, null, null, false, null, false, false);
                vibItem.HistoryGroupId = prescription.TreatmentId;
                vibItem.InVib = true;
                vibItem.PrescriptionProperties.Dssn = vibItem.PrescriptionProperties.Dssn == null ? vibItem.Prescription.ReseptDokLegemiddel != null && vibItem.Prescription.ReseptDokLegemiddel.Forskrivning != null ?  vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel : null : null;
                vibItem.PrescriptionCreateTime = prescription.PrescriptionDate;
                vibItem.TreatmentStartDate = prescription.TreatmentStart;
                if (isLibAnsvarlig)
                {
                    vibItem.Questions = prescription.Questions.ToList();
                }
                vibItem.Prescriber = prescription.Prescriber;
                if (setStatus)
                {
                    MultidoseProposedLibStatus.SetMultidoseStatus(vibItem);
                }
                vibItem.MultidosePrescriptionType = prescription.Type == CodingSystems.VibItemTypeM25.Reseptfritt ? CodingSystems.VibItemTypeM25.UtenResept : prescription.Type;
                // Example: if treatment G already exists, forceNewTreatment moves G into
                // ExternalId and starts a new sequential HistoryGroupId.
                if (forceNewTreatment && vibItemRepository.TreatmentExists(vibItem.HistoryGroupId))
                {
                    vibItem.ExternalId = vibItem.HistoryGroupId;
                    vibItem.HistoryGroupId = SequentialGuid.NewGuid();
                }
                vibItemRepository.CreateTreatmentIfNeeded(vibItem.HistoryGroupId, patientId, vibItem.ExternalId);
                vibItemBuilder.CreateVirkestoffList(vibItem);
                yield return vibItem;
            }
        }

        /// <summary>
        /// Stores the package dates with the current time; a Bestillingsfrist of DateTime.MinValue
        /// is stored as null.
        /// </summary>
        private void ProcessPakkeinfo(Pakkeinfo pakkeInfo, Guid patientId)
        {
            if (pakkeInfo != null)
            {
                patientRepository.UpdatePakkeinfo(pakkeInfo.Bestillingsfrist == DateTime.MinValue ? (DateTime?)null : pakkeInfo.Bestillingsfrist, clock.Now, pakkeInfo.ForsteDoseringsdato, pakkeInfo.SisteDoseringsdato, patientId);
            }
        }

        /// <summary>
        /// Hands each dispense to the state machine of the item whose message id equals the
        /// dispense ReseptId. Returns whether the passed item was among them, in which case it is
        /// reloaded through ref. Callers must continue with the reloaded instance so later updates
        /// do not overwrite the dispense changes.
        /// </summary>
        private bool ProcessSisteUtlevering(IList<SisteUtlevering> sisteUtlevering, ref VibItem vibItem)
        {
            var vibItemAlteredOutsideFlow = false;
            if (sisteUtlevering != null && sisteUtlevering.Any())
            {
                foreach (var dispense in sisteUtlevering)
                {
                    var utlevering = (Utlevering)converter.ConvertDocument(XElement.Parse(Encoding.UTF8.GetString(dispense.UtleveringB64)));
                    if (utlevering != null)
                    {
                        var linkedVibItem = vibItemRepository.LoadVibItemByMessageId(utlevering.ReseptId);
                        if (linkedVibItem != null)
                        {
                            // The dispense is stored as a document first, and its id is passed to
                            // the state machine.
                            var utleveringId = documents.StoreDocument(dispense.ToString(), CodingSystems.MessageType.MessageTypeSisteUtlevering().V);
                            var storedItem = stateMachineProvider.GetStateMachineForItem(linkedVibItem);
                            storedItem.ProcessSisteUtlevering(utleveringId, utlevering, dispense.RefM10);
                            vibItemAlteredOutsideFlow = vibItemAlteredOutsideFlow || linkedVibItem.Id == vibItem.Id;
                        }
                    }
                }

                if (vibItemAlteredOutsideFlow)
                {
                    vibItem = vibItemRepository.LoadVibItemById(vibItem.Id, false);
                }
            }
            return vibItemAlteredOutsideFlow;
        }

        /// <summary>
        /// Adds incoming addresses whose Type the patient lacks and overwrites the fields of ones
        /// already present. Both happen only when the patient's main Address is missing or has a
        /// different Type. For example, an incoming H address with main Address of type P
        /// overwrites the stored H entry, but with main type H it is skipped. The repository is
        /// written only on a change.
        /// </summary>
        private void CompareAndUpdatePatientAddresses(IList<Address> addresses, Guid patientId)
        {
            if (Patient == null)
            {
                Patient = patientRepository.GetPatientById(patientId);
            }

            var updated = false;

            if (Patient.PatientAddress == null || !Patient.PatientAddress.Any())
            {
                Patient.PatientAddress = new List<Address>();
            }

            if (addresses != null && addresses.Any())
            {
                foreach (var item in addresses)
                {
                    if (!Patient.PatientAddress.Any(i => item.Type != null && i.Type.V == item.Type.V))
                    {
                        if (Patient.Patient == null || Patient.Patient.Address == null || (Patient.Patient.Address.Type != null && item.Type != null && (Patient.Patient.Address.Type.V != item.Type.V)))
                        {
                            updated = true;
                            Patient.PatientAddress.Add(item);
                        }
                    }
                    else
                    {
                        if (Patient.PatientAddress.Any(i => item.Type != null && i.Type.V == item.Type.V))
                        {
                            if (Patient.Patient == null || Patient.Patient.Address == null || (Patient.Patient.Address.Type != null && item.Type != null && (Patient.Patient.Address.Type.V != item.Type.V)))
                            {
                                updated = true;
                                var address = Patient.PatientAddress.First(i => i.Type.V == item.Type.V);
                                address.City = item.City;
                                address.Country = item.Country;
                                address.County = item.County;
                                address.PostalCode = item.PostalCode;
                                address.Postbox = item.Postbox;
                                address.StreetAdr = item.StreetAdr;
                            }
                        }
                    }
                }
            }

            if (updated)
            {
                patientRepository.Update(Patient);
            }

        }
    }
}
