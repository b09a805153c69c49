/*
 * Combines a secondary database with the primary one through readability and version checks,
 * conflict checks, merges, copies and mapping conversions. Most steps take the secondary database
 * name and a merge log Guid and return a bool.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IDatabaseMergeRepository
    {
        SimpleResultInfo IsDatabaseReadable(string databaseName);
        Tuple<string, string> GetSchemaVersions(string secondaryDatabaseName);
        Tuple<string, string> GetFestVersions(string secondaryDatabaseName);
        bool CheckFnrDnrClashes(string secondaryDatabase, Guid mergeLogId);
        /// <summary>
        /// Takes a Guid-to-Guid dictionary, the same type ConvertPatientMapping returns.
        /// </summary>
        bool CheckPatientMerging(string secondaryDatabase, Guid mergeLogId, Dictionary<Guid, Guid> convertedPatientMappings);
        bool CheckReseptIdLinks(string secondaryDatabase, Guid mergeLogId);
        bool CheckOrganizationHierarchy(string secondaryDatabase, Guid mergeLogId);
        bool MergeFest(string secondaryDatabase, Guid mergeLogId);
        bool MergeFreeTextMedications(string secondaryDatabase, Guid mergeLogId);
        bool MergePreparations(string secondaryDatabase, Guid mergeLogId);
        bool MergePrescriptionTemplates(string secondaryDatabase, Guid mergeLogId);
        bool MergeProtocols(string secondaryDatabase, Guid mergeLogId);
        void RemoveTemporaryTables(Guid mergeLogId);

        /// <summary>
        /// Note: There cannot be an active transaction when this is called
        /// </summary>
        bool CopyUniquePatients(string secondaryDatabase, Guid mergeLogId, bool importCave);

        /// <summary>
        /// Note: There cannot be an active transaction when this is called
        /// </summary>
        bool CopyMappedPatients(string secondaryDatabase, Guid mergeLogId, IDictionary<Guid, Guid> patientMapping, bool importCave);
        /// <summary>
        /// Turns string-keyed patient mappings into Guid pairs, the form CheckPatientMerging and
        /// CopyMappedPatients accept.
        /// </summary>
        Dictionary<Guid, Guid> ConvertPatientMapping(IDictionary<string, string> patientMappings, string secondaryDatabase, Guid mergeLogId);
        /// <summary>
        /// Does the same string-mapping step for users, but returns nothing.
        /// </summary>
        void ConvertUserMapping(IDictionary<string, string> userMappings, string secondaryDatabase, Guid mergeLogId);
        bool CopyCustomKortdoses(string secondaryDatabase, Guid mergeLogId);
        /// <summary>
        /// Needs no database name, while GetSecondaryUsers reads from the named secondary database.
        /// </summary>
        IEnumerable<string> GetPrimaryUsers();
        IEnumerable<string> GetSecondaryUsers(string secondaryDatabaseName);
        bool CheckCave(string secondaryDatabase, Guid mergeLogId);
        /// <summary>
        /// Takes only the merge log id, with no secondary database name.
        /// </summary>
        bool CheckDocumentsViewTriggersDatabaseLinks(Guid mergeLogId);
        bool MergeMultidoseDoctors(string secondaryDatabase, Guid mergeLogId);
        bool MergeMultidosePharmacies(string secondaryDatabase, Guid mergeLogId);
        bool CheckDraftPrescriptions(string secondaryDatabaseName, Guid mergeLogId);
    }
}
