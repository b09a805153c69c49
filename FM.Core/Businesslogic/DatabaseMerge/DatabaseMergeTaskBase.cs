using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Core.Repositories;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Businesslogic.DatabaseMerge
{
    /// <summary>
    /// One run of the database merge check or of the merge itself, under its own merge log: the checks that the
    /// secondary database can be merged in (DatabaseMergeCheckTask runs only these, DatabaseMergeTask runs the
    /// merge steps after them). The repository's steps log their own start and end; the log is read piece by piece
    /// while the run goes on and closed with the run's result by EndLog.
    /// The mapping files name, per line element, the secondary and the primary value as attributes:
    /// SecondaryPatientXxxId/PrimaryPatientXxxId (patient_map.xml), SecondaryUsername/PrimaryUsername (user_map.xml).
    /// </summary>
    public abstract class DatabaseMergeTaskBase
    {
        protected readonly IDatabaseMergeRepository mergeRepository;
        private readonly IDatabaseMergeLogRepository mergeLogRepository;
        private readonly bool isMerging;

        private Guid? lastItemId;
        private bool successful;
        private Dictionary<Guid, Guid> convertedPatientMappings = new Dictionary<Guid, Guid>();

        protected DatabaseMergeTaskBase(IDatabaseMergeRepository mergeRepository, IDatabaseMergeLogRepository mergeLogRepository, bool isMerging)
        {
            this.mergeRepository = mergeRepository;
            this.mergeLogRepository = mergeLogRepository;
            this.isMerging = isMerging;
        }

        protected Guid MergeId { get; private set; }

        /// <summary>
        /// False when a check or step fails or the run stops on an error, which is logged; the temporary tables
        /// are removed either way.
        /// </summary>
        public bool Start(DatabaseMergeTaskParameters parameters)
        {
            MergeId = mergeLogRepository.StartNewLog(isMerging, parameters.SecondaryDatabaseName);
            try
            {
                successful = Check(parameters) && Run(parameters, convertedPatientMappings);
            }
            catch (Exception ex)
            {
                mergeLogRepository.Log(MergeId, MergeLogSeverity.Error, ex.Message);
                successful = false;
            }
            finally
            {
                mergeRepository.RemoveTemporaryTables(MergeId);
            }

            return successful;
        }

        /// <summary>
        /// The merge steps that follow the checks; the check alone runs none.
        /// </summary>
        protected abstract bool Run(DatabaseMergeTaskParameters parameters, Dictionary<Guid, Guid> convertedPatientMappings);

        /// <summary>
        /// A database that cannot be read, or whose schema version differs from this one's, stops the check at
        /// once; the other checks all run, so that the log names every clash.
        /// </summary>
        private bool Check(DatabaseMergeTaskParameters parameters)
        {
            var database = parameters.SecondaryDatabaseName;
            var readable = mergeRepository.IsDatabaseReadable(database);
            mergeLogRepository.Log(MergeId, readable.Success ? MergeLogSeverity.Info : MergeLogSeverity.Error, readable.Info);
            if (!readable.Success)
            {
                return false;
            }

            var schemaVersions = mergeRepository.GetSchemaVersions(database);
            var festVersions = mergeRepository.GetFestVersions(database);
            var sameSchema = schemaVersions.Item1 == schemaVersions.Item2;
            mergeLogRepository.Log(MergeId, sameSchema ? MergeLogSeverity.Info : MergeLogSeverity.Error, $"Databaseversjon: {schemaVersions.Item1} / {schemaVersions.Item2}");
            mergeLogRepository.Log(MergeId, MergeLogSeverity.Info, $"FEST-versjon: {festVersions.Item1} / {festVersions.Item2}");
            if (!sameSchema)
            {
                return false;
            }

            mergeRepository.ConvertUserMapping(ReadMapping(parameters.UserMappingFilePath, "SecondaryUsername", "PrimaryUsername"), database, MergeId);
            convertedPatientMappings = mergeRepository.ConvertPatientMapping(ReadMapping(parameters.PatientMappingFilePath, "SecondaryPatientXxxId", "PrimaryPatientXxxId"), database, MergeId);

            var passed = mergeRepository.CheckFnrDnrClashes(database, MergeId);
            passed &= mergeRepository.CheckPatientMerging(database, MergeId, convertedPatientMappings);
            passed &= mergeRepository.CheckReseptIdLinks(database, MergeId);
            passed &= mergeRepository.CheckOrganizationHierarchy(database, MergeId);
            passed &= !parameters.ImportCave || mergeRepository.CheckCave(database, MergeId);
            passed &= mergeRepository.CheckDocumentsViewTriggersDatabaseLinks(MergeId);
            passed &= mergeRepository.CheckDraftPrescriptions(database, MergeId);
            return passed;
        }

        /// <summary>
        /// Secondary to primary value of each element that names both; no file (the user mapping is optional)
        /// gives none.
        /// </summary>
        private static IDictionary<string, string> ReadMapping(string path, string secondaryAttribute, string primaryAttribute)
        {
            var mapping = new Dictionary<string, string>();
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
            {
                return mapping;
            }

            foreach (var element in XDocument.Load(path).Descendants().Where(e => e.Attribute(secondaryAttribute) != null && e.Attribute(primaryAttribute) != null))
            {
                mapping[element.Attribute(secondaryAttribute).Value.Trim()] = element.Attribute(primaryAttribute).Value.Trim();
            }

            return mapping;
        }

        public string GetProgress()
        {
            return string.Empty;
        }

        /// <summary>
        /// The log items written since the last call; none before the run has started its log.
        /// </summary>
        public IList<DatabaseMergeLogItem> GetIncrementalMergeProgress()
        {
            if (MergeId == Guid.Empty)
            {
                return new List<DatabaseMergeLogItem>();
            }

            var items = mergeLogRepository.GetMergeLogItems(MergeId, lastItemId);
            if (items.Any())
            {
                lastItemId = items.Last().Id;
            }

            return items;
        }

        public void EndLog()
        {
            mergeLogRepository.EndLog(MergeId, successful);
        }
    }
}
