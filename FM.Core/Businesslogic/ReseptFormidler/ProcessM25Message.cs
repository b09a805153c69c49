/*
 * Reconciles lib items that arrive through an M25 message against the patient's locally stored vib
 * items, and updates the repositories and the lookup response to match. Process walks each
 * external pair marked FromM25 and takes one of three paths: create or update the matching local
 * item, reject the line by storing a stopped duplicate prescription, or, for a pair already linked
 * to a local item, answer its questions or record its stop. Items changed along the way are
 * collected and wrapped onto the response, and NeedsLibRefresh is raised when repository state
 * changes. Private helpers compare question sets and doctor-message answer counts to decide
 * whether an incoming line is a plain update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using FM.Core.Businesslogic.MultidoseHandlers;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.Repositories;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    /// <summary>
    /// All collaborators are injected and held in readonly fields, so the instance carries no
    /// per-call state between Process calls.
    /// </summary>
    public class ProcessM25Message : IProcessM25Message
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IPatientRepository patientRepository;
        private readonly IClock clock;
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly IInstitutionInformation institutionInformation;
        private readonly IProcessAndAutomaticallyAnswerQuestions processAndAutomaticallyAnswerQuestions;
        private readonly IWrapVibItemsIntoVibItemInfo vibItemsInfoWrapper;
        private readonly ICreateVibItemFromEnkeltoppforingVib createVibItemFromEnkeltoppforingVib;
        private readonly IServerConfiguration serverConfiguration;

        public ProcessM25Message(IVibItemRepository vibItemRepository, IPatientRepository patientRepository, IClock clock, IM25MessagesRepository m25MessagesRepository, 
            IInstitutionInformation institutionInformation, IProcessAndAutomaticallyAnswerQuestions processAndAutomaticallyAnswerQuestions, 
            IWrapVibItemsIntoVibItemInfo vibItemsInfoWrapper, ICreateVibItemFromEnkeltoppforingVib createVibItemFromEnkeltoppforingVib, IServerConfiguration serverConfiguration)
        {
            this.vibItemRepository = vibItemRepository;
            this.patientRepository = patientRepository;
            this.clock = clock;
            this.m25MessagesRepository = m25MessagesRepository;
            this.institutionInformation = institutionInformation;
            this.processAndAutomaticallyAnswerQuestions = processAndAutomaticallyAnswerQuestions;
            this.vibItemsInfoWrapper = vibItemsInfoWrapper;
            this.createVibItemFromEnkeltoppforingVib = createVibItemFromEnkeltoppforingVib;
            this.serverConfiguration = serverConfiguration;
        }
        private static readonly I18NProperties I18N = I18NProperties.Instance;
        /// <summary>
        /// Does nothing when result or its Samstemming is null. Otherwise result.VibItems is
        /// replaced with the wrapped list of items changed in this call. A non-null m251Date
        /// switches question sources to M251 and uses the prescriber instead of the pharmacy HER
        /// id.
        /// </summary>
        public void Process(LookupResponse result, PatientItem patient, string pharmacyHerId, bool isRegisteringAsLibAns, DateTime? m251Date)
        {
            if (result?.Samstemming != null)
            {
                List<VibItem> modifiedVibItems = new List<VibItem>();

                // Process Samstemming (I.e. Lib items originating from M25)
                if (result.Samstemming?.LibItems != null)
                {
                    // Pairs with no external side, or whose external side did not come from M25,
                    // are skipped entirely.
                    foreach (SamstemmingLibPair line in result.Samstemming.LibItems.Where(x => x.External != null && x.External.FromM25))
                    {
                        // The cast assumes the external element is an EnkeltoppforingLIB; any
                        // other element type throws InvalidCastException here.
                        EnkeltoppforingLIB enkeltoppforingLib = (EnkeltoppforingLIB)line.External.EVibElement;

                        // True when a local item exists, shares either the new resept id or the
                        // lib id with the external line, and the external line brings no question
                        // change or new doctor answer. For example, the same LibId with matching
                        // question types and timestamps and no extra answers gives true.
                        bool isUpdateOrRecreatedCancelled = (line.Local != null && line.External != null && (line.Local.NewReseptId == line.External.ReseptId || line.Local.LibId == line.External.LibId) &&
                                                            !ExternalHasQuestionChangeOrNewAnswers(line));
                        // The first branch needs a local side that was not stop-updated in this
                        // session. It also needs either the update case, or a line with no local
                        // match that is not stopped, not marked for rejection and not being
                        // registered as a lib answer.
                        if ((!(line.Local?.MatchedItemStopUpdatedInSession ?? false)) &&
                            (isUpdateOrRecreatedCancelled
                             || (line.Local == null && line.External != null && (line.External.TreatmentStop == null || line.External.IsNotStopped(clock)) && !line.External.ShouldBeRejected && !isRegisteringAsLibAns)))
                        {
                            // A new local item is considered only when the external resept id is
                            // blank or the repository's uniqueness check for it returns false.
                            if (string.IsNullOrWhiteSpace(line.External.ReseptId) ||
                                !vibItemRepository.ValidateSingleReseptIdUniqueness(line.External.ReseptId, true))
                            {
                                // Without a LibId there is no history chain to compare against, so
                                // creation goes ahead unchecked.
                                VibItem headOfHistoryChain = line.External.LibId == null ? null : vibItemRepository.LoadHeadOfHistoryChainByExternalId(line.External.LibId.Value);
                                bool alreadyUpdatedOrCancelled = false;
                                if (headOfHistoryChain != null)
                                {
                                    // Without a resept id the key lib properties are compared.
                                    // With one, the line counts as different only when the stored
                                    // head was created before the external issue date.
                                    bool isDifferent = string.IsNullOrWhiteSpace(line.External.ReseptId) ?
                                                   Samstemming.Utilities.KeyLibItemPropertiesDiffer(headOfHistoryChain, line.External.IncomingVibItem) :
                                                   headOfHistoryChain.PrescriptionCreateTime < line.External.PrescriptionIssueDate;
                                    // already updated or cancelled
                                    alreadyUpdatedOrCancelled = !isDifferent || line.External.TreatmentStop != null;
                                }
                                // Creation is skipped when the head matches, or when the external
                                // line carries a treatment stop. The OR-assignment keeps
                                // NeedsLibRefresh true if an earlier line already set it.
                                if (!alreadyUpdatedOrCancelled)
                                {
                                    result.NeedsLibRefresh |= createVibItemFromEnkeltoppforingVib.CreateVibItem(enkeltoppforingLib, !isUpdateOrRecreatedCancelled,
                                                                                                                 patient.Id, isRegisteringAsLibAns);
                                }
                            }

                            // The item is first looked up by resept id as message id, then by the
                            // external internal id when that is set and not an empty GUID.
                            VibItem vibItemFromMessage = vibItemRepository.LoadVibItemByMessageId(line.External.ReseptId);
                            if (vibItemFromMessage == null && line.External.InternalId != null && line.External.InternalId != Guid.Empty)
                            {
                                vibItemFromMessage = vibItemRepository.LoadVibItemById(line.External.InternalId.Value, false, true, true);
                            }

                            // Missing items and items already in the vib are left untouched, and
                            // they are not added to the modified list.
                            if (vibItemFromMessage == null || vibItemFromMessage.InVib)
                            {
                                continue;
                            }

                            // Only lines that are not updates are marked as in the vib and given
                            // the external questions.
                            if (!isUpdateOrRecreatedCancelled)
                            {
                                vibItemFromMessage.InVib = true;

                                // This assigns the external question list itself, not a copy, so
                                // the Add below also goes into that list object.
                                vibItemFromMessage.Questions = line.External.PrescriptionQuestions ?? new List<PrescriptionQuestion>();
                                if (vibItemFromMessage.Questions.All(y => y.Type?.V != PrescriptionQuestionTypes.ShouldBeIncludedInLib.V))
                                {
                                    // Only one ShouldBeIncludedInLib question is kept. From M25 it
                                    // records the pharmacy HER id; from M251 it records the
                                    // prescriber and leaves Pharmacy null.
                                    vibItemFromMessage.Questions.Add(new PrescriptionQuestion
                                    {
                                        Id = SequentialGuid.NewGuid(),
                                        Type = PrescriptionQuestionTypes.ShouldBeIncludedInLib.ToQuestionType(),
                                        Timestamp = clock.Now,
                                        Pharmacy = m251Date != null ? null : pharmacyHerId,
                                        Pll = m251Date != null ? line.External.PrescribedBy : null,
                                        Source = m251Date != null ? QuestionSource.M251 : QuestionSource.M25
                                    });
                                }

                                if (m251Date != null)
                                {
                                    // For M251 lines whose incoming LIB carries a Seponering,
                                    // every ShouldBeRenewed question gets a not-accepted
                                    // ItemNotRenewed answer, which overwrites any earlier answer.
                                    if (vibItemFromMessage.Questions.Any(y => y.Type?.V == PrescriptionQuestionTypes.ShouldBeRenewed.V) && enkeltoppforingLib.Seponering != null)
                                    {
                                        foreach (PrescriptionQuestion q in vibItemFromMessage.Questions.Where(y => y.Type?.V == PrescriptionQuestionTypes.ShouldBeRenewed.V))
                                        {
                                            q.Answer = new PrescriptionAnswer
                                            {
                                                Type = PrescriptionAnswerTypes.ItemNotRenewed,
                                                Comment = null,
                                                Timestamp = clock.Now,
                                                Accepted = false
                                            };
                                        }
                                    }
                                }
                            }

                            // The flag is read before being cleared because the fourth Update
                            // argument below is false for items that were draft recalls.
                            bool isDraftRecall = vibItemFromMessage.PrescriptionProperties.IsDraftRecall;
                            if (isDraftRecall)
                            {
                                vibItemFromMessage.PrescriptionProperties.IsDraftRecall = false;
                            }


                            MultidoseProposedLibStatus.SetMultidoseStatus(vibItemFromMessage);
                            // New lines are saved with AllowUndo; updates of existing items are
                            // saved with no flags.
                            vibItemRepository.Update(vibItemFromMessage, isUpdateOrRecreatedCancelled ? VibItemUpdateFlags.None : VibItemUpdateFlags.AllowUndo, true, !isDraftRecall);
                            result.NeedsLibRefresh = true;

                            // The LibId is written as external id only when the item has none, so
                            // an existing link is never overwritten here.
                            if (vibItemFromMessage.ExternalId == null)
                            {
                                vibItemRepository.UpdateExternalId(vibItemFromMessage.Id, line.External.LibId);
                            }

                            modifiedVibItems.Add(vibItemFromMessage);
                        }
                        else if (line.External.ShouldBeRejected)
                        {
                            // A rejected line is stored as a stopped duplicate. The patient's lib
                            // is then marked updated with an empty version id.
                            RejectLine(enkeltoppforingLib, patient.Id);

                            result.NeedsLibRefresh = true;
                            patientRepository.SetPatientLibUpdated(patient.Id, Guid.Empty);
                        }
                        else if (line.Local?.InternalId != null)
                        {
                            // A linked local item first goes through the stop/delete check;
                            // questions are processed only when that check reports it as not
                            // stopped.
                            VibItem vibItem = vibItemRepository.LoadVibItemById(line.Local.InternalId.Value, false, false, false);
                            if (vibItem != null && !ProcessStoppedOrDeletedLocalPrescription(result, vibItem, enkeltoppforingLib, patient.Id, m251Date.HasValue))
                            {
                                bool modifiedByAnswers = processAndAutomaticallyAnswerQuestions.ProcessQuestions(vibItem, enkeltoppforingLib, m251Date);
                                // Items proposed for stop, draft recalls and drafts are treated as
                                // read-only. They are saved with AllowUndo and false as the last
                                // argument, and all other items with no flags and true.
                                bool isReadOnly = vibItem.PrescriptionProperties.IsProposedToSeponate || vibItem.PrescriptionProperties.IsDraftRecall ||
                                                vibItem.CurrentState == VibItemStates.Draft;
                                MultidoseProposedLibStatus.SetMultidoseStatus(vibItem);
                                vibItemRepository.Update(vibItem, isReadOnly ? VibItemUpdateFlags.AllowUndo : VibItemUpdateFlags.None,
                                                         true, !isReadOnly);
                                // The item is reported as modified only when automatic answers
                                // changed it, and the pair's local questions are synced so later
                                // reads see the same list.
                                if (modifiedByAnswers)
                                {
                                    modifiedVibItems.Add(vibItem);
                                    result.NeedsLibRefresh = true;
                                    line.Local.PrescriptionQuestions = vibItem.Questions;
                                }
                            }

                            // The item is reloaded so that this step works on the state saved by
                            // the update above.
                            if (line.Local.MatchedItemStopUpdatedInSession)
                            {
                                vibItem = vibItemRepository.LoadVibItemById(line.Local.InternalId.Value, false, false, false);
                                if (vibItem != null)
                                {

                                    // ToList copies the external questions, so appending them to
                                    // the item does not alias the external list.
                                    List<PrescriptionQuestion> eQs = line.External.PrescriptionQuestions?.ToList() ?? new List<PrescriptionQuestion>();
                                    if (vibItem.Questions != null)
                                    {
                                        eQs.ForEach(q => vibItem.Questions.Add(q));
                                    }
                                    else
                                    {
                                        vibItem.Questions = eQs;
                                    }

                                    EnkeltoppforingLIB eLib = (EnkeltoppforingLIB)line.External.EVibElement;
                                    // Stays empty unless the LIB names a TreatmentStoppedBy role.
                                    // Then it becomes the formatted person name followed by the
                                    // organization in parentheses, for example "<person> (<org>)".
                                    // The M251 or M25 organization is chosen by
                                    // UseM251OrgForStopInfo, and the parentheses are left out when
                                    // that organization is null.
                                    string stopInfoName = "";
                                    if (eLib.Rolle != null)
                                    {
                                        if (eLib.Rolle.Any(y => y.Rolle1.V == RoleToPatientM25.TreatmentStoppedBy.V))
                                        {
                                            // Only the first TreatmentStoppedBy role is used when
                                            // several are present.
                                            Helseperson stopInfoRolle = eLib.Rolle.First(y => y.Rolle1.V == RoleToPatientM25.TreatmentStoppedBy.V).Helseperson;
                                            string stopPerson = FormatFullName.GetFullName(stopInfoRolle.Fornavn, string.Empty, stopInfoRolle.Etternavn, serverConfiguration.ShowLastNameFirstInFullName);
                                            string stopOrg = line.External.UseM251OrgForStopInfo
                                                ? (result?.Samstemming?.M251Organization == null ? "" : string.Format(" ({0})", result.Samstemming.M251Organization))
                                                : (result?.Samstemming?.M25Organization == null ? "" : string.Format(" ({0})", result.Samstemming.M25Organization));
                                            stopInfoName = $"{stopPerson}{stopOrg}";
                                        }
                                    }

                                    // Pll takes the stop name first, then the prescriber for M251
                                    // lines, otherwise null. The timestamp uses the M251 date when
                                    // one is given.
                                    vibItem.Questions.Add(
                                                          new PrescriptionQuestion
                                                          {
                                                                  Id = SequentialGuid.NewGuid(),
                                                                  Type = PrescriptionQuestionTypes.FakeConfirmAutoStop.ToQuestionType(),
                                                                  Timestamp = m251Date ?? clock.Now,
                                                                  Pharmacy = m251Date != null ? null : pharmacyHerId,
                                                                  Pll = !string.IsNullOrWhiteSpace(stopInfoName) ? stopInfoName : m251Date != null ? line.External.PrescribedBy : null,
                                                                  Source = m251Date != null ? QuestionSource.M251 : QuestionSource.M25
                                                          });

                                    MultidoseProposedLibStatus.SetMultidoseStatus(vibItem);
                                    vibItem.InVib = true;
                                    // Saved with no flags after being forced into the vib, and
                                    // always reported as modified.
                                    vibItemRepository.Update(vibItem, VibItemUpdateFlags.None);
                                    modifiedVibItems.Add(vibItem);
                                    result.NeedsLibRefresh = true;
                                    line.Local.PrescriptionQuestions = vibItem.Questions;
                                }
                            }
                        }
                    }
                }

                // Wrapping with cave and SLV checks runs even when no items were modified.
                result.VibItems = vibItemsInfoWrapper.WrapVibWithCaveAndSlvCheck(modifiedVibItems, patient.Id).ToList(); //We wrap it as VibItemInfo
            }
        }

        /// <summary>
        /// A true result makes the line count as a new item rather than an update in Process.
        /// </summary>
        private static bool ExternalHasQuestionChangeOrNewAnswers(SamstemmingLibPair line)
        {
            return ExternalHasQuestionChange(line) || ExternalHasNewDoctorMessageAnswers(line);
        }

        /// <summary>
        /// True only when the external side has at least one answered doctor message and more
        /// answered ones than the local side. For example, 2 external against 1 local gives true,
        /// and 0 against 0 gives false.
        /// </summary>
        private static bool ExternalHasNewDoctorMessageAnswers(SamstemmingLibPair line)
        {
            int externalAnswerCount = line?.External?.MessageFromDoctor?.Count(m => m.Answer != null) ?? 0;
            int localAnswerCount = line?.Local?.MessageFromDoctor?.Count(m => m.Answer != null) ?? 0;

            return externalAnswerCount > 0 && externalAnswerCount > localAnswerCount;
        }

        /// <summary>
        /// Differing question counts always count as a change. With equal counts, a change is found
        /// when an external question has no local question of the same Type. It is also found when
        /// no local question of that Type has a non-null timestamp equal to the external one. Two
        /// empty lists give false.
        /// </summary>
        private static bool ExternalHasQuestionChange(SamstemmingLibPair line)
        {
            bool hasQuestionChange = false;
            int eQsNumber = line?.External?.PrescriptionQuestions?.Count ?? 0;
            int lQsNumber = line?.Local?.PrescriptionQuestions?.Count ?? 0;
            if (eQsNumber == lQsNumber)
            {
                if (eQsNumber > 0)
                {
                    foreach (PrescriptionQuestion eQ in line.External.PrescriptionQuestions)
                    {
                        // Because of the OR-assignment the result stays true once set, and the
                        // timestamp check below is then skipped for later questions.
                        hasQuestionChange |= line.Local.PrescriptionQuestions.All(lq => lq.Type != eQ.Type);
                        if (!hasQuestionChange)
                        {
                            IEnumerable<PrescriptionQuestion> local = line.Local.PrescriptionQuestions.Where(lq => lq.Type == eQ.Type);
                            hasQuestionChange |= !local.Any(s => s.Timestamp != null && s.Timestamp == eQ.Timestamp);
                        }
                    }
                }
            }
            else
            {
                hasQuestionChange = true;
            }

            return hasQuestionChange;
        }

        /// <summary>
        /// Builds a duplicate that carries a negative include-in-lib reply and a stop dated now
        /// with reason Other, and stores it for the patient. It then removes the include-in-lib
        /// question from the original line.
        /// </summary>
        public void RejectLine(EnkeltoppforingLIB enkeltoppforingLib, Guid patientId)
        {
            EnkeltoppforingLIB duplicateEnkeltoppforingLib = CreateAddQuestionWithNegativeReply(enkeltoppforingLib, patientId);
            duplicateEnkeltoppforingLib.Seponering =
                new Seponering { Tidspunkt = this.clock.Now, Arsak = (CS)SeponeringReasonM25.Other };
            this.m25MessagesRepository.CreateM25DuplicatePrescription(patientId, duplicateEnkeltoppforingLib);
            // Sporsmal is non-null here because the duplicate builder above replaces a null or
            // empty list with a new one.
            if (enkeltoppforingLib.Sporsmal.Count > 0)
            {
                if (enkeltoppforingLib.Sporsmal.Any(s => s.Kode.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V))
                {
                    // Only the first matching question is removed; any further duplicates of that
                    // type remain.
                    enkeltoppforingLib.Sporsmal.Remove(enkeltoppforingLib.Sporsmal.FirstOrDefault(s => s.Kode.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V));
                }
            }
        }

        /// <summary>
        /// Copies the header fields into a new LIB with an empty question list. Reference fields
        /// such as Rolle are assigned, not cloned, so both objects share them.
        /// </summary>
        private EnkeltoppforingLIB CreateAddQuestionWithNegativeReply(FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB m25Item, Guid patientId)
        {
            EnkeltoppforingLIB duplicateEnkeltoppforingLib = new FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB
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
            // This mutates the input LIB so that later code can count its questions without a null
            // check.
            if (m25Item.Sporsmal == null || !m25Item.Sporsmal.Any())
            {
                m25Item.Sporsmal = new List<Sporsmal>();
            }
            // The emitter is the current institution's HER id. Without an institution it is the
            // HER id of the patient's current multidose doctor, and failing that an empty string.
            string emitter = String.Empty;
            Institution institution = this.institutionInformation.GetCurrentInstitution();
            if (institution == null)
            {
                PatientItem patientToEmit = this.patientRepository.GetPatientById(patientId);
                emitter = patientToEmit?.CurrentMultidoseDoctor != null ? patientToEmit.CurrentMultidoseDoctor.HerId : String.Empty;
            }
            else
            {
                emitter = institution.HerId;
            }
            // The negative reply is built on the duplicate, from the original line's questions.
            this.processAndAutomaticallyAnswerQuestions.RejectIncludeInLib(duplicateEnkeltoppforingLib, m25Item.Sporsmal, emitter);
            return duplicateEnkeltoppforingLib;
        }

        /// <summary>
        /// Returns true and writes a stopped duplicate when the local item has ended. Because
        /// &amp;&amp; binds tighter than ||, IsProposedToSeponate guards only the stop-date test.
        /// Deletion before now, or, for M251, an incoming Seponering at or before now, also counts
        /// as stopped.
        /// </summary>
        private bool ProcessStoppedOrDeletedLocalPrescription(LookupResponse m912AndM96Response, VibItem vibItem, EnkeltoppforingLIB eLib, Guid patientId, bool fromM251)
        {
            bool isStopped = false;
            if (!vibItem.PrescriptionProperties.IsProposedToSeponate && (vibItem.TreatmentStop != null && vibItem.TreatmentStop.StopDate <= this.clock.Today) ||
                (vibItem.IsDeleted && vibItem.DeletionInfo.DeletedTime < this.clock.Now || ((eLib.Seponering != null && eLib.Seponering.Tidspunkt <= this.clock.Now) && fromM251)))
            {
                isStopped = true;
                // The stop time is picked in order: a reached local stop date, then the incoming
                // M251 Seponering time, then the deletion time.
                DateTime stopTime = (vibItem.TreatmentStop != null && vibItem.TreatmentStop.StopDate <= this.clock.Today) ? vibItem.TreatmentStop.StopDate : ((eLib.Seponering != null && eLib.Seponering.Tidspunkt <= this.clock.Now) && fromM251) ? eLib.Seponering.Tidspunkt : vibItem.DeletionInfo.DeletedTime;
                this.processAndAutomaticallyAnswerQuestions.AnswerForStopped(vibItem, eLib, stopTime);

                // An incoming Seponering is left as is. Otherwise one is built from local data;
                // this path is reached only through a local stop or a deletion, so TreatmentStop
                // is non-null whenever the item is not deleted.
                if (eLib.Seponering == null)
                {
                    // For a deleted item the deletion time is used. For a stop whose stop date
                    // falls on a different day than its action time, the stop date plus one day is
                    // used, for example a stop on the 10th entered on the 8th gives the 11th.
                    // Otherwise the action time is used.
                    DateTime seponeringTime = vibItem.IsDeleted ? vibItem.DeletionInfo.DeletedTime : vibItem.TreatmentStop.StopDate.Date != vibItem.TreatmentStop.ActionTime.Date ? vibItem.TreatmentStop.StopDate.AddDays(1) : vibItem.TreatmentStop.ActionTime;
                    CodedString seponeringReason = vibItem.TreatmentStop != null && vibItem.TreatmentStop.Reason != null ? vibItem.TreatmentStop.Reason : SeponeringReasonM25.Other;
                    // The comment falls back from the deletion reason to the stop comment, and
                    // then to the generic type 5 comment.
                    string seponeringComment = (vibItem.IsDeleted && !string.IsNullOrWhiteSpace(vibItem.DeletionInfo.DeletedForReason)) ? vibItem.DeletionInfo.DeletedForReason : vibItem.TreatmentStop != null && !string.IsNullOrWhiteSpace(vibItem.TreatmentStop.Comment) ? vibItem.TreatmentStop.Comment : PrescriptionGenericCommentForType5Question;
                    eLib.Seponering = new Seponering
                    {
                        Tidspunkt = seponeringTime,
                        Arsak = (CS)seponeringReason,
                        Merknad = seponeringComment
                    };
                }

                // The duplicate is written from the same LIB object that may have just received
                // the built Seponering.
                m25MessagesRepository.CreateM25DuplicatePrescription(patientId, eLib);
                if (vibItem.Questions == null)
                {
                    vibItem.Questions = new List<PrescriptionQuestion>();
                }
                vibItemRepository.Update(vibItem, VibItemUpdateFlags.AllowUndo);
                m912AndM96Response.NeedsLibRefresh = true;
                // An item without a version id marks the patient's lib updated with an empty GUID.
                patientRepository.SetPatientLibUpdated(patientId, vibItem?.PrescriptionProperties?.PrescriptionVersionId ?? Guid.Empty);
            }

            return isStopped;
        }
    }
}
