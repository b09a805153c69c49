/*
 * Copies one patient's treatment or one prescription, with its dependent rows, from a secondary
 * database on the same server into the primary database. It also copies locally made kortdoses,
 * lists user names and changes column nullability. Every copy is an INSERT...SELECT or
 * UPDATE...FROM that reads the secondary tables through [db].dbo names, so rows never pass through
 * .NET. Parent rows are copied before the rows that reference them. User columns are translated
 * through TemporaryUserMapping, which must be filled beforehand; a user with no mapping row
 * becomes NULL.
 */
using FM.Core.Repositories.Impl;
using System.Collections.Generic;
using System;
using System.Data.Linq;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;

namespace FM.Core.Repositories
{
    public partial class DatabaseMergeRepository : IDatabaseMergeRepository
    {
        /// <summary>
        /// Runs a fixed sequence of copy steps for one treatment, each scoped by treatmentId and
        /// primaryPatientId. The order follows the dependencies: documents, the treatment, handled
        /// interactions, prescriptions, then the rows under prescriptions and versions, then
        /// questions and answers. Many later filters test whether the parent already exists in the
        /// primary database. If a step is moved above the step that inserts its parent, those
        /// filters reject its rows.
        /// </summary>
        private static void CopyTreatmentDataForOneTreatment(FmDataContext db, Guid treatmentId, Guid primaryPatientId, string secondaryDatabase)
        {
            // The join fragments continue from a patient alias p that they do not declare, and {0}
            // becomes the secondary database name. The unprefixed dbo.Documents in the LEFT JOIN
            // is the primary table, so d1.Id IS NULL keeps only documents that are not there yet.
            var table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                        JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                        JOIN [{0}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                        JOIN [{0}].dbo.Documents d ON d.Id = v.M1DocumentId
                                        LEFT JOIN dbo.Documents d1 ON d1.Id = v.M1DocumentId";
            // Documents referenced by versions (M1, then M5) and by messages are copied first.
            // They then already exist when the versions and messages that point at them are
            // inserted further down.
            CopyMappedPatientTreatmentData(db.DocumentEntities, string.Format(table, secondaryDatabase), "d", null, secondaryDatabase, primaryPatientId, treatmentId, true, "d1.Id IS NULL");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{0}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{0}].dbo.Documents d ON d.Id = v.M5DocumentId
                                    LEFT JOIN dbo.Documents d1 ON d1.Id = v.M5DocumentId";
            CopyMappedPatientTreatmentData(db.DocumentEntities, string.Format(table, secondaryDatabase), "d", null, secondaryDatabase, primaryPatientId, treatmentId, true, "d1.Id IS NULL");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{0}].dbo.PrescriptionMessages m ON m.PrescriptionId = r.Id
                                    JOIN [{0}].dbo.Documents d ON d.Id = m.MessageDocumentId
                                    LEFT JOIN dbo.Documents d1 ON d1.Id = m.MessageDocumentId";
            CopyMappedPatientTreatmentData(db.DocumentEntities, string.Format(table, secondaryDatabase), "d", null, secondaryDatabase, primaryPatientId, treatmentId, false, "d1.Id IS NULL");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    LEFT JOIN dbo.Treatments t1 ON t1.id = t.id";
            // Copies the treatment rows themselves. t1 probes the primary Treatments for the same
            // Id, and t1.Id IS NULL skips a treatment that is already present.
            CopyMappedPatientTreatmentData(db.TreatmentEntities, string.Format(table, secondaryDatabase), "t", null, secondaryDatabase, primaryPatientId, treatmentId, false, "t1.Id IS NULL");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.InteractionTreatmentsHandled i ON i.TreatmentId = t.Id";
            // No duplicate filter is passed here. HandledBy goes in the same column list that the
            // prescription and version steps use for their user columns.
            CopyMappedPatientTreatmentData(db.InteractionTreatmentsHandledEntities, string.Format(table, secondaryDatabase), "i", new[] { "HandledBy" }, secondaryDatabase, primaryPatientId, treatmentId, false, "");

            // {{0}} survives string.Format as {0}, and ExecuteCommand binds that to treatmentId as
            // a SQL parameter. A row is taken only when both of its treatments exist in the
            // primary database and its Id is new there, so this must follow the treatment copy.
            // Example: for an interaction between treatments A and B, the call for A skips it
            // while B is missing, and the later call for B picks it up.
            db.ExecuteCommand(string.Format(@"INSERT INTO InteractionsHandled (Id,Treatment1Id,Treatment1MedicationName,Treatment2Id,Treatment2MedicationName,FestInteractionId,IsActive,Comment,HandledTimestamp,HandledBy)
                                                SELECT Id,Treatment1Id,Treatment1MedicationName,Treatment2Id,Treatment2MedicationName,FestInteractionId,IsActive,Comment,HandledTimestamp,u1.PrimaryUserId
                                                FROM [{0}].dbo.InteractionsHandled h1
                                                    LEFT OUTER JOIN TemporaryUserMapping u1 ON u1.SecondaryUserId = h1.HandledBy
                                                WHERE (h1.Treatment1Id = {{0}} OR h1.Treatment2Id = {{0}})
                                                  AND EXISTS(SELECT 1 FROM Treatments WHERE Id = h1.Treatment1Id)
                                                  AND EXISTS(SELECT 1 FROM Treatments WHERE Id = h1.Treatment2Id)
                                                  AND NOT EXISTS(SELECT * FROM InteractionsHandled i WHERE i.Id = h1.Id)", secondaryDatabase), treatmentId);

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    LEFT JOIN dbo.Treatments t1 ON t1.id = t.id";
            // Note:	Avoid overwriting existing prescriptions, but still handle them for other foreign keys.
            CopyMappedPatientTreatmentData(db.PrescriptionEntities, string.Format(table, secondaryDatabase), "r", new[] { "DeletedBy", "RegisteredBy", "RequestedBy" }, secondaryDatabase, primaryPatientId, treatmentId, false, " NOT EXISTS(SELECT Id FROM dbo.Prescriptions WHERE Id = r.Id)");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{0}].dbo.PrescriptionMessages v ON v.PrescriptionId = r.Id";
            // From here on, the filters test whether the parent prescription exists in the primary
            // database, not whether the row itself does. Messages of a prescription that was
            // already present still pass. Messages whose prescription exists in neither database
            // are dropped.
            CopyMappedPatientTreatmentData(db.PrescriptionMessageEntities, string.Format(table, secondaryDatabase), "v", null, secondaryDatabase, primaryPatientId, treatmentId, false, "v.PrescriptionId IN (SELECT Id FROM dbo.Prescriptions WHERE Id = r.id)");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{0}].dbo.PrescriptionMessages v ON v.PrescriptionId = r.Id
                                    JOIN [{0}].dbo.M8MessageDetails m ON m.PrescriptionMessageId = v.Id";
            // A detail row is kept when its message is present in the primary
            // PrescriptionMessages, so this step must follow the message copy.
            CopyMappedPatientTreatmentData(db.M8MessageDetails, string.Format(table, secondaryDatabase), "m", null, secondaryDatabase, primaryPatientId, treatmentId, false, "m.PrescriptionMessageId IN (SELECT TOP 1 Id FROM dbo.PrescriptionMessages WHERE Id = m.PrescriptionMessageId)");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{0}].dbo.PrescriptionActiveIngredients a ON a.PrescriptionId = r.Id";
            // The test is on the owning prescription r.Id. TOP 1 does not change the result,
            // because IN needs only one match.
            CopyMappedPatientTreatmentData(db.PrescriptionActiveIngredientEntities, string.Format(table, secondaryDatabase), "a", null, secondaryDatabase, primaryPatientId, treatmentId, false, "r.Id IN (SELECT TOP 1 Id from dbo.Prescriptions where Id = r.id)");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{0}].dbo.PrescriptionMedicationWarningIgnoreList a ON a.PrescriptionId = r.Id";
            CopyMappedPatientTreatmentData(db.PrescriptionMedicationWarningIgnoreListEntities, string.Format(table, secondaryDatabase), "a", null, secondaryDatabase, primaryPatientId, treatmentId, false, "a.PrescriptionId IN (SELECT Id FROM dbo.Prescriptions WHERE Id = r.id)");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{0}].dbo.PrescriptionSlvStatus a ON a.PrescriptionId = r.Id";
            CopyMappedPatientTreatmentData(db.PrescriptionSlvStatusEntities, string.Format(table, secondaryDatabase), "a", null, secondaryDatabase, primaryPatientId, treatmentId, false, "a.PrescriptionId IN (SELECT Id FROM dbo.Prescriptions WHERE Id = r.id)");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{0}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id";
            // Versions are copied once their prescription exists in the primary database. The six
            // listed columns, including DeliveryAgentId, are passed for mapping before the next
            // statement adjusts DeliveryAgentId.
            CopyMappedPatientTreatmentData(db.PrescriptionVersionEntities, string.Format(table, secondaryDatabase), "v", new[] { "CreatedBy", "DeliveryAgentId", "TreatmentStoppedByUserId", "RecallRequestedBy", "LastEditedBy", "ApprovedBy" }, secondaryDatabase, primaryPatientId, treatmentId, false, "v.PrescriptionId IN (SELECT Id FROM dbo.Prescriptions WHERE ID = v.PrescriptionId)");
            // Re-points DeliveryAgentId on the primary versions: the secondary register row a
            // version pointed at is matched by HerId to a primary register row. Example: if
            // secondary agent X and primary agent Y both have HerId 42, the value becomes Y's Id.
            // Because every join is an inner join, a version with no HerId match keeps the value
            // the copy left.
            db.ExecuteCommand(string.Format(@"UPDATE v2
                                        SET DeliveryAgentId = a2.Id
                                        FROM [{0}].dbo.PrescriptionVersions v1
                                            JOIN [{0}].dbo.AdresseRegisterItems a1 ON v1.DeliveryAgentId = a1.Id
                                            JOIN AdresseRegisterItems a2 ON a2.HerId = a1.HerId
	                                        JOIN PrescriptionVersions v2 ON v2.Id = v1.Id
	                                        JOIN Prescriptions r ON r.Id = v2.PrescriptionId
	                                        JOIN Treatments t ON t.Id = r.TreatmentId
	                                        JOIN Patients p ON p.Id = t.PatientId
                                        WHERE t.Id = {{0}}", secondaryDatabase), treatmentId);
            // Flags as merged, stamped with the server's current time, every primary version whose
            // Id matches a secondary version of this treatment. Matching is by Id only, so a
            // version that already existed in the primary database under that Id is flagged too.
            db.ExecuteCommand(string.Format(@"UPDATE v2
                                        SET IsMerged=1, MergeDate=GetDate()
                                        FROM [{0}].dbo.Patients p 
                                            JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                            JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                            JOIN [{0}].dbo.PrescriptionVersions v1 ON v1.PrescriptionId = r.Id
	                                        JOIN PrescriptionVersions v2 ON v2.Id = v1.Id
                                        WHERE t.Id = {{0}}", secondaryDatabase), treatmentId);

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{0}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{0}].dbo.PrescriptionFestConditions a ON a.PrescriptionVersionId = v.Id";
            // Version children pass only when their version is present in the primary database, so
            // these steps must stay after the version copy.
            CopyMappedPatientTreatmentData(db.PrescriptionFestConditionEntities, string.Format(table, secondaryDatabase), "a", null, secondaryDatabase, primaryPatientId, treatmentId, false, "v.Id IN (SELECT Id FROM dbo.PrescriptionVersions WHERE Id = v.Id)");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{0}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{0}].dbo.PrescriptionSortedStrength a ON a.PrescriptionVersionsId = v.Id";
            CopyMappedPatientTreatmentData(db.PrescriptionSortedStrengthEntities, string.Format(table, secondaryDatabase), "a", null, secondaryDatabase, primaryPatientId, treatmentId, false, "v.Id IN (SELECT Id FROM dbo.PrescriptionVersions WHERE Id = v.Id)");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{0}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{0}].dbo.M25Log a ON a.PrescriptionVersionId = v.Id";
            // M25 log rows, questions and answers get an empty filter, so no existence or
            // duplicate test is passed for them.
            CopyMappedPatientTreatmentData(db.M25LogEntities, string.Format(table, secondaryDatabase), "a", null, secondaryDatabase, primaryPatientId, treatmentId, false, "");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.Prescriptions r ON r.TreatmentId = t.Id
                                    JOIN [{0}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{0}].dbo.PrescriptionAnticoagulants a ON a.PrescriptionVersionId = v.Id";
            CopyMappedPatientTreatmentData(db.PrescriptionAnticoagulantEntities, string.Format(table, secondaryDatabase), "a", null, secondaryDatabase, primaryPatientId, treatmentId, false, "v.Id IN (SELECT Id FROM dbo.PrescriptionVersions WHERE Id = v.Id)");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.PrescriptionQuestions i ON i.TreatmentId = t.Id";
            CopyMappedPatientTreatmentData(db.PrescriptionQuestionEntities, string.Format(table, secondaryDatabase), "i", null, secondaryDatabase, primaryPatientId, treatmentId, false, "");

            table = @"JOIN [{0}].dbo.Treatments t ON t.PatientId = p.Id
                                    JOIN [{0}].dbo.PrescriptionQuestions i ON i.TreatmentId = t.Id
                                    JOIN [{0}].dbo.PrescriptionAnswers v ON v.QuestionId = i.Id";
            CopyMappedPatientTreatmentData(db.PrescriptionAnswerEntities, string.Format(table, secondaryDatabase), "v", null, secondaryDatabase, primaryPatientId, treatmentId, false, "");
        }

        /// <summary>
        /// Copies one prescription and re-parents it: TreatmentId, IsHeadOfHistoryChain and
        /// LastVibItemId come from the arguments, not from the source row, and the user columns are
        /// mapped. It then copies the prescription's documents, messages, ingredients, versions and
        /// version children. Each of those steps skips rows whose Id or key already exists in the
        /// primary database.
        /// </summary>
        private static void CopyPrescriptionDataForOnePrescription(FmDataContext db, Guid prescriptionId, Guid? lastVibItemId, Guid treatmentId, bool isHeadOfHistoryChain, string secondaryDatabase)
        {
            // rColumns is patched at positions found in columns, so both lists must give the
            // columns in the same order. IndexOf returns -1 for a missing name, and the indexer
            // then throws ArgumentOutOfRangeException, so all six patched columns must exist.
            var rColumns = db.PrescriptionEntities.GetTableColumns("r").ToList();
            var columns = db.PrescriptionEntities.GetTableColumns().ToList();
            // u0, u1 and u2 are the three TemporaryUserMapping joins in the statement below. A
            // user with no mapping row yields NULL.
            rColumns[columns.IndexOf("DeletedBy")] = "u0.PrimaryUserId";
            rColumns[columns.IndexOf("RegisteredBy")] = "u1.PrimaryUserId";
            rColumns[columns.IndexOf("RequestedBy")] = "u2.PrimaryUserId";
            // These placeholders go in as arguments to string.Format, not as part of its format
            // text, so they reach the SQL unchanged. ExecuteCommand then binds {0} to
            // prescriptionId, {1} to treatmentId, {2} to isHeadOfHistoryChain and {3} to
            // lastVibItemId.
            rColumns[columns.IndexOf("TreatmentId")] = "{1}";
            rColumns[columns.IndexOf("IsHeadOfHistoryChain")] = "{2}";
            // Without a lastVibItemId the column gets a literal null. Guid.Empty is still passed
            // as the fourth parameter, so the argument list keeps its shape, but no {3} refers to
            // it.
            rColumns[columns.IndexOf("LastVibItemId")] = lastVibItemId.HasValue ? "{3}" : "null";

            // NOT EXISTS makes the insert do nothing when the prescription Id is already in the
            // primary database. The child copies below still run for that prescription.
            db.ExecuteCommand(string.Format(@"INSERT INTO Prescriptions ({0})
                        SELECT {1}
                        FROM [{2}].dbo.Prescriptions r 
                        LEFT JOIN TemporaryUserMapping u0 ON u0.SecondaryUserId = r.DeletedBy
                        LEFT JOIN TemporaryUserMapping u1 ON u1.SecondaryUserId = r.RegisteredBy
                        LEFT JOIN TemporaryUserMapping u2 ON u2.SecondaryUserId = r.RequestedBy
                        WHERE r.Id = {{0}} AND NOT EXISTS (SELECT TOP 1 * FROM dbo.Prescriptions WHERE Id = r.Id)", string.Join(",", columns), string.Join(",", rColumns), secondaryDatabase),
                prescriptionId, treatmentId, isHeadOfHistoryChain, lastVibItemId ?? Guid.Empty);

            // These fragments continue from the prescription alias r, which they do not declare.
            // d1 probes the primary Documents for the same Id. Documents go in before the versions
            // and messages that reference them.
            var table = @"JOIN [{0}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                        JOIN [{0}].dbo.Documents d ON d.Id = v.M1DocumentId
                                        LEFT JOIN dbo.Documents d1 ON d1.Id = d.Id";
            CopyMappedPatientPrescriptionData(db.DocumentEntities, string.Format(table, secondaryDatabase), "d", null, secondaryDatabase, prescriptionId, true, "d1.Id IS NULL");

            table = @"JOIN [{0}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{0}].dbo.Documents d ON d.Id = v.M5DocumentId
                                    LEFT JOIN dbo.Documents d1 ON d1.Id = d.Id";
            CopyMappedPatientPrescriptionData(db.DocumentEntities, string.Format(table, secondaryDatabase), "d", null, secondaryDatabase, prescriptionId, true, "d1.Id IS NULL");

            table = @"JOIN [{0}].dbo.PrescriptionMessages m ON m.PrescriptionId = r.Id
                                    JOIN [{0}].dbo.Documents d ON d.Id = m.MessageDocumentId
                                    LEFT JOIN dbo.Documents d1 ON d1.Id = d.Id";
            CopyMappedPatientPrescriptionData(db.DocumentEntities, string.Format(table, secondaryDatabase), "d", null, secondaryDatabase, prescriptionId, false, "d1.Id IS NULL");

            table = @"JOIN [{0}].dbo.PrescriptionMessages v ON v.PrescriptionId = r.Id";
            // From here on, each child step skips rows already present by Id. The per-treatment
            // path differs: it checks whether the parent is present.
            CopyMappedPatientPrescriptionData(db.PrescriptionMessageEntities, string.Format(table, secondaryDatabase), "v", null, secondaryDatabase, prescriptionId, false, "NOT EXISTS (SELECT TOP 1 * FROM dbo.PrescriptionMessages WHERE Id = v.Id)");

            table = @"JOIN [{0}].dbo.PrescriptionMessages v ON v.PrescriptionId = r.Id
                                    JOIN [{0}].dbo.M8MessageDetails m ON m.PrescriptionMessageId = v.Id";
            // Details are matched on PrescriptionMessageId, so a message that already has any
            // detail row in the primary database gets none copied.
            CopyMappedPatientPrescriptionData(db.M8MessageDetails, string.Format(table, secondaryDatabase), "m", null, secondaryDatabase, prescriptionId, false, "NOT EXISTS (SELECT TOP 1 * FROM dbo.M8MessageDetails WHERE PrescriptionMessageId = m.PrescriptionMessageId)");

            table = @"JOIN [{0}].dbo.PrescriptionActiveIngredients a ON a.PrescriptionId = r.Id";
            CopyMappedPatientPrescriptionData(db.PrescriptionActiveIngredientEntities, string.Format(table, secondaryDatabase), "a", null, secondaryDatabase, prescriptionId, false, "NOT EXISTS (SELECT TOP 1 * FROM dbo.PrescriptionActiveIngredients WHERE Id = a.Id)");

            table = @"JOIN [{0}].dbo.PrescriptionMedicationWarningIgnoreList a ON a.PrescriptionId = r.Id";
            CopyMappedPatientPrescriptionData(db.PrescriptionMedicationWarningIgnoreListEntities, string.Format(table, secondaryDatabase), "a", null, secondaryDatabase, prescriptionId, false, "NOT EXISTS (SELECT TOP 1 * FROM dbo.PrescriptionMedicationWarningIgnoreList WHERE Id = a.Id)");

            table = @"JOIN [{0}].dbo.PrescriptionSlvStatus a ON a.PrescriptionId = r.Id";
            CopyMappedPatientPrescriptionData(db.PrescriptionSlvStatusEntities, string.Format(table, secondaryDatabase), "a", null, secondaryDatabase, prescriptionId, false, "NOT EXISTS (SELECT TOP 1 * FROM dbo.PrescriptionSlvStatus WHERE Id = a.Id)");

            table = @"JOIN [{0}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id";
            // DeliveryAgentId is among the six columns passed for mapping, and the HerId match
            // below replaces it afterwards.
            CopyMappedPatientPrescriptionData(db.PrescriptionVersionEntities, string.Format(table, secondaryDatabase), "v", new[] { "CreatedBy", "DeliveryAgentId", "TreatmentStoppedByUserId", "RecallRequestedBy", "LastEditedBy", "ApprovedBy" }, secondaryDatabase, prescriptionId, false, "NOT EXISTS (SELECT TOP 1 * FROM dbo.PrescriptionVersions WHERE Id = v.Id)");
            // Versions are marked as merged before the delivery agent update. That update filters
            // on v1.PrescriptionId = prescriptionId, so it covers every version of the prescription.
            db.ExecuteCommand("UPDATE PrescriptionVersions SET IsMerged=1, MergeDate=GetDate() WHERE PrescriptionId = {0}", prescriptionId);
            // Matches each version's delivery agent by HerId against the primary register.
            // Versions whose agent has no match keep their copied value.
            db.ExecuteCommand(string.Format(@"UPDATE v2
                                        SET DeliveryAgentId = a2.Id
                                        FROM [{0}].dbo.PrescriptionVersions v1
                                            JOIN [{0}].dbo.AdresseRegisterItems a1 ON v1.DeliveryAgentId = a1.Id
                                            JOIN AdresseRegisterItems a2 ON a2.HerId = a1.HerId
	                                        JOIN PrescriptionVersions v2 ON v2.Id = v1.Id
                                        WHERE v1.PrescriptionId = {{0}}", secondaryDatabase), prescriptionId);

            table = @"JOIN [{0}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{0}].dbo.PrescriptionFestConditions a ON a.PrescriptionVersionId = v.Id";
            // There is no single Id to test, so a row counts as a duplicate when the pair
            // PrescriptionVersionId and FestConditionId already exists.
            CopyMappedPatientPrescriptionData(db.PrescriptionFestConditionEntities, string.Format(table, secondaryDatabase), "a", null, secondaryDatabase, prescriptionId, false, "NOT EXISTS (SELECT TOP 1 * FROM dbo.PrescriptionFestConditions WHERE PrescriptionVersionId = a.PrescriptionVersionId AND FestConditionId = a.FestConditionId)");

            table = @"JOIN [{0}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{0}].dbo.PrescriptionSortedStrength a ON a.PrescriptionVersionsId = v.Id";
            CopyMappedPatientPrescriptionData(db.PrescriptionSortedStrengthEntities, string.Format(table, secondaryDatabase), "a", null, secondaryDatabase, prescriptionId, false, "NOT EXISTS (SELECT TOP 1 * FROM dbo.PrescriptionSortedStrength WHERE Id = a.Id)");

            table = @"JOIN [{0}].dbo.PrescriptionVersions v ON v.PrescriptionId = r.Id
                                    JOIN [{0}].dbo.PrescriptionAnticoagulants a ON a.PrescriptionVersionId = v.Id";
            // The check works per version: if the primary database holds any anticoagulant row for
            // a version, none are copied for it.
            CopyMappedPatientPrescriptionData(db.PrescriptionAnticoagulantEntities, string.Format(table, secondaryDatabase), "a", null, secondaryDatabase, prescriptionId, false, "NOT EXISTS (SELECT TOP 1 * FROM dbo.PrescriptionAnticoagulants WHERE PrescriptionVersionId = a.PrescriptionVersionId)");
        }

        /// <summary>
        /// Copies kortdoses not marked IsFromFest, their encoding periods and medication kortdoses
        /// from the secondary database, logging a start and an end entry under mergeLogId. Each
        /// insert skips keys already present, so a repeat run adds nothing. It returns true
        /// whenever it finishes. A failing statement throws instead, and the end entry is then not
        /// written.
        /// </summary>
        public bool CopyCustomKortdoses(string secondaryDatabase, Guid mergeLogId)
        {
            // The name is escaped once here because it is spliced into bracketed identifiers, and
            // identifiers cannot be bound as SQL parameters.
            secondaryDatabase = EscapeDatabaseName(secondaryDatabase);
            using (var db = dataContextProvider.GetNewDataContext())
            {
                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeStartCopyKortdoses, "");
                // Both column lists come from the same entity table, one plain for the INSERT and
                // one with the k alias for the SELECT, so the values line up by position.
                db.ExecuteCommand(string.Format(@"INSERT INTO Kortdoses ({0})
                                                        SELECT {1}
                                                        FROM [{2}].dbo.Kortdoses k
                                                        WHERE k.IsFromFest = 0
                                                          AND NOT EXISTS (SELECT 1 FROM Kortdoses k2 WHERE k.Id = k2.Id)", db.KortdoseEntities.GetTableColumnsAsString(), db.KortdoseEntities.GetTableColumnsAsString("k"), secondaryDatabase));
                // Periods are taken only for non-Fest kortdoses, found by joining on Value. A
                // period counts as present when the pair KortdoseValue and PeriodNr exists. This
                // runs after the kortdose insert above.
                db.ExecuteCommand(string.Format(@"INSERT INTO KortdoseEncodingPeriods ({0})
                                                        SELECT {1}
                                                        FROM [{2}].dbo.KortdoseEncodingPeriods p
                                                           JOIN [{2}].dbo.Kortdoses k ON k.Value = p.KortdoseValue
                                                        WHERE k.IsFromFest = 0
                                                          AND NOT EXISTS (SELECT 1 FROM KortdoseEncodingPeriods p2 WHERE p2.KortdoseValue = p.KortdoseValue AND p2.PeriodNr = p.PeriodNr)", db.KortdoseEncodingPeriodEntities.GetTableColumnsAsString(), db.KortdoseEncodingPeriodEntities.GetTableColumnsAsString("p"), secondaryDatabase));
                // Medication kortdoses carry their own IsFromFest flag and are checked for
                // duplicates by Id.
                db.ExecuteCommand(string.Format(@"INSERT INTO MedicationKortdoses ({0})
                                                        SELECT {1}
                                                        FROM [{2}].dbo.MedicationKortdoses k
                                                        WHERE k.IsFromFest = 0
                                                          AND NOT EXISTS (SELECT 1 FROM MedicationKortdoses k2 WHERE k.Id = k2.Id)", db.MedicationKortdoseEntities.GetTableColumnsAsString(), db.MedicationKortdoseEntities.GetTableColumnsAsString("k"), secondaryDatabase));
                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeEndCopyKortdoses, "");
                return true;
            }
        }

        /// <summary>Get all users present in the main application database.</summary>
        public IEnumerable<string> GetPrimaryUsers()
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // ToList reads every name while the context is still open, before the using block
                // disposes it.
                return db.ExecuteQuery<string>("SELECT UserName FROM Users").ToList();
            }
        }

        /// <summary>
        /// Get all users present in the secondary application database.
        /// </summary>
        /// <returns>A list of the users' UserNames.</returns>
        public IEnumerable<string> GetSecondaryUsers(string secondaryDatabaseName)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // Runs the same query against [db].[dbo].[Users], using the escaped secondary
                // database name.
                return db.ExecuteQuery<string>(string.Format("SELECT UserName FROM [{0}].[dbo].[Users]", EscapeDatabaseName(secondaryDatabaseName))).ToList();
            }
        }

        /// <summary>
        /// Switches a column between NULL and NOT NULL, restating its current type because SQL
        /// Server's ALTER COLUMN requires one. Example: nullable false on a uniqueidentifier column
        /// X gives ALTER TABLE T ALTER COLUMN [X] uniqueidentifier NOT NULL. Existing rows must
        /// already satisfy NOT NULL, or the server rejects the change.
        /// </summary>
        private static void SetColumnNullable<TEntity>(Table<TEntity> table, string columnName, bool nullable) where TEntity : class
        {
            table.Context.ExecuteCommand(string.Format("ALTER TABLE {0} ALTER COLUMN [{1}] {2} {3} NULL", table.GetTableNameForEntity(),
                columnName, table.GetTableColumnType(columnName), nullable ? "" : "NOT"));
        }
    }
}
