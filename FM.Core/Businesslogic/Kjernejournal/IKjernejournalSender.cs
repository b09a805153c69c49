using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Core.Repositories.Kjernejournal.Api;
using FM.Common.DataModel;
using FM.Core.Repositories.Kjernejournal;

namespace FM.Core.Businesslogic.Kjernejournal
{
    /// <summary>
    /// Sends messages to Kjernejournal API
    /// </summary>
    public interface IKjernejournalSender
    {
        /// <summary>
        /// Sends a LegemiddelRequest for a specific patient to Kjernejournal, 
        /// and displays a warning on any interactions.
        /// </summary>
        /// <returns>
        /// A FinnLegemidlerResponse object, or null if lookup failed before the message was sent
        /// </returns>
        FinnLegemidlerResponse LookupPatientMedications(KjLookupOptions options);

        /// <summary>
        /// Sends the lookup and gives back the raw response, with no warning handling;
        /// HandleResponse processes it.
        /// </summary>
        LegemiddelResponse FinnLegemidler(KjLookupOptions options);

        /// <summary>
        /// Takes a list of patient ids, and for each wards enh-ids
        /// </summary>
        IEnumerable<String> GetPatientsWithUpdates(Dictionary<string, DateTime> patientsToCheck, string wardEnhId);

        /// <summary>
        /// Results are keyed by patient id.
        /// </summary>
        Dictionary<Guid, KjChanges> GetUpdateReportsForPatients(IEnumerable<KjVarslingPatientInfo> patientsWithKjLookup, string wardEnhId);

        /// <summary>
        /// Ids already in m96ProcessedIds are skipped, so items handled earlier are not added
        /// twice.
        /// </summary>
        FinnLegemidlerResponse HandleResponse(LegemiddelResponse response, Guid patientId, bool combinedQuery, HashSet<string> m96ProcessedIds = null);
    }
}
