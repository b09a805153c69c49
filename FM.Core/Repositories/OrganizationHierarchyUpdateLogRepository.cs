/*
 * Records and reads progress logs for organization-hierarchy updates, all kept in the
 * OrganizationHierarchyUpdateLog table. Writes use raw SQL commands on a connection opened from
 * the configured connection string, and each runs one statement inside its own transaction,
 * committed only after that statement succeeds. Reads use a data context from the provider and
 * project each row into an OrganizationHierarchyUpdateLogItem. The id that CreateNewLog returns is
 * the key that UpdateLog and GetUpdateLog match on. The per-institution read first turns an
 * institution configuration id into its hierarchy id, then fetches the newest log rows stored for
 * that hierarchy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public class OrganizationHierarchyUpdateLogRepository : IOrganizationHierarchyUpdateLogRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IDatabaseConfiguration databaseConfiguration;
        private readonly IProvideSqlConnection sqlConnection;

        public OrganizationHierarchyUpdateLogRepository(IDataContextProvider dataContextProvider,
            IDatabaseConfiguration databaseConfiguration, IProvideSqlConnection sqlConnection)
        {
            this.dataContextProvider = dataContextProvider;
            this.databaseConfiguration = databaseConfiguration;
            this.sqlConnection = sqlConnection;
        }

        /// <summary>
        /// Inserts a new log row and returns its id. The start time comes from the database server
        /// clock through GETDATE(), not from the caller, and the outcome column is not set here.
        /// </summary>
        public Guid CreateNewLog(Guid userId, string progressText, bool isAutomaticUpdate,
            Guid? organizationHierarchyId)
        {
            using (var conn = GetConnection())
            using (var transaction = conn.BeginTransaction())
            {
                // The id is generated before the insert, so it can be returned without reading the
                // row back.
                var logId = SequentialGuid.NewGuid();
                using (var command = new SqlCommand(@"INSERT INTO OrganizationHierarchyUpdateLog(Id, StartTime, UserId, ProgressText, IsAutomaticUpdate, OrganizationHierarchyId)
                                     VALUES (@Id, GETDATE(), @UserId, @ProgressText, @IsAutomaticUpdate, @OrganizationHierarchyId)", conn, transaction))
                {
                    var idParameter = command.Parameters.Add("@Id", SqlDbType.UniqueIdentifier);
                    var userIdParameter = command.Parameters.Add("@UserId", SqlDbType.UniqueIdentifier);
                    var progressTextParameter = command.Parameters.Add("@ProgressText", SqlDbType.NVarChar, 2048);
                    var isAutomaticUpdateParameter = command.Parameters.Add("@IsAutomaticUpdate", SqlDbType.Bit);
                    var organizationHierarchyIdParameter = command.Parameters.Add("@OrganizationHierarchyId", SqlDbType.UniqueIdentifier);

                    idParameter.Value = logId;
                    userIdParameter.Value = userId;
                    progressTextParameter.Value = (object)progressText ?? DBNull.Value;
                    isAutomaticUpdateParameter.Value = isAutomaticUpdate;
                    organizationHierarchyIdParameter.Value = organizationHierarchyId.HasValue ? organizationHierarchyId.Value : (object) DBNull.Value;

                    command.ExecuteNonQuery();
                }

                // If ExecuteNonQuery throws, Commit is never reached, and disposing the
                // uncommitted transaction rolls it back, so no partial row is left.
                transaction.Commit();
                return logId;
            }
        }

        /// <summary>
        /// Overwrites every column except Id with the item's values, so the caller must pass a
        /// fully populated item, such as one read through GetUpdateLog, or stored fields are
        /// replaced by defaults. If no row has the given Id, nothing changes and no error is
        /// raised, because the affected-row count is ignored.
        /// </summary>
        public void UpdateLog(OrganizationHierarchyUpdateLogItem log)
        {
            using (var conn = GetConnection())
            using (var transaction = conn.BeginTransaction())
            {
                using (var command = new SqlCommand(@"UPDATE OrganizationHierarchyUpdateLog 
                                     SET StartTime = @StartTime, 
                                         UserId = @UserId, 
                                         ProgressText = @ProgressText, 
                                         IsAutomaticUpdate = @IsAutomaticUpdate, 
                                         WasUpdateSuccessful = @WasUpdateSuccessful,
                                         OrganizationHierarchyId = @OrganizationHierarchyId
                                     WHERE Id = @Id", conn, transaction))
                {
                    var idParameter = command.Parameters.Add("@Id", SqlDbType.UniqueIdentifier);
                    var startTimeParameter = command.Parameters.Add("@StartTime", SqlDbType.DateTime);
                    var userIdParameter = command.Parameters.Add("@UserId", SqlDbType.UniqueIdentifier);
                    var progressTextParameter = command.Parameters.Add("@ProgressText", SqlDbType.NVarChar, 2048);
                    var isAutomaticUpdateParameter = command.Parameters.Add("@IsAutomaticUpdate", SqlDbType.Bit);
                    var wasUpdateSuccessfulParameter = command.Parameters.Add("@WasUpdateSuccessful", SqlDbType.Bit);
                    var organizationHierarchyIdParameter = command.Parameters.Add("@OrganizationHierarchyId", SqlDbType.UniqueIdentifier);

                    idParameter.Value = log.Id;
                    startTimeParameter.Value = log.StartTime;
                    userIdParameter.Value = log.UserId;
                    progressTextParameter.Value = (object) log.ProgressText ?? DBNull.Value;
                    isAutomaticUpdateParameter.Value = log.IsAutomaticUpdate;
                    // A null WasUpdateSuccessful is written as SQL NULL, meaning no outcome is
                    // recorded. GetLatestSuccessfulUpdateLog treats such rows as not successful.
                    wasUpdateSuccessfulParameter.Value = log.WasUpdateSuccessful.HasValue ? log.WasUpdateSuccessful.GetValueOrDefault() : (object)DBNull.Value;
                    organizationHierarchyIdParameter.Value = log.OrganizationHierarchyId.HasValue ? log.OrganizationHierarchyId.GetValueOrDefault() : (object) DBNull.Value;

                    command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Returns the log with this id, or null when no row matches.
        /// </summary>
        public OrganizationHierarchyUpdateLogItem GetUpdateLog(Guid logId)
        {
            return dataContextProvider.GetNewDataContext().OrganizationHierarchyUpdateLogEntities
                                      .Where(updateLog => updateLog.Id.Equals(logId))
                                      .Select(updateLog => new OrganizationHierarchyUpdateLogItem(updateLog.Id,
                                                                                                  updateLog.StartTime,
                                                                                                  updateLog.UserId,
                                                                                                  updateLog.ProgressText,
                                                                                                  updateLog.IsAutomaticUpdate,
                                                                                                  updateLog.WasUpdateSuccessful,
                                                                                                  updateLog.OrganizationHierarchyId))
                                      .FirstOrDefault();
        }

        /// <summary>
        /// For each institution flagged ReadStructureFromService, pairs its name with its newest
        /// log entry (Item1 of the Guid overload). The previous entry is dropped. Each
        /// institution's lookup opens a separate data context through that overload.
        /// </summary>
        public List<InstitutionUpdateInfo> GetLatestUpdatesInfo()
        {
            return dataContextProvider.GetNewDataContext().InstitutionConfigurationEntities
                                      .Where(institution => institution.ReadStructureFromService)
                                      .Select(institution => new InstitutionUpdateInfo(institution.Name, GetLatestUpdatesInfo(institution.Id).Item1))
                                      .ToList();
        }

        /// <summary>
        /// Returns the newest and second-newest logs by StartTime for the institution's hierarchy,
        /// and either may be null. Example: logs started at 09:00, 10:00 and 11:00 give Item1 = the
        /// 11:00 log and Item2 = the 10:00 log, and a single log gives Item2 = null.
        /// </summary>
        public  Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem> GetLatestUpdatesInfo(Guid id)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var logEntries = db.OrganizationHierarchyUpdateLogEntities;
                // When no institution configuration has this id, the filter uses the fallback
                // value returned by GetHierarchyConfigurationByInstitutionId instead of failing.
                var organizationHierarchy = GetHierarchyConfigurationByInstitutionId(id, db);
                var logEntryItems = logEntries.Where(updateLog => updateLog.OrganizationHierarchyId == organizationHierarchy)
                                  .OrderByDescending(updateLog => updateLog.StartTime)
                                  .Select(updateLog => new OrganizationHierarchyUpdateLogItem(updateLog.Id,
                                                                                              updateLog.StartTime,
                                                                                              updateLog.UserId,
                                                                                              updateLog.ProgressText,
                                                                                              updateLog.IsAutomaticUpdate,
                                                                                              updateLog.WasUpdateSuccessful,
                                                                                              updateLog.OrganizationHierarchyId))
                                  .Take(2)
                                  .ToList();
                // Take(2) limits the list to at most two items, and the Count() > 1 check keeps
                // the index 1 access in range.
                OrganizationHierarchyUpdateLogItem latestLogEntry = logEntryItems.Any() ? logEntryItems.First() : null;
                OrganizationHierarchyUpdateLogItem previousLogEntry = logEntryItems.Count() > 1 ? logEntryItems[1] : null;
                return new Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem>(
                    latestLogEntry, previousLogEntry);
            }
        }

        /// <summary>
        /// Searches all hierarchies, not one, and returns the log with the newest StartTime whose
        /// outcome is true. Rows with NULL count as unsuccessful through GetValueOrDefault(false),
        /// and the result is null when there is no successful log.
        /// </summary>
        public OrganizationHierarchyUpdateLogItem GetLatestSuccessfulUpdateLog()
        {
            return dataContextProvider.GetNewDataContext().OrganizationHierarchyUpdateLogEntities
                                      .Where(
                                          updateLog =>
                                          updateLog.WasUpdateSuccessful.GetValueOrDefault(false))
                                      .OrderByDescending(updateLog => updateLog.StartTime)
                                      .Select(updateLog => new OrganizationHierarchyUpdateLogItem(updateLog.Id,
                                                                                                  updateLog.StartTime,
                                                                                                  updateLog.UserId,
                                                                                                  updateLog.ProgressText,
                                                                                                  updateLog.IsAutomaticUpdate,
                                                                                                  updateLog.WasUpdateSuccessful,
                                                                                                  updateLog.OrganizationHierarchyId))
                                      .FirstOrDefault();
        }

        /// <summary>
        /// Returns an already opened connection, so callers call BeginTransaction on it directly.
        /// Each caller disposes it through a using block.
        /// </summary>
        protected SqlConnection GetConnection()
        {
            return sqlConnection.OpenConnection(databaseConfiguration.DatabaseConnectionString);
        }

        /// <summary>
        /// Reads the institution configuration from the caller's context, so no extra context is
        /// created. Returns its OrganizationHierarchyId, or Guid.Empty when the id is unknown.
        /// </summary>
        private Guid GetHierarchyConfigurationByInstitutionId(Guid institutionConfigurationId, FmDataContext db)
        {
           var institutionHierarchyUpdateConfiguration =
                    db.InstitutionConfigurationEntities.FirstOrDefault(x => x.Id == institutionConfigurationId);
            if (institutionHierarchyUpdateConfiguration != null)
            {
                return institutionHierarchyUpdateConfiguration.OrganizationHierarchyId;
            }

            return Guid.Empty;
        }
    }
}
