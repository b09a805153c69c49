/*
 * Drives merging with a secondary database using patient and user mapping files and a cave import
 * flag. StartCheckMerging and StartMerging take the same inputs and return nothing, so progress is
 * read through the matching progress calls as DatabaseMergeLogItem lists.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Client.Model
{
    public interface IDatabaseMergeService
    {
        void StartCheckMerging(string secondaryDatabaseName, string patientMappingFilePath, string userMappingFilePath, bool importCave);
        IList<DatabaseMergeLogItem> GetIncrementalMergeCheckProgress();
        IList<DatabaseMergeLogItem> GetIncrementalMergeProgress();
        void StartMerging(string secondaryDatabaseName, string patientMappingFilePath, string userMappingFilePath, bool importCave);
    }
}
