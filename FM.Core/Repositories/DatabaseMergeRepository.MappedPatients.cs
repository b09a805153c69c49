/*
 * Copies the rows that belong to mapped patients from a secondary database into the primary one,
 * then runs the VIB merge over those patients' treatments and prescriptions. CopyMappedPatients
 * works through a fixed sequence of dependent tables. For each table it passes a join fragment and
 * an extra WHERE filter to CopyPatientTable, and it fills empty foreign keys on primary patients
 * with two direct UPDATE statements. Each filter skips rows the primary database already holds,
 * matching them by Id or by another key. The VIB step runs last, patient by patient: it either
 * copies a secondary treatment whole or merges its prescriptions into primary treatments that
 * share an RF id, rebuilding the prescription history chain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Core.Businesslogic.DatabaseMerge;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public partial class DatabaseMergeRepository : IDatabaseMergeRepository
    {
        /// <summary>
        /// Returns true whenever it finishes; a failure is logged as Fatal and rethrown rather than
        /// reported as false. patientMapping (secondary id to primary id) is used only by the VIB
        /// step. The table copies and UPDATEs instead read TemporaryPatientMapping, either directly
        /// or through the aliases p and tmpPat, which the fragments below use but never define.
        /// </summary>
        public bool CopyMappedPatients(string secondaryDatabase, Guid mergeLogId, IDictionary<Guid, Guid> patientMapping, bool importCave)
        {
            // One primary context serves every copy and UPDATE in this method, and it is disposed
            // before the success message is logged.
            using (var primaryDb = dataContextProvider.GetNewDataContext())
            {
                try
                {
                    // Closing brackets are doubled so the secondary database name stays inside its
                    // [..] quoting in every query below that names it.
                    var escapedDatabase = secondaryDatabase?.Replace("]", "]]");
                    // The same list object is passed to several copies of patient-owned tables
                    // below, so adding a column to it changes every one of those copies.
                    var excludeColumns = new List<string>() { "PatientId" };
                    // This table have no PatientId attribute. It is linked to patient through ShipmentLocation
                    var joinClause = $@"JOIN [{escapedDatabase}].dbo.ShipmentLocations s ON p.ShipmentLocationId = s.Id 
                                               LEFT JOIN ShipmentLocations primSL ON primSL.Id = s.Id
                                               JOIN Patients primPat ON primPat.Id = tmpPat.PrimaryPatientId";
                    // A shipment location is taken only when the mapped primary patient has none,
                    // the secondary patient has one, and its Id is not yet in the primary table,
                    // so an existing primary value is kept.
                    var whereAdditionToClause = "AND primSL.Id IS NULL AND p.ShipmentLocationId IS NOT NULL AND primPat.ShipmentLocationId IS NULL";

                    // Must run before the UPDATE below, because afterwards
                    // primPat.ShipmentLocationId is no longer null and this filter would select
                    // nothing.
                    CopyPatientTable(primaryDb.ShipmentLocationEntities, joinClause, "s", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyShipmentLocations,
                        i18N.DbMergeEndCopyShipmentLocations, true, whereAdditionToClause, false, false);

                    // Sets the foreign key to the secondary location's Id, which exists in primary
                    // after the copy above, and only where the primary patient's value is still
                    // null.
                    primaryDb.ExecuteCommand($@"UPDATE Patients SET ShipmentLocationId = secShipLoc.Id
                                                      FROM Patients primPat
                                                      JOIN TemporaryPatientMapping tempMap ON tempMap.PrimaryPatientId = primPat.Id
                                                      JOIN [{escapedDatabase}].dbo.Patients secPat ON tempMap.SecondaryPatientId = secPat.Id
                                                      JOIN [{escapedDatabase}].dbo.ShipmentLocations secShipLoc ON secPat.ShipmentLocationId = secShipLoc.Id
                                                      WHERE primPat.ShipmentLocationId IS NULL AND secPat.ShipmentLocationId IS NOT NULL");

                    // Cave and its details are copied only when importCave is true; every other
                    // step runs either way.
                    if (importCave)
                    {
                        // Cave rows are matched to the secondary patient and are skipped when a
                        // primary Cave row already has the same Id.
                        joinClause = $@"JOIN [{escapedDatabase}].dbo.Cave s ON p.Id = s.PatientId 
                                            LEFT JOIN Cave primCave ON primCave.Id = s.Id";
                        whereAdditionToClause = "AND primCave.Id IS NULL";

                        // RegisteredBy is left out of the copy together with PatientId and is
                        // handled afterwards by UpdateUserId.
                        CopyPatientTable(primaryDb.CaveEntities, joinClause, "s", new[] { "PatientId", "RegisteredBy" }, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientCave,
                            i18N.DbMergeEndCopyPatientCave, true, whereAdditionToClause, false, true);
                        // UpdateUserId receives the table, the column and the key column; it
                        // follows the copy so the new Cave rows already exist.
                        UpdateUserId(primaryDb, secondaryDatabase, "Cave", "RegisteredBy", "Id");

                        // The inner JOIN to the primary Cave takes details only for Cave rows that
                        // now exist in primary, which is why this step follows the Cave copy.
                        joinClause = $@"JOIN [{escapedDatabase}].dbo.Cave s ON p.Id = s.PatientId
                                            JOIN [{escapedDatabase}].dbo.CaveDetails d ON s.Id = d.CaveId 
                                            JOIN Cave primCave ON primCave.Id = s.Id 
                                            LEFT JOIN CaveDetails primCaveDetails ON primCaveDetails.Id = d.Id";
                        // Details whose Id is already in the primary CaveDetails table are
                        // skipped.
                        whereAdditionToClause = "AND primCaveDetails.Id IS NULL";
                        CopyPatientTable(primaryDb.CaveDetailEntities, joinClause, "d", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientCaveDetails,
                            i18N.DbMergeEndCopyPatientCaveDetails, true, whereAdditionToClause, false, false);
                    }

                    joinClause = $@"JOIN [{escapedDatabase}].dbo.PatientPloInfo s ON p.PatientPloInfoId = s.Id 
                                               LEFT JOIN PatientPloInfo primPlo ON primPlo.Id = s.Id
                                               JOIN Patients primPat ON primPat.Id = tmpPat.PrimaryPatientId";
                    // As with shipment locations, PloInfo is copied only when the primary patient
                    // has none, the secondary patient has one and its Id is new.
                    whereAdditionToClause = "AND primPlo.Id IS NULL AND p.PatientPloInfoId IS NOT NULL AND primPat.PatientPloInfoId IS NULL";

                    // Runs before the address copies that follow, which all read the secondary
                    // PloInfo through p.PatientPloInfoId.
                    CopyPatientTable(primaryDb.PatientPloInfoEntities, joinClause, "s", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientPloInfo,
                        i18N.DbMergeEndCopyPatientPloInfo, true, whereAdditionToClause, false, false);


                    joinClause = $@"JOIN [{escapedDatabase}].dbo.PatientIdents s ON p.Id = s.PatientId";
                    // A secondary identity is skipped when its mapped primary patient already
                    // holds an identity of the same IdentityType. For example, if the primary has
                    // type X and the secondary has X and Y, only Y is copied.
                    whereAdditionToClause = @"AND NOT EXISTS (SELECT 1 FROM PatientIdents primPatIdent
				                               JOIN  TemporaryPatientMapping ON PrimaryPatientId = primPatIdent.PatientId
				                               WHERE primPatIdent.PatientId = PrimaryPatientId AND primPatIdent.IdentityType = s.IdentityType AND SecondaryPatientId = p.Id)";
                    CopyPatientTable(primaryDb.PatientIdentEntities, joinClause, "s", excludeColumns, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientIdents,
                        i18N.DbMergeEndCopyPatientIdents, true, whereAdditionToClause, false, true);

                    // Unlike most fragments, this one joins TemporaryPatientMapping itself as
                    // tempMap to reach the primary patient.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.PatientPloInfo i ON p.PatientPloInfoId = i.Id
                                            JOIN [{escapedDatabase}].dbo.PatientPloElectronicAddresses a ON i.Id = a.PatientPloInfoId
                                            JOIN [{escapedDatabase}].dbo.ElectronicAddresses e ON e.Id = a.ElectronicAddressId
                                            JOIN TemporaryPatientMapping tempMap ON tempMap.SecondaryPatientId = p.Id
                                            JOIN Patients primPat ON primPat.Id = tempMap.PrimaryPatientId";
                    // The primPat.PatientPloInfoId IS NULL condition, repeated in the next three
                    // steps, means every PloInfo-related copy must run before the PatientPloInfoId
                    // UPDATE further down.
                    whereAdditionToClause = "AND NOT EXISTS (SELECT 1 FROM ElectronicAddresses primEleAdd WHERE primEleAdd.Id = e.Id) AND primPat.PatientPloInfoId IS NULL";
                    // Address rows are copied before the PatientPloElectronicAddresses link rows
                    // that point at them.
                    CopyPatientTable(primaryDb.ElectronicAddressEntities, joinClause, "e", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientElectronicAddresses,
                        i18N.DbMergeEndCopyPatientElectronicAddresses, true, whereAdditionToClause, true, false);


                    joinClause = $@"JOIN [{escapedDatabase}].dbo.PatientPloInfo i ON p.PatientPloInfoId = i.Id
                                            JOIN [{escapedDatabase}].dbo.PatientPloElectronicAddresses a ON i.Id = a.PatientPloInfoId
                                            JOIN Patients primPat ON primPat.Id = tmpPat.PrimaryPatientId";
                    // A link row is skipped when the same PloInfo and address pair already exists
                    // in primary.
                    whereAdditionToClause = @"AND NOT EXISTS (SELECT 1 FROM PatientPloElectronicAddresses primPloEleAdd WHERE primPloEleAdd.PatientPloInfoId = a.PatientPloInfoId 
                                                AND primPloEleAdd.ElectronicAddressId = a.ElectronicAddressId) AND primPat.PatientPloInfoId IS NULL";
                    CopyPatientTable(primaryDb.PatientPloElectronicAddressEntities, joinClause, "a", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientPloElectronicAddresses,
                        i18N.DbMergeEndCopyPatientPloElectronicAddress, true, whereAdditionToClause, false, false);


                    // Physical addresses follow the same pattern as electronic ones: address rows
                    // first, then link rows.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.PatientPloInfo i ON p.PatientPloInfoId = i.Id
                                            JOIN [{escapedDatabase}].dbo.PatientPloAddresses a ON i.Id = a.PatientPloInfoId
                                            JOIN [{escapedDatabase}].dbo.PhysicalAddresses h ON a.PhysicalAddressId = h.Id
                                            JOIN Patients primPat ON primPat.Id = tmpPat.PrimaryPatientId";
                    // Address rows are skipped by Id.
                    whereAdditionToClause = "AND NOT EXISTS (SELECT 1 FROM PhysicalAddresses primPhyAdd WHERE primPhyAdd.Id = h.Id) AND primPat.PatientPloInfoId IS NULL";
                    CopyPatientTable(primaryDb.PhysicalAddressEntities, joinClause, "h", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientPhysicalAddresses,
                        i18N.DbMergeEndCopyPatientPhysicalAddresses, true, whereAdditionToClause, false, false);


                    joinClause = $@"JOIN [{escapedDatabase}].dbo.PatientPloInfo i ON p.PatientPloInfoId = i.Id
                                            JOIN [{escapedDatabase}].dbo.PatientPloAddresses a ON i.Id = a.PatientPloInfoId
                                            JOIN Patients primPat ON primPat.Id = tmpPat.PrimaryPatientId";
                    // A link row is skipped when the same PloInfo and physical address pair is
                    // already present.
                    whereAdditionToClause = @"AND NOT EXISTS (SELECT 1 FROM PatientPloAddresses primPloAdd WHERE primPloAdd.PatientPloInfoId = a.PatientPloInfoId 
                              AND primPloAdd.PhysicalAddressId = a.PhysicalAddressId) AND primPat.PatientPloInfoId IS NULL";
                    CopyPatientTable(primaryDb.PatientPloAddressEntities, joinClause, "a", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientPloAddresses,
                        i18N.DbMergeEndCopyPatientPloAddresses, true, whereAdditionToClause, false, false);


                    // Comes after all PloInfo copies, since they require the primary patient's
                    // PatientPloInfoId to be null. It links only patients whose value is still
                    // null, to the PloInfo Id copied above.
                    primaryDb.ExecuteCommand($@"UPDATE Patients SET PatientPloInfoId = secPloInfo.Id
                                                      FROM Patients primPat
                                                      JOIN TemporaryPatientMapping tempMap ON tempMap.PrimaryPatientId = primPat.Id
                                                      JOIN [{escapedDatabase}].dbo.Patients secPat ON tempMap.SecondaryPatientId = secPat.Id
                                                      JOIN [{escapedDatabase}].dbo.PatientPloInfo secPloInfo ON secPat.PatientPloInfoId = secPloInfo.Id
                                                      WHERE primPat.PatientPloInfoId IS NULL AND secPat.PatientPloInfoId IS NOT NULL");


                    // Helfo applications are matched by the secondary patient and skipped when
                    // their Id already exists.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.HelfoApplications a ON p.Id = a.PatientId";
                    whereAdditionToClause = "AND NOT EXISTS (SELECT 1 FROM HelfoApplications primHelfoApp WHERE primHelfoApp.Id = a.Id)";
                    // DeletedBy is excluded from the copy and then handled by UpdateUserId, the
                    // same way as RegisteredBy on Cave.
                    CopyPatientTable(primaryDb.HelfoApplicationEntities, joinClause, "a", new[] { "DeletedBy", "PatientId" }, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientHelfoApplications,
                        i18N.DbMergeEndCopyPatientHelfoApplications, true, whereAdditionToClause, false, true);
                    UpdateUserId(primaryDb, secondaryDatabase, "HelfoApplications", "DeletedBy", "Id");

                    
                    // Items are reached through the secondary application, so this step follows
                    // the application copy; duplicates are skipped by Id.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.HelfoApplications a ON p.Id = a.PatientId
                                            JOIN [{escapedDatabase}].dbo.HelfoApplicationItems i ON i.HelfoApplicationId = a.Id";
                    whereAdditionToClause = "AND NOT EXISTS (SELECT 1 FROM HelfoApplicationItems primHelfoAppIt WHERE primHelfoAppIt.Id = i.Id)";
                    CopyPatientTable(primaryDb.HelfoApplicationItemEntities, joinClause, "i", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientHelfoApplicationItems,
                        i18N.DbMergeEndCopyPatientHelfoApplicationItems, true, whereAdditionToClause, false, false);

                    
                    // Replies link to applications through ApplicationId rather than
                    // HelfoApplicationId.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.HelfoApplications a ON p.Id = a.PatientId
                                            JOIN [{escapedDatabase}].dbo.HelfoApplicationReplies i ON i.ApplicationId = a.Id";
                    whereAdditionToClause = "AND NOT EXISTS (SELECT 1 FROM HelfoApplicationReplies primHelfoAppRep WHERE primHelfoAppRep.Id = i.Id)";
                    CopyPatientTable(primaryDb.HelfoApplicationReplyEntities, joinClause, "i", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientHelfoApplicationReplies,
                        i18N.DbMergeEndCopyPatientHelfoApplicationReplies, true, whereAdditionToClause, false, false);

                    // Delivery request comments are copied with PatientId excluded; the LEFT JOIN
                    // and IS NULL check skip Ids that are already present.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.PatientDeliveryRequestComments s ON p.Id = s.PatientId 
                                            LEFT JOIN PatientDeliveryRequestComments primPatDelReqCom ON primPatDelReqCom.Id = s.Id";
                    whereAdditionToClause = "AND primPatDelReqCom.Id IS NULL";
                    CopyPatientTable(primaryDb.PatientDeliveryRequestCommentEntities, joinClause, "s", excludeColumns, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientDeliveryRequestComments, 
                        i18N.DbMergeEndCopyPatientDeliveryRequestComments, true, whereAdditionToClause, false, true);

                    // EEA info is checked against the mapped primary patient rather than by row
                    // Id, so a primary patient that already has a row receives nothing from the
                    // secondary database.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.PatientEEAInfo s ON p.Id = s.PatientId 
                                            LEFT JOIN PatientEEAInfo primPatEEAInfo ON primPatEEAInfo.PatientId = tmpPat.PrimaryPatientId";
                    whereAdditionToClause = "AND primPatEEAInfo.PatientId IS NULL";

                    CopyPatientTable(primaryDb.PatientEEAInfoEntities, joinClause, "s", excludeColumns, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientEEAInfo,
                        i18N.DbMergeEndCopyPatientEEAInfo, true, whereAdditionToClause, false, true);

                    // Rate records are skipped by Id through the same LEFT JOIN and IS NULL check.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.PatientRateRecords s ON p.Id = s.PatientId 
                                            LEFT JOIN PatientRateRecords primPatientRateRecords ON primPatientRateRecords.Id = s.Id";
                    whereAdditionToClause = "AND primPatientRateRecords.Id IS NULL";
                    CopyPatientTable(primaryDb.PatientRateRecordEntities, joinClause, "s", excludeColumns, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientRateRecords,
                        i18N.DbMergeEndCopyPatientRateRecords, true, whereAdditionToClause, false, true);

                    // Telecom address rows are copied first, skipped by Id, so the
                    // PatientTelecomAddresses link rows below can point at them.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.PatientTelecomAddresses a ON a.PatientId = p.Id
                                            JOIN [{escapedDatabase}].dbo.TelecomAddresses t ON t.Id = a.TelecomAddressId";
                    whereAdditionToClause = "AND NOT EXISTS (SELECT 1 FROM TelecomAddresses primTelAdd WHERE primTelAdd.Id = t.Id)";
                    CopyPatientTable(primaryDb.TelecomAddressEntities, joinClause, "t", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyTelecomAddresses,
                        i18N.DbMergeEndCopyTelecomAddresses, true, whereAdditionToClause, false, false);

                    joinClause = $@"JOIN [{escapedDatabase}].dbo.PatientTelecomAddresses a ON a.PatientId = p.Id
                                            LEFT JOIN PatientTelecomAddresses primPatTelAddr ON primPatTelAddr.PatientId = a.PatientId";
                    // Two checks apply: no primary link row may carry the secondary patient's id,
                    // and the mapped primary patient must not already be linked to the same
                    // telecom address.
                    whereAdditionToClause = "AND primPatTelAddr.PatientId IS NULL AND NOT EXISTS (SELECT 1 FROM PatientTelecomAddresses primPatTelAddr WHERE primPatTelAddr.PatientId = tmpPat.PrimaryPatientId AND primPatTelAddr.TelecomAddressId = a.TelecomAddressId)";
                    CopyPatientTable(primaryDb.PatientTelecomAddressEntities, joinClause, "a", excludeColumns, secondaryDatabase, mergeLogId, 
                        i18N.DbMergeStartCopyPatientTelecomAddresses, i18N.DbMergeEndCopyPatientTelecomAddresses, true, whereAdditionToClause, false, true);

                    joinClause = $@"JOIN [{escapedDatabase}].dbo.M25Messages a ON a.PatientId = p.Id";
                    // M25 messages are matched on MsgId per mapped primary patient rather than on
                    // Id, so a message the primary patient already has under another Id is not
                    // copied again.
                    whereAdditionToClause = @" AND NOT EXISTS(SELECT 1 FROM M25Messages primM25 WHERE primM25.PatientId = tmpPat.PrimaryPatientId AND primM25.MsgId = a.MsgId)";
                    CopyPatientTable(primaryDb.M25MessageEntities, joinClause, "a", excludeColumns, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientM25Messages,
                        i18N.DbMergeEndCopyPatientM25Messages, true, whereAdditionToClause, true, true);

                    // Documents referenced by secondary M25 messages are skipped when their Id is
                    // already present.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.M25Messages a ON a.PatientId = p.Id
                                            JOIN [{escapedDatabase}].dbo.Documents d ON d.Id = a.DocumentId";
                    whereAdditionToClause = "AND NOT EXISTS (SELECT 1 FROM Documents primDocs WHERE primDocs.Id = d.Id)";
                    CopyPatientTable(primaryDb.DocumentEntities, joinClause, "d", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientM25Documents,
                        i18N.DbMergeEndCopyPatientM25Documents, true, whereAdditionToClause, true, false);

                    // The inner JOIN to the primary M25Messages takes items only for messages that
                    // exist in primary, so this step must follow the message copy.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.M25Messages a ON p.Id = a.PatientId
                                            JOIN [{escapedDatabase}].dbo.M25MessageItems i ON i.M25MessageId = a.Id
                                            JOIN M25Messages priM25 ON priM25.Id = a.Id";
                    whereAdditionToClause = "AND NOT EXISTS (SELECT 1 FROM M25MessageItems prim WHERE prim.Id = i.Id)";
                    CopyPatientTable(primaryDb.M25MessageItemEntities, joinClause, "i", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientM25MessageItems,
                        i18N.DbMergeEndCopyPatientM25MessageItems, true, whereAdditionToClause, false, false);

                    // Patient messages are skipped by Id. SeenBy is excluded and then handled by
                    // UpdateUserId after the copy.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.PatientMessages a ON p.Id = a.PatientId";
                    whereAdditionToClause = "AND NOT EXISTS (SELECT 1 FROM PatientMessages primPatMess WHERE primPatMess.Id = a.Id)";
                    CopyPatientTable(primaryDb.PatientMessageEntities, joinClause, "a", new[] { "SeenBy", "PatientId" }, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientMessages,
                        i18N.DbMergeEndCopyPatientMessages, true, whereAdditionToClause, false, true);
                    UpdateUserId(primaryDb, secondaryDatabase, "PatientMessages", "SeenBy", "Id");

                    // M25 duplicate prescriptions are copied with PatientId excluded and skipped
                    // by Id.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.M25DuplicatePrescriptions a ON p.Id = a.PatientId";
                    whereAdditionToClause = "AND NOT EXISTS (SELECT 1 FROM M25DuplicatePrescriptions primM25 WHERE primM25.Id = a.Id)";
                    CopyPatientTable(primaryDb.M25DuplicatePrescriptionEntities, joinClause, "a", new[] { "PatientId" }, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientHelfoApplications,
                        i18N.DbMergeEndCopyPatientHelfoApplications, true, whereAdditionToClause, false, true);

                    // Pending actions are deduplicated on the pair of PatientId and Action rather
                    // than on Id.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.PatientPendingActions a ON p.Id = a.PatientId";
                    whereAdditionToClause = "AND NOT EXISTS (SELECT 1 FROM PatientPendingActions prim WHERE prim.PatientId = a.PatientId and prim.Action = a.Action)";
                    CopyPatientTable(primaryDb.PatientPendingActionEntities, joinClause, "a", new[] { "PatientId" }, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientHelfoApplications,
                        i18N.DbMergeEndCopyPatientHelfoApplications, true, whereAdditionToClause, false, true);

                    // Documents referenced through M2DocumentId of secondary Helfo applications,
                    // skipped by Id.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.HelfoApplications a ON a.PatientId = p.Id
                                            JOIN [{escapedDatabase}].dbo.Documents d ON d.Id = a.M2DocumentId";
                    whereAdditionToClause = "AND NOT EXISTS (SELECT 1 FROM Documents primDocs WHERE primDocs.Id = d.Id)";
                    CopyPatientTable(primaryDb.DocumentEntities, joinClause, "d", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientM2Documents,
                        i18N.DbMergeEndCopyPatientM2Documents, true, whereAdditionToClause, false, false);

                    // Documents referenced by M12DocumentId of the replies. When several document
                    // steps reach the same Id, the NOT EXISTS check makes the later steps skip it.
                    joinClause = $@"JOIN [{escapedDatabase}].dbo.HelfoApplications a ON a.PatientId = p.Id
                                            JOIN [{escapedDatabase}].dbo.HelfoApplicationReplies r ON r.ApplicationId = a.Id
                                            JOIN [{escapedDatabase}].dbo.Documents d ON d.Id = r.M12DocumentId";
                    whereAdditionToClause = "AND NOT EXISTS (SELECT 1 FROM Documents primDocs WHERE primDocs.Id = d.Id)";
                    CopyPatientTable(primaryDb.DocumentEntities, joinClause, "d", null, secondaryDatabase, mergeLogId, i18N.DbMergeStartCopyPatientM12Documents,
                        i18N.DbMergeEndCopyPatientM12Documents, true, whereAdditionToClause, false, false);

                    // MergeVibForMappedPatients must be executed after all other tables have been merged.
                    MergeVibForMappedPatients(secondaryDatabase, mergeLogId, patientMapping);
                }
                catch (Exception)
                {
                    // The Fatal entry is written before the exception leaves the method; throw;
                    // rethrows the exception with its original stack.
                    mergeLogRepository.Log(mergeLogId, FM.Common.DataModel.MergeLogSeverity.Fatal, i18N.DbMergeCopyMappedPatientsFail);
                    throw;
                }
            }
            // Reached only when nothing threw, after the primary context has been disposed.
            mergeLogRepository.Log(mergeLogId, FM.Common.DataModel.MergeLogSeverity.Info, i18N.DbMergeCopyMappedPatientsSucess);

            return true;
        }

        /// <summary>
        /// Merge VIB information for mapped patients after patient merge
        /// </summary>
        /// <param name="secondaryDatabase">Database that is merged</param>
        /// <param name="mergeLogId">Merge log ID</param>
        /// <param name="patientMapping">Secondary database ID, Primary database ID mapping dictionary</param>
        private void MergeVibForMappedPatients(string secondaryDatabase, Guid mergeLogId, IDictionary<Guid, Guid> patientMapping)
        {
            // Logs the number of mapped patients before any work starts.
            mergeLogRepository.Log(mergeLogId, FM.Common.DataModel.MergeLogSeverity.Info, i18N.DbMergeStartCopyMappedPatientsVib(patientMapping.Count));

            // The name is stored on the shared provider before the context is created below, so
            // the order of these two lines matters.
            secondaryDataContextProvider.SecondaryDatabaseName = secondaryDatabase;

            using (var secondaryDb = secondaryDataContextProvider.GetNewDataContext())
            {
                // Counts every mapped patient, including those skipped for having no treatments.
                var counter = 0; // For logging purposes

                // Each entry maps a secondary patient id (Key) to a primary patient id (Value).
                foreach (var patient in patientMapping)
                {
                    var primaryPatientId = patient.Value;
                    var secondaryPatientId = patient.Key;
                    // First throws if a secondary id is missing. That ends the loop and reaches
                    // the Fatal log in CopyMappedPatients.
                    var secondaryPatient = secondaryDb.PatientEntities.First(x => x.Id == secondaryPatientId);
                    // A patient without treatments has nothing to merge, but still advances the
                    // counter below.
                    if (secondaryPatient.TreatmentEntities.Any())
                    {
                        MergeVibForPatient(primaryPatientId, secondaryPatient, secondaryDatabase, secondaryDb, mergeLogId);
                    }

                    // Progress is logged every 100 patients; with 250 patients, entries are
                    // written at 100 and 200 only.
                    if (++counter % 100 == 0)
                    {
                        mergeLogRepository.Log(mergeLogId, FM.Common.DataModel.MergeLogSeverity.Info,
                            i18N.DbMergeCopyMappedPatientsVibStatus(counter));
                    }
                }
            }

            mergeLogRepository.Log(mergeLogId, FM.Common.DataModel.MergeLogSeverity.Info, i18N.DbMergeEndCopyMappedPatientsVib);
        }

        /// <summary>
        /// Opens a fresh primary context for each patient. The RF id map is read once before the
        /// loop and reused, so treatments copied or merged during the loop are not visible to later
        /// iterations, and the choice at the end reflects the state before the merge.
        /// </summary>
        private void MergeVibForPatient(Guid primaryPatientId, PatientEntity secondaryPatient, string secondaryDatabase, FmDataContext secondaryDb, Guid mergeLogId)
        {
            using (var primaryDb = dataContextProvider.GetNewDataContext())
            {
                // Keys are used below as primary treatment ids, and values are intersected with
                // ReseptRfId values from secondary prescriptions.
                var primaryRfIds = GetRfIdsForPatient(primaryDb, primaryPatientId);
                foreach (var secondaryTreatment in secondaryPatient.TreatmentEntities)
                {
                    //If a treatment has no valid prescription, then it cannot be merged or copied
                    var prescriptions = secondaryTreatment.PrescriptionEntities.ToList();
                    // A secondary treatment with no prescriptions is neither copied nor merged.
                    if (prescriptions.Any())
                    {
                        var secondaryRfIds = prescriptions
                            .Select(x => x.ReseptRfId)
                            .Distinct();
                        // A single shared RF id is enough to link two treatments. For example,
                        // with primary T1 {A, B} and T2 {C}, secondary prescriptions {A, C} map to
                        // both T1 and T2, while {D} maps to none.
                        var mappedPrimaryTreatmentIds =
                            primaryRfIds.Where(x => x.Value.Intersect(secondaryRfIds).Any()).Select(x => x.Key).ToList();

                        if (!mappedPrimaryTreatmentIds.Any())
                        {
                            // With no matching primary treatment, the whole secondary treatment is
                            // copied to the primary patient.
                            CopyTreatmentDataForOneTreatment(primaryDb, secondaryTreatment.Id, primaryPatientId, secondaryDatabase);
                        }
                        else
                        {
                            foreach (var primaryTreatmentId in mappedPrimaryTreatmentIds)
                            {
                                // A secondary treatment that matches several primary treatments is
                                // merged into each of them in turn.
                                MergeTreatments(primaryDb, secondaryDb, primaryTreatmentId, secondaryTreatment.Id, secondaryDatabase, primaryRfIds);
                            }
                        }
                    }
                }

                // If the primary patient had any RF ids at the start, its primary VIB
                // confirmations are deleted; otherwise the secondary patient's confirmations are
                // copied across.
                if (primaryRfIds.Any())
                {
                    DeletePrimaryVibConfirmationsForPatient(primaryPatientId, primaryDb, mergeLogId);
                }
                else
                {
                    CopyMappedPatientsVibConfirmations(secondaryPatient.Id, primaryDb, secondaryDatabase, mergeLogId);
                }
            }
        }

        /// <summary>
        /// Rebuilds one primary treatment's prescription history from its own prescriptions and
        /// those of one secondary treatment.
        /// </summary>
        private void MergeTreatments(FmDataContext primaryDb, FmDataContext secondaryDb, Guid primaryTreatmentId, Guid secondaryTreatmentId,
            string secondaryDatabase, IDictionary<Guid, IList<string>> primaryRfIds)
        {
            // The third argument is true for the primary side and false for the secondary side
            // below.
            var primaryPrescriptions = GetPrescriptionsForTreatment(primaryDb, primaryTreatmentId, true);
            var secondaryPrescriptions = GetPrescriptionsForTreatment(secondaryDb, secondaryTreatmentId, false);

            // The order of the returned list defines the history chain written by the loop below.
            var mergedPrescriptions = MergePrescriptionsForSingleTreatment(primaryPrescriptions, secondaryPrescriptions, primaryRfIds);

            // Holds the previous entry's PrescriptionId, so the first entry gets no predecessor.
            Guid? lastPrescriptionId = null;
            // For a merged list of P1 (primary), S1 (secondary), P2 (primary): P1 gets null and is
            // not head, S1 is copied with P1 as predecessor, and P2 gets S1 and becomes head.
            for (var i = 0; i < mergedPrescriptions.Count; i++)
            {
                var prescription = mergedPrescriptions[i];
                // Only the last entry of the list is marked as head of the chain.
                var isHeadOfHistoryChain = i == mergedPrescriptions.Count - 1;
                if (prescription.IsPrimary)
                {
                    // Primary prescriptions stay in place; only their predecessor link and head
                    // flag are adjusted.
                    UpdatePrescription(primaryDb, prescription, lastPrescriptionId, isHeadOfHistoryChain);
                }
                else
                {
                    // Secondary prescriptions are copied into primaryTreatmentId with their
                    // position in the chain.
                    CopyPrescriptionData(primaryDb, prescription, primaryTreatmentId, lastPrescriptionId, secondaryDatabase, isHeadOfHistoryChain);
                }
                // This entry's id becomes the predecessor of the next entry.
                lastPrescriptionId = prescription.PrescriptionId;
            }
        }

        private static void UpdatePrescription(FmDataContext db, PrescriptionInfo prescription,
            Guid? lastPrescriptionId, bool isHeadOfHistoryChain)
        {
            // No command is issued when both the predecessor link and the head flag already match.
            if (prescription.LastVibItemId != lastPrescriptionId || prescription.IsHeadOfHistoryChain != isHeadOfHistoryChain)
            {
                // A missing predecessor is written as a literal null rather than passed as an
                // argument.
                if (!lastPrescriptionId.HasValue)
                {
                    // The {0} and {1} placeholders are filled from the arguments that follow, in
                    // order.
                    db.ExecuteCommand("UPDATE Prescriptions SET LastVibItemId = null, IsHeadOfHistoryChain = {0} WHERE Id = {1}",
                        isHeadOfHistoryChain, prescription.PrescriptionId);
                }
                else
                {
                    db.ExecuteCommand("UPDATE Prescriptions SET LastVibItemId = {0}, IsHeadOfHistoryChain = {1} WHERE Id = {2}",
                        lastPrescriptionId, isHeadOfHistoryChain, prescription.PrescriptionId);
                }
            }
        }
    }
}
