/*
 * Runs consistency checks and table copies that merge a named secondary database into the primary
 * database reached through the data context. Each public method escapes the secondary name for use
 * inside square brackets, opens its own data context, writes start and end entries to the merge
 * log under the given id, and returns whether its step passed. The checks join secondary tables
 * against the primary's TemporaryPatientMapping and organization data, and turn each offending row
 * into an error entry. The merges load secondary rows missing from the primary into a DataTable,
 * remap organization and user ids, and bulk-copy the rows. Their results depend on
 * TemporaryPatientMapping and TemporaryUserMapping already being filled in the primary.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Common.Framework.I18N;
    using FM.Common.Utilities;
    using FM.Core.Businesslogic.Medication;
    using FM.Core.Repositories.Impl;
    using VALMEBEX.Common.DataModel;

    public partial class DatabaseMergeRepository : IDatabaseMergeRepository
    {
        /// <summary>
        /// Checks that the links for prescriptions to patients holds and that the same reseptId do not exist on different patients in each database
        /// </summary>
        /// <param name="secondaryDatabase">Name of the databae to merge against</param>
        /// <param name="mergeLogId">The merge log you want to write the to</param>
        /// <returns></returns>
        public bool CheckReseptIdLinks(string secondaryDatabase, Guid mergeLogId)
        {
            // Doubling every closing bracket keeps the name inside the [..] identifier used by the
            // queries below, so a name such as a]b becomes [a]]b].
            secondaryDatabase = secondaryDatabase?.Replace("]", "]]");
            // Each call gets a fresh data context, and all queries in the method share its
            // connection.
            using (var dataContext = this.dataContextProvider.GetNewDataContext())
            {
                this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, this.i18N.DbMergeStartPatientReseptIdClashTest);
                // Detail entries are gathered here and written in one batch by BulkLogToFile,
                // while the summary lines go through Log one at a time.
                var items = new List<DatabaseMergeLogItem>();
                var databasesAreOk = true;
                // Both SqlCommands run on the data context's own connection, so the secondary
                // tables must be reachable from the primary as three-part names.
                var connection = dataContext.Connection as SqlConnection;
                // The CTE collects ReseptRfid values of secondary prescriptions whose treatment
                // patient appears as a PrimaryPatientId in the mapping table. The outer query then
                // left-joins secondary prescriptions to the mapping and keeps the rows of unmapped
                // secondary patients whose ReseptRfid is in that set. Each row gives the secondary patient, the
                // prescription id and the primary patient.
                var sqlCommand = new SqlCommand(
                    $@"WITH NotRef AS
                            (
	                            SELECT p.ReseptRfid as ID, tm.PrimaryPatientId FROM [{secondaryDatabase}].dbo.Prescriptions p
	                            JOIN Treatments t ON p.TreatmentId = t.Id
	                            JOIN TemporaryPatientMapping tm ON tm.PrimaryPatientId = t.PatientId
                            ) 
                            SELECT t.PatientId, p.ReseptRfId, nr.PrimaryPatientId 
                            FROM [{secondaryDatabase}].dbo.Prescriptions p 
                              JOIN [{secondaryDatabase}].dbo.Treatments t ON p.TreatmentId = t.Id 
                              LEFT JOIN TemporaryPatientMapping tm ON tm.SecondaryPatientId = t.PatientId 
                              JOIN NotRef nr ON nr.ID = p.ReseptRfid 
                            WHERE tm.SecondaryPatientId IS NULL",
                    connection);
                // Any returned row is a clash, so HasRows alone decides that the check fails.
                var reader = sqlCommand.ExecuteReader();
                if (reader.HasRows)
                {
                    databasesAreOk = false;
                    while (reader.Read())
                    {
                        items.Add(new DatabaseMergeLogItem
                        {
                            Id = SequentialGuid.NewGuid(),
                            MergeId = mergeLogId,
                            Severity = MergeLogSeverity.Error,
                            Time = this.clock.Now,

                            Text = this.i18N.DbMergeMappedPatientReseptIdClashDetail(new object[] { reader[0], reader[1], reader[2] })
                        });
                    }

                    // The reader is closed before more logging on this connection, because one
                    // connection can keep only one open data reader unless multiple active result
                    // sets are enabled.
                    reader.Close();

                    this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, this.i18N.DbMergeMappedPatientReseptIdClash);
                }
                else
                {
                    // The empty reader must be closed before sqlCommand2 runs on the same
                    // connection, or ExecuteReader would fail with an already-open reader.
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }

                    // The second query runs only if the first found nothing. It finds primary
                    // prescriptions of patients absent from the mapping whose ReseptRfid also
                    // occurs in the secondary database. Each row holds the secondary patient, the
                    // primary patient and the shared ReseptRfid. For example, if unmapped primary
                    // patient A and secondary patient B both have ReseptRfid R, the row is (B, A,
                    // R).
                    var sqlCommand2 = new SqlCommand(
                        $@"SELECT t2.PatientId, t.PatientId, p.ReseptRfid 
                                            FROM Prescriptions p 
                                              JOIN Treatments t ON p.TreatmentId = t.Id 
                                              LEFT JOIN TemporaryPatientMapping tm ON tm.PrimaryPatientId = t.PatientId 
                                              JOIN [{secondaryDatabase}].dbo.Prescriptions p2 ON p.ReseptRfId = p2.ReseptRfId 
                                              JOIN [{secondaryDatabase}].dbo.Treatments t2 ON p2.TreatmentId = t2.Id
                                            WHERE tm.PrimaryPatientId IS NULL",
                        connection);

                    reader = sqlCommand2.ExecuteReader();
                    if (reader.HasRows)
                    {
                        databasesAreOk = false;
                        while (reader.Read())
                        {
                            items.Add(new DatabaseMergeLogItem
                            {
                                Id = SequentialGuid.NewGuid(),
                                MergeId = mergeLogId,
                                Severity = MergeLogSeverity.Error,
                                Time = this.clock.Now,

                                Text = this.i18N.DbMergeUnmappedPatientReseptIdClashDetail(new object[]{ reader[0], reader[1], reader[2] })
                            });
                        }
                    }

                    reader.Close();

                    // At this point databasesAreOk is false only when the second query returned
                    // rows, because the first branch was not taken.
                    if (!databasesAreOk)
                    {
                        this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, this.i18N.DbMergeUnmappedPatientReseptIdClash);
                    }
                }

                // This runs on both paths, and the list may be empty when neither query found a
                // clash.
                this.mergeLogRepository.BulkLogToFile(items, mergeLogId);
                this.mergeLogRepository.Log(
                    mergeLogId,
                    MergeLogSeverity.Info,
                    databasesAreOk ? this.i18N.DbMergeEndPatientReseptIdClashTestSuccess : this.i18N.DbMergeEndPatientReseptIdClashTestFail);

                return databasesAreOk;
            }
        }

        /// <summary>
        /// Checks if the secondarys hierarchy differs from the primarys in a way that could break the merge
        /// </summary>
        /// <param name="secondaryDatabase">Name of the databae to merge against</param>
        /// <param name="mergeLogId">The merge log you want to write the to</param>
        /// <returns></returns>
        public bool CheckOrganizationHierarchy(string secondaryDatabase, Guid mergeLogId)
        {
            // Same bracket escaping as in CheckReseptIdLinks.
            secondaryDatabase = secondaryDatabase?.Replace("]", "]]");
            using (var dataContext = this.dataContextProvider.GetNewDataContext())
            {
                var databasesAreOk = true;
                this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, this.i18N.DbMergeStartOrganizationMergeTest);

                // Each database may hold several InstitutionConfiguration rows, so every RshId is
                // read as a list instead of a single value.
                var primaryReshId = dataContext.ExecuteQuery<string>("SELECT RshId FROM InstitutionConfiguration").ToList();
                var secondaryReshId = dataContext.ExecuteQuery<string>($"SELECT RshId FROM [{secondaryDatabase}].dbo.InstitutionConfiguration").ToList();

                // With one institution row on each side the empty-Resh test is skipped. For
                // example, a primary with two rows, one of them with an empty RshId, fails here
                // even if the secondary has a single row.
                if (primaryReshId.Count() > 1 || secondaryReshId.Count() > 1)
                {//if multi database. Both must have a resh or else the merge wont know which organizations should be merged
                    if (primaryReshId.Any(string.IsNullOrEmpty) || secondaryReshId.Any(string.IsNullOrEmpty))
                    {
                        databasesAreOk = false;
                        this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, this.i18N.DbMergeMissingInstitutionReshId);
                    }
                }

                var connection = dataContext.Connection as SqlConnection;
                // Columns are read by position below: 0 is the Id Guid, 1 the ReshId string, and 2
                // the Parent, which may be DBNull.
                var sqlGetSecondaryHierarchy = new SqlCommand($"SELECT Id, ReshId, Parent FROM [{secondaryDatabase}].dbo.OrganizationHierarchy", connection);

                // The primary hierarchy is looked up by ReshId through ContainsKey, so a secondary
                // organization counts as present in the primary when its ReshId matches.
                var primaryList = this.organizationHierarchyRepository.GetHierarchyMappings();
                var existingList = new List<Tuple<Guid, string>>();
                var organizationCannotBeTopNode = new List<Tuple<string, string>>();
                using (var hierarchyReader = sqlGetSecondaryHierarchy.ExecuteReader())
                {
                    // The loop ends once databasesAreOk turns false, so at most one top-node error
                    // is collected. If the Resh test above already failed, the reader stops after
                    // the first row and no organizations are examined.
                    while (hierarchyReader.Read() && databasesAreOk)
                    {
                        // Only secondary organizations whose ReshId is unknown in the primary are
                        // examined, and matching ones are skipped.
                        if (!primaryList.ContainsKey((string)hierarchyReader[1]))
                        {
                            if (hierarchyReader[2] == DBNull.Value)
                            {//orgs with no parent can't be merged or boiled (if previously deleted) into the existing hierarchy 
                                organizationCannotBeTopNode.Add(new Tuple<string, string>(hierarchyReader[0].ToString(), hierarchyReader[1].ToString()));
                                databasesAreOk = false;
                            }
                            else
                            {
                                // A secondary organization with a parent but an unknown ReshId is
                                // kept with its Guid and ReshId, so the next block can report what
                                // is attached to it.
                                existingList.Add(new Tuple<Guid, string>((Guid)hierarchyReader[0], hierarchyReader[1].ToString()));
                            }
                        }
                    }
                }

                foreach (var org in organizationCannotBeTopNode)
                {
                    this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, i18N.DbMergeOrganizationCannotBeTopNode(new object[] { org.Item1, org.Item2 }));
                }

                // Resources are only counted when no blocking error was found. The counts produce
                // warnings and never change the result.
                if (databasesAreOk && existingList.Any())
                {//ask if any resource is assigned to the current organizations
                    foreach (var org in existingList)
                    {
                        // One row comes back with four COUNT columns for this organization, and
                        // the Guid is placed in the SQL as a quoted string literal.
                        SqlCommand sqlCommand3 = new SqlCommand(
                             $@"SELECT(
                                        SELECT COUNT (prep.Id) FROM [{secondaryDatabase}].dbo.Preparations prep WHERE prep.OrganizationId = '{org.Item1}') as preparations,
                                        (SELECT COUNT (pt.Id) FROM [{secondaryDatabase}].dbo.PrescriptionTemplates pt WHERE pt.OrganizationId = '{org.Item1}') as templates,
                                        (SELECT COUNT (pp.Id) FROM [{secondaryDatabase}].dbo.PrescriptionProtocols pp WHERE pp.OrganizationId = '{org.Item1}') as protocols,
                                        (SELECT COUNT (ftm.Id) FROM [{secondaryDatabase}].dbo.FreetextMedications ftm WHERE ftm.OrganizationId = '{org.Item1}') as freetextmeds",
                             connection);

                        // The counts start at zero, so if no row were read every warning below
                        // would be skipped.
                        int preparations = 0;
                        int templates = 0;
                        int protocols = 0;
                        int freetextMeds = 0;
                        using (var hierarchyReader = sqlCommand3.ExecuteReader())
                        {
                            while (hierarchyReader.Read())
                            {
                                // COUNT returns an SQL int, so each column unboxes directly to
                                // int.
                                preparations = (int)hierarchyReader[0];
                                templates = (int)hierarchyReader[1];
                                protocols = (int)hierarchyReader[2];
                                freetextMeds = (int)hierarchyReader[3];
                            }
                        }
                        
                        // Each of the four resource kinds gets its own warning, and only when its
                        // count is above zero.
                        if (preparations > 0)
                        {
                            this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Warning, i18N.DbMergeOrganizationHasPreparations(new object[] { org.Item1, org.Item2, preparations }));
                        }
                        if (templates > 0)
                        {
                            this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Warning, i18N.DbMergeOrganizationHasTemplates(new object[] { org.Item1, org.Item2, templates }));
                        }
                        if (protocols > 0)
                        {
                            this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Warning, i18N.DbMergeOrganizationHasProtocols(new object[] { org.Item1, org.Item2, protocols }));
                        }
                        if (freetextMeds > 0)
                        {
                            this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Warning, i18N.DbMergeOrganizationHasFreetext(new object[] { org.Item1, org.Item2, freetextMeds }));
                        }
                    }
                }

                // The end message reports the organization result, and the resource warnings above
                // do not affect it.
                this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, databasesAreOk? i18N.DbMergeEndOrganizationMergeTestSuccess : i18N.DbMergeEndOrganizationMergeTestFail);
                return databasesAreOk;
            }
        }

        /// <summary>
        /// Makes sure that both databases use the same CAVE compositions
        /// </summary>
        /// <param name="secondaryDatabase">Name of the databae to merge against</param>
        /// <param name="mergeLogId">The merge log you want to write the to</param>
        /// <returns></returns>
        public bool CheckCave(string secondaryDatabase, Guid mergeLogId)
        {
            // Same bracket escaping as in CheckReseptIdLinks. Here the detail items and the flag
            // live outside the data context, because the bulk log runs after it is disposed.
            secondaryDatabase = secondaryDatabase?.Replace("]", "]]");
            var items = new List<DatabaseMergeLogItem>();
            var databasesAreOk = true;

            using (var dataContext = this.dataContextProvider.GetNewDataContext())
            {
                var connection = dataContext.Connection as SqlConnection;
                this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, this.i18N.DbMergeStartPatientCaveTest);

                // The CTE selects primary Cave rows of patients that appear as PrimaryPatientId in
                // the mapping. The outer query keeps those whose Cave Id also exists in the
                // secondary Cave table, reached through a mapping row whose SecondaryPatientId is
                // null. Each row gives the secondary Cave patient, the shared Cave id and the
                // primary patient.
                var sqlCommand1 = new SqlCommand(
                    $@"WITH priCaveTmp AS
                            (
	                            SELECT c.Id as CaveId, c.PatientId FROM Cave c
	                            JOIN TemporaryPatientMapping tm ON tm.PrimaryPatientId = c.PatientId
                            )

                            SELECT secCave.PatientId, priCave.CaveId, tm.PrimaryPatientId
                            FROM [{secondaryDatabase}].dbo.Cave SecCave
                              JOIN priCaveTmp priCave ON priCave.CaveId = SecCave.Id
                              JOIN TemporaryPatientMapping tm ON tm.PrimaryPatientId = priCave.PatientId
                            WHERE tm.SecondaryPatientId IS NULL",
                    connection);

                // The using block closes the reader before sqlCommand2 can run on the same
                // connection.
                using (var reader = sqlCommand1.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        databasesAreOk = false;
                        while (reader.Read())
                        {
                            items.Add(new DatabaseMergeLogItem
                            {
                                Id = SequentialGuid.NewGuid(),
                                MergeId = mergeLogId,
                                Severity = MergeLogSeverity.Error,
                                Time = this.clock.Now,

                                Text = this.i18N.DbMergeMappedPatientCaveClashDetail(new object[] { reader[0], reader[1], reader[2] })
                            });
                        }
                    }
                }

                // The unmapped-patient query only runs when the mapped-patient query found
                // nothing, so a single run reports at most one kind of Cave clash.
                if (databasesAreOk)
                {
                    // This finds primary Cave rows of patients missing from the mapping whose Id
                    // also exists in the secondary Cave table. Each row holds the secondary
                    // patient, the primary patient and the Cave id.
                    var sqlCommand2 = new SqlCommand(
                        $@"SELECT c2.PatientId, c.PatientId, c.Id 
                                            FROM Cave c
                                              LEFT JOIN TemporaryPatientMapping tm ON tm.PrimaryPatientId = c.PatientId 
                                              JOIN [{secondaryDatabase}].dbo.Cave c2 ON c.Id = c2.Id
                                            WHERE tm.PrimaryPatientId IS NULL",
                        connection);

                    using (var reader = sqlCommand2.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            databasesAreOk = false;
                            while (reader.Read())
                            {
                                items.Add(new DatabaseMergeLogItem
                                {
                                    Id = SequentialGuid.NewGuid(),
                                    MergeId = mergeLogId,
                                    Severity = MergeLogSeverity.Error,
                                    Time = this.clock.Now,

                                    Text = this.i18N.DbMergeUnmappedPatientCaveClashDetail(new object[] { reader[0], reader[1], reader[2] })
                                });
                            }
                        }
                    }

                    // At this point databasesAreOk can only be false because sqlCommand2 returned
                    // rows.
                    if (!databasesAreOk)
                    {
                        this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, this.i18N.DbMergeUnmappedPatientCaveClash);
                    }
                }
                else
                {
                    // This branch means the first query found clashes. Its detail items are
                    // already in the list and are written after the using block.
                    this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, this.i18N.DbMergeMappedPatientCaveClash);
                }
            }

            // This runs after the data context is disposed, because the items list and the flag
            // are declared outside it.
            this.mergeLogRepository.BulkLogToFile(items, mergeLogId);
            this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, databasesAreOk ? this.i18N.DbMergeEndPatientCaveClashTestSuccess : this.i18N.DbMergeEndPatientCaveTestFail);
            return databasesAreOk;
        }

        /// <summary>
        /// Copies and updates the Fest data
        /// </summary>
        /// <param name="secondaryDatabase">Name of the databae to merge against</param>
        /// <param name="mergeLogId">The merge log you want to write the to</param>
        /// <returns></returns>
        public bool MergeFest(string secondaryDatabase, Guid mergeLogId)
        {
            // Same bracket escaping as in CheckReseptIdLinks.
            secondaryDatabase = secondaryDatabase?.Replace("]", "]]");
            // rowCount stays 0 if the insert throws, so the follow-up steps are skipped on
            // failure.
            int rowCount = 0;
            var databasesAreOk = true;
            using (var dataContext = this.dataContextProvider.GetNewDataContext())
            {
                try
                {
                    this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, this.i18N.DbMergeStartFestMerge);

                    // The column list comes from the FestRecords entity and is used on both sides,
                    // so the INSERT and SELECT columns line up. Only secondary rows with IsActive
                    // = 0 whose Id is not yet in the primary are copied, so running the method
                    // again inserts nothing new.
                    rowCount = dataContext.ExecuteCommand(
                        $@"INSERT INTO FestRecords ({dataContext.FestRecordEntities.GetTableColumnsAsString()}) 
                            SELECT {dataContext.FestRecordEntities.GetTableColumnsAsString()} 
                            FROM [{secondaryDatabase}].[dbo].[FestRecords] 
                            WHERE Id NOT IN (SELECT Id FROM FestRecords) 
                                AND IsActive = 0");
                }
                catch (Exception)
                {
                    // The exception is swallowed, and the failure shows only in the false result
                    // and in the end log message.
                    databasesAreOk = false;
                }

                if (rowCount > 0)
                {
                    // Every key in UpdateFestConstants is saved with the value "1" in the server
                    // configuration.
                    var serverConfigValues = UpdateFestConstants.ToDictionary(updateFestConstant => updateFestConstant, updateFestConstant => "1");

                    this.serverConfigurationRepository.Save(serverConfigValues);

                    // A failed rebuild is logged only as a warning and does not change the
                    // returned result.
                    if (this.automaticFestRecordLinkBuilder.ReBuildIfNeeded())
                    {
                        this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, this.i18N.DbMergeFestMergeReindexingSuccess);
                    }
                    else
                    {
                        this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Warning, this.i18N.DbMergeFestMergeReindexingFail);
                    }
                }

                this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, databasesAreOk ? this.i18N.DbMergeEndFestMergeSuccess : this.i18N.DbMergeEndFestMergeFail);
                return databasesAreOk;
            }
        }


        /// <summary>
        /// Copies and updates the freetext medication data
        /// </summary>
        /// <param name="secondaryDatabase">Name of the databae to merge against</param>
        /// <param name="mergeLogId">The merge log you want to write the to</param>
        /// <returns></returns>
        public bool MergeFreeTextMedications(string secondaryDatabase, Guid mergeLogId)
        {
            // Same bracket escaping as in CheckReseptIdLinks.
            secondaryDatabase = secondaryDatabase?.Replace("]", "]]");
            // Any exception in this block is logged and rethrown, so the method either returns
            // true or throws.
            try
            {
                this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, this.i18N.DbMergeStartFreeTextMedicationMerge);

                using (var dataContext = this.dataContextProvider.GetNewDataContext())
                {
                    var connection = dataContext.Connection as SqlConnection;

                    //insert into primary all forms that does not already exist in primary
                    var numFreetextForm = dataContext.ExecuteCommand(
                        $@"INSERT INTO FreetextMedicationFormToUnitMapping ({dataContext.FreetextMedicationFormToUnitMappingEntities.GetTableColumnsAsString()}) 
	                            SELECT {dataContext.FreetextMedicationFormToUnitMappingEntities.GetTableColumnsAsString("secMap")} 
                                FROM [{secondaryDatabase}].dbo.FreetextMedicationFormToUnitMapping secMap
	                            LEFT JOIN FreetextMedicationFormToUnitMapping primMap ON secMap.Id = primMap.Id
	                            WHERE primMap.Id IS NULL");

                    this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, this.i18N.DbMergeFreeTextMedicationFormsMerge(new object[] { numFreetextForm }));

                    //save forms id:s that already exists in backup since we should not be able to temper with synced lool ups and therefor should not update their content
                    var sqlCommand2 = new SqlCommand(
                            $@"SELECT secMap.Id 
                              FROM [{secondaryDatabase}].dbo.FreetextMedicationFormToUnitMapping secMap
	                            LEFT JOIN FreetextMedicationFormToUnitMapping primMap ON secMap.Id = primMap.Id
	                          WHERE primMap.Id IS NOT NULL",
                            connection);

                    // This list holds form ids first, and is cleared and reused for medication ids
                    // further down.
                    var clashingForms = new List<string>();
                    using (var reader = sqlCommand2.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            clashingForms.Add(reader[0].ToString());
                        }
                    }

                    foreach (var clash in clashingForms)
                    {
                        this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Warning, this.i18N.DbMergeFreeTextMedicationFormsMergeClash(new object[] { clash }));
                    }

                    //secondary freetext med which does not exist in primary
                    var sqlCommand1 = new SqlCommand(
                        $@"SELECT {dataContext.FreeTextMedicationEntities.GetTableColumnsAsString("secMed")}, PrimOrg.Id as PrimaryOrganizationId, primUser.Id as PrimaryUserId  
                                                                       FROM [{secondaryDatabase}].dbo.FreetextMedications secMed
                                                                           LEFT JOIN [{secondaryDatabase}].dbo.OrganizationHierarchy secOrg ON secOrg.Id = secMed.OrganizationId
                                                                           LEFT JOIN OrganizationHierarchy primOrg ON primOrg.ReshId = secOrg.ReshId
	                                                                       LEFT JOIN FreetextMedications primMed ON secMed.Id = primMed.Id
                                                                           LEFT JOIN TemporaryUserMapping t ON secMed.UserId = t.SecondaryUserId
                                                                           LEFT JOIN Users primUser ON primUser.Id = t.PrimaryUserId
	                                                               WHERE primMed.Id IS NULL",
                        connection);

                    // Besides the entity columns, the table carries PrimaryOrganizationId and
                    // PrimaryUserId. The remapping below uses them, and they are removed before
                    // the copy.
                    var dataTable = new DataTable("FreetextMedications");
                    using (var reader = sqlCommand1.ExecuteReader())
                    {
                        dataTable.Load(reader);
                    }

                    // A secondary organization whose ReshId exists in the primary gets the
                    // matching primary Id. Otherwise MergeOrganizationBranches is called, and its
                    // return value becomes the new OrganizationId. Rows with a null OrganizationId
                    // are left as they are.
                    foreach (DataRow dataRow in dataTable.Select("OrganizationId IS NOT null") )//check that the merge has the same org structure set up
                    {
                        // The LEFT JOIN yields DBNull when no primary organization has the ReshId,
                        // and DBNull.ToString() returns an empty string, so this test also catches
                        // that case.
                        if (!string.IsNullOrEmpty(dataRow["PrimaryOrganizationId"].ToString()))//remapping the secondary orgid to the primary orgid
                        {
                            dataRow["OrganizationId"] = dataRow["PrimaryOrganizationId"];
                        }
                        else
                        {
                            dataRow["OrganizationId"] = MergeOrganizationBranches((Guid)dataRow["OrganizationId"], secondaryDatabase, dataContext);
                        }

                    }
                    // PrimaryUserId is DBNull when the secondary user has no TemporaryUserMapping
                    // row, so such rows end up with a null UserId instead of keeping the secondary
                    // id.
                    foreach (DataRow dataRow in dataTable.Select("UserId IS NOT null"))
                    {
                        dataRow["UserId"] = dataRow["PrimaryUserId"];//remapping the secondary userId to the primary userId

                    }


                    //Find all freetext that clashes and notify about this
                    var sqlCommand3 = new SqlCommand(
                        $@"SELECT secMed.Id  
                                                                       FROM [{secondaryDatabase}].dbo.FreetextMedications secMed
		                                                                    LEFT JOIN FreetextMedications primMed ON secMed.Id = primMed.Id
		                                                               WHERE primMed.Id IS NOT NULL",
                        connection);

                    clashingForms.Clear();
                    using (var reader = sqlCommand3.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            clashingForms.Add(reader[0].ToString());
                        }
                    }

                    foreach (var clash in clashingForms)
                    {
                        this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Warning, this.i18N.DbMergeFreeTextMedicationMergeClash(new object[] { clash }));
                    }

                    //copy all freetext medications that exists in secondary but not primary
                    if (dataTable.Rows.Count > 0)
                    {
                        // The two helper columns are dropped so that the table's columns match the
                        // FreetextMedications table for BulkCopy.
                        dataTable.Columns.Remove("PrimaryUserId");
                        dataTable.Columns.Remove("PrimaryOrganizationId");

                        BulkCopy(dataContext, dataTable, "FreetextMedications", 500);

                        // The reindex flag is set only when rows were copied.
                        this.serverConfigurationRepository.Save(new Dictionary<string, string>
                    {
                        {"System.ForceMedicationSearchReIndex", "1"}
                    });
                    }
                }
            }
            catch (Exception)
            {
                //projects fail door to foreign key constraint and various constraints in the database (identity etc).
                //We should handle this in a better way but for now we rethrow and let the merge fail
                this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, i18N.DbMergeEndFreeTextMedicationMergeFail);
                throw;
            }

            // This success entry is reached only when nothing in the try block threw.
            this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, this.i18N.DbMergeEndFreeTextMedicationMergeSuccess);
            return true;
        }

        /// <summary>
        /// Copies and updates the preparation data and preparation items
        /// </summary>
        /// <param name="secondaryDatabase">Name of the databae to merge against</param>
        /// <param name="mergeLogId">The merge log you want to write the to</param>
        /// <returns></returns>
        public bool MergePreparations(string secondaryDatabase, Guid mergeLogId)
        {
            // Same bracket escaping as in CheckReseptIdLinks.
            secondaryDatabase = secondaryDatabase?.Replace("]", "]]");
            // As in MergeFreeTextMedications, any failure is logged and rethrown, so the method
            // either returns true or throws.
            try
            {
                this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, this.i18N.DbMergeStartPreparationMerge);

                using (var dataContext = this.dataContextProvider.GetNewDataContext())
                {
                    #region Insert preparations
                    var connection = dataContext.Connection as SqlConnection;
                    // This loads only secondary preparations whose Id is missing from the primary,
                    // together with the primary organization matched by ReshId and the primary
                    // user found through TemporaryUserMapping.
                    var sqlCommand1 = new SqlCommand(
                        $@"SELECT {dataContext.PreparationEntities.GetTableColumnsAsString("secPrep")}, PrimOrg.Id as PrimaryOrganizationId, primUser.Id as PrimaryUserId  
                                                                           FROM [{secondaryDatabase}].dbo.Preparations secPrep
                                                                               LEFT JOIN [{secondaryDatabase}].dbo.OrganizationHierarchy secOrg ON secOrg.Id = secPrep.OrganizationId
                                                                               LEFT JOIN OrganizationHierarchy primOrg ON primOrg.ReshId = secOrg.ReshId
		                                                                       LEFT JOIN Preparations primPrep ON secPrep.Id = primPrep.Id
                                                                               LEFT JOIN TemporaryUserMapping t ON secPrep.UserId = t.SecondaryUserId
                                                                               LEFT JOIN Users primUser ON primUser.Id = t.PrimaryUserId
    		                                                               WHERE primPrep.Id IS NULL",
                        connection);
                    var dataTable = new DataTable("Preparations");

                    using (var reader = sqlCommand1.ExecuteReader())
                    {
                        dataTable.Load(reader);
                    }

                    // Organization remapping follows the same rules as for freetext medications: a
                    // matching primary ReshId wins, and otherwise MergeOrganizationBranches
                    // supplies the id.
                    foreach (DataRow dataRow in dataTable.Select("OrganizationId IS NOT null"))//check that the merge has the same org structure set up
                    {
                        if (!string.IsNullOrEmpty(dataRow["PrimaryOrganizationId"].ToString()))//remapping the secondary orgid to the primary orgid
                        {
                            dataRow["OrganizationId"] = dataRow["PrimaryOrganizationId"];
                        }
                        else
                        {
                            dataRow["OrganizationId"] = MergeOrganizationBranches((Guid)dataRow["OrganizationId"], secondaryDatabase, dataContext);
                        }
                    }
                    // A user without a TemporaryUserMapping row ends up with a null UserId,
                    // because PrimaryUserId is DBNull for that row.
                    foreach (DataRow dataRow in dataTable.Select("UserId IS NOT null"))
                    {
                        dataRow["UserId"] = dataRow["PrimaryUserId"];//remapping the secondary userId to the primary userId

                    }

                    //Find all clashing items
                    var sqlCommand3 = new SqlCommand(
                        $@"SELECT secPrep.Id  
                                                                       FROM [{secondaryDatabase}].dbo.Preparations secPrep
		                                                                    LEFT JOIN Preparations primPrep ON secPrep.Id = primPrep.Id
		                                                               WHERE primPrep.Id IS NOT NULL",
                        connection);

                    var clashingForms = new List<string>();
                    using (var reader = sqlCommand3.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            clashingForms.Add(reader[0].ToString());
                        }
                    }

                    foreach (var clash in clashingForms)
                    {
                        this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Warning, this.i18N.DbMergePreparationsMergeClash(new object[] { clash }));
                    }


                    if (dataTable.Rows.Count > 0)
                    {
                        // The helper columns must go before BulkCopy so the table matches the
                        // Preparations table.
                        dataTable.Columns.Remove("PrimaryUserId");
                        dataTable.Columns.Remove("PrimaryOrganizationId");

                        BulkCopy(dataContext, dataTable, "Preparations", 500);

                        this.serverConfigurationRepository.Save(new Dictionary<string, string>
                    {
                        {"System.ForceMedicationSearchReIndex", "1"}
                    });
                    }
                    #endregion

                    #region Insert prepItems

                    // Items are selected after the preparations are copied, so primPrep also
                    // matches preparations inserted a moment ago. Running this earlier would skip
                    // the items of new preparations. Items of preparations that already existed in
                    // the primary are also picked up when the item itself is missing there.
                    var sqlCommand2 = new SqlCommand(
                        $@"SELECT {dataContext.PreparationItemEntities.GetTableColumnsAsString("secPrepItems")} FROM [{secondaryDatabase}].dbo.PreparationItems secPrepItems
                                                                        LEFT JOIN PreparationItems primPrepItems ON primPrepItems.Id = secPrepItems.Id
                                                                        JOIN [{secondaryDatabase}].dbo.Preparations secPrep ON secPrep.Id = secPrepItems.PreparationId
                                                                        LEFT JOIN Preparations primPrep ON secPrep.Id = primPrep.Id
                                                                        WHERE primPrep.Id IS NOT NULL AND primPrepItems.Id IS NULL",
                        connection);

                    // A new table replaces the preparations table, which is no longer needed after
                    // its copy.
                    dataTable = new DataTable("PreparationItems");
                    using (var reader = sqlCommand2.ExecuteReader())
                    {
                        dataTable.Load(reader);
                    }

                    // The items are copied as read, with no organization or user remapping.
                    if (dataTable.Rows.Count > 0)
                    {
                        BulkCopy(dataContext, dataTable, "PreparationItems", 500);
                    }
                    #endregion
                }
            }
            catch (Exception)
            {
                this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, i18N.DbMergeEndPreparationsMergeFail);
                throw;
            }
            this.mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, this.i18N.DbMergeEndPreparationsMergeSuccess);
            return true;
        }
    }
}
