/*
 * Runs the database-side checks and copy steps for merging a secondary database into the primary
 * one. Most work goes through a primary context, which reaches the secondary by three-part names
 * such as [db].dbo.Table, with the name bracket-escaped. The version and readability checks
 * compare SystemConfiguration values on both sides, falling back to a raw cross-database query
 * when a secondary context fails. ConvertPatientMapping leaves a TemporaryPatientMapping table
 * that CheckFnrDnrClashes joins, so it must run first, and its returned dictionary is what
 * CheckPatientMerging expects. Each step writes start, outcome and per-row details to the merge
 * log named by mergeLogId; the checks return false on conflicts, while the copy and mapping steps
 * log and rethrow on failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using FM.Core.Businesslogic.DatabaseMerge;
using FM.Core.Businesslogic.Medication;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using System.Linq.Expressions;
using FM.Common;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Repositories
{
    public partial class DatabaseMergeRepository : IDatabaseMergeRepository
    {
        /// <summary>
        /// Shared source of localized text; every log message and result text below comes from it,
        /// some through formatting methods that take ids or identity values.
        /// </summary>
        private readonly I18NProperties i18N = I18NProperties.Instance;
        
        /// <summary>
        /// Opens contexts on the primary database; nearly all queries run through these, including
        /// those that read the secondary database by its three-part name.
        /// </summary>
        private readonly IDataContextProvider dataContextProvider;
        /// <summary>
        /// Used only by GetDatabaseConfigParameters, which sets its SecondaryDatabaseName before
        /// opening a context, so that call changes the provider's target as a side effect.
        /// </summary>
        private readonly ISecondaryDataContextProvider secondaryDataContextProvider;
        
        /// <summary>
        /// Receives the start, end and failure entries of each step, plus the per-row error details
        /// written in bulk.
        /// </summary>
        private readonly IDatabaseMergeLogRepository mergeLogRepository;
        private readonly IOrganizationHierarchyRepository organizationHierarchyRepository;
        private readonly IServerConfigurationRepository serverConfigurationRepository;
        private readonly IUserRepository userRepository;
        
        private readonly IAutomaticFestRecordLinkBuilder automaticFestRecordLinkBuilder;

        /// <summary>
        /// Supplies the timestamps of the per-row log items built in the check methods.
        /// </summary>
        private readonly IClock clock;

        /// <summary>
        /// Id of the SystemConfiguration row holding the schema version; the readability check also
        /// uses it as its probe value.
        /// </summary>
        private const string SchemaversionKey = "System.DatabaseSchemaVersion";
        /// <summary>
        /// Id of the SystemConfiguration row holding the FEST data version.
        /// </summary>
        private const string FestVersionKey = "System.FestDataVersion";


        /// <summary>
        /// Only stores the injected collaborators; no database work happens until a method is
        /// called.
        /// </summary>
        public DatabaseMergeRepository(IDataContextProvider dataContextProvider, 
                                       ISecondaryDataContextProvider secondaryDataContextProvider,
                                       IDatabaseMergeLogRepository mergeLogRepository,
                                       IOrganizationHierarchyRepository organizationHierarchyRepository,
                                       IAutomaticFestRecordLinkBuilder automaticFestRecordLinkBuilder, 
                                       IServerConfigurationRepository serverConfigurationRepository,
                                       IUserRepository userRepository,  
                                       IClock clock)
        {
            this.dataContextProvider = dataContextProvider;
            this.secondaryDataContextProvider = secondaryDataContextProvider;
            this.mergeLogRepository = mergeLogRepository;
            this.organizationHierarchyRepository = organizationHierarchyRepository;
            this.automaticFestRecordLinkBuilder = automaticFestRecordLinkBuilder;
            this.serverConfigurationRepository = serverConfigurationRepository;
            this.userRepository = userRepository;
            this.clock = clock;
        }

        /// <summary>
        /// Reports whether the named secondary database can be read, trying the typed version
        /// lookup first and then a raw cross-database query. Either one succeeding gives a success
        /// result; a failure result carries the text of the first exception, not the fallback's.
        /// </summary>
        public SimpleResultInfo IsDatabaseReadable(string databaseName)
        {
            try
            {
                // This also reads the primary version, so a primary lacking the schema row makes
                // this throw as well and sends control to the fallback.
                this.GetSchemaVersions(databaseName);
                return new SimpleResultInfo
                {
                    Success = true,
                    Info = i18N.DbMergeSecondaryDatabaseIsReadable
                };
            }
            catch(Exception ex)
            {
                try
                {
                    // Null and empty both count as unreadable, so an empty stored version fails
                    // the check even though the query itself worked.
                    if (!string.IsNullOrEmpty(GetValueSystemConfigurationSql(databaseName, SchemaversionKey)))
                    {
                        return new SimpleResultInfo()
                        {
                            Success = true,
                            Info = i18N.DbMergeSecondaryDatabaseIsReadable
                        };
                    }
                }
                catch (Exception)
                {
                    // The raw query failing as well means the database is not readable.
                }

                // ex is the exception from the typed lookup; any exception from the fallback was
                // swallowed above.
                return new SimpleResultInfo
                {
                    Success = false,
                    Info = ex.ToString()
                };
            }
        }

        /// <summary>
        /// Returns the pair (primary, secondary) of schema versions for the caller to compare.
        /// </summary>
        public Tuple<string, string> GetSchemaVersions(string secondaryDatabaseName)
        {
            return GetDatabaseConfigParameters(secondaryDatabaseName, SchemaversionKey);
        }

        /// <summary>
        /// Same pair as GetSchemaVersions, but for the FEST data version row.
        /// </summary>
        public Tuple<string, string> GetFestVersions(string secondaryDatabaseName)
        {
            return GetDatabaseConfigParameters(secondaryDatabaseName, FestVersionKey);
        }

        /// <summary>
        /// Reads the value stored under key from SystemConfiguration in both databases and returns
        /// it as (primary, secondary).
        /// </summary>
        private Tuple<string, string> GetDatabaseConfigParameters(string secondaryDatabaseName, string key)
        {
            string primaryDbVersion;
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // First throws when the primary has no row for key; that exception is not caught
                // here and reaches the caller.
                primaryDbVersion = db.SystemConfigurationEntities
                    .First(x => x.Id == key).Value;
            }

            string secondaryDbVersion;
            try
            {
                // Must be set before GetNewDataContext so the new context targets the requested
                // database; the value stays on the provider afterwards.
                secondaryDataContextProvider.SecondaryDatabaseName = secondaryDatabaseName;
                using (var db = secondaryDataContextProvider.GetNewDataContext())
                {
                    secondaryDbVersion = db.SystemConfigurationEntities
                        .First(x => x.Id == key)
                        .Value;
                }
            }
            catch(SqlException)
            {
                // Only a SqlException triggers the raw query; a missing row in the secondary
                // raises InvalidOperationException from First, which propagates. The fallback
                // itself returns null when the row is absent.
                secondaryDbVersion = GetValueSystemConfigurationSql(secondaryDatabaseName, key);
            }

            return new Tuple<string, string>(primaryDbVersion, secondaryDbVersion);
        }

        /// <summary>
        /// Checks that the insert, update and delete triggers on documents in the primary database
        /// refer to the documents object named after that same database. Any missing trigger or
        /// failed test logs Fatal and returns false; only a full pass logs success and returns
        /// true.
        /// </summary>
        public bool CheckDocumentsViewTriggersDatabaseLinks(Guid mergeLogId)
        {
            // Express and full SQL Server installs use differently named target objects, so the
            // expected text depends on this flag.
            bool isSqlServerExpress = serverConfigurationRepository.IsSqlServerExpress();
            
            using (var db = dataContextProvider.GetNewDataContext())
            {
                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeStartDocumentsTriggersDatabaseCheck, "");

                // Built in lower case to match the lowered trigger text; for a database named Fm
                // this is "[fm.documents.1]" on Express and "[fm].dbo.[documents.0]" otherwise.
                string documentsExpected = isSqlServerExpress 
                    ? "[" + db.Connection.Database.ToLower() + ".documents.1]"
                    : "[" + db.Connection.Database.ToLower() + "].dbo.[documents.0]";

                string databaseDocumentsInsteadOfInsertTriggerCode = GetDatabaseTriggerCode(db, "DocumentsInsteadOfInsert");
                // A null definition means the trigger does not exist; the tests nest, so each
                // later trigger is read only when the earlier ones pass.
                if (databaseDocumentsInsteadOfInsertTriggerCode != null && databaseDocumentsInsteadOfInsertTriggerCode.Contains(documentsExpected))
                {
                    string databaseDocumentsInsteadOfUpdateTriggerCode = GetDatabaseTriggerCode(db, "DocumentsInsteadOfUpdate");
                    if (databaseDocumentsInsteadOfUpdateTriggerCode != null &&
                        databaseDocumentsInsteadOfUpdateTriggerCode.Contains(documentsExpected))
                    {
                        string databaseDocumentsInsteadOfDeleteTriggerCode = GetDatabaseTriggerCode(db, "DocumentsInsteadOfDelete");
                        if (databaseDocumentsInsteadOfDeleteTriggerCode != null)
                        {
                            // On Express the delete trigger must name the expected object;
                            // otherwise it passes when "delete from " appears at most once,
                            // because IndexOf and LastIndexOf agree only for a single occurrence
                            // or for none, where both are -1. The && pairs bind tighter than ||.
                            if (isSqlServerExpress && databaseDocumentsInsteadOfDeleteTriggerCode.Contains(documentsExpected) ||
                                !isSqlServerExpress && databaseDocumentsInsteadOfDeleteTriggerCode.IndexOf("delete from ") == databaseDocumentsInsteadOfDeleteTriggerCode.LastIndexOf("delete from "))
                            {
                                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeEndDocumentsTriggersDatabaseCheckSuccess, "");
                                return true;
                            }
                        }
                    }
                }
            }

            // Every failed branch ends here, after the context has been disposed.
            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Fatal, i18N.DbMergeEndDocumentsTriggersDatabaseCheckFail, "");
            return false;
        }

       
        /// <summary>
        /// Reads one SystemConfiguration value from another database through a primary context, for
        /// use when a context on that database cannot be used. Returns null when no row has the id.
        /// </summary>
        private string GetValueSystemConfigurationSql(string secondaryDatabase, string configurationId)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // The doubled braces come out of string.Format as {0}, which ExecuteQuery binds to
                // configurationId as a parameter; only the escaped database name is placed in the
                // SQL text.
                return db.ExecuteQuery<string>(
                    string.Format("SELECT Value FROM [{0}].dbo.SystemConfiguration WHERE Id = {{0}}",
                    EscapeIdentifier(secondaryDatabase)), configurationId
                    ).FirstOrDefault();
            }
        }

        /// <summary>
        /// Doubles every closing bracket so the name can sit inside [ ] in SQL text, for example
        /// "a]b" becomes "a]]b"; null is returned as null.
        /// </summary>
        private static string EscapeIdentifier(string identifier)
        {
            return identifier != null ? identifier.Replace("]", "]]") : identifier;
        }

        /// <summary>
        /// Returns the lower-cased definition of the named object in the connected database, or
        /// null when the object does not exist, since OBJECT_ID then yields NULL and so does
        /// OBJECT_DEFINITION. Lowering lets callers match case-insensitively; callers pass fixed
        /// trigger names.
        /// </summary>
        private string GetDatabaseTriggerCode(FmDataContext db, string triggerName)
        {
            string triggerCode = db.ExecuteQuery<string>(
                string.Format("SELECT OBJECT_DEFINITION (OBJECT_ID(N'[{0}]')) ", triggerName)).FirstOrDefault();

            return triggerCode != null ? triggerCode.ToLower() : null;
        }

        /// <summary>
        /// Copies multidose doctors missing from the primary, matched by Id, together with their
        /// telecom addresses, using one primary context for both statements. On any error it logs
        /// and rethrows, so it returns true or throws and never returns false.
        /// </summary>
        public bool MergeMultidoseDoctors(string secondaryDatabase, Guid mergeLogId)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                try
                {
                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeStartMultidoseDoctorMerge, "");

                    // Addresses go first because doctor rows reference them through
                    // TelecomAddressId. The filter tests for the doctor, not the address, so this
                    // insert must precede the doctor insert: once a doctor is copied, its address
                    // no longer qualifies, and a rerun adds nothing for doctors already present.
                    db.ExecuteCommand(
                        $@"INSERT INTO TelecomAddresses ({db.TelecomAddressEntities.GetTableColumnsAsString(null, null)}) 
                            SELECT {db.TelecomAddressEntities.GetTableColumnsAsString("t", null)}
                            FROM [{EscapeIdentifier(secondaryDatabase)}].dbo.MultidoseDoctors d
	                          join [{EscapeIdentifier(secondaryDatabase)}].dbo.TelecomAddresses t on d.TelecomAddressId = t.Id
                            WHERE not exists(select 1 from MultidoseDoctors m where m.Id = d.Id)");

                    // Both sides use the same unqualified column list, since only the alias d is
                    // in scope.
                    db.ExecuteCommand(
                        $@"INSERT INTO MultidoseDoctors ({db.MultidoseDoctorEntities.GetTableColumnsAsString(null, null)}) 
                            SELECT {db.MultidoseDoctorEntities.GetTableColumnsAsString(null, null)} 
                            FROM [{EscapeIdentifier(secondaryDatabase)}].dbo.MultidoseDoctors d
                            WHERE NOT EXISTS(SELECT 1 FROM MultidoseDoctors m WHERE m.Id = d.Id)");
                }
                catch (Exception)
                {
                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, i18N.DbMergeCopyMultidoseDoctorFail, "");
                    throw;
                }
            }

            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeCopyMultidoseDoctorSucess, "");
            return true;
        }

        /// <summary>
        /// Copies multidose pharmacies missing from the primary, matched by Konsesjonsnummer rather
        /// than Id, along with their telecom and physical addresses. Logs and rethrows on error;
        /// otherwise returns true.
        /// </summary>
        public bool MergeMultidosePharmacies(string secondaryDatabase, Guid mergeLogId)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                try
                {
                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeStartMultidosePharmacyMerge, "");

                    // Both address inserts filter on the pharmacy being absent from the primary,
                    // so they must run before the pharmacy insert below; in the reverse order the
                    // addresses of every newly copied pharmacy would be skipped.
                    db.ExecuteCommand(
                        $@"INSERT INTO TelecomAddresses ({db.TelecomAddressEntities.GetTableColumnsAsString(null, null)}) 
                            SELECT {db.TelecomAddressEntities.GetTableColumnsAsString("t", null)}
                            FROM [{EscapeIdentifier(secondaryDatabase)}].dbo.MultidosePharmacies p
	                          join [{EscapeIdentifier(secondaryDatabase)}].dbo.TelecomAddresses t on p.TelecomAddressId = t.Id
                            WHERE not exists(select 1 from MultidosePharmacies m where m.Konsesjonsnummer = p.Konsesjonsnummer)");

                    db.ExecuteCommand(
                        $@"INSERT INTO PhysicalAddresses ({db.PhysicalAddressEntities.GetTableColumnsAsString(null, null)}) 
                            SELECT {db.PhysicalAddressEntities.GetTableColumnsAsString("t", null)}
                            FROM [{EscapeIdentifier(secondaryDatabase)}].dbo.MultidosePharmacies p
	                          join [{EscapeIdentifier(secondaryDatabase)}].dbo.PhysicalAddresses t on p.PhysicalAddressId = t.Id
                            WHERE not exists(select 1 from MultidosePharmacies m where m.Konsesjonsnummer = p.Konsesjonsnummer)");

                    // A secondary pharmacy whose Konsesjonsnummer already exists in the primary is
                    // left out entirely, even when its other columns differ.
                    db.ExecuteCommand(
                        $@"INSERT INTO MultidosePharmacies ({db.MultidosePharmacyEntities.GetTableColumnsAsString(null, null)}) 
                            SELECT {db.MultidosePharmacyEntities.GetTableColumnsAsString(null, null)} 
                            FROM [{EscapeIdentifier(secondaryDatabase)}].dbo.MultidosePharmacies d
                            WHERE NOT EXISTS(SELECT 1 FROM MultidosePharmacies m WHERE m.Konsesjonsnummer = d.Konsesjonsnummer)");
                }
                catch (Exception)
                {
                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, i18N.DbMergeCopyMultidosePharmacyFail, "");
                    throw;
                }
            }

            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeCopyMultidosePharmacySucess, "");
            return true;
        }

        /// <summary>
        /// Collects the distinct identity values of secondary patients whose head-of-history
        /// prescription is active and either proposed to seponate or in state '1', logs one error
        /// per identity, and returns true only when none were found.
        /// </summary>
        public bool CheckDraftPrescriptions(string secondaryDatabaseName, Guid mergeLogId)
        {
            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeCheckPatientMergingStart, "");

            using (var db = dataContextProvider.GetNewDataContext())
            {
                List<string> draftPrescriptionPatients = new List<string>();

                // Identities of type 'XXX' are excluded, so a patient having only such identities
                // never appears in the list.
                using (var command = new SqlCommand(
                    $@"SELECT DISTINCT pi.IdentityValue 
                                          FROM [{EscapeIdentifier(secondaryDatabaseName)}].dbo.patientidents pi
                                            JOIN [{EscapeIdentifier(secondaryDatabaseName)}].dbo.treatments t ON t.PatientId = pi.PatientId
                                            JOIN [{EscapeIdentifier(secondaryDatabaseName)}].dbo.prescriptions p ON p.TreatmentId = t.Id
                                            JOIN [{EscapeIdentifier(secondaryDatabaseName)}].dbo.prescriptionversions v ON v.PrescriptionId = p.Id
                                          WHERE p.IsHeadOfHistoryChain = 1 AND IsActive=1 
                                            AND (IsProposedToSeponate=1 OR CurrentState='1')
                                            AND pi.IdentityType <> 'XXX'"
                                    , db.Connection as SqlConnection))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                            draftPrescriptionPatients.Add((string)reader[0]);
                    }
                }

                // Errors are logged after the reader is closed, one entry per identity value.
                foreach (string identity in draftPrescriptionPatients)
                {
                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, i18N.DbMergeDraftPrescriptions(identity), "");
                }

                return !draftPrescriptionPatients.Any();
            }
        }

        /// <summary>
        /// Turns a mapping between identity values (key: secondary identity, value: primary
        /// identity) into a dictionary from secondary patient id to primary patient id. The
        /// TemporaryPatientMapping table it builds stays in the primary database for
        /// CheckFnrDnrClashes.
        /// </summary>
        public Dictionary<Guid, Guid> ConvertPatientMapping(IDictionary<string, string> patientMappings, string secondaryDatabase, Guid mergeLogId)
        {
            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeStartCreatePatientMappingTable, "");
            var convertedDatabaseMappings = new Dictionary<Guid, Guid>();

            using (var db = dataContextProvider.GetNewDataContext())
            {
                try
                {
                    // Dropping and recreating makes each run start from an empty table, discarding
                    // any table left by an earlier run.
                    db.ExecuteCommand(@"IF OBJECT_ID('TemporaryPatientMapping', 'U') IS NOT NULL DROP TABLE TemporaryPatientMapping");
                    db.ExecuteCommand(@"CREATE TABLE TemporaryPatientMapping(
                                        [SecondaryDbId] [nvarchar](50) NOT NULL,
                                        [PrimaryDbId] [nvarchar](50) NOT NULL,
                                        [PrimaryPatientId] [uniqueidentifier] NULL,
                                        [SecondaryPatientId] [uniqueidentifier] NULL)");
                    
                    // Each dictionary entry becomes one row; the two patient id columns stay NULL
                    // until the updates below fill them.
                    var conversionDataTable = patientMappings.Select(e =>
                                                  new TemporaryPatientMapping
                                                  {
                                                      SecondaryDbId = e.Key,
                                                      PrimaryDbId = e.Value
                                                  }).ConvertToDataTable("TemporaryPatientMapping");

                    // Rows are written in batches of 1000; see BulkCopy for the column handling.
                    BulkCopy(db, conversionDataTable, "TemporaryPatientMapping", 1000);
                    
                    //Filling in the Patient ids
                    db.ExecuteCommand($@"UPDATE TemporaryPatientMapping 
                                                      SET PrimaryPatientId = p.Id 
                                                      FROM Patients p 
                                                        JOIN PatientIdents pi ON p.ID = pi.PatientId
                                                        JOIN TemporaryPatientMapping tpm ON tpm.primaryDbId = pi.IdentityValue AND pi.IdentityType = '{CodingSystems.Identity.Xxx.V}'");

                    // Same lookup against the secondary database; on both sides only identities of
                    // type CodingSystems.Identity.Xxx.V are matched, and a value with no such
                    // identity leaves its patient id NULL.
                    db.ExecuteCommand($@"UPDATE TemporaryPatientMapping 
                                                      SET SecondaryPatientId = p.Id 
                                                      FROM [{EscapeIdentifier(secondaryDatabase)}].dbo.Patients p 
                                                        JOIN [{EscapeIdentifier(secondaryDatabase)}].dbo.PatientIdents pi ON p.ID = pi.PatientId
                                                        JOIN TemporaryPatientMapping tpm ON tpm.secondaryDbId = pi.IdentityValue AND pi.IdentityType = '{CodingSystems.Identity.Xxx.V}'");

                    // Indexes SecondaryPatientId, the column the clash check compares against; it
                    // is built only after both fill statements have run.
                    db.ExecuteCommand($@"CREATE INDEX temporaryPatientMappingIdx ON TemporaryPatientMapping (SecondaryPatientId)");

                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeEndCreatePatientMappingTable, "");
                    
                    // Rows with either id unresolved are dropped, so the dictionary can hold fewer
                    // entries than patientMappings; for example {"S1":"P1","S2":"P9"} where P9
                    // matches no primary patient yields one entry.
                    var command = new SqlCommand(@"SELECT SecondaryPatientId, PrimaryPatientId 
                                         FROM TemporaryPatientMapping 
                                         WHERE SecondaryPatientId IS NOT NULL AND PrimaryPatientId IS NOT NULL",
                                         db.Connection as SqlConnection);

                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                            convertedDatabaseMappings.Add((Guid)reader[0], (Guid)reader[1]);
                    }

                    return convertedDatabaseMappings;
                }
                catch (Exception)
                {
                    // Logs and rethrows; the temporary table is not dropped here, so it keeps
                    // whatever was written before the failure.
                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeFailCreatePatientMappingTable, "");
                    throw;
                }
            }
        }

        /// <summary>
        /// Bulk inserts every row of conversionDataTable into tableName over the context's
        /// connection. Columns are mapped by name, so each DataTable column must exist under the
        /// same name in the target table, while their order does not matter. A batchSize of 0, the
        /// default, sends all rows in one batch.
        /// </summary>
        private static void BulkCopy(FmDataContext db, DataTable conversionDataTable, string tableName, int batchSize = 0)
        {
            var copy = new SqlBulkCopy((SqlConnection)db.Connection)
            {
                BatchSize = batchSize,
                BulkCopyTimeout = 600, //Default timeout is 30s
                DestinationTableName = tableName
            };

            foreach (DataColumn column in conversionDataTable.Columns)
            {
                copy.ColumnMappings.Add(column.ColumnName, column.ColumnName);
            }

            // Runs synchronously, with the 600-second timeout above instead of the 30-second
            // default.
            copy.WriteToServer(conversionDataTable);

        }

        /// <summary>
        /// Builds TemporaryUserMapping in the primary database, linking each secondary user to a
        /// primary user by username. Unlike ConvertPatientMapping it returns nothing; the result
        /// exists only in that table.
        /// </summary>
        public void ConvertUserMapping(IDictionary<string, string> userMappings, string secondaryDatabase, Guid mergeLogId)
        {
            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeStartCreateUserMappingTable, "");

            using (var db = dataContextProvider.GetNewDataContext())
            {
                try
                {
                    // Same drop-and-recreate as the patient table, so each run starts empty.
                    db.ExecuteCommand(@"IF OBJECT_ID('TemporaryUserMapping', 'U') IS NOT NULL DROP TABLE TemporaryUserMapping");
                    db.ExecuteCommand(@"CREATE TABLE TemporaryUserMapping(
                                        [SecondaryUsername] [nvarchar](50) NOT NULL,
                                        [PrimaryUsername] [nvarchar](50) NOT NULL,
                                        [PrimaryUserId] [uniqueidentifier] NULL,
                                        [SecondaryUserId] [uniqueidentifier] NULL)");

                    var conversionDataTable = userMappings.Select(e =>
                                                  new TemporaryUserMapping
                                                  {
                                                      SecondaryUsername = e.Key,
                                                      PrimaryUsername = e.Value
                                                  }).ConvertToDataTable("TemporaryUserMapping");

                    // Batches of 500 here; the explicit mappings are written first so the insert
                    // below can skip the usernames they already cover.
                    BulkCopy(db, conversionDataTable, "TemporaryUserMapping", 500);

                    //Adding the users that are only on the secondary database
                    db.ExecuteCommand($@"INSERT INTO TemporaryUserMapping (secondaryUsername,primaryUsername)
                                        SELECT username,username  
                                        FROM [{EscapeIdentifier(secondaryDatabase)}].dbo.Users u
                                        WHERE not exists (select 1 from TemporaryUserMapping where u.UserName = secondaryUsername)");

                    //Filling in the User ids
                    db.ExecuteCommand(@"UPDATE TemporaryUserMapping 
                                        SET PrimaryUserId = p.Id 
                                        FROM Users p JOIN TemporaryUserMapping tpm ON tpm.primaryUsername = p.UserName");

                    // For example, mapping {"userA2":"userA"} with secondary users userA2 and
                    // userB gives rows (userA2, userA) and (userB, userB); userB's PrimaryUserId
                    // stays NULL when the primary has no userB.
                    db.ExecuteCommand($@"UPDATE TemporaryUserMapping 
                                        SET SecondaryUserId = p.Id 
                                        FROM [{EscapeIdentifier(secondaryDatabase)}].dbo.Users p JOIN TemporaryUserMapping tpm ON tpm.secondaryUsername = p.UserName");

                    // Indexes SecondaryUserId after both ids have been filled.
                    db.ExecuteCommand($@"CREATE INDEX temporaryUserMappingIdx ON TemporaryUserMapping (SecondaryUserId)");

                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeEndCreateUserMappingTable, "");

                }
                catch (Exception)
                {
                    // Logs and rethrows; the table is left as it stands at that point.
                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeFailCreateUserMappingTable, "");
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks for identity values that would end up on two patients after the merge and returns
        /// true when none are found. It needs TemporaryPatientMapping from ConvertPatientMapping;
        /// per-row details go to BulkLogToFile and a summary through Log.
        /// </summary>
        public bool CheckFnrDnrClashes(string secondaryDatabase, Guid mergeLogId)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                List<DatabaseMergeLogItem> databseMergeLog = new List<DatabaseMergeLogItem>();
                SqlConnection conn = db.Connection as SqlConnection;

                // True means no clash was found; it is also the return value, so true is a passed
                // check.
                bool identityValueClashsUnresolved = true;
                
                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeStartPatientFnrDnrClashTest, "");
                
                // Finds mapped primary patients whose identity value also appears on a secondary
                // patient other than the one they are mapped to. This query matches on the value
                // alone, while the unmapped query below also requires the same IdentityType.
                SqlCommand mappedPatientIdentityValueClashes = new SqlCommand(
                    $@"SELECT patIdent.PatientId as 'PrimaryPatient', patident2.PatientId as 'SecondaryPatient'
                          FROM PatientIdents patIdent
                            JOIN Patients pat ON patIdent.PatientId = pat.id
                            JOIN TemporaryPatientMapping tmp ON tmp.PrimaryPatientId = pat.Id
                            JOIN [{EscapeIdentifier(secondaryDatabase)}].dbo.PatientIdents patIdent2 ON patIdent2.PatientId <> tmp.SecondaryPatientId
                          WHERE patident2.IdentityValue = patIdent.IdentityValue AND patident2.IdentityValue = patIdent.IdentityValue 
                            AND patident2.PatientId <> tmp.SecondaryPatientId", conn);

                SqlDataReader reader = mappedPatientIdentityValueClashes.ExecuteReader();
                
                // When this query finds clashes, the unmapped query is skipped, so one run reports
                // only one kind of clash.
                if (reader.HasRows)
                {
                    identityValueClashsUnresolved = false;
                    while (reader.Read())
                    {
                        // Detail arguments are passed as (primary patient, secondary patient)
                        // here.
                        databseMergeLog.Add(new DatabaseMergeLogItem()
                        {
                            Id = SequentialGuid.NewGuid(),
                            MergeId = mergeLogId,
                            Severity = MergeLogSeverity.Error,
                            Time = clock.Now,
                            Text = i18N.DbMergeMappedPatientFnrDnrClashDetail(reader[0], reader[1])
                        });
                    }

                    reader.Close();
                    mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, i18N.DbMergeMappedPatientFnrDnrClash, "");
                }
                else
                {
                    if (!reader.IsClosed)
                        reader.Close();

                    // Finds primary patients with no mapping row, or one whose secondary id is
                    // NULL, that share identity value and type with any secondary identity.
                    SqlCommand unmappedPatientIdentityValueClashes = new SqlCommand(
                        $@"SELECT patIdent.PatientId as 'PrimaryPatient', patIdent2.PatientId as 'SecondaryPatient'
                                            FROM PatientIdents patIdent
                                              JOIN Patients pat ON patIdent.PatientId = pat.id
                                              LEFT JOIN TemporaryPatientMapping tmp ON tmp.PrimaryPatientId = patIdent.PatientId
                                              JOIN [{EscapeIdentifier(secondaryDatabase)}].dbo.PatientIdents patIdent2 ON patident2.IdentityValue = patIdent.IdentityValue AND patident2.IdentityType = patIdent.IdentityType
                                            WHERE tmp.PrimaryPatientId IS NULL OR tmp.SecondaryPatientId IS NULL", conn);

                    reader = unmappedPatientIdentityValueClashes.ExecuteReader();

                    if (reader.HasRows)
                    {
                        identityValueClashsUnresolved = false;

                        while (reader.Read())
                        {
                            // Arguments are passed as (secondary patient, primary patient) here,
                            // the reverse of the mapped case.
                            databseMergeLog.Add(new DatabaseMergeLogItem()
                            {
                                Id = SequentialGuid.NewGuid(),
                                MergeId = mergeLogId,
                                Severity = MergeLogSeverity.Error,
                                Time = clock.Now,
                                Text = i18N.DbMergeUnmappedPatientFnrDnrClashDetail(reader[1], reader[0])
                            });
                        }
                    }

                    reader.Close();

                    if (!identityValueClashsUnresolved)
                    {
                        mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Error, i18N.DbMergeUnmappedPatientFnrDnrClash, "");
                    }
                }

                // Called even when the list is empty.
                mergeLogRepository.BulkLogToFile(databseMergeLog, mergeLogId);
                mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, identityValueClashsUnresolved ? i18N.DbMergeEndPatientFnrDnrClashTestSuccess : i18N.DbMergeEndPatientFnrDnrClashTestFail, "");

                return identityValueClashsUnresolved;
            }
        }

        /// <summary>
        /// Compares patient merges recorded in the secondary with those in the primary after
        /// translating ids through convertedPatientMappings, the secondary-to-primary dictionary
        /// from ConvertPatientMapping. Returns false when any secondary merge that touches a mapped
        /// patient is not mirrored in the primary.
        /// </summary>
        public bool CheckPatientMerging(string secondaryDatabase, Guid mergeLogId, Dictionary<Guid, Guid> convertedPatientMappings)
        {
            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, i18N.DbMergeCheckPatientMergingStart, "");

            // Each map holds patient id to MergedPatientId, for patients merged into another
            // patient.
            var secondaryPatientMergeIds = new Dictionary<Guid, Guid>();
            var primaryPatientMergeIds = new Dictionary<Guid, Guid>();

            using (var db = dataContextProvider.GetNewDataContext())
            {
                using (var command = new SqlCommand($"SELECT Id, MergedPatientId FROM [{EscapeIdentifier(secondaryDatabase)}].dbo.patients where MergedPatientId is not null", db.Connection as SqlConnection))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var patientId = (Guid)reader[0];
                            var mergedPatientId = (Guid)reader[1];

                            // Indexer assignment keeps the last row if an id repeats, instead of
                            // throwing as Add would.
                            secondaryPatientMergeIds[patientId]= mergedPatientId;
                        }
                    }
                }

                using (var command = new SqlCommand($"SELECT Id, MergedPatientId FROM dbo.patients where MergedPatientId is not null", db.Connection as SqlConnection))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var patientId = (Guid)reader[0];
                            var mergedPatientId = (Guid)reader[1];

                            primaryPatientMergeIds[patientId] = mergedPatientId;
                        }
                    }
                }
            }

            // Both maps are fully loaded before the context is disposed; the comparison below runs
            // in memory.
            var databseMergeLog = new List<DatabaseMergeLogItem>();

            bool success = true;
            foreach (var item in secondaryPatientMergeIds)
            {
                var secondaryPatient = item.Key;
                var secondaryMergedPatient = item.Value;

                Guid? secondaryPatientAfterConversion = convertedPatientMappings.ContainsKey(secondaryPatient)
                    ? convertedPatientMappings[secondaryPatient]
                    : (Guid?)null;

                Guid? secondaryMergedPatientAfterConversion = convertedPatientMappings.ContainsKey(secondaryMergedPatient)
                    ? convertedPatientMappings[secondaryMergedPatient]
                    : (Guid?)null;

                // A merge where neither patient is mapped is skipped and causes no error.
                if (secondaryMergedPatientAfterConversion != null || secondaryPatientAfterConversion != null)
                {
                    // Worked case: secondary A merged into B, with A mapped to A2 and B to B2,
                    // passes only if the primary has A2 merged into B2; A2 unmerged, or merged
                    // into some C, fails.
                    if (secondaryMergedPatientAfterConversion != null && secondaryPatientAfterConversion != null)
                    {
                        if (!primaryPatientMergeIds.ContainsKey(secondaryPatientAfterConversion.Value) || 
                            primaryPatientMergeIds[secondaryPatientAfterConversion.Value] != secondaryMergedPatientAfterConversion.Value)
                        {
                            databseMergeLog.Add(new DatabaseMergeLogItem
                            {
                                Id = SequentialGuid.NewGuid(),
                                MergeId = mergeLogId,
                                Severity = MergeLogSeverity.Error,
                                Time = clock.Now,
                                Text = i18N.DbMergeCheckPatientMergingDifferent(secondaryMergedPatient, secondaryPatient)
                            });

                            success = false;
                        }
                    }
                    else
                    {
                        // Only one patient of the merge is mapped, which is reported as a mismatch
                        // as well.
                        databseMergeLog.Add(new DatabaseMergeLogItem
                        {
                            Id = SequentialGuid.NewGuid(),
                            MergeId = mergeLogId,
                            Severity = MergeLogSeverity.Error,
                            Time = clock.Now,
                            Text = i18N.DbMergeCheckPatientMergingDifferent(secondaryMergedPatient, secondaryPatient)
                        });

                        success = false;
                    }
                }
            }

            // Details are written in bulk, even when the list is empty, before the summary entry.
            mergeLogRepository.BulkLogToFile(databseMergeLog, mergeLogId);
            mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Info, success ? i18N.DbMergeCheckPatientMergingSuccess : i18N.DbMergeCheckPatientMergingFail, "");

            return success;
        }
    }
}
