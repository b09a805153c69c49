/*
 * Copies patients that exist only in the secondary database, along with their dependent rows, into
 * the primary database, all through one data context. CopyUniquePatients runs a fixed sequence.
 * Parent tables go in before the rows that point at them, and columns holding secondary-side keys
 * are rewritten through the TemporaryPatientMapping and TemporaryUserMapping tables or matching
 * business keys. It also drops and rebuilds indexes around the treatment-data copy. The
 * VibConfirmation helpers cover the same data for unique patients, for one mapped patient, and for
 * clearing a primary patient's confirmations. Each helper logs a merge-log entry on failure and
 * rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public partial class DatabaseMergeRepository : IDatabaseMergeRepository
    {
        /// <summary>
        /// Returns true when every step succeeds; any failure is logged and rethrown, so callers
        /// never see false. The steps share one data context and must keep their order, because
        /// later statements join against rows inserted by earlier ones.
        /// </summary>
        public bool CopyUniquePatients(string secondaryDatabase, Guid mergeLogId, bool importCave)
        {
            // The context is disposed when the method leaves, whether it returns or throws.
            using (var context = dataContextProvider.GetNewDataContext())
            {
                try
                {

                    // Each join text refers to the alias p, so it relies on CopyPatientTable
                    // exposing patient rows under that name. The alias argument after the join
                    // ("s" here) names the table whose columns are copied.
                    var periodSql = $"JOIN [{secondaryDatabase}].dbo.ShipmentLocations s ON p.ShipmentLocationId = s.Id";
                    // Shipment locations and PLO info are copied before patients, because patient
                    // rows point at them through ShipmentLocationId and PatientPloInfoId.
                    CopyPatientTable(context.ShipmentLocationEntities, periodSql, "s", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyShipmentLocations, i18N.DbMergeEndCopyShipmentLocations);

                    periodSql = $"JOIN [{secondaryDatabase}].dbo.PatientPloInfo s ON p.PatientPloInfoId = s.Id";
                    CopyPatientTable(context.PatientPloInfoEntities, periodSql, "s", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientPloInfo, i18N.DbMergeEndCopyPatientPloInfo);

                    // These columns are left out of the patient copy because they hold
                    // secondary-side keys or merge state. The UPDATE statements below set
                    // MergeDate, MergedPatientId, MultidosePharmacyId and AdmissionInstitutionId
                    // afterwards, translated to primary-side values.
                    var excludeMultiDose = new[] { "MultidosePharmacyId", "AdmissionInstitutionId", "MergedPatientId", "MergeDate", "MultidoseDoctorId" };
                    CopyPatientTable(context.PatientEntities, null, null, excludeMultiDose, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatients, i18N.DbMergeEndCopyPatients);

                    // Carries merge markers over only for patients whose Id exists in both
                    // databases, and only where the secondary row is marked merged and the primary
                    // row is not. An already merged primary patient therefore keeps its own
                    // MergedPatientId and MergeDate.
                    context.ExecuteCommand(
                     $@"UPDATE p
                                          SET MergeDate = sp.MergeDate, MergedPatientId = sp.MergedPatientId 
                                          FROM [{secondaryDatabase}].dbo.Patients sp                               
	                                          JOIN Patients p ON p.Id = sp.Id                          
                                          WHERE sp.MergedPatientId IS NOT NULL AND p.MergedPatientId IS NULL");

                    // Translates the pharmacy key by business key. If a secondary patient points
                    // at pharmacy row X with Konsesjonsnummer N, and primary pharmacy Y has number
                    // N, the patient gets Y's Id. The filter limits this to patients with no
                    // mapping row, or whose mapping has no primary patient. Where no primary
                    // pharmacy shares the number, the inner join drops the row and the column is
                    // left untouched.
                    context.ExecuteCommand(
                      $@"UPDATE p
                                        SET MultidosePharmacyId = pmd.Id
                                            FROM [{secondaryDatabase}].dbo.Patients sp 
                                                LEFT OUTER JOIN TemporaryPatientMapping tmpPat ON tmpPat.SecondaryPatientId = sp.Id 
                                                JOIN Patients p ON p.Id = sp.Id
                                                JOIN [{secondaryDatabase}].dbo.MultidosePharmacies smd ON smd.Id = sp.MultidosePharmacyId
                                                JOIN MultidosePharmacies pmd on pmd.Konsesjonsnummer = smd.Konsesjonsnummer
                                        WHERE tmpPat.SecondaryPatientId IS NULL OR tmpPat.PrimaryPatientId IS NULL");

                    // Same translation as for pharmacies, but for the admission institution,
                    // matched on HerId in the two InstitutionConfiguration tables. It applies to
                    // the same set of patients and likewise leaves the column untouched when
                    // nothing matches.
                    context.ExecuteCommand(
                      $@"UPDATE p
                                        SET AdmissionInstitutionId = pmd.Id
                                            FROM [{secondaryDatabase}].dbo.Patients sp 
                                                LEFT OUTER JOIN TemporaryPatientMapping tmpPat ON tmpPat.SecondaryPatientId = sp.Id 
                                                JOIN Patients p ON p.Id = sp.Id
                                                JOIN [{secondaryDatabase}].dbo.InstitutionConfiguration smd ON smd.Id = sp.AdmissionInstitutionId
                                                JOIN InstitutionConfiguration pmd on pmd.HerId = smd.HerId
                                        WHERE tmpPat.SecondaryPatientId IS NULL OR tmpPat.PrimaryPatientId IS NULL");

                    // Identities are copied only after the patients exist in the primary database.
                    periodSql = $"JOIN [{secondaryDatabase}].dbo.PatientIdents s ON p.Id = s.PatientId";
                    CopyPatientTable(context.PatientIdentEntities, periodSql, "s", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientIdents, i18N.DbMergeEndCopyPatientIdents);

                    // For patients mapped with a secondary id but no primary patient, every
                    // identity of the CodingSystems.Identity.Xxx.V type gets the mapping's
                    // PrimaryDbId as its value. Identities of other types keep their copied value.
                    context.ExecuteCommand(
                           $@"UPDATE i
                                        SET IdentityValue = tmpPat.PrimaryDbId
                                        FROM [{secondaryDatabase}].dbo.Patients p
                                                 JOIN TemporaryPatientMapping tmpPat ON tmpPat.SecondaryPatientId = p.Id
		                                         JOIN PatientIdents i ON i.PatientId = p.Id
                                        WHERE tmpPat.PrimaryPatientId IS NULL AND tmpPat.SecondaryPatientId IS NOT NULL
                                          AND i.IdentityType = '{CodingSystems.Identity.Xxx.V}'");
                    // Cave data is optional. When importCave is false, neither Cave nor
                    // CaveDetails rows are copied.
                    if(importCave)
                    {
                        periodSql = $"JOIN [{secondaryDatabase}].dbo.Cave s ON p.Id = s.PatientId";
                        // RegisteredBy is left out of the copy and then filled by UpdateUserId for
                        // the Cave table. The detail rows are copied only after their parent Cave
                        // rows.
                        CopyPatientTable(context.CaveEntities, periodSql, "s", new[] { "RegisteredBy" }, secondaryDatabase, mergeLogId,
                        i18N.DbMergeStartCopyPatientCave, i18N.DbMergeEndCopyPatientCave);
                        UpdateUserId(context, secondaryDatabase, "Cave", "RegisteredBy");

                        periodSql = $@"JOIN [{secondaryDatabase}].dbo.Cave s ON p.Id = s.PatientId
                                            JOIN [{secondaryDatabase}].dbo.CaveDetails d ON s.Id = d.CaveId";
                        // Reaches the details through their Cave parent, so only details of the
                        // copied patients' Cave rows are selected.
                        CopyPatientTable(context.CaveDetailEntities, periodSql, "d", null, secondaryDatabase, mergeLogId,
                        i18N.DbMergeStartCopyPatientCaveDetails, i18N.DbMergeEndCopyPatientCaveDetails);
                    }

                    // Electronic addresses are reached through the patient's PLO info and its link
                    // table. They are copied before the link rows that reference them, and this
                    // call passes existField: true.
                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.PatientPloInfo i ON p.PatientPloInfoId = i.Id
                                            JOIN [{secondaryDatabase}].dbo.PatientPloElectronicAddresses a ON i.Id = a.PatientPloInfoId
                                            JOIN [{secondaryDatabase}].dbo.ElectronicAddresses e ON e.Id = a.ElectronicAddressId";
                    CopyPatientTable(context.ElectronicAddressEntities, periodSql, "e", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientElectronicAddresses, i18N.DbMergeEndCopyPatientElectronicAddresses, existField: true);

                    // Link rows between PLO info and electronic addresses follow both of their
                    // parents.
                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.PatientPloInfo i ON p.PatientPloInfoId = i.Id
                                            JOIN [{secondaryDatabase}].dbo.PatientPloElectronicAddresses a ON i.Id = a.PatientPloInfoId";
                    CopyPatientTable(context.PatientPloElectronicAddressEntities, periodSql, "a", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientPloElectronicAddresses, i18N.DbMergeEndCopyPatientPloElectronicAddress);

                    // Physical addresses are copied twice through two paths: once for PLO
                    // addresses here and once for the patient's own addresses below. Both copies
                    // come before the link tables that reference them.
                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.PatientPloInfo i ON p.PatientPloInfoId = i.Id
                                            JOIN [{secondaryDatabase}].dbo.PatientPloAddresses a ON i.Id = a.PatientPloInfoId
                                            JOIN [{secondaryDatabase}].dbo.PhysicalAddresses h ON a.PhysicalAddressId = h.Id";
                    CopyPatientTable(context.PhysicalAddressEntities, periodSql, "h", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientPhysicalAddresses, i18N.DbMergeEndCopyPatientPhysicalAddresses);

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.PatientAddresses a ON p.Id = a.PatientId
                                            JOIN [{secondaryDatabase}].dbo.PhysicalAddresses h ON a.PhysicalAddressId = h.Id";
                    CopyPatientTable(context.PhysicalAddressEntities, periodSql, "h", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientPhysicalAddresses, i18N.DbMergeEndCopyPatientPhysicalAddresses);

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.PatientAddresses a ON p.Id = a.PatientId";
                    // Patient address links come after both physical address copies.
                    CopyPatientTable(context.PatientAddressEntities, periodSql, "a", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientAddresses, i18N.DbMergeEndCopyPatientAddresses);

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.PatientPloInfo i ON p.PatientPloInfoId = i.Id
                                            JOIN [{secondaryDatabase}].dbo.PatientPloAddresses a ON i.Id = a.PatientPloInfoId";
                    CopyPatientTable(context.PatientPloAddressEntities, periodSql, "a", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientPloAddresses, i18N.DbMergeEndCopyPatientPloAddresses);

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.HelfoApplications a ON p.Id = a.PatientId";
                    // DeletedBy is left out of the copy and then set by UpdateUserId for
                    // HelfoApplications. Items and replies follow, since they hang off the
                    // application Id.
                    CopyPatientTable(context.HelfoApplicationEntities, periodSql, "a", new[] { "DeletedBy" }, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientHelfoApplications, i18N.DbMergeEndCopyPatientHelfoApplications);
                    UpdateUserId(context, secondaryDatabase, "HelfoApplications", "DeletedBy");

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.HelfoApplications a ON p.Id = a.PatientId
                                            JOIN [{secondaryDatabase}].dbo.HelfoApplicationItems i ON i.HelfoApplicationId = a.Id";
                    CopyPatientTable(context.HelfoApplicationItemEntities, periodSql, "i", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientHelfoApplicationItems, i18N.DbMergeEndCopyPatientHelfoApplicationItems);

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.HelfoApplications a ON p.Id = a.PatientId
                                            JOIN [{secondaryDatabase}].dbo.HelfoApplicationReplies i ON i.ApplicationId = a.Id";
                    CopyPatientTable(context.HelfoApplicationReplyEntities, periodSql, "i", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientHelfoApplicationReplies, i18N.DbMergeEndCopyPatientHelfoApplicationReplies);

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.PatientDeliveryRequestComments s ON p.Id = s.PatientId";
                    CopyPatientTable(context.PatientDeliveryRequestCommentEntities, periodSql, "s", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientDeliveryRequestComments, i18N.DbMergeEndCopyPatientDeliveryRequestComments);

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.PatientEEAInfo s ON p.Id = s.PatientId";
                    CopyPatientTable(context.PatientEEAInfoEntities, periodSql, "s", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientEEAInfo, i18N.DbMergeEndCopyPatientEEAInfo);

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.PatientRateRecords s ON p.Id = s.PatientId";
                    CopyPatientTable(context.PatientRateRecordEntities, periodSql, "s", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientRateRecords, i18N.DbMergeEndCopyPatientRateRecords);

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.PatientTelecomAddresses a ON a.PatientId = p.Id
                                            JOIN [{secondaryDatabase}].dbo.TelecomAddresses t ON t.Id = a.TelecomAddressId";
                    // Telecom addresses are copied before the PatientTelecomAddresses link rows
                    // that point at them.
                    CopyPatientTable(context.TelecomAddressEntities, periodSql, "t", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyTelecomAddresses, i18N.DbMergeEndCopyTelecomAddresses);


                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.PatientTelecomAddresses a ON a.PatientId = p.Id";
                    CopyPatientTable(context.PatientTelecomAddressEntities, periodSql, "a", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientTelecomAddresses, i18N.DbMergeEndCopyPatientTelecomAddresses);

                    // The LEFT JOIN to the primary M25Messages lets the filter below skip messages
                    // whose Id already exists there.
                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.M25Messages a ON a.PatientId = p.Id
                                            LEFT JOIN dbo.M25Messages primM25 ON primM25.Id = a.Id";
                    // The extra condition begins with AND, so it extends a condition rather than
                    // forming one on its own. It drops a message when its Id is already in the
                    // primary table, or when a primary message already carries the same MsgId.
                    CopyPatientTable(context.M25MessageEntities, periodSql, "a", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientM25Messages, i18N.DbMergeEndCopyPatientM25Messages,
                    where: "AND primM25.Id IS NULL AND a.MsgId NOT IN (SELECT TOP 1 MsgId FROM M25Messages WHERE MsgId = a.MsgId)");

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.M25Messages a ON a.PatientId = p.Id
                                            JOIN [{secondaryDatabase}].dbo.Documents d ON d.Id = a.DocumentId";
                    // Documents referenced by the patients' M25 messages; this call passes
                    // existField: true like the electronic addresses.
                    CopyPatientTable(context.DocumentEntities, periodSql, "d", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientM25Documents, i18N.DbMergeEndCopyPatientM25Documents, existField: true);

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.PatientMessages a ON p.Id = a.PatientId";
                    // SeenBy is left out of the copy and then set by UpdateUserId for
                    // PatientMessages.
                    CopyPatientTable(context.PatientMessageEntities, periodSql, "a", new[] { "SeenBy" }, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientMessages, i18N.DbMergeEndCopyPatientMessages);
                    UpdateUserId(context, secondaryDatabase, "PatientMessages", "SeenBy");

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.M25DuplicatePrescriptions s ON p.Id = s.PatientId";
                    CopyPatientTable(context.M25DuplicatePrescriptionEntities, periodSql, "s", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyM25DuplicatePrescriptions, i18N.DbMergeEndCopyM25DuplicatePrescriptions);

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.PatientPendingActions s ON p.Id = s.PatientId";
                    CopyPatientTable(context.PatientPendingActionEntities, periodSql, "s", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientPendingActions, i18N.DbMergeEndCopyPatientPendingActions);

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.HelfoApplications a ON a.PatientId = p.Id
                                            JOIN [{secondaryDatabase}].dbo.Documents d ON d.Id = a.M2DocumentId";
                    // Documents referenced by Helfo applications through M2DocumentId. The M12
                    // documents below are reached one level deeper, through the application
                    // replies.
                    CopyPatientTable(context.DocumentEntities, periodSql, "d", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientM2Documents, i18N.DbMergeEndCopyPatientM2Documents);

                    periodSql = $@"JOIN [{secondaryDatabase}].dbo.HelfoApplications a ON a.PatientId = p.Id
                                            JOIN [{secondaryDatabase}].dbo.HelfoApplicationReplies r ON r.ApplicationId = a.Id
                                            JOIN [{secondaryDatabase}].dbo.Documents d ON d.Id = r.M12DocumentId";
                    CopyPatientTable(context.DocumentEntities, periodSql, "d", null, secondaryDatabase, mergeLogId,
                    i18N.DbMergeStartCopyPatientM12Documents, i18N.DbMergeEndCopyPatientM12Documents);

                    // Address register items are copied through their own routine rather than
                    // through a patient join.
                    CopyAddresseRegisterItems(context.AdresseRegisterItemEntities, secondaryDatabase, mergeLogId);

                    // Drops two indexes on the primary PrescriptionVersions table before the
                    // treatment-data copy. These DROP statements have no existence check, so both
                    // indexes must be present or the merge fails here.
                    context.ExecuteCommand("DROP INDEX [IX_PrescriptionVersions_M5DocumentId] ON PrescriptionVersions");
                    context.ExecuteCommand("DROP INDEX [IX_PrescriptionVersions_IsActive] ON PrescriptionVersions");
                    // Adds a helper index on the secondary PrescriptionVersions table, keyed on
                    // DeliveryAgentId. The IF NOT EXISTS guard keeps a rerun from failing when an
                    // earlier run left the index behind.
                    context.ExecuteCommand(
                      $@"IF NOT EXISTS(SELECT * FROM [{secondaryDatabase}].sys.indexes WHERE name='tempMergeIdx' AND object_id = OBJECT_ID('[{secondaryDatabase}].dbo.PrescriptionVersions')) 
                                                      BEGIN 
                                                         CREATE INDEX tempMergeIdx ON [{secondaryDatabase}].dbo.PrescriptionVersions (DeliveryAgentId) INCLUDE (Id)
                                                      END");
                    // The finally block rebuilds both primary indexes even when CopyTreatmentData
                    // throws, so the table never stays without them.
                    try
                    {
                        CopyTreatmentData(context, secondaryDatabase, mergeLogId);
                    }
                    finally
                    {
                        // Recreates the indexes with the same key and included columns they are
                        // expected to have. The included column name TreamentStoppedActivelyByUser
                        // must match the table as spelled.
                        context.ExecuteCommand(
                            $@"CREATE INDEX [IX_PrescriptionVersions_M5DocumentId] ON PrescriptionVersions (M5DocumentId,CreatedBy,Created) INCLUDE ([PrescriptionId],[TreamentStoppedActivelyByUser])");
                        context.ExecuteCommand($@"CREATE INDEX [IX_PrescriptionVersions_IsActive] ON PrescriptionVersions (IsActive) INCLUDE (PrescriptionType,CurrentState,Created,PrescriptionId,CreatedBy)");
                    }
                    // The helper index on the secondary table is dropped only when the treatment
                    // copy succeeded, because this statement sits outside the finally block.
                    context.ExecuteCommand($@"DROP INDEX tempMergeIdx ON [{secondaryDatabase}].dbo.PrescriptionVersions");

                    // Vib confirmations go last, once the patients they reference are in the
                    // primary database.
                    CopyUniquePatientsVibConfirmations(context, secondaryDatabase, mergeLogId);
                }
                catch (Exception ex)
                {
                    // Logs a merge-log entry and rethrows with throw, so the original exception
                    // and its stack trace reach the caller.
                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeDropTempTableFail, "");
                    throw;
                }

            }

            return true;
        }
        /// <summary>
        /// Copies vib confirmations and their sources for patients that have no mapping row, or
        /// whose mapping has no primary patient. It uses set-based INSERT ... SELECT statements on
        /// the given context.
        /// </summary>
        void CopyUniquePatientsVibConfirmations(FmDataContext db, string secondaryDatabase, Guid mergeLogId)
        {
            try
            {
                // The column list leaves out UserId and appends it last, filled from
                // TemporaryUserMapping. The user join is outer, so a confirmation whose user has
                // no mapping is still inserted with a null UserId. PatientId is copied unchanged,
                // since these patients keep their secondary Id.
                db.ExecuteCommand(
                                 $@"INSERT INTO {db.VibConfirmationEntities.GetTableNameForEntity()} ({db.VibConfirmationEntities.GetTableColumnsAsString(null, new List<string> { "UserId" })}, UserId)
                                    SELECT {db.VibConfirmationEntities.GetTableColumnsAsString(null, new List<string> { "UserId"})}, tmpUsr.PrimaryUserId
                                    FROM [{secondaryDatabase}].dbo.VibConfirmations vibConf
                                    LEFT OUTER JOIN TemporaryPatientMapping tmpPat ON tmpPat.SecondaryPatientId = vibConf.PatientId 
                                    LEFT OUTER JOIN TemporaryUserMapping tmpUsr ON tmpUsr.SecondaryUserId = vibConf.UserId
                                    WHERE tmpPat.PrimaryPatientId IS NULL");

                // Sources are selected by the same patient filter through their confirmation.
                // Every join here is outer, so a source whose confirmation row or patient mapping
                // is absent also passes the PrimaryPatientId IS NULL test. This statement must run
                // after the confirmation insert, because the sources point at those confirmations.
                db.ExecuteCommand(
                                 $@"INSERT INTO {db.VibConfirmationSourceEntities.GetTableNameForEntity()} ({db.VibConfirmationSourceEntities.GetTableColumnsAsString("vibConfSource") })
                                    SELECT {db.VibConfirmationSourceEntities.GetTableColumnsAsString("vibConfSource")} 
                                    FROM [{secondaryDatabase}].dbo.VibConfirmationSources vibConfSource
                                    LEFT OUTER JOIN [{secondaryDatabase}].dbo.VibConfirmations vibConf ON vibConf.Id = vibConfSource.VibConfirmationId 
                                    LEFT OUTER JOIN TemporaryPatientMapping tmpPat ON tmpPat.SecondaryPatientId = vibConf.PatientId 
                                    WHERE tmpPat.PrimaryPatientId IS NULL");
            }
            catch (Exception ex)
            {
                // Logs the copy failure to the merge log and rethrows.
                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, i18N.DbMergeCopyVibConfirmationsFail, "");
                throw;
            }
        }        

        /// <summary>
        /// Copies one mapped patient's vib confirmations from the secondary database. It rewrites
        /// UserId and PatientId to their primary counterparts and skips confirmations whose Id
        /// already exists in the primary database.
        /// </summary>
        void CopyMappedPatientsVibConfirmations(Guid secondaryPatientId, FmDataContext db, string secondaryDatabase, Guid mergeLogId)
        {
            try
            {
                // Both mapping joins are inner joins, so a confirmation whose user has no
                // TemporaryUserMapping row is skipped rather than inserted with a null user. The
                // column list leaves out UserId and PatientId and appends the mapped values in the
                // same order in INSERT and SELECT.
                db.ExecuteCommand($@"INSERT INTO {db.VibConfirmationEntities.GetTableNameForEntity()} ({db.VibConfirmationEntities.GetTableColumnsAsString("vibConf", new List<string> { "UserId", "PatientId" })}, UserId, PatientId)
                                    SELECT {db.VibConfirmationEntities.GetTableColumnsAsString("vibConf", new List<string> { "UserId", "PatientId"})}, tmpUsr.PrimaryUserId, tmpPat.PrimaryPatientId 
                                    FROM [{secondaryDatabase}].dbo.VibConfirmations vibConf
                                        JOIN TemporaryPatientMapping tmpPat ON tmpPat.SecondaryPatientId = vibConf.PatientId
                                        JOIN TemporaryUserMapping tmpUsr ON tmpUsr.SecondaryUserId = vibConf.UserId
                                        LEFT JOIN dbo.VibConfirmations vibConfMain ON vibConfMain.Id = vibConf.Id
                                    WHERE tmpPat.SecondaryPatientId = '{secondaryPatientId}' AND vibConfMain.Id IS NULL");

                // Sources are copied only when their parent confirmation exists in the primary
                // database and the source itself does not yet exist there. Their parent
                // confirmation must be inserted by the previous statement, so the order of the two
                // statements must stay.
                db.ExecuteCommand(
                                 $@"INSERT INTO {db.VibConfirmationSourceEntities.GetTableNameForEntity()} ({db.VibConfirmationSourceEntities.GetTableColumnsAsString("vibConfSource") })
                                    SELECT {db.VibConfirmationSourceEntities.GetTableColumnsAsString("vibConfSource")} 
                                    FROM [{secondaryDatabase}].dbo.VibConfirmationSources vibConfSource
                                            JOIN [{secondaryDatabase}].dbo.VibConfirmations vibConf ON vibConf.Id = vibConfSource.VibConfirmationId 
                                            JOIN TemporaryPatientMapping tmpPat ON tmpPat.SecondaryPatientId = vibConf.PatientId
                                            JOIN dbo.VibConfirmations vibConfMain ON vibConfMain.Id = vibConf.Id 
                                            LEFT JOIN dbo.VibConfirmationSources vibConfSourceMain ON vibConfSourceMain.Id = vibConfSource.Id 
                                    WHERE tmpPat.SecondaryPatientId = '{secondaryPatientId}' AND vibConfSourceMain.Id IS NULL");
            }
            catch (Exception ex)
            {
                // Logs the copy failure to the merge log and rethrows.
                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, i18N.DbMergeCopyVibConfirmationsFail, "");
                throw;
            }
        }

        /// <summary>
        /// Removes every vib confirmation, and every source under one, that belongs to a primary
        /// patient. Both deletions are submitted together in one SubmitChanges call.
        /// </summary>
        void DeletePrimaryVibConfirmationsForPatient(Guid primaryPatientId, FmDataContext db, Guid mergeLogId)
        {

            try
            {
                // Sources are picked through their parent confirmation's PatientId and queued
                // before the confirmations themselves. A source attached to a confirmation of this
                // patient is therefore removed along with it.
                db.VibConfirmationSourceEntities.DeleteAllOnSubmit(db.VibConfirmationSourceEntities.Where(x => x.VibConfirmationEntity.PatientId == primaryPatientId));
                db.VibConfirmationEntities.DeleteAllOnSubmit(db.VibConfirmationEntities.Where(x => x.PatientId == primaryPatientId));
                // Nothing is deleted until this call. If it throws, the failure is logged and
                // rethrown.
                db.SubmitChanges();
            }
            catch (Exception ex)
            {
                // Logs the delete failure to the merge log and rethrows.
                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, i18N.DbMergeDeleteVibConfirmationsFail, "");
                throw;
            }
        }
    }
}
