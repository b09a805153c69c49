using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    /// <summary>
    /// The save path: a VibItem is mapped to its rows (GetEntitiesForPrescription) and stored in one
    /// SubmitChanges as a new active prescription version; the previous one stays as history.
    /// </summary>
    public partial class VibItemRepository : IVibItemRepository
    {
        /// <summary>
        /// skipUpdateRemoteOtherPrescriptionRefs is taken for the callers' sake; the update writes no
        /// references into other prescriptions, so there is nothing to skip.
        /// </summary>
        public void Update(VibItem vibItem, VibItemUpdateFlags updateFlags = VibItemUpdateFlags.None, bool keepLastEditedBy = true, bool addUndoCheckpoint = false,
                    bool updateApprovedBy = false, bool addUndoableVibItemId = false, bool forceUpdateLastVibItemId = false,
                    bool updatePrescriptionQuestions = true, bool updateExternalId = false, bool ensurePublicM1 = false, bool skipUpdateRemoteOtherPrescriptionRefs = false)
        {
            InternalUpdate(vibItem, updateFlags, keepLastEditedBy, vibItem.IsTemplate, false, addUndoCheckpoint, updateApprovedBy, addUndoableVibItemId,
                forceUpdateLastVibItemId, updatePrescriptionQuestions, updateExternalId, ensurePublicM1);
        }

        /// <summary>
        /// Stores the item and returns its prescription id. forceNew stores it as a new prescription
        /// (new id); a template has no treatment. An item with an empty HistoryGroupId gets a new
        /// treatment. Documents are stored by the flags; a document not asked for keeps the stored one.
        /// OnlyPersistCurrentState writes only the state (and an asked-for M5) onto the active version.
        /// </summary>
        private Guid InternalUpdate(VibItem vibItem, VibItemUpdateFlags updateFlags, bool keepLastEditedBy, bool isTemplate, bool forceNew,
            bool addUndoCheckpoint, bool updateApprovedBy, bool addUndoableVibItemId, bool forceUpdateLastVibItemId,
            bool updatePrescriptionQuestions, bool updateExternalId, bool ensurePublicM1)
        {
            if (forceNew || vibItem.Id == Guid.Empty)
                vibItem.Id = SequentialGuid.NewGuid();
            vibItem.IsTemplate = isTemplate;
            if (!isTemplate && vibItem.HistoryGroupId == Guid.Empty)
                vibItem.HistoryGroupId = SequentialGuid.NewGuid();

            using (var context = dataContextProvider.GetNewDataContext())
            {
                var prescription = context.PrescriptionEntities.FirstOrDefault(p => p.Id == vibItem.Id);
                // A template made from a patient's prescription is stored as a copy of it.
                if (prescription != null && isTemplate && !prescription.IsTemplate)
                {
                    vibItem.Id = SequentialGuid.NewGuid();
                    prescription = null;
                }

                var activeVersion = prescription == null ? null
                    : context.PrescriptionVersionEntities.FirstOrDefault(v => v.PrescriptionId == prescription.Id && v.IsActive);

                // A prescription without a stored version always stores its M1 document.
                var flags = activeVersion == null ? updateFlags | VibItemUpdateFlags.PersistM1Document : updateFlags;
                var entities = GetEntitiesForPrescription(vibItem, flags);
                var version = entities.PrescriptionVersion;

                if (activeVersion != null && (flags & VibItemUpdateFlags.OnlyPersistCurrentState) == VibItemUpdateFlags.OnlyPersistCurrentState)
                {
                    activeVersion.CurrentState = version.CurrentState;
                    if (IsPersistM5DocumentFlagSet(flags))
                    {
                        context.DocumentEntities.InsertAllOnSubmit(entities.Documents.Where(d => d.Id == version.M5DocumentId));
                        activeVersion.M5DocumentId = version.M5DocumentId;
                    }

                    context.SubmitChanges();
                    return prescription.Id;
                }

                entities.Prescription.IsTemplate = isTemplate;
                if (isTemplate)
                    entities.Prescription.TreatmentId = null;
                else
                    SaveTreatment(context, entities.Treatment, updateExternalId);

                if (prescription == null)
                {
                    prescription = entities.Prescription;
                    context.PrescriptionEntities.InsertOnSubmit(prescription);
                }
                else
                {
                    // The link to the previous item is cleared only when asked for. The item does not
                    // carry the patient and signing/approval/print date columns, so they keep their values;
                    // a stored RF id stays (UpdateRfId sets it, e.g. to the linked prescription's).
                    var lastVibItemId = prescription.LastVibItemId;
                    CopyColumns(entities.Prescription, prescription, nameof(prescription.PatientId), nameof(prescription.DateOfSigning),
                        nameof(prescription.DateApproved), nameof(prescription.DatePrinted), nameof(prescription.ReseptRfId));
                    if (!forceUpdateLastVibItemId && vibItem.PreviousVibItemId == Guid.Empty)
                        prescription.LastVibItemId = lastVibItemId;
                    if (string.IsNullOrEmpty(prescription.ReseptRfId))
                        prescription.ReseptRfId = entities.Prescription.ReseptRfId;

                    context.PrescriptionActiveIngredientEntities.DeleteAllOnSubmit(context.PrescriptionActiveIngredientEntities.Where(x => x.PrescriptionId == prescription.Id));
                    context.PrescriptionMedicationWarningIgnoreListEntities.DeleteAllOnSubmit(context.PrescriptionMedicationWarningIgnoreListEntities.Where(x => x.PrescriptionId == prescription.Id));
                }

                context.PrescriptionActiveIngredientEntities.InsertAllOnSubmit(entities.PrescriptionActiveIngredientList);
                context.PrescriptionMedicationWarningIgnoreListEntities.InsertAllOnSubmit(entities.PrescriptionMedicationWarningIgnoreList);
                context.DocumentEntities.InsertAllOnSubmit(entities.Documents);

                // Every update stores a new version and keeps the active one as history: undo steps
                // back to the newest older version, and only a version stored with AllowUndo can be
                // undone. A document not asked for is shared with the previous version.
                var userId = userInformation.UserId;
                if (activeVersion != null)
                {
                    if (!IsPersistM1DocumentFlagSet(flags))
                        version.M1DocumentId = activeVersion.M1DocumentId;
                    else if (ensurePublicM1 && version.PublicM1DocumentId == null)
                        version.PublicM1DocumentId = activeVersion.M1DocumentId;
                    if (!IsPersistM5DocumentFlagSet(flags))
                        version.M5DocumentId = activeVersion.M5DocumentId;
                    activeVersion.IsActive = false;
                }

                if (!keepLastEditedBy || version.LastEditedBy == Guid.Empty)
                    version.LastEditedBy = userId;
                if (updateApprovedBy)
                    version.ApprovedBy = userId;
                if (userId != Guid.Empty)
                    version.CreatedBy = userId;
                if (addUndoCheckpoint)
                    version.UndoCheckpoint = true;
                version.UndoableVibItemId = addUndoableVibItemId ? vibItem.UndoableVibItemId : null;
                version.CanUndo = IsAllowUndoFlagSet(flags);
                version.IsActive = true;
                version.Created = clock.Now;
                version.PrescriptionId = prescription.Id;
                var versionId = version.Id = SequentialGuid.NewGuid();
                context.PrescriptionVersionEntities.InsertOnSubmit(version);

                entities.PrescriptionSortedStrengthList.ForEach(s => s.PrescriptionVersionsId = versionId);
                entities.PrescriptionFestConditionList.ForEach(c => c.PrescriptionVersionId = versionId);
                context.PrescriptionSortedStrengthEntities.InsertAllOnSubmit(entities.PrescriptionSortedStrengthList);
                context.PrescriptionFestConditionEntities.InsertAllOnSubmit(entities.PrescriptionFestConditionList);
                if (entities.PrescriptionAnticoagulant != null)
                {
                    entities.PrescriptionAnticoagulant.PrescriptionVersionId = versionId;
                    context.PrescriptionAnticoagulantEntities.InsertOnSubmit(entities.PrescriptionAnticoagulant);
                }

                if (updatePrescriptionQuestions && !isTemplate && vibItem.Questions != null)
                    SaveQuestions(context, vibItem.HistoryGroupId, vibItem.Questions);

                context.SubmitChanges();

                if (vibItem.PrescriptionProperties != null)
                    vibItem.PrescriptionProperties.PrescriptionVersionId = versionId;
                return prescription.Id;
            }
        }

        /// <summary>
        /// Inserts the treatment when it is not stored yet; a stored one takes the external id only
        /// when asked to, and the anticoagulant mark once it is set.
        /// </summary>
        private static void SaveTreatment(FmDataContext context, TreatmentEntity source, bool updateExternalId)
        {
            var treatment = context.TreatmentEntities.FirstOrDefault(t => t.Id == source.Id);
            if (treatment == null)
            {
                context.TreatmentEntities.InsertOnSubmit(source);
                return;
            }

            if (updateExternalId)
                treatment.ExternalId = source.ExternalId;
            if (source.IsAnticoagulant == true)
                treatment.IsAnticoagulant = true;
        }

        /// <summary>
        /// Stores the item's questions and answers on the treatment. A stored question the item no
        /// longer holds is deleted with its answers, except PLL questions (a load may leave them out).
        /// </summary>
        private void SaveQuestions(FmDataContext context, Guid treatmentId, IList<PrescriptionQuestion> questions)
        {
            var stored = context.PrescriptionQuestionEntities.Where(q => q.TreatmentId == treatmentId).ToList();
            var ids = questions.Select(q => q.Id).ToList();
            foreach (var removed in stored.Where(q => !ids.Contains(q.Id) && string.IsNullOrEmpty(q.Pll)))
            {
                context.PrescriptionAnswerEntities.DeleteAllOnSubmit(removed.PrescriptionAnswerEntities);
                context.PrescriptionQuestionEntities.DeleteOnSubmit(removed);
            }

            foreach (var question in questions)
            {
                var entity = stored.FirstOrDefault(q => q.Id == question.Id);
                if (entity == null)
                {
                    if (question.Id == Guid.Empty)
                        question.Id = SequentialGuid.NewGuid();
                    entity = new PrescriptionQuestionEntity { Id = question.Id, TreatmentId = treatmentId };
                    context.PrescriptionQuestionEntities.InsertOnSubmit(entity);
                }

                entity.Type = question.Type?.V;
                entity.Comment = question.Comment;
                entity.Timestamp = question.Timestamp;
                entity.Institution = question.Institution;
                entity.Pharmacy = question.Pharmacy;
                entity.Sent = question.Sent;
                entity.SentTimestamp = question.SentTimestamp;
                entity.NotVisible = question.NotVisible;
                entity.Source = PrescriptionQuestion.SourceToString(question.Source);
                entity.Pll = question.Pll;

                var answer = question.Answer;
                if (answer == null)
                    continue;

                var answerEntity = entity.PrescriptionAnswerEntities.FirstOrDefault(a => a.Id == answer.Id);
                if (answerEntity == null)
                {
                    if (answer.Id == Guid.Empty)
                        answer.Id = SequentialGuid.NewGuid();
                    answerEntity = new PrescriptionAnswerEntity { Id = answer.Id, QuestionId = entity.Id };
                    context.PrescriptionAnswerEntities.InsertOnSubmit(answerEntity);
                }

                answer.QuestionId = entity.Id;
                answerEntity.Type = answer.Type?.V;
                answerEntity.Comment = answer.Comment;
                answerEntity.Timestamp = answer.Timestamp ?? clock.Now;
                answerEntity.Sent = answer.Sent;
                answerEntity.SentTimestamp = answer.SentTimestamp;
                answerEntity.Accepted = answer.Accepted;
            }
        }

        /// <summary>
        /// Copies every mapped column but the primary key (and the named ones) from one row to another.
        /// </summary>
        private static void CopyColumns<T>(T source, T target, params string[] skip)
        {
            foreach (var property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var column = property.GetCustomAttribute<ColumnAttribute>();
                if (column == null || column.IsPrimaryKey || skip.Contains(property.Name))
                    continue;

                var value = property.GetValue(source);
                if (!Equals(value, property.GetValue(target)))
                    property.SetValue(target, value);
            }
        }

        /// <summary>
        /// When the patient has no other draft left (a draft, draft recall or stop proposal on an active
        /// version), the unread notices that an assistant or nurse has registered prescriptions are
        /// deleted. The caller submits.
        /// </summary>
        private void RemoveInboxNotificationsIfNoDraftPrescriptionsExists(VibItem vibItem, FmDataContext context)
        {
            var hasOtherDrafts = (from t in context.TreatmentEntities
                                  from p in t.PrescriptionEntities
                                  from v in p.PrescriptionVersionEntities
                                  where t.PatientId == vibItem.PatientId && p.Id != vibItem.Id && v.IsActive && (p.IsDeleted == null || p.IsDeleted == false)
                                        && (v.CurrentState == VibItemStates.Draft.V || v.IsDraftRecall == true || v.IsProposedToSeponate == true)
                                  select v.Id).Any();
            if (hasOtherDrafts)
                return;

            var subjects = new List<string> { CodingSystems.MailBoxItemSubject.AssistantHasRegisteredPrescriptionsAndRecalls.V, CodingSystems.MailBoxItemSubject.NurseHasRegisteredPrescriptionsAndRecalls.V };
            context.UserMailMessageEntities.DeleteAllOnSubmit(context.UserMailMessageEntities
                .Where(m => m.PatientId == vibItem.PatientId && m.IsUnread && subjects.Contains(m.SubjectId)));
        }

        public void UpdateDischargeState(Guid prescriptionId, DischargeState dischargeState)
        {
            var context = dataContextProvider.GetNewDataContext();
            var version = context.PrescriptionVersionEntities.FirstOrDefault(v => v.PrescriptionId == prescriptionId && v.IsActive);
            if (version != null)
            {
                version.DischargeState = (short)dischargeState;
                context.SubmitChanges();
            }
        }
    }
}
