using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    /// <summary>
    /// The small state changes and checks on stored items: answers, external ids of treatments,
    /// RF ids, undo checkpoints, resept id checks and the Has* questions.
    /// </summary>
    public partial class VibItemRepository : IVibItemRepository
    {
        public void UpdateAnswerComment(Guid answerId, string comment)
        {
            var context = dataContextProvider.GetNewDataContext();
            var answer = context.PrescriptionAnswerEntities.FirstOrDefault(a => a.Id == answerId);
            if (answer != null)
            {
                answer.Comment = comment;
                context.SubmitChanges();
            }
        }

        public void UpdateAnswer(Guid answerId, string comment, string type, bool accepted)
        {
            var context = dataContextProvider.GetNewDataContext();
            var answer = context.PrescriptionAnswerEntities.FirstOrDefault(a => a.Id == answerId);
            if (answer != null)
            {
                answer.Comment = comment;
                answer.Type = type;
                answer.Accepted = accepted;
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Returns false when the item has no active version.
        /// </summary>
        public bool UpdateDeliveryMode(Guid vibItemId, DeliveryModes deliveryMode)
        {
            var context = dataContextProvider.GetNewDataContext();
            var version = context.PrescriptionVersionEntities.FirstOrDefault(v => v.PrescriptionId == vibItemId && v.IsActive);
            if (version == null)
                return false;

            version.DeliveryMode = DeliveryModeConverter.ToChar(deliveryMode);
            context.SubmitChanges();
            return true;
        }

        /// <summary>
        /// Sets the external (LIB) id on the treatment of the prescription with the given id.
        /// </summary>
        public void UpdateExternalId(Guid id, Guid? externalid, bool isForUpdate = false)
        {
            var treatmentId = dataContextProvider.GetNewDataContext().PrescriptionEntities.Where(p => p.Id == id).Select(p => p.TreatmentId).FirstOrDefault();
            if (treatmentId.HasValue)
                UpdateTreatmentExternalId(treatmentId.Value, externalid, isForUpdate);
        }

        /// <summary>
        /// A replaced external id is kept in the treatment's external history; isForUpdate marks the
        /// change as one within the same treatment.
        /// </summary>
        public void UpdateTreatmentExternalId(Guid treatmentId, Guid? externalid, bool isForUpdate = false)
        {
            var context = dataContextProvider.GetNewDataContext();
            var treatment = context.TreatmentEntities.FirstOrDefault(t => t.Id == treatmentId);
            if (treatment == null || treatment.ExternalId == externalid)
                return;

            AddExternalHistory(context, treatment, isForUpdate);
            treatment.ExternalId = externalid;
            context.SubmitChanges();
        }

        /// <summary>
        /// A treatment listed in an M25.1 by its own id (it had no external id) takes that id as its
        /// external id. Returns the treatment's external id, or the given id when no treatment has it.
        /// </summary>
        public Guid UpdateExternalIdIfNeeded(Guid historyGroupId)
        {
            var context = dataContextProvider.GetNewDataContext();
            var treatment = context.TreatmentEntities.FirstOrDefault(t => t.Id == historyGroupId);
            if (treatment == null)
                return historyGroupId;

            if (treatment.ExternalId == null)
            {
                treatment.ExternalId = historyGroupId;
                context.SubmitChanges();
            }

            return treatment.ExternalId.Value;
        }

        /// <summary>
        /// Clears the external id of the treatments named by their id or by their external id (the
        /// callers pass either), keeping the old one in the external history.
        /// </summary>
        public void ResetExternalIds(List<Guid> treatmentIds)
        {
            var context = dataContextProvider.GetNewDataContext();
            var treatments = context.TreatmentEntities
                .Where(t => t.ExternalId != null && (treatmentIds.Contains(t.Id) || treatmentIds.Contains(t.ExternalId.Value))).ToList();
            foreach (var treatment in treatments)
            {
                AddExternalHistory(context, treatment, false);
                treatment.ExternalId = null;
            }

            context.SubmitChanges();
        }

        /// <summary>
        /// Whether one of the treatments whose external id is being reset holds (or held) the LIB id.
        /// </summary>
        public bool TreatmentHadExternalIdReset(Guid? externalItemLibId, List<Guid> externallyResetTreatment)
        {
            if (externalItemLibId == null || externallyResetTreatment == null || !externallyResetTreatment.Any())
                return false;

            var context = dataContextProvider.GetNewDataContext();
            return context.TreatmentEntities.Any(t => externallyResetTreatment.Contains(t.Id) && t.ExternalId == externalItemLibId)
                   || context.TreatmentExternalHistoryEntities.Any(h => h.TreatmentId != null && externallyResetTreatment.Contains(h.TreatmentId.Value) && h.ExternalId == externalItemLibId.Value);
        }

        private void AddExternalHistory(FmDataContext context, TreatmentEntity treatment, bool forSameTreatmentChange)
        {
            if (treatment.ExternalId == null)
                return;

            context.TreatmentExternalHistoryEntities.InsertOnSubmit(new TreatmentExternalHistoryEntity
            {
                Id = SequentialGuid.NewGuid(),
                TreatmentId = treatment.Id,
                ExternalId = treatment.ExternalId.Value,
                Date = clock.Now,
                ForSameTreatmentChange = forSameTreatmentChange
            });
        }

        public bool TreatmentExists(Guid treatmentId)
        {
            return dataContextProvider.GetNewDataContext().TreatmentEntities.Any(t => t.Id == treatmentId);
        }

        /// <summary>
        /// Deletes a treatment that holds no prescription any more, with the rows that hang on it.
        /// </summary>
        public void RemoveEmptyTreatment(Guid treatmentId)
        {
            var context = dataContextProvider.GetNewDataContext();
            var treatment = context.TreatmentEntities.FirstOrDefault(t => t.Id == treatmentId);
            if (treatment == null || treatment.PrescriptionEntities.Any())
                return;

            foreach (var question in treatment.PrescriptionQuestionEntities)
                context.PrescriptionAnswerEntities.DeleteAllOnSubmit(question.PrescriptionAnswerEntities);
            context.PrescriptionQuestionEntities.DeleteAllOnSubmit(treatment.PrescriptionQuestionEntities);
            if (treatment.InteractionTreatmentsHandledEntity != null)
                context.InteractionTreatmentsHandledEntities.DeleteOnSubmit(treatment.InteractionTreatmentsHandledEntity);
            context.LibCommentEntities.DeleteAllOnSubmit(treatment.LibCommentEntities);
            context.InteractionsHandledEntities.DeleteAllOnSubmit(treatment.InteractionsHandledEntities1);
            context.InteractionsHandledEntities.DeleteAllOnSubmit(treatment.InteractionsHandledEntities2);
            context.TreatmentExternalHistoryEntities.DeleteAllOnSubmit(treatment.TreatmentExternalHistoryEntities);
            context.TreatmentEntities.DeleteOnSubmit(treatment);
            context.SubmitChanges();
        }

        /// <summary>
        /// An assistant's recalls of this session are put in the name of the doctor who asked for them.
        /// </summary>
        public void UpdateRecallsWithRequestingDoctor(Guid userId, Guid requestingDoctorId, DateTime sessionCreated)
        {
            var context = dataContextProvider.GetNewDataContext();
            foreach (var version in context.PrescriptionVersionEntities.Where(v => v.IsActive && v.RecallRequestedBy == userId && v.Created > sessionCreated
                                                                                && (v.CurrentState == VibItemStates.M5Pending.V || v.IsDraftRecall == true)).ToList())
            {
                version.RecallRequestedBy = requestingDoctorId;
            }

            context.SubmitChanges();
        }

        /// <summary>
        /// Gives an item stored without an RF id one (the stored one when the column holds it) and
        /// returns it.
        /// </summary>
        public string UpdateRfId(Guid vibItemId)
        {
            var rfId = dataContextProvider.GetNewDataContext().PrescriptionEntities.Where(p => p.Id == vibItemId).Select(p => p.ReseptRfId).FirstOrDefault();
            return UpdateRfId(vibItemId, string.IsNullOrWhiteSpace(rfId) ? SequentialGuid.NewGuid().ToString() : rfId);
        }

        public string UpdateRfId(Guid vibItemId, string rfId)
        {
            var context = dataContextProvider.GetNewDataContext();
            var prescription = context.PrescriptionEntities.FirstOrDefault(p => p.Id == vibItemId);
            if (prescription != null && prescription.ReseptRfId != rfId)
            {
                prescription.ReseptRfId = rfId;
                context.SubmitChanges();
            }

            return rfId;
        }

        /// <summary>
        /// Item1: the matched lines (by LIB id) whose ReseptId a prescription of another LIB entry holds;
        /// they are ignored. Item2: the unmatched lines whose ReseptId is stored here; they are rejected.
        /// </summary>
        public Tuple<IList<Guid>, IList<Guid>> ValidateReseptIdsUniqueness(List<Tuple<Guid, string>> matchedReseptIds, List<Tuple<Guid, string>> unmatchedReseptIds)
        {
            var context = dataContextProvider.GetNewDataContext();
            IList<Guid> ignore = matchedReseptIds
                .Where(x => !string.IsNullOrEmpty(x.Item2) &&
                            (from t in context.TreatmentEntities
                             from p in t.PrescriptionEntities
                             where p.ReseptRfId == x.Item2 && (t.ExternalId == null || t.ExternalId != x.Item1)
                             select p.Id).Any())
                .Select(x => x.Item1).ToList();
            IList<Guid> reject = unmatchedReseptIds
                .Where(x => !string.IsNullOrEmpty(x.Item2) && context.PrescriptionEntities.Any(p => p.ReseptRfId == x.Item2 && !p.IsTemplate))
                .Select(x => x.Item1).ToList();
            return new Tuple<IList<Guid>, IList<Guid>>(ignore, reject);
        }

        /// <summary>
        /// True when the resept id is already stored on a prescription here (the callers read it as
        /// "locally known"); a blank id is never known.
        /// </summary>
        public bool ValidateSingleReseptIdUniqueness(string reseptId, bool includeDeleted, bool includeNotInVib = true)
        {
            return ReseptIdIsStored(reseptId, null, includeDeleted, includeNotInVib);
        }

        public bool ValidateSingleReseptIdUniqueness(string reseptId, Guid excludedId, bool includeDeleted, bool includeNotInVib = true)
        {
            return ReseptIdIsStored(reseptId, excludedId, includeDeleted, includeNotInVib);
        }

        private bool ReseptIdIsStored(string reseptId, Guid? excludedId, bool includeDeleted, bool includeNotInVib)
        {
            if (string.IsNullOrWhiteSpace(reseptId))
                return false;

            var excluded = excludedId ?? Guid.Empty;
            var context = dataContextProvider.GetNewDataContext();
            return (from p in context.PrescriptionEntities
                    from v in p.PrescriptionVersionEntities
                    where v.IsActive && p.ReseptRfId == reseptId && !p.IsTemplate && p.Id != excluded
                          && (includeDeleted || p.IsDeleted == null || p.IsDeleted == false)
                          && (includeNotInVib || v.InVib)
                    select p.Id).Any();
        }

        public void SetNewReseptIdIfPersisted(string reseptId, string newReseptId)
        {
            var context = dataContextProvider.GetNewDataContext();
            var prescriptions = context.PrescriptionEntities.Where(p => p.ReseptRfId == reseptId).ToList();
            if (!prescriptions.Any())
                return;

            prescriptions.ForEach(p => p.NewReseptId = newReseptId);
            context.SubmitChanges();
        }

        /// <summary>
        /// The patient's prescriptions in RF that were asked for by reference number but whose RF id the
        /// answer does not list are no longer in RF.
        /// </summary>
        public void SetToNotInRfByKnownRefNrAndMissingRfId(Guid patientId, IList<string> refNrs, IEnumerable<string> rfReseptIds)
        {
            if (refNrs == null || !refNrs.Any())
                return;

            var refs = refNrs.ToList();
            var rfIds = rfReseptIds?.ToList() ?? new List<string>();
            var context = dataContextProvider.GetNewDataContext();
            var versions = (from t in context.TreatmentEntities
                            from p in t.PrescriptionEntities
                            from v in p.PrescriptionVersionEntities
                            where t.PatientId == patientId && v.IsActive && p.RefNr != null && refs.Contains(p.RefNr) && v.CurrentState == VibItemStates.InRf.V
                            select new { p.ReseptRfId, Version = v }).ToList()
                .Where(x => x.ReseptRfId == null || !rfIds.Contains(x.ReseptRfId)).ToList();
            if (!versions.Any())
                return;

            versions.ForEach(x => x.Version.CurrentState = VibItemStates.NotInRf.V);
            context.SubmitChanges();
        }

        /// <summary>
        /// The user has seen the delivery mode an M25.3 changed: the mark is cleared on the active
        /// version and the item is returned wrapped for the list (null when it has no active version).
        /// </summary>
        public VibItemInfoBase UpdateM253DeliveryModeChangesToSeen(Guid vibItemId, DateTime? lastKnownM96Query)
        {
            var context = dataContextProvider.GetNewDataContext();
            var version = context.PrescriptionVersionEntities.FirstOrDefault(v => v.PrescriptionId == vibItemId && v.IsActive);
            if (version == null)
                return null;

            if (version.M253ChangedDeliveryMode)
            {
                version.M253ChangedDeliveryMode = false;
                context.SubmitChanges();
            }

            var vibItem = LoadVibItemById(vibItemId);
            return VibWrapper.WrapSingleVibItem(vibItem, patientRepository.GetPatientLimitedInfoById(vibItem.PatientId), lastKnownM96Query);
        }

        /// <summary>
        /// Undoes the pending M1 that follows the given prescription in its chain (a change or renewal
        /// of it still waiting to be sent), as a rejection: the pending item goes and the previous one
        /// is head again. Returns the item as it stands after the undo, or null when no such M1 waits.
        /// </summary>
        public VibItem UndoPendingM1ByPreviousId(Guid previousPrescriptionId)
        {
            var context = dataContextProvider.GetNewDataContext();
            var pendingId = (from p in context.PrescriptionEntities
                             from v in p.PrescriptionVersionEntities
                             where p.LastVibItemId == previousPrescriptionId && v.IsActive && v.CurrentState == VibItemStates.M1Pending.V
                                   && (p.IsDeleted == null || p.IsDeleted == false)
                             select (Guid?)p.Id).FirstOrDefault();
            return pendingId == null ? null : Undo(pendingId.Value, null, true);
        }

        public void SetUndoCheckPoint(Guid itemId)
        {
            var context = dataContextProvider.GetNewDataContext();
            var version = context.PrescriptionVersionEntities.FirstOrDefault(v => v.PrescriptionId == itemId && v.IsActive);
            if (version != null)
            {
                version.UndoCheckpoint = true;
                context.SubmitChanges();
            }
        }

        public bool WasReplacedByLinking(Guid vibItemId)
        {
            return dataContextProvider.GetNewDataContext().PrescriptionVersionEntities
                .Any(v => v.PrescriptionId == vibItemId && v.IsActive && v.ReplacedByLinking == true);
        }

        /// <summary>
        /// Marks the treatment's unsent questions and answers as sent now; true when any was unsent.
        /// </summary>
        public bool MarkQuestionsAndAnswersAsSent(Guid treatmentId)
        {
            var context = dataContextProvider.GetNewDataContext();
            var now = clock.Now;
            var questions = context.PrescriptionQuestionEntities.Where(q => q.TreatmentId == treatmentId && (q.Sent == null || q.Sent == false)).ToList();
            var answers = context.PrescriptionAnswerEntities.Where(a => a.PrescriptionQuestionEntity.TreatmentId == treatmentId && (a.Sent == null || a.Sent == false)).ToList();
            questions.ForEach(q => { q.Sent = true; q.SentTimestamp = now; });
            answers.ForEach(a => { a.Sent = true; a.SentTimestamp = now; });
            if (!questions.Any() && !answers.Any())
                return false;

            context.SubmitChanges();
            return true;
        }

        /// <summary>
        /// The doctor's message for the multidose pharmacy, sent with the next M25.1.
        /// </summary>
        public void RegisterDoctorComment(Guid treatmentId, string comment)
        {
            var context = dataContextProvider.GetNewDataContext();
            context.PrescriptionQuestionEntities.InsertOnSubmit(new PrescriptionQuestionEntity
            {
                Id = SequentialGuid.NewGuid(),
                TreatmentId = treatmentId,
                Type = CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V,
                Comment = comment,
                Timestamp = clock.Now,
                Source = PrescriptionQuestion.SourceToString(QuestionSource.M251)
            });
            context.SubmitChanges();
        }

        public bool HasThisVibItemBeenInVib(Guid vibItemId)
        {
            return dataContextProvider.GetNewDataContext().PrescriptionVersionEntities.Any(v => v.PrescriptionId == vibItemId && v.InVib);
        }

        /// <summary>
        /// M1 messages (and M5 unless ignored) waiting or failed on the signing queue for the patient.
        /// </summary>
        public bool HasPendingMessagesOnTheSigningQueue(Guid patientId, bool includeDeleted = false, bool ignoreM5s = false)
        {
            var states = new List<string> { VibItemStates.M1Pending.V, VibItemStates.M1Failed.V };
            if (!ignoreM5s)
                states.AddRange(new[] { VibItemStates.M5Pending.V, VibItemStates.M5Failed.V });

            var context = dataContextProvider.GetNewDataContext();
            return (from t in context.TreatmentEntities
                    from p in t.PrescriptionEntities
                    from v in p.PrescriptionVersionEntities
                    where t.PatientId == patientId && v.IsActive && states.Contains(v.CurrentState)
                          && (includeDeleted || p.IsDeleted == null || p.IsDeleted == false)
                    select v.Id).Any();
        }

        public bool HasAnticoagulantJournals(Guid patientId, bool onlyActiveJournals)
        {
            return AnticoagulantVersions(patientId, onlyActiveJournals).Any(v => v.HasAkJournal == true);
        }

        public bool HasAnticoagulantVibItems(Guid patientId, bool onlyActiveItems)
        {
            return AnticoagulantVersions(patientId, onlyActiveItems).Any();
        }

        /// <summary>
        /// The active versions on the patient's anticoagulant treatments; onlyActive keeps the heads in
        /// the list that are neither deleted nor stopped before today.
        /// </summary>
        private IQueryable<PrescriptionVersionEntity> AnticoagulantVersions(Guid patientId, bool onlyActive)
        {
            var context = dataContextProvider.GetNewDataContext();
            var today = clock.Today;
            return from t in context.TreatmentEntities
                   from p in t.PrescriptionEntities
                   from v in p.PrescriptionVersionEntities
                   where t.PatientId == patientId && t.IsAnticoagulant == true && v.IsActive
                         && (!onlyActive || (p.IsHeadOfHistoryChain && (p.IsDeleted == null || p.IsDeleted == false) && v.InVib
                                             && (v.TreatmentStopDate == null || v.TreatmentStopDate >= today)))
                   select v;
        }
    }
}
