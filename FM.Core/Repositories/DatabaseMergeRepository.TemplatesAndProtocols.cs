/*
 * Copies live prescription templates, prescription protocols and the rows they depend on from a
 * secondary database on the same SQL Server instance into the main database, logging each step
 * under one merge log id. Each merge first reads the secondary rows whose Id is not yet in the
 * main tables. It joins them to TemporaryUserMapping to swap secondary user ids for main ones, and
 * to the main OrganizationHierarchy by ReshId to swap organizations, then writes them with
 * BulkCopy. Organizations with no ReshId match are copied branch by branch through
 * MergeOrganizationBranches. Both merges read TemporaryUserMapping, so RemoveTemporaryTables,
 * which drops it, belongs after them.
 */
using FM.Common;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using StructureMap;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Newtonsoft.Json;

namespace FM.Core.Repositories
{
    public partial class DatabaseMergeRepository : IDatabaseMergeRepository
    {
        /// <summary>
        /// MergePrescriptionTemplates
        /// - select all templates in SecondaryDb and merge into main Db
        /// </summary>
        /// <param name="secondaryDatabase"></param>
        /// <returns></returns>
        public bool MergePrescriptionTemplates(string secondaryDatabase, Guid mergeLogId)
        {
            // The escaped name is placed inside the [ ] of every three-part table name built
            // below.
            secondaryDatabase = EscapeDatabaseName(secondaryDatabase);
            try
            {
                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeStartTemplateMerge);

                using (var db = dataContextProvider.GetNewDataContext())
                {
                    var connection = db.Connection as SqlConnection;
                    // The helper queries need a SqlConnection; without one the merge stops with
                    // false after a Fail entry and writes no end-of-merge entry.
                    if (connection == null)
                    {
                        mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Fail, i18N.DbMergeTemplateNoSourceConnection);

                        return false;
                    }

                    // Primary templates list
                    string primaryTemplatesList = @"SELECT p.Id 
                                                 FROM Prescriptions p
                                                 WHERE p.IsTemplate='1' AND (p.IsDeleted IS NULL OR p.IsDeleted='0')";
                    
                    // Templates query to find new templates in Secondary to add database
                    string templateIdsQuery = string.Format(@"SELECT s.Id 
                                                      FROM [{0}].[dbo].[Prescriptions] s
                                                      WHERE s.IsTemplate='1' AND (s.IsDeleted IS NULL OR s.IsDeleted='0') AND s.Id NOT IN( {1} )", secondaryDatabase, primaryTemplatesList);
                    // Same filter as templateIdsQuery but keeping the Ids that already exist as
                    // live templates in the main database; it is only read for the warning log at
                    // the end.
                    string clashIdsQuery = string.Format(@"SELECT s.Id 
                                                      FROM [{0}].[dbo].[Prescriptions] s
                                                      WHERE s.IsTemplate='1' AND (s.IsDeleted IS NULL OR s.IsDeleted='0') AND s.Id IN( {1} )", secondaryDatabase, primaryTemplatesList);
                    
                    // The query strings nest templateIdsQuery or primaryTemplatesList as
                    // subqueries, so they are evaluated when executed, not here. The LEFT JOIN
                    // keeps a template even when its RegisteredBy has no mapping, in which case
                    // PrimaryUserId is null.
                    string templatesQuery = string.Format(@"SELECT {2}, u.PrimaryUserId as PrimaryUserId
                                                    FROM [{0}].[dbo].[Prescriptions] q
                                                    LEFT JOIN TemporaryUserMapping u ON q.RegisteredBy = u.SecondaryUserId 
                                                    WHERE q.IsTemplate='1' AND (q.IsDeleted IS NULL OR q.IsDeleted='0') AND q.Id NOT IN( {1} )", secondaryDatabase, primaryTemplatesList, 
                                                    db.PrescriptionEntities.GetTableColumnsAsString("q"));
                    // Versions of the new templates; each user column has its own join so
                    // CreatedBy and LastEditedBy are mapped independently.
                    string versionsQuery = string.Format(@"SELECT {2}, u.PrimaryUserId as PrimaryCreatedBy, u2.PrimaryUserId as PrimaryLastEditedBy 
                                               FROM [{0}].[dbo].[PrescriptionVersions] q 
                                               LEFT JOIN TemporaryUserMapping u on q.CreatedBy = u.SecondaryUserId
                                               LEFT JOIN TemporaryUserMapping u2 on q.LastEditedBy = u2.SecondaryUserId
                                               WHERE q.PrescriptionId IN ({1})", secondaryDatabase, templateIdsQuery, 
                                               db.PrescriptionVersionEntities.GetTableColumnsAsString("q"));
                    string documentIdsQuery = string.Format(@"SELECT q.M1DocumentId 
                                               FROM [{0}].[dbo].[PrescriptionVersions] q 
                                               WHERE q.PrescriptionId IN ({1})", secondaryDatabase, templateIdsQuery);
                    // Takes only documents referenced by the new versions' M1DocumentId and not
                    // already present by Id in the main Documents table, so a document already in
                    // the main database is not copied again.
                    string documentsQuery = string.Format(@"SELECT {2} 
                                   FROM [{0}].[dbo].[Documents] d 
                                   WHERE d.Id in ({1}) AND d.Id NOT IN (SELECT m.Id FROM [dbo].[Documents] m)", secondaryDatabase, documentIdsQuery, 
                                   db.DocumentEntities.GetTableColumnsAsString("d"));
                    // Organizations are matched across the databases by ReshId: the secondary
                    // OrganizationId is looked up in the secondary hierarchy, and its ReshId is
                    // matched in the main one, giving PrimaryOrganizationId, or null when no main
                    // organization has that ReshId.
                    string prescriptionTemplatesQuery = string.Format(@"SELECT {2}, u.PrimaryUserId as PrimaryUserId, po.Id as PrimaryOrganizationId
                                                FROM [{0}].[dbo].[PrescriptionTemplates] q 
                                                LEFT JOIN TemporaryUserMapping u ON q.UserId = u.SecondaryUserId 
                                                LEFT JOIN [{0}].[dbo].[OrganizationHierarchy] so on q.OrganizationId = so.Id
                                                LEFT JOIN OrganizationHierarchy po on po.ReshId = so.ReshId
                                                WHERE q.PrescriptionId IN ({1})", secondaryDatabase, templateIdsQuery, 
                                                db.PrescriptionTemplateEntities.GetTableColumnsAsString("q"));

                    // All four reads run before any write: once the new Prescriptions rows are
                    // copied, the NOT IN subquery would exclude them and the later reads would
                    // return nothing.
                    var templatesCommand = new SqlCommand(templatesQuery, connection);
                    var prescriptionsResult = new DataTable("Prescriptions");
                    using (var reader = templatesCommand.ExecuteReader())
                    {
                        prescriptionsResult.Load(reader);
                    }

                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeTemplatesMappingPrescriptions);
                    
                    foreach (DataRow row in prescriptionsResult.Rows)
                    {
                        // An unmapped user leaves PrimaryUserId null, so RegisteredBy becomes null
                        // too; for example RegisteredBy X with a mapping from X to Y becomes Y.
                        row["RegisteredBy"] = row["PrimaryUserId"];
                    }

                    // Load (and map) Prescription Versions
                    var versionsCommand = new SqlCommand(versionsQuery, connection);
                    var versionsResult = new DataTable("PrescriptionVersions");
                    using (var reader = versionsCommand.ExecuteReader())
                    {
                        versionsResult.Load(reader);
                    }

                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeTemplatesMappingPrescriptionVersions);

                    // Same mapping as for templates: each user column becomes its mapped main
                    // user, or null when the secondary user has no mapping.
                    foreach (DataRow row in versionsResult.Rows)
                    {
                        row["CreatedBy"] = row["PrimaryCreatedBy"];
                        row["LastEditedBy"] = row["PrimaryLastEditedBy"];
                    }

                    // Load Document Ids
                    var documentsCommand = new SqlCommand(documentsQuery, connection);
                    var documentsResult = new DataTable("PrescriptionDocuments");
                    using (var reader = documentsCommand.ExecuteReader())
                    {
                        documentsResult.Load(reader);
                    }

                    var templatesRelationsCommand = new SqlCommand(prescriptionTemplatesQuery, connection);
                    var templatesRelationsResult = new DataTable("PrescriptionTemplates");
                    using (var reader = templatesRelationsCommand.ExecuteReader())
                    {
                        templatesRelationsResult.Load(reader);
                    }

                    // Update Org + User Ids
                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeTemplatesMappingTemplates);
                    // Keyed by template Id and holding the Original reference cleared below; Add
                    // throws if two rows share an Id.
                    var originals = new Dictionary<Guid, Guid>();
                    foreach (DataRow row in templatesRelationsResult.Rows)
                    {
                        // Original is written as null by the bulk copy and restored afterwards,
                        // once every copied row exists in the main table.
                        if (row["Original"] != DBNull.Value)
                        {
                            originals.Add((Guid)row["Id"], (Guid)row["Original"]);
                            row["Original"] = DBNull.Value;
                        }

                        // A null UserId stays null; a set one becomes its mapped main user, or
                        // null when there is no mapping.
                        if(row["UserId"] != DBNull.Value)
                        {
                            row["UserId"] = row["PrimaryUserId"];
                        }

                        if(row["OrganizationId"] != DBNull.Value)
                        {
                            if (row["PrimaryOrganizationId"] != DBNull.Value)
                            {
                                row["OrganizationId"] = row["PrimaryOrganizationId"];
                            }
                            else
                            {
                                // No main organization shares the ReshId, so the secondary branch
                                // is copied and the returned main id of the starting organization
                                // is used.
                                row["OrganizationId"] = MergeOrganizationBranches((Guid)row["OrganizationId"], secondaryDatabase, db);
                            }   
                        }
                    }

                    // save to main database
                    if (prescriptionsResult.Rows.Count > 0)
                    {
                        // The helper columns exist only in the query result and are dropped before
                        // the rows are written.
                        prescriptionsResult.Columns.Remove("PrimaryUserId");
                        mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeTemplatesWritingPrescriptions);
                        BulkCopy(db, prescriptionsResult, "Prescriptions");
                        // temporary solution to check for template versions and documents
                        if (versionsResult.Rows.Count > 0)
                        {
                            versionsResult.Columns.Remove("PrimaryCreatedBy");
                            versionsResult.Columns.Remove("PrimaryLastEditedBy");
                            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeTemplatesWritingPrescriptionVersions);
                            BulkCopy(db, versionsResult, "PrescriptionVersions");

                            // Documents are written only when versions were, and versions only
                            // when at least one template was.
                            if (documentsResult.Rows.Count > 0)
                            {
                                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeTemplatesWritingDocuments);
                                BulkCopy(db, documentsResult, "Documents");
                            }
                        }

                        // Template relations are likewise written only when at least one template
                        // was.
                        if (templatesRelationsResult.Rows.Count > 0)
                        {
                            templatesRelationsResult.Columns.Remove("PrimaryUserId");
                            templatesRelationsResult.Columns.Remove("PrimaryOrganizationId");
                            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeTemplatesWritingTemplates);
                            BulkCopy(db, templatesRelationsResult, "PrescriptionTemplates");
                            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeTemplatesWritingOriginalReference);
                            // Rows are looked up by the Id they had in the secondary table; a key
                            // whose row is not found is skipped.
                            foreach (var key in originals.Keys)
                            {
                                var template = db.PrescriptionTemplateEntities.FirstOrDefault(t => t.Id == key);
                                if (template != null)
                                {
                                    template.Original = originals[template.Id];
                                }
                            }
                            // One SubmitChanges commits every restored Original at once.
                            db.SubmitChanges();
                        }

                        // Saved only when at least one template was written, setting the
                        // medication search re-index flag to "1".
                        serverConfigurationRepository.Save(new Dictionary<string, string>{{ "System.ForceMedicationSearchReIndex", "1" }});
                    }
                    
                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeTemplatesReadingClashingData);
                    // load list of clashing ids and log it
                    var tempIdsCommand = new SqlCommand(clashIdsQuery, connection);
                    var clashingIds = new List<string>();
                    using (var reader = tempIdsCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            clashingIds.Add(reader[0].ToString());
                        }
                    }

                    foreach (var id in clashingIds)
                    {
                        mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Warning, i18N.DbMergeTemplateMergeClash(id));
                    }                   
                }
            }
            catch (Exception)
            {
                // Any failure is logged and rethrown, so the success entry and the true result are
                // reached only when every step completes.
                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Fail, i18N.DbMergeEndTemplateMergeFail);
                throw;
            }

            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeEndTemplateMergeSuccess);

            return true;
        }

        /// <summary>
        /// MergeProtocols
        /// - Select all protocols in SecondaryDb and merge into main Db
        /// </summary>
        /// <param name="secondaryDatabase"></param>
        /// <returns></returns>
        public bool MergeProtocols(string secondaryDatabase, Guid mergeLogId)
        {
            // Same bracket escaping as in the template merge.
            secondaryDatabase = EscapeDatabaseName(secondaryDatabase);
            try
            {
                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeStartPrescriptionProtocolsMerge);

                using (var db = dataContextProvider.GetNewDataContext())
                {
                    var connection = db.Connection as SqlConnection;
                    // Create a view of the Secondary database protocol table with new rows in comparison of the main database
                    var protocolsSelect = new SqlCommand(
                        $@"SELECT {db.PrescriptionProtocolEntities.GetTableColumnsAsString("secProt")}, PrimOrg.Id as PrimaryOrganizationId, primUser1.Id as PrimaryUserId, primUser2.Id as PrimaryCreatedUserId FROM [{secondaryDatabase}].dbo.PrescriptionProtocols secProt
                                LEFT JOIN [{secondaryDatabase}].dbo.OrganizationHierarchy secOrg ON secOrg.Id = secProt.OrganizationId
                                LEFT JOIN OrganizationHierarchy primOrg ON primOrg.ReshId = secOrg.ReshId
		                        LEFT JOIN PrescriptionProtocols primProt ON secProt.Id = primProt.Id
                                LEFT JOIN TemporaryUserMapping t1 ON secProt.UserId = t1.SecondaryUserId
                                LEFT JOIN Users primUser1 ON primUser1.Id = t1.PrimaryUserId
                                LEFT JOIN TemporaryUserMapping t2 ON secProt.CreatedBy = t2.SecondaryUserId
                                LEFT JOIN Users primUser2 ON primUser2.Id = t2.PrimaryUserId
		                        WHERE primProt.Id IS NULL", connection);
                    // The select above is an anti-join: the LEFT JOIN to the main
                    // PrescriptionProtocols with primProt.Id IS NULL keeps only secondary
                    // protocols whose Id is not yet in the main table. Users are mapped through
                    // TemporaryUserMapping and then the main Users table, so a mapping to a user
                    // missing from Users also gives null.
                    var result = new DataTable("PrescriptionProtocols");

                    using (var reader = protocolsSelect.ExecuteReader())
                    {
                        result.Load(reader);
                    }

                    // Rows with a null OrganizationId are left alone. A null PrimaryOrganizationId
                    // reads as an empty string here, which sends the row to
                    // MergeOrganizationBranches.
                    foreach (DataRow row in result.Select("OrganizationId IS NOT null"))
                    {
                        if (!string.IsNullOrEmpty(row["PrimaryOrganizationId"].ToString()))
                        {
                            row["OrganizationId"] = row["PrimaryOrganizationId"];
                        }
                        else
                        {
                            row["OrganizationId"] = MergeOrganizationBranches((Guid)row["OrganizationId"],
                                secondaryDatabase, db);
                        }
                    }

                    // Both columns are replaced whenever either is set, so a null or unmapped one
                    // becomes null; for example UserId null and CreatedBy Z mapped to W gives
                    // UserId null and CreatedBy W.
                    foreach (DataRow row in result.Select("UserId IS NOT null OR CreatedBy IS NOT null"))
                    {
                        row["UserId"] = row["PrimaryUserId"];
                        row["CreatedBy"] = row["PrimaryCreatedUserId"];
                    }

                    // Select clashing IDs for logging
                    var clashPrite = new SqlCommand($@"SELECT secProt.Id 
                                                FROM [{secondaryDatabase}].dbo.PrescriptionProtocols secProt
		                                        LEFT JOIN PrescriptionProtocols primProt ON secProt.Id = primProt.Id
		                                        WHERE primProt.Id IS NOT NULL", connection);
                    // This read comes before the write below, so it lists the secondary protocols
                    // whose Id was already in the main table and which are left out of result.
                    var clashIds = new List<string>();
                    using (var reader = clashPrite.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            clashIds.Add(reader[0].ToString());
                        }
                    }

                    foreach (var item in clashIds)
                    {
                        mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Warning,
                            i18N.DbMergePrescriptionProtocolsMergeClash(item));
                    }

                    if (result.Rows.Count > 0)
                    {
                        // The helper columns exist only in the query result and are dropped before
                        // the write.
                        result.Columns.Remove("PrimaryUserId");
                        result.Columns.Remove("PrimaryOrganizationId");
                        result.Columns.Remove("PrimaryCreatedUserId");
                        // Insert rows results into the main databases protocol table
                        BulkCopy(db, result, "PrescriptionProtocols");
                    }


                    // Select protocol-template mappings to migrate
                    var mappingSelect = new SqlCommand($@"SELECT {db.PrescriptionProtocolsTemplatesEntities.GetTableColumnsAsString("secPrescProtTemp")} FROM [{secondaryDatabase}].dbo.PrescriptionProtocolsTemplates secPrescProtTemp
                                                                       LEFT JOIN PrescriptionProtocols primProt ON secPrescProtTemp.ProtocolId = primProt.Id
                                                                       LEFT JOIN PrescriptionTemplates primTemp ON secPrescProtTemp.TemplateId = primTemp.Id
                                                                       LEFT JOIN PrescriptionProtocolsTemplates primPrescProtTemp ON secPrescProtTemp.ProtocolId = primPrescProtTemp.ProtocolId AND secPrescProtTemp.TemplateId = primPrescProtTemp.TemplateId
                                                                       WHERE primProt.Id IS NOT NULL AND primTemp.Id IS NOT NULL AND primPrescProtTemp.ProtocolId IS NULL AND primPrescProtTemp.TemplateId IS NULL", connection);
                    // The mapping select runs after the protocols were written, so it can link to
                    // them. It takes only pairs whose protocol and template both exist in the main
                    // database and are not yet present there, so a pair whose template is not in
                    // the main PrescriptionTemplates table is skipped.
                    var mappings = new DataTable("PrescriptionProtocolsTemplates");

                    using (var reader = mappingSelect.ExecuteReader())
                    {
                        mappings.Load(reader);
                    }

                    if (mappings.Rows.Count > 0)
                    {
                        BulkCopy(db, mappings, "PrescriptionProtocolsTemplates");
                    }
                }
            }
            catch (Exception)
            {
                // Unlike the template merge, a failure here is logged and reported as false rather
                // than rethrown, so callers must check the result.
                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Fail, i18N.DbMergeEndPrescriptionProtocolsMergeFail);
                return false;
            }

            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeEndPrescriptionProtocolsMergeSuccess);

            return true;
        }

        /// <summary>
        /// Doubles each ']' so a database name can sit between [ and ] in T-SQL; for example a]b
        /// becomes a]]b. A null name comes back as null.
        /// </summary>
        private static string EscapeDatabaseName(string databaseName)
        {
            return databaseName?.Replace("]", "]]");
        }

        /// <summary>
        /// Copies the branch of the secondary organization hierarchy from its root down to
        /// secondaryOrganizationId into the main database and returns the main id of that starting
        /// organization. Existing organizations are matched by ReshId through the repository's
        /// hierarchy mappings and reused. Every other level gets a new sequential Guid and a parent
        /// and root translated to main ids, and is inserted, with all inserts committed by one
        /// SubmitChanges at the end.
        /// </summary>
        private Guid MergeOrganizationBranches(Guid secondaryOrganizationId, string secondaryDatabase, FmDataContextBase db)
        {
            var connection = db.Connection as SqlConnection;
            // Set to the main-database id of the starting organization, whether it gets a new row
            // or already exists by ReshId. Stays Guid.Empty only if the branch is empty.
            var parentId = Guid.Empty;

            // The recursive CTE starts at the given organization with ParentLevel 0 and follows
            // Parent upward, adding 1 per level. Sorting by ParentLevel descending puts the root
            // first: for C under B under A, rows come as A (2), B (1), C (0), so each parent is
            // mapped before its children look it up.
            var query = $@"WITH 
            cteParents (Id, Name, Type, ReshId, Parent, Deleted, NodeType, RootId, ParentLevel) 
            AS 
            ( 
              SELECT Id, Name, Type, ReshId, Parent, Deleted, NodeType, RootId, 0 
              FROM [{secondaryDatabase}].dbo.OrganizationHierarchy WHERE Id = '{secondaryOrganizationId}' 
              UNION ALL 
              SELECT oh.Id, oh.Name, oh.Type, oh.ReshId, oh.Parent, oh.Deleted, oh.NodeType, oh.RootId, c.ParentLevel + 1 
              FROM [{secondaryDatabase}].dbo.OrganizationHierarchy oh
              INNER JOIN cteParents c 
              ON oh.Id = c.Parent 
            )
            SELECT * FROM cteParents ORDER BY ParentLevel DESC";

            var branch = new DataTable();
            using (var select = new SqlCommand(query, connection))
            using(var reader = select.ExecuteReader())
            {
                branch.Load(reader);
            }

            // An empty branch means the Id was not found in the secondary hierarchy; nothing is
            // written and Guid.Empty is returned.
            if (branch.Rows.Count > 0)
            {
                // fetch existing mappings
                var hierarchyMappings = this.organizationHierarchyRepository.GetHierarchyMappings();
                // for newly created parent/child relationships
                var newMappings = new Dictionary<Guid, Guid>();
                
                foreach (DataRow row in branch.Rows)
                {
                    // check if parent already exists
                    if (!hierarchyMappings.ContainsKey(row["ReshId"].ToString()))
                    {
                        // Create new organization under the mapping
                        var newOrg = SequentialGuid.NewGuid();
                        var rootId = newOrg;

                        // A root keeps its own new id; a lower level takes the main id already
                        // given to its secondary root. If that root was not mapped yet, the row
                        // becomes its own root.
                        if (row["RootId"].ToString() != row["Id"].ToString() && newMappings.ContainsKey((Guid)row["RootId"]))
                        {
                            rootId = newMappings[(Guid)row["RootId"]];
                        }
                        
                        Guid? newParent = null;
                        if (row["Parent"] != null && !string.IsNullOrEmpty(row["Parent"].ToString()))
                        {
                            // find mapped parent
                            var oldParent = (Guid?)row["Parent"];
                            // With root-first order the parent was normally handled in an earlier
                            // iteration. Otherwise its ReshId is read from the secondary database
                            // and must exist in hierarchyMappings, since the indexer throws when
                            // it does not.
                            if (newMappings.ContainsKey(oldParent.Value))
                            {
                                newParent = newMappings[oldParent.Value];
                            }
                            else
                            {
                                var select = new SqlCommand($@"SELECT ReshId FROM [{secondaryDatabase}].dbo.OrganizationHierarchy WHERE Id = '{oldParent.Value}'", connection);
                                var parentReshId = (string)select.ExecuteScalar();

                                newParent = hierarchyMappings[parentReshId].Item1;
                            }
                            
                            if (!newMappings.ContainsKey(oldParent.Value))
                            {
                                newMappings.Add(oldParent.Value, newParent.Value);
                            }
                        }

                        // Deleted and NodeType stay null when null in the source; NodeType takes
                        // the first character of the stored string.
                        var newHierarchyEntry = new OrganizationHierarchyEntity
                        {
                            Id = newOrg,
                            Deleted = row.IsNull("Deleted") ? null : (DateTime?)row["Deleted"],
                            Name = row["Name"].ToString(),
                            ReshId = row["ReshId"].ToString(),
                            NodeType = row.IsNull("NodeType") ? null : (char?)((string)row["NodeType"]).FirstOrDefault(),
                            Parent = newParent,
                            Type = row["Type"].ToString(),
                            RootId = rootId
                        };
                        // Only queued here; the row reaches the database at the SubmitChanges
                        // after the loop.
                        db.OrganizationHierarchyEntities.InsertOnSubmit(newHierarchyEntry);

                        // check if parent corresponds to organization
                        if (row["Id"].ToString() == secondaryOrganizationId.ToString())
                        {
                            parentId = newOrg;
                        }
                        newMappings.Add((Guid)row["Id"], newOrg);
                    }
                    else
                    {
                        // The ReshId already exists in the main database, so no row is inserted;
                        // the existing main id is recorded for the children and, for the starting
                        // organization, returned.
                        if (row["Id"].ToString() == secondaryOrganizationId.ToString())
                        {
                            parentId = hierarchyMappings[row["ReshId"].ToString()].Item1;
                        }
                        if (!newMappings.ContainsKey((Guid)row["Id"]))
                        {
                            newMappings.Add((Guid)row["Id"], hierarchyMappings[row["ReshId"].ToString()].Item1);
                        }
                    }
                }

                // Commits every queued organization at once, before the caller writes rows that
                // reference the returned id.
                db.SubmitChanges();
            }

            return parentId;
        }

        #region Cleanup

        /// <summary>
        /// RemoveTemporaryTables
        /// - Cleanup method to remove any temporary tables left in the DB after merges
        /// </summary>
        public void RemoveTemporaryTables(Guid mergeLogId)
        {
            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeStartDropTempTable);

            using (var db = dataContextProvider.GetNewDataContext())
            {
                try
                {
                    // OBJECT_ID with type 'U' makes each drop depend on the table existing, so a
                    // repeated call does not fail when the tables are already gone.
                    db.ExecuteCommand("IF OBJECT_ID('TemporaryPatientMapping', 'U') IS NOT NULL DROP TABLE TemporaryPatientMapping");
                    db.ExecuteCommand("IF OBJECT_ID('TemporaryUserMapping', 'U') IS NOT NULL DROP TABLE TemporaryUserMapping");
                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeDropTempTableSuccess);
                }
                catch (Exception)
                {
                    // A failed drop is logged and rethrown to the caller.
                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Fail, i18N.DbMergeDropTempTableFail);
                    throw;
                }
            }
        }
        #endregion
    }
}
