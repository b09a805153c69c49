using System;
using System.Collections.Generic;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Interface for PatientUnstructuredHistory repository
    /// </summary>
    public interface IPatientUnstructuredHistoryRepository
    {
        /// <summary>
        /// Gets the history for patient.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <returns>The history</returns>
        string GetHistoryForPatient(Guid patientId);

        /// <summary>
        /// Bulk inserts the history for patients.
        /// </summary>
        /// <param name="histories">The histories.</param>
        void BulkInsertHistoryForPatients(IEnumerable<Tuple<Guid, string>> histories);
        
        /// <summary>
        /// Sets the history for patients.
        /// </summary>
        /// <param name="patientIdsAndHistory">The patient ids and history.</param>
        void SetHistoryForPatients(IList<Tuple<Guid, string>> patientIdsAndHistory);
    }
}
