/*
 * Forwards database merge requests and progress queries to the injected IWcfDatabaseMergeService.
 * Unlike the other model services here, each method calls the service directly rather than through
 * the ModelServiceBase helpers, so any exception from the service reaches the caller unchanged.
 */
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Client.Model
{
    public class DatabaseMergeService: ModelServiceBase, IDatabaseMergeService
    {
        private readonly IWcfDatabaseMergeService service;

        public DatabaseMergeService(IWcfDatabaseMergeService service)
        {
            this.service = service;
        }

        /// <summary>
        /// Takes the same four arguments as StartMerging and passes them to the service unchanged;
        /// no check of the names or paths is made here.
        /// </summary>
        public void StartCheckMerging(string secondaryDatabaseName, string patientMappingFilePath, 
            string userMappingFilePath, bool importCave)
        {
            service.StartCheckMerging(secondaryDatabaseName, patientMappingFilePath, userMappingFilePath, importCave);
        }

        /// <summary>
        /// Returns the service's list of DatabaseMergeLogItem as it comes, with no filtering or
        /// sorting added.
        /// </summary>
        public IList<DatabaseMergeLogItem> GetIncrementalMergeCheckProgress()
        {
            return service.GetIncrementalMergeCheckProgress();
        }

        public IList<DatabaseMergeLogItem> GetIncrementalMergeProgress()
        {
            return service.GetIncrementalMergeProgress();
        }

        public void StartMerging(string secondaryDatabaseName, string patientMappingFilePath, string userMappingFilePath, bool importCave)
        {
            service.StartMerging(secondaryDatabaseName, patientMappingFilePath, userMappingFilePath, importCave);
        }
    }
}
