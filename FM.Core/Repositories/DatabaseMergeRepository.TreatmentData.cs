/*
 * Copies a patient's treatment records, and the tables that hang off them, from a named secondary
 * database into the database behind the data context as one step of a merge. Each table is copied
 * through CopyPatientTable with a join string written relative to the secondary patient alias p,
 * which walks down to that table's own alias. Columns holding user references are copied and then
 * remapped with UpdateUserId, and some are made nullable by SetColumnNullable only for the span in
 * between. Order matters: many joins only keep rows whose prescription already exists in the
 * target, so prescriptions are copied before their children.
 */
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Core.Repositories.Impl;
using System;

namespace FM.Core.Repositories
{
    public partial class DatabaseMergeRepository : IDatabaseMergeRepository
    {
        /// <summary>
        /// Runs every step in a fixed order against the same data context. The secondary database
        /// name is spliced into each join and command as a bracketed prefix, while unqualified or
        /// dbo-qualified names refer to the target database.
        /// </summary>
        private void CopyTreatmentData(FmDataContext db, string secondaryDatabase, Guid mergeLogId)
        {
            // The root join gives one row per treatment of each secondary patient p, and every
            // join string below begins with this same step.
            var fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id";

            // Treatments
            CopyPatientTable(db.TreatmentEntities, fromJoin, "t", null, secondaryDatabase, mergeLogId,
                                    i18N.DbMergeStartCopyPatientTreatments, i18N.DbMergeEndCopyPatientPrescriptionTreatments);

            // Interaction treatment
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.InteractionTreatmentsHandled i ON i.TreatmentId = t.Id";
            // HandledBy is the only user column passed here, and it is remapped right after by
            // UpdateUserId.
            CopyPatientTable(db.InteractionTreatmentsHandledEntities, fromJoin, "i", new[] { "HandledBy" }, secondaryDatabase, mergeLogId,
                                    i18N.DbMergeStartCopyInteractionTreatmentsHandled, i18N.DbMergeEndCopyInteractionTreatmentsHandled);

            // This follows the copy of the same table, with HandledBy as the column and
            // TreatmentId as the key column it is given.
            UpdateUserId(db, secondaryDatabase, "InteractionTreatmentsHandled", "HandledBy", "TreatmentId");

            //Interaction
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.InteractionsHandled i ON i.Treatment1Id = t.Id";

            // Interactions are reached only through Treatment1Id, so a row is picked up by the
            // patient who owns the treatment in that column.
            CopyPatientTable(db.InteractionsHandledEntities, fromJoin, "i", new[] { "HandledBy" }, secondaryDatabase, mergeLogId,
                                    i18N.DbMergeStartCopyInteractionsHandled, i18N.DbMergeEndCopyInteractionsHandled);

            // The key column is Treatment1Id, matching the join used for the copy above.
            UpdateUserId(db, secondaryDatabase, "InteractionsHandled", "HandledBy", "Treatment1Id");

            //Prescription
            SetColumnNullable(db.PrescriptionEntities, nameof(PrescriptionEntity.RegisteredBy), true);
            // RegisteredBy was made nullable on the previous line and stays so through the copy
            // and all three UpdateUserId calls until it is restored below. RequestedBy and
            // DeletedBy are not relaxed.
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id";

            // The three user columns passed here are exactly the ones remapped by the three
            // UpdateUserId calls that follow, each keyed on Id.
            CopyPatientTable(db.PrescriptionEntities, fromJoin, "r",
                            new[] { nameof(PrescriptionEntity.DeletedBy), nameof(PrescriptionEntity.RegisteredBy), nameof(PrescriptionEntity.RequestedBy) },
                            secondaryDatabase, mergeLogId,
                            i18N.DbMergeStartCopyPrescriptions, i18N.DbMergeEndCopyPrescriptions);


            UpdateUserId(db, secondaryDatabase, "Prescriptions", nameof(PrescriptionEntity.RequestedBy), nameof(PrescriptionEntity.Id));
            UpdateUserId(db, secondaryDatabase, "Prescriptions", nameof(PrescriptionEntity.RegisteredBy), nameof(PrescriptionEntity.Id));
            UpdateUserId(db, secondaryDatabase, "Prescriptions", nameof(PrescriptionEntity.DeletedBy), nameof(PrescriptionEntity.Id));

            // The NOT NULL setting on RegisteredBy is restored only after all three remaps have
            // run.
            SetColumnNullable(db.PrescriptionEntities, nameof(PrescriptionEntity.RegisteredBy), false);

            // The extra join to dbo.Prescriptions r1 in the target keeps only messages whose
            // prescription is already present there. That is why prescriptions must be copied
            // before any table below that uses this filter.
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionMessages v ON v.PrescriptionId = r.Id
                                    JOIN dbo.Prescriptions r1 ON r1.Id = r.Id";

            CopyPatientTable(db.PrescriptionMessageEntities, fromJoin, "v", null, secondaryDatabase, mergeLogId,
                            i18N.DbMergeStartCopyPrescriptionMessages, i18N.DbMergeEndCopyPrescriptionMessages);


            // M8 details hang off prescription messages, so they come after the message copy and
            // share its r1 filter.
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionMessages v ON v.PrescriptionId = r.Id
                                    JOIN [{secondaryDatabase}].dbo.M8MessageDetails m ON m.PrescriptionMessageId = v.Id
                                    JOIN dbo.Prescriptions r1 ON r1.Id = r.Id";
            CopyPatientTable(db.M8MessageDetails, fromJoin, "m", null, secondaryDatabase, mergeLogId,
                i18N.DbMergeStartCopyM8MessageDetails, i18N.DbMergeEndCopyM8MessageDetails);

            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionActiveIngredients a ON a.PrescriptionId = r.Id
                                    JOIN dbo.Prescriptions r1 ON r1.Id = r.Id";
            CopyPatientTable(db.PrescriptionActiveIngredientEntities, fromJoin, "a", null, secondaryDatabase, mergeLogId,
                i18N.DbMergeStartCopyPrescriptionActiveIngredients, i18N.DbMergeEndCopyPrescriptionActiveIngredients);

            // Alias a is reused across several steps. Each CopyPatientTable call gets its own join
            // string, so an alias only needs to be unique within that string.
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionMedicationWarningIgnoreList a ON a.PrescriptionId = r.Id
                                    JOIN dbo.Prescriptions r1 ON r1.Id = r.Id";
            CopyPatientTable(db.PrescriptionMedicationWarningIgnoreListEntities, fromJoin, "a", null, secondaryDatabase, mergeLogId,
                i18N.DbMergeStartCopyPrescriptionMedicationWarningIgnoreList, i18N.DbMergeEndCopyPrescriptionMedicationWarningIgnoreList);


            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionSlvStatus a ON a.PrescriptionId = r.Id
                                    JOIN dbo.Prescriptions r1 ON r1.Id = r.Id";
            CopyPatientTable(db.PrescriptionSlvStatusEntities, fromJoin, "a", null, secondaryDatabase, mergeLogId,
                i18N.DbMergeStartCopyPrescriptionSlvStatus, i18N.DbMergeEndCopyPrescriptionSlvStatus);

            // CreatedBy and LastEditedBy are relaxed for the version copy and restored after the
            // UpdateUserId calls. The other user columns passed to the copy keep their setting.
            SetColumnNullable(db.PrescriptionVersionEntities, nameof(PrescriptionVersionEntity.CreatedBy), true);
            SetColumnNullable(db.PrescriptionVersionEntities, nameof(PrescriptionVersionEntity.LastEditedBy), true);

            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN dbo.Prescriptions r1 ON r1.Id = r.Id";
            // Six columns are passed, but only five are remapped by UpdateUserId below.
            // DeliveryAgentId points at an address-register row rather than a user, and it is
            // remapped by the HerId update further down.
            CopyPatientTable(db.PrescriptionVersionEntities, fromJoin, "v", new[] { nameof(PrescriptionVersionEntity.CreatedBy), nameof(PrescriptionVersionEntity.DeliveryAgentId), nameof(PrescriptionVersionEntity.TreatmentStoppedByUserId), nameof(PrescriptionVersionEntity.RecallRequestedBy), nameof(PrescriptionVersionEntity.LastEditedBy), nameof(PrescriptionVersionEntity.ApprovedBy) }, secondaryDatabase, mergeLogId,
                i18N.DbMergeStartCopyPrescriptionVersions, i18N.DbMergeEndCopyPrescriptionVersions);

            // This entry and the end entry after the IsMerged update bracket the user remaps, the
            // three document copies and both raw UPDATE commands.
            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Message, i18N.DbMergeStartUpdatingPresciptionVersions, string.Empty);

            UpdateUserId(db, secondaryDatabase, "PrescriptionVersions", nameof(PrescriptionVersionEntity.CreatedBy), nameof(PrescriptionVersionEntity.Id));
            UpdateUserId(db, secondaryDatabase, "PrescriptionVersions", nameof(PrescriptionVersionEntity.LastEditedBy), nameof(PrescriptionVersionEntity.Id));
            UpdateUserId(db, secondaryDatabase, "PrescriptionVersions", nameof(PrescriptionVersionEntity.TreatmentStoppedByUserId), nameof(PrescriptionVersionEntity.Id));
            UpdateUserId(db, secondaryDatabase, "PrescriptionVersions", nameof(PrescriptionVersionEntity.RecallRequestedBy), nameof(PrescriptionVersionEntity.Id));
            UpdateUserId(db, secondaryDatabase, "PrescriptionVersions", nameof(PrescriptionVersionEntity.ApprovedBy), nameof(PrescriptionVersionEntity.Id));


            // By this point every version user column has been remapped, so both relaxed columns
            // go back to their NOT NULL setting.
            SetColumnNullable(db.PrescriptionVersionEntities, nameof(PrescriptionVersionEntity.CreatedBy), false);
            SetColumnNullable(db.PrescriptionVersionEntities, nameof(PrescriptionVersionEntity.LastEditedBy), false);

            // A document referenced by several versions appears once per version in this join. For
            // example, two versions sharing one M1 document yield two identical document rows,
            // which explains the distinct flag on the copy below.
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                           JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                           JOIN [{secondaryDatabase}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                           JOIN [{secondaryDatabase}].dbo.Documents d ON d.Id = v.M1DocumentId
                                           JOIN dbo.Prescriptions r1 ON r1.Id = r.Id";
            // The version rows are already copied when this runs. The M1 and M5 document copies,
            // like the question and answer copies, pass distinct: true, while the message-document copy
            // does not.
            CopyPatientTable(db.DocumentEntities, fromJoin, "d", null, secondaryDatabase, mergeLogId,
                i18N.DbMergeStartCopyPatientM1Documents, i18N.DbMergeEndCopyPatientM1Documents, distinct: true);

            // This follows the same pattern as the M1 step, but follows M5DocumentId instead.
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{secondaryDatabase}].dbo.Documents d ON d.Id = v.M5DocumentId
                                    JOIN dbo.Prescriptions r1 ON r1.Id = r.Id";
            CopyPatientTable(db.DocumentEntities, fromJoin, "d", null, secondaryDatabase, mergeLogId,
                i18N.DbMergeStartCopyPatientM5Documents, i18N.DbMergeEndCopyPatientM5Documents, distinct: true);

            // Message documents are reached through PrescriptionMessages.MessageDocumentId rather
            // than through versions.
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionMessages m ON m.PrescriptionId = r.Id
                                    JOIN [{secondaryDatabase}].dbo.Documents d ON d.Id = m.MessageDocumentId
                                    JOIN dbo.Prescriptions r1 ON r1.Id = r.Id";
            CopyPatientTable(db.DocumentEntities, fromJoin, "d", null, secondaryDatabase, mergeLogId,
                i18N.DbMergeStartCopyPatientPrescriptionMessageDocuments, i18N.DbMergeEndCopyPatientPrescriptionMessageDocuments);

            // Remaps DeliveryAgentId in target versions by HerId: the secondary address row a1 the
            // version pointed to is matched to a target row a2 with the same HerId, and a2.Id is
            // written. For example, if a1 has Id 7 and HerId 500, and the target row with HerId
            // 500 has Id 12, the version gets 12. Versions whose HerId has no target match keep
            // their value, and versions of patients listed as PrimaryPatientId in
            // TemporaryPatientMapping are skipped.
            db.ExecuteCommand($@"UPDATE v2
                                        SET DeliveryAgentId = a2.Id
                                        FROM [{secondaryDatabase}].dbo.PrescriptionVersions v1
                                            JOIN [{secondaryDatabase}].dbo.AdresseRegisterItems a1 ON v1.DeliveryAgentId = a1.Id
                                            JOIN AdresseRegisterItems a2 ON a2.HerId = a1.HerId
	                                        JOIN PrescriptionVersions v2 ON v2.Id = v1.Id
	                                        JOIN Prescriptions r ON r.Id = v2.PrescriptionId
	                                        JOIN Treatments t ON t.Id = r.TreatmentId
	                                        JOIN Patients p ON p.Id = t.PatientId
                                        WHERE NOT EXISTS (SELECT 1 FROM TemporaryPatientMapping WHERE PrimaryPatientId = p.Id)");

            // This is the same path as before but without the r1 filter. The join to target
            // PrescriptionVersions v2 on Id in the command below already limits the update to
            // versions present in the target.
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id";

            // Marks the target copies as merged with the server's current time. Unlike the
            // previous update, the exclusion here tests the secondary patient against
            // SecondaryPatientId.
            db.ExecuteCommand($@"UPDATE v2
	                                            SET IsMerged=1, MergeDate=GetDate()
	                                            FROM [{secondaryDatabase}].dbo.Patients p {fromJoin} JOIN PrescriptionVersions v2 ON v2.Id = v.Id
	                                            WHERE NOT EXISTS (SELECT 1 FROM TemporaryPatientMapping WHERE SecondaryPatientId = p.Id)");

            // This closes the log bracket opened before the version user remaps.
            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Message, i18N.DbMergeEndUpdatingPresciptionVersions, string.Empty);

            // From here on, version-level children run after the version copy. They are filtered
            // on r1 at prescription level, not on the target version row.
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionFestConditions a ON a.PrescriptionVersionId = v.Id
                                    JOIN dbo.Prescriptions r1 ON r1.Id = r.Id";
            CopyPatientTable(db.PrescriptionFestConditionEntities, fromJoin, "a", null, secondaryDatabase, mergeLogId,
                i18N.DbMergeStartCopyPrescriptionFestConditions, i18N.DbMergeEndCopyPrescriptionFestConditions);


            // The link column in this table is PrescriptionVersionsId, plural, unlike the
            // PrescriptionVersionId used by the other version children.
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionSortedStrength a ON a.PrescriptionVersionsId = v.Id
                                    JOIN dbo.Prescriptions r1 ON r1.Id = r.Id";
            CopyPatientTable(db.PrescriptionSortedStrengthEntities, fromJoin, "a", null, secondaryDatabase, mergeLogId,
                i18N.DbMergeStartCopyPrescriptionSortedStrength, i18N.DbMergeEndCopyPrescriptionSortedStrength);

            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{secondaryDatabase}].dbo.M25Log a ON a.PrescriptionVersionId = v.Id
                                    JOIN dbo.Prescriptions r1 ON r1.Id = r.Id";
            // M25 log rows follow the same version-level path and r1 filter as the steps around
            // them.
            CopyPatientTable(db.M25LogEntities, fromJoin, "a", null, secondaryDatabase, mergeLogId,
                i18N.DbMergeStartCopyM25Log, i18N.DbMergeEndCopyM25Log);

            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionAnticoagulants a ON a.PrescriptionVersionId = v.Id
                                    JOIN dbo.Prescriptions r1 ON r1.Id = r.Id";
            CopyPatientTable(db.PrescriptionAnticoagulantEntities, fromJoin, "a", null, secondaryDatabase, mergeLogId,
                i18N.DbMergeStartCopyPrescriptionAnticoagulants, i18N.DbMergeEndCopyPrescriptionAnticoagulants);

            // Joining answers b means only questions with at least one answer are copied. A
            // question with three answers yields three identical rows, which the distinct flag
            // collapses to one. Questions hang off treatments directly, so no r1 filter applies.
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionQuestions a ON a.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionAnswers b ON b.QuestionId = a.Id ";
            CopyPatientTable(db.PrescriptionQuestionEntities, fromJoin, "a", null, secondaryDatabase, mergeLogId,
                 i18N.DbMergeStartCopyM25Questions, i18N.DbMergeEndCopyM25Questions, distinct: true);

            // Answers are taken for every question of the patient's treatments and are copied
            // after the questions they reference through QuestionId.
            fromJoin = $@"JOIN [{secondaryDatabase}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionQuestions i ON i.TreatmentId = t.Id
                                    JOIN [{secondaryDatabase}].dbo.PrescriptionAnswers a ON a.QuestionId = i.Id";
            CopyPatientTable(db.PrescriptionAnswerEntities, fromJoin, "a", null, secondaryDatabase, mergeLogId,
                 i18N.DbMergeStartCopyM25Answers, i18N.DbMergeEndCopyM25Answers, distinct: true);
        }
    }
}
