/*
 * Passes the client's merge settings to two task managers, one that checks a merge and one that
 * performs it, and returns their logs. Both start operations build the same parameter object from
 * the same four arguments. Each progress call asks only its own manager, so the check's log and
 * the merge's log are read separately.
 */
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Businesslogic.DatabaseMerge;
using VALMEBEX.Common.DataModel;

namespace FM.Core.AppServer
{
    /// <summary>
    /// Thin WCF facade over the database merge check and merge task managers (as WcfImportService is
    /// over the import one): the client starts a check or a merge and then polls its log.
    /// </summary>
    public class WcfDatabaseMergeService : IWcfDatabaseMergeService
    {
        private readonly IDatabaseMergeCheckManager databaseMergeCheckManager;
        private readonly IDatabaseMergeManager databaseMergeManager;

        public WcfDatabaseMergeService(IDatabaseMergeCheckManager databaseMergeCheckManager, IDatabaseMergeManager databaseMergeManager)
        {
            this.databaseMergeCheckManager = databaseMergeCheckManager;
            this.databaseMergeManager = databaseMergeManager;
        }

        public void StartCheckMerging(string secondaryDatabaseName, string patientMappingFilePath, string userMappingFilePath, bool importCave)
        {
            // The check and the merge are started separately. Running a check does not start a
            // merge.
            databaseMergeCheckManager.Start(NewParameters(secondaryDatabaseName, patientMappingFilePath, userMappingFilePath, importCave));
        }

        public IList<DatabaseMergeLogItem> GetIncrementalMergeCheckProgress()
        {
            return databaseMergeCheckManager.GetIncrementalMergeProgress();
        }

        public IList<DatabaseMergeLogItem> GetIncrementalMergeProgress()
        {
            return databaseMergeManager.GetIncrementalMergeProgress();
        }

        public void StartMerging(string secondaryDatabaseName, string patientMappingFilePath, string userMappingFilePath, bool importCave)
        {
            databaseMergeManager.Start(NewParameters(secondaryDatabaseName, patientMappingFilePath, userMappingFilePath, importCave));
        }

        /// <summary>
        /// Both start operations use this, so a check runs with exactly the settings the matching
        /// merge would receive, including whether CAVE entries are imported.
        /// </summary>
        private static DatabaseMergeTaskParameters NewParameters(string secondaryDatabaseName, string patientMappingFilePath, string userMappingFilePath, bool importCave)
        {
            return new DatabaseMergeTaskParameters
            {
                SecondaryDatabaseName = secondaryDatabaseName,
                PatientMappingFilePath = patientMappingFilePath,
                UserMappingFilePath = userMappingFilePath,
                ImportCave = importCave
            };
        }
    }
}
