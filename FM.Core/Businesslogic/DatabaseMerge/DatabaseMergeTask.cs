using System;
using System.Collections.Generic;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.DatabaseMerge
{
    /// <summary>
    /// Merges the secondary database into this one once the checks pass: the FEST data, the institutions' own
    /// medications, templates and protocols, the multidose doctors and pharmacies, the custom kortdoses, then the
    /// patients (those only the secondary has, and those the mapping file joins with one of this database's).
    /// The first step that fails stops the merge.
    /// </summary>
    public class DatabaseMergeTask : DatabaseMergeTaskBase, IDatabaseMergeTask
    {
        public DatabaseMergeTask(IDatabaseMergeRepository mergeRepository, IDatabaseMergeLogRepository mergeLogRepository)
            : base(mergeRepository, mergeLogRepository, true)
        {
        }

        protected override bool Run(DatabaseMergeTaskParameters parameters, Dictionary<Guid, Guid> convertedPatientMappings)
        {
            var database = parameters.SecondaryDatabaseName;
            return mergeRepository.MergeFest(database, MergeId)
                && mergeRepository.MergeFreeTextMedications(database, MergeId)
                && mergeRepository.MergePreparations(database, MergeId)
                && mergeRepository.MergePrescriptionTemplates(database, MergeId)
                && mergeRepository.MergeProtocols(database, MergeId)
                && mergeRepository.MergeMultidoseDoctors(database, MergeId)
                && mergeRepository.MergeMultidosePharmacies(database, MergeId)
                && mergeRepository.CopyCustomKortdoses(database, MergeId)
                && mergeRepository.CopyUniquePatients(database, MergeId, parameters.ImportCave)
                && mergeRepository.CopyMappedPatients(database, MergeId, convertedPatientMappings, parameters.ImportCave);
        }
    }
}
